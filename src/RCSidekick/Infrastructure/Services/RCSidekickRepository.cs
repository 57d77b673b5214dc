/*
 * Base class that holds the database helper for its subclasses. Dispose does no work, and the
 * subclass methods dispose their own connections.
 */
using System;

namespace RCSidekick.Infrastructure.Services
{
    public class RCSidekickRepository : IDisposable
    {
        protected Database.SQLiteDatabaseHelper dbHelper;

        public RCSidekickRepository(Database.SQLiteDatabaseHelper databaseHelper)
        {
            dbHelper = databaseHelper;
        }

        public void Dispose()
        {
        }
    }
}
