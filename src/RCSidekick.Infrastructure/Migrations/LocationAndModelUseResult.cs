/*
 * Adds the Location and ModelUseResult tables, each with an IsDirty flag and an UpdateTime stamp;
 * Down drops them in the reverse order of creation.
 */
namespace RCSidekick.Infrastructure.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LocationAndModelUseResult : DbMigration
    {
        public override void Up()
        {
            // The database assigns Id on insert. Latitude and Longitude use precision 10 and scale
            // 6, which allows four digits before the point and six after, so -122.419416 fits.
            CreateTable(
                "dbo.Location",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 50),
                        LookupText = c.String(maxLength: 100),
                        Latitude = c.Decimal(nullable: false, precision: 10, scale: 6),
                        Longitude = c.Decimal(nullable: false, precision: 10, scale: 6),
                        IsDirty = c.Boolean(nullable: false),
                        UpdateTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Unlike Location, this table's key is a string that the caller supplies rather than a
            // generated number, and RGBColor holds at most six characters.
            CreateTable(
                "dbo.ModelUseResult",
                c => new
                    {
                        Id = c.String(nullable: false, maxLength: 4000),
                        Description = c.String(nullable: false, maxLength: 50),
                        RGBColor = c.String(nullable: false, maxLength: 6),
                        IsDirty = c.Boolean(nullable: false),
                        UpdateTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ModelUseResult");
            DropTable("dbo.Location");
        }
    }
}
