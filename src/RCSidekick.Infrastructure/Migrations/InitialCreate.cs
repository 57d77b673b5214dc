/*
 * Builds the initial database schema with Entity Framework migrations: five tables for batteries,
 * their brands and types, charge cycles and cycle types. It then seeds the two lookup tables. Up
 * creates the tables and keys and inserts the seed rows. Down undoes this in reverse: it drops
 * foreign keys, then indexes, then tables.
 */
namespace RCSidekick.Infrastructure.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate : DbMigration
    {
        /// <summary>
        /// Every table gets an identity int Id primary key plus non-null IsDirty and UpdateTime
        /// columns. Cascade delete runs along two levels. Removing a brand or a type removes its
        /// batteries, and removing a battery removes its cycles, so one brand delete can clear
        /// cycle history too.
        /// </summary>
        public override void Up()
        {
            // Every Battery column is required, so inserts must supply each value. Name allows at
            // most 10 characters. The two decimal columns use precision 18 and scale 2, which
            // keeps two digits after the point, as in 12.50 for ChargeCost. Each foreign key
            // column also gets an index.
            CreateTable(
                "Battery",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    CellCount = c.Int(nullable: false),
                    Capacity = c.Int(nullable: false),
                    Name = c.String(nullable: false, maxLength: 10),
                    WehCount = c.Int(nullable: false),
                    ChargeRate = c.Int(nullable: false),
                    DischargeRate = c.Int(nullable: false),
                    CycleCount = c.Int(nullable: false),
                    Weight = c.Int(nullable: false),
                    StorageTemp = c.Decimal(nullable: false, precision: 18, scale: 2),
                    BatteryBrandId = c.Int(nullable: false),
                    BatteryTypeId = c.Int(nullable: false),
                    CycleTemp = c.Int(nullable: false),
                    AsdGroup = c.Int(nullable: false),
                    ChargeCost = c.Decimal(nullable: false, precision: 18, scale: 2),
                    LastUsed = c.DateTime(nullable: false),
                    RestTime = c.Int(nullable: false),
                    UseCount = c.Int(nullable: false),
                    IsDirty = c.Boolean(nullable: false),
                    UpdateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Id)
                .ForeignKey("BatteryBrand", t => t.BatteryBrandId, cascadeDelete: true)
                .ForeignKey("BatteryType", t => t.BatteryTypeId, cascadeDelete: true)
                .Index(t => t.BatteryBrandId)
                .Index(t => t.BatteryTypeId);
            
            // Brand is required and capped at 50 characters. Nothing here makes it unique, so
            // duplicate brand names are accepted.
            CreateTable(
                "BatteryBrand",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    Brand = c.String(nullable: false, maxLength: 50),
                    IsDirty = c.Boolean(nullable: false),
                    UpdateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Id);
            
            // MaxCharge, VoltageRating and MinCharge are left nullable, unlike every decimal in
            // Battery. This is what lets a type without charge limits be stored.
            CreateTable(
                "BatteryType",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    Type = c.String(nullable: false, maxLength: 50),
                    IsDirty = c.Boolean(nullable: false),
                    UpdateTime = c.DateTime(nullable: false),
                    MaxCharge = c.Decimal(precision: 18, scale: 2),
                    VoltageRating = c.Decimal(precision: 18, scale: 2),
                    MinCharge = c.Decimal(precision: 18, scale: 2),
                })
                .PrimaryKey(t => t.Id);
            
            // Each cycle must point to one battery and one cycle type. ChargedBy and Capacity may
            // be null. Note is optional and limited to 500 characters.
            CreateTable(
                "Cycle",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    BatteryId = c.Int(nullable: false),
                    CycleTypeId = c.Int(nullable: false),
                    CycleTime = c.DateTime(nullable: false),
                    ChargedBy = c.Decimal(precision: 18, scale: 2),
                    Capacity = c.Decimal(precision: 18, scale: 2),
                    Note = c.String(maxLength: 500),
                    IsDirty = c.Boolean(nullable: false),
                    UpdateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Battery", t => t.BatteryId, cascadeDelete: true)
                .ForeignKey("CycleType", t => t.CycleTypeId, cascadeDelete: true)
                .Index(t => t.BatteryId)
                .Index(t => t.CycleTypeId);
            
            // CycleType has the same shape as BatteryBrand: a required 50-character Type name plus
            // the shared change-tracking columns.
            CreateTable(
                "CycleType",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    Type = c.String(nullable: false, maxLength: 50),
                    IsDirty = c.Boolean(nullable: false),
                    UpdateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Id);
            
            // The seed inserts name no Id, so the identity column numbers the rows in insert
            // order. All three battery types start with IsDirty set to 1. Their values are
            // per-cell volts with two decimals, such as 4.20 max, 3.70 rated and 3.00 min.
            Sql(@"INSERT INTO BatteryType (Type, MaxCharge, VoltageRating, MinCharge, IsDirty, UpdateTime) VALUES ('LiPo', 4.20, 3.70, 3.00, 1, '2014-02-23 14:15')");
            Sql(@"INSERT INTO BatteryType (Type, MaxCharge, VoltageRating, MinCharge, IsDirty, UpdateTime) VALUES ('LiFe', 3.6, 3.30, 2.80, 1, '2014-02-23 14:15')");
            // This row stores only a voltage rating of 1.20. Its MaxCharge and MinCharge are NULL,
            // which works only because those columns were created nullable.
            Sql(@"INSERT INTO BatteryType (Type, MaxCharge, VoltageRating, MinCharge, IsDirty, UpdateTime) VALUES ('NiMh', NULL, 1.20, NULL, 1, '2014-02-23 14:15')");
            
            // These three rows are the cycle kinds a Cycle row can reference through CycleTypeId.
            // Like the battery types, they start flagged dirty.
            Sql(@"INSERT INTO CycleType (Type, IsDirty, UpdateTime) VALUES ('Balance', 1, '2014-02-23 00:00')");
            Sql(@"INSERT INTO CycleType (Type, IsDirty, UpdateTime) VALUES ('Storage', 1, '2014-02-23 00:00')");
            Sql(@"INSERT INTO CycleType (Type, IsDirty, UpdateTime) VALUES ('Discharge', 1, '2014-02-23 00:00')");
        }
        
        /// <summary>
        /// The foreign keys must go first, because a table cannot be dropped while another table's
        /// key still references it. The seed rows are removed along with their tables.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("Cycle", "CycleTypeId", "CycleType");
            DropForeignKey("Cycle", "BatteryId", "Battery");
            DropForeignKey("Battery", "BatteryTypeId", "BatteryType");
            DropForeignKey("Battery", "BatteryBrandId", "BatteryBrand");
            DropIndex("Cycle", new[] { "CycleTypeId" });
            DropIndex("Cycle", new[] { "BatteryId" });
            DropIndex("Battery", new[] { "BatteryTypeId" });
            DropIndex("Battery", new[] { "BatteryBrandId" });
            DropTable("CycleType");
            DropTable("Cycle");
            DropTable("BatteryType");
            DropTable("BatteryBrand");
            DropTable("Battery");
        }
    }
}
