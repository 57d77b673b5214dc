/*
 * Reads and saves Cycle rows. It lists all cycles oldest first, lists one battery's cycles newest
 * first, counts one battery's cycles in the current calendar year, and saves a cycle. Each call
 * opens and disposes its own connection and logs errors to the console, returning an empty list or
 * 0 on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RCSidekick.Infrastructure.Services
{
    using Database.Model;

    public class CycleRepository : RCSidekickRepository
    {
        public CycleRepository(Database.SQLiteDatabaseHelper databaseHelper)
            : base(databaseHelper)
        {
        }

        public List<Cycle> GetCycles()
        {
            List<Cycle> cycles = new List<Cycle>();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    cycles = db.Table<Cycle>().OrderBy(m => m.CycleDate).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return cycles;
        }

        public List<Cycle> GetCyclesByBatteryId(int batteryId)
        {
            List<Cycle> cycles = new List<Cycle>();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Newest first, the reverse of the order GetCycles uses.
                    cycles = db.Table<Cycle>().Where(m => m.BatteryId == batteryId).OrderByDescending(m => m.CycleDate).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return cycles;
        }

        public int GetAnnualCycleCountByBatteryId(int batteryId)
        {
            int count = 0;
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // The battery filter runs in the query, but the year test runs in memory on
                    // the loaded list. All of the battery's cycles are therefore read first.
                    var cycles = db.Table<Cycle>().Where(m => m.BatteryId == batteryId).ToList();
                    // Uses the local clock's year. With three cycles for the battery, two dated
                    // this year and one the year before, the count is 2. A failed query also gives
                    // 0.
                    count = cycles.Where(m => m.CycleDate.Year == DateTime.Now.Year).Count();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return count;
        }

        public int Save(Cycle model)
        {
            int id = 0;
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Id 0 inserts and any other Id updates. The method returns 0 only after a
                    // caught exception.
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
