/*
 * Adds a required Boolean IsParallel column to Cycle, which gives existing rows false, and Down
 * drops that column again.
 */
namespace RCSidekick.Infrastructure.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddIsParallelToCycle : DbMigration
    {
        public override void Up()
        {
            this.AddColumn("Cycle", "IsParallel", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            this.DropColumn("Cycle", "IsParallel");
        }
    }
}
