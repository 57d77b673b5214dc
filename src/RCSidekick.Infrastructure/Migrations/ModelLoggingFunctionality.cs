/*
 * Adds the model-logging schema as a database migration: Up creates the ModelUse, Model and
 * ModelType tables with their keys and indexes, and Down removes them again. ModelUse links each
 * use to a Battery and a Model, and each Model belongs to a ModelType. The foreign key to
 * dbo.Battery means that table must already exist when Up runs. Down works in reverse, dropping
 * constraints before the tables they join.
 */
using System.Data.Entity.Migrations;

namespace RCSidekick.Infrastructure.Migrations
{
    public partial class ModelLoggingFunctionality : DbMigration
    {
        public override void Up()
        {
            // ModelUse records one use of a model with one battery. Both foreign keys use the
            // default no-cascade setting, so the database refuses to delete a Battery or Model row
            // while a ModelUse still points at it.
            CreateTable(
                "dbo.ModelUse",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        BatteryId = c.Int(nullable: false),
                        ModelId = c.Int(nullable: false),
                        ModelUseStartTime = c.DateTime(nullable: false),
                        Launch = c.Int(nullable: false, defaultValue: 0),
                        FlightType = c.String(maxLength: 500, defaultValue: ""),
                        Notes = c.String(maxLength: 500, defaultValue: ""),
                        ModelWeightComment = c.String(maxLength: 500, defaultValue: ""),
                        IsSaved = c.Boolean(nullable: false, defaultValue: true),
                        DateCreated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Battery", t => t.BatteryId)
                .ForeignKey("dbo.Model", t => t.ModelId)
                .Index(t => t.BatteryId)
                .Index(t => t.ModelId);
            
            // Decimal(18, 2) stores ServoWeight with two decimal places. Its foreign key cascades,
            // so deleting a ModelType also deletes its Model rows, unless a ModelUse row still
            // references one of those models.
            CreateTable(
                "dbo.Model",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ModelTypeId = c.Int(nullable: false),
                        TypeTitle = c.String(nullable: false, maxLength: 10),
                        Title = c.String(nullable: false, maxLength: 20),
                        Weight = c.Int(nullable: false),
                        ServoWeight = c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0.00m),
                        MinPull = c.Int(nullable: false, defaultValue: 0),
                        MinPush = c.Int(nullable: false, defaultValue: 0),
                        BasePullMin = c.Int(nullable: false, defaultValue: 0),
                        BasePushMin = c.Int(nullable: false, defaultValue: 0),
                        DeletedOriginalId = c.Int(nullable: false, defaultValue: 0),
                        IsActive = c.Boolean(nullable: false, defaultValue: true),
                        FromFamilyCloud = c.Boolean(nullable: false, defaultValue: true),
                        DateCreated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ModelType", t => t.ModelTypeId, cascadeDelete: true)
                .Index(t => t.ModelTypeId);
            
            // ModelType is the parent lookup table and has no foreign keys of its own.
            CreateTable(
                "dbo.ModelType",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Title = c.String(nullable: false, maxLength: 20),
                        IsPlane = c.Boolean(nullable: false, defaultValue: true),
                        DateCreated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // All three foreign keys go first, so the tables below can be dropped in any order
            // without constraint errors.
            DropForeignKey("dbo.ModelUse", "ModelId", "dbo.Model");
            DropForeignKey("dbo.Model", "ModelTypeId", "dbo.ModelType");
            DropForeignKey("dbo.ModelUse", "BatteryId", "dbo.Battery");
            DropIndex("dbo.ModelUse", new[] { "ModelId" });
            DropIndex("dbo.Model", new[] { "ModelTypeId" });
            DropIndex("dbo.ModelUse", new[] { "BatteryId" });
            // ModelType can be dropped before Model only because its constraint was removed above.
            DropTable("dbo.ModelType");
            DropTable("dbo.Model");
            DropTable("dbo.ModelUse");
        }
    }
}
