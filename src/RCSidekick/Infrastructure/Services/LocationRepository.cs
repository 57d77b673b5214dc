/*
 * Reads and saves Location rows. It offers only a name-sorted list and a save, and each opens and
 * disposes its own connection and logs any error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RCSidekick.Infrastructure.Services
{
    using Database.Model;

    public class LocationRepository : RCSidekickRepository
    {
        public LocationRepository(Database.SQLiteDatabaseHelper databaseHelper)
            : base(databaseHelper)
        {
        }

        public List<Location> GetLocations()
        {
            List<Location> locations = new List<Location>();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Ordered by Name. On an error, the empty list created above is returned.
                    locations = db.Table<Location>().OrderBy(m => m.Name).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return locations;
        }

        public int Save(Location model)
        {
            int id = 0;
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Id 0 inserts and picks up the generated Id, while any other Id updates that
                    // row. A caught exception leaves the result at 0.
                    if (model.Id == 0)
                    {
                        db.Insert(model);
                        id = model.Id;
                    }
                    else
                    {
                        db.Update(model);
                        id = model.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return id;
        }
    }
}
