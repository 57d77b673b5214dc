/*
 * Configures Entity Framework migrations for RCSidekickContext so that schema changes come only
 * from explicit migration classes.
 */
namespace RCSidekick.Infrastructure.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using RCSidekick.Infrastructure.Models;

    internal sealed class Configuration : DbMigrationsConfiguration<RCSidekick.Infrastructure.Models.RCSidekickContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
            // Automatic migrations that would lose data are refused as well.
            AutomaticMigrationDataLossAllowed = false;
        }

        protected override void Seed(RCSidekick.Infrastructure.Models.RCSidekickContext context)
        {
         
        }
    }
}
