/*
 * Extends the Cycle table with twelve required decimal columns, IR1 through IR12, and makes
 * RemainingVoltage and ChargeRate required with defaults, while Down restores the prior state. EF
 * runs Up or Down when moving the database between migrations, and the Id in the other half of
 * this partial class identifies this migration.
 */
namespace RCSidekick.Infrastructure.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddIRToCycle : DbMigration
    {
        /// <summary>
        /// Each new column has precision 18 and scale 2, so it holds up to 16 digits before the
        /// point and 2 after. The default of 0 supplies a value for rows that already exist, since
        /// the columns are non-null.
        /// </summary>
        public override void Up()
        {
            this.AddColumn("Cycle", "IR1", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            this.AddColumn("Cycle", "IR2", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            this.AddColumn("Cycle", "IR3", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            this.AddColumn("Cycle", "IR4", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            this.AddColumn("Cycle", "IR5", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            this.AddColumn("Cycle", "IR6", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            this.AddColumn("Cycle", "IR7", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            this.AddColumn("Cycle", "IR8", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            this.AddColumn("Cycle", "IR9", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            this.AddColumn("Cycle", "IR10", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            this.AddColumn("Cycle", "IR11", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            this.AddColumn("Cycle", "IR12", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            // These two existing columns become non-null, and ChargeRate defaults to 1 rather than
            // 0.
            this.AlterColumn("Cycle", "RemainingVoltage", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            this.AlterColumn("Cycle", "ChargeRate", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 1m));
        }
        
        public override void Down()
        {
            // Down reverts the altered columns first and then drops IR12 down to IR1, undoing Up
            // in reverse order. These Decimal calls leave out nullable: false and the defaults.
            this.AlterColumn("Cycle", "ChargeRate", c => c.Decimal(precision: 18, scale: 2));
            this.AlterColumn("Cycle", "RemainingVoltage", c => c.Decimal(precision: 18, scale: 2));
            this.DropColumn("Cycle", "IR12");
            this.DropColumn("Cycle", "IR11");
            this.DropColumn("Cycle", "IR10");
            this.DropColumn("Cycle", "IR9");
            this.DropColumn("Cycle", "IR8");
            this.DropColumn("Cycle", "IR7");
            this.DropColumn("Cycle", "IR6");
            this.DropColumn("Cycle", "IR5");
            this.DropColumn("Cycle", "IR4");
            this.DropColumn("Cycle", "IR3");
            this.DropColumn("Cycle", "IR2");
            this.DropColumn("Cycle", "IR1");
        }
    }
}
