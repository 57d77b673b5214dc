/*
 * Creates the Setting key-value table, seeds it with default values for batteries, cycles and
 * models, and changes the Cycle.RemainingVoltage column; Down removes the table again.
 */
namespace RCSidekick.Infrastructure.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddSettingTableAndOtherUpdates : DbMigration
    {
        public override void Up()
        {
            // Key is the primary key, so each setting name can appear only once; inserting an
            // existing key a second time fails.
            CreateTable(
                "Setting",
                c => new
                    {
                        Key = c.String(nullable: false, maxLength: 50),
                        Value = c.String(nullable: false, maxLength: 50),
                        IsDirty = c.Boolean(nullable: false),
                        UpdateTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Key);
            
            // Every value is stored as text of at most 50 characters, whether it reads as a number
            // such as '1' or as a flag such as 'true'; each row starts with IsDirty set to 1.
            Sql("INSERT INTO Setting ([Key], Value, IsDirty, UpdateTime) VALUES ('Battery.DefaultCellsInSeries', '1', 1, '2014-02-23 14:15')");
            Sql("INSERT INTO Setting ([Key], Value, IsDirty, UpdateTime) VALUES ('Battery.DefaultPacksInParallel', '1', 1, '2014-02-23 14:15')");
            Sql("INSERT INTO Setting ([Key], Value, IsDirty, UpdateTime) VALUES ('Battery.DefaultDisplayInactive', 'true', 1, '2014-02-23 14:15')");
            Sql("INSERT INTO Setting ([Key], Value, IsDirty, UpdateTime) VALUES ('Battery.DefaultBatteryTypeId', '1', 1, '2014-02-23 14:15')");
            Sql("INSERT INTO Setting ([Key], Value, IsDirty, UpdateTime) VALUES ('Cycle.DefaultCycleTypeId', '1', 1, '2014-02-23 14:15')");
            Sql("INSERT INTO Setting ([Key], Value, IsDirty, UpdateTime) VALUES ('Cycle.DefaultCycleRateCValue', '1', 1, '2014-02-23 14:15')");
            Sql("INSERT INTO Setting ([Key], Value, IsDirty, UpdateTime) VALUES ('Model.DefaultModelTypeLId', '1', 1, '2014-02-23 14:15')");
            Sql("INSERT INTO Setting ([Key], Value, IsDirty, UpdateTime) VALUES ('Model.DefaultDisplayInactive', 'true', 1, '2014-02-23 14:15')");

            // Precision 7 with scale 3 leaves four digits before the point, so 1234.567 fits but
            // 12345.0 does not.
            AlterColumn("Cycle", "RemainingVoltage", c => c.Decimal(nullable: false, precision: 7, scale: 3));
        }
        
        public override void Down()
        {
            AlterColumn("Cycle", "RemainingVoltage", c => c.Decimal(nullable: false, precision: 7, scale: 3));
            DropTable("Setting");
        }
    }
}
