/*
 * Starts migrating the database to its latest version through a new RCSidekickRepository and
 * returns nothing.
 */
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application
{
    public class RCSidekickApplicationService
    {
        public void MigrateDatabaseToLatestVersion()
        {
            new RCSidekickRepository().MigrateDatabaseToLatestVersion();
        }
    }
}
