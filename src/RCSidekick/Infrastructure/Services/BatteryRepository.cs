/*
 * Reads and saves Battery rows with one connection per call and errors logged to the console.
 * GetMaxId and GetNextId derive an id from the highest stored Id.
 */
namespace RCSidekick.Infrastructure.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Database.Model;

    public class BatteryRepository : RCSidekickRepository
    {
        public BatteryRepository(Database.SQLiteDatabaseHelper databaseHelper)
            : base(databaseHelper)
        {
        }

        public List<Battery> GetBatteries()
        {
            List<Battery> batteries = new List<Battery>();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // The sort order is BatteryTypeId, then Capacity, PacksInParallel, the
                    // continuous and burst discharge rates, and finally Label. Batteries of one
                    // type therefore stay grouped.
                    batteries = db.Table<Battery>().OrderBy(m => m.BatteryTypeId).ThenBy(m => m.Capacity).ThenBy(m => m.PacksInParallel).ThenBy(m => m.MaxContinuousDischargeRate).ThenBy(m => m.MaxBurstDischargeRate).ThenBy(m => m.Label).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return batteries;
        }

        public List<Battery> GetBatteriesByType(int batteryTypeId)
        {
            List<Battery> batteries = new List<Battery>();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // A batteryTypeId of 0 or below means no filter. In that case GetBatteries
                    // runs with its own connection while this one is still open. It catches its
                    // own errors, so none of them reach the catch below.
                    if (batteryTypeId > 0)
                    {
                        batteries = db.Table<Battery>().Where(m => m.BatteryTypeId == batteryTypeId).OrderBy(m => m.BatteryTypeId).ThenBy(m => m.Capacity).ThenBy(m => m.PacksInParallel).ThenBy(m => m.MaxContinuousDischargeRate).ThenBy(m => m.MaxBurstDischargeRate).ThenBy(m => m.Label).ToList();
                    }
                    else
                    {
                        batteries = GetBatteries();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return batteries;
        }

        public Battery GetBatteryById(int id)
        {
            // Kept only when the query throws. An unknown id gives null.
            Battery battery = new Battery();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    battery = db.Table<Battery>().Where(m => m.Id == id).SingleOrDefault();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return battery;
        }

        public int Save(Battery model)
        {
            int id = 0;
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Id 0 inserts and any other Id updates. The method returns 0 only when an
                    // exception was caught.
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

        public int GetMaxId()
        {
            // Defaults to 0 on an empty table, so GetNextId returns 1 there. With a highest Id of
            // 7 it returns 8.
            int maxId = 0;

            // There is no try/catch here, so database errors reach the caller, including callers
            // of GetNextId.
            using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
            {
                // Sorting Id in descending order puts the highest Id first.
                Database.Model.Battery model = db.Table<Database.Model.Battery>().OrderByDescending(m => m.Id).FirstOrDefault();
                if (model != null)
                {
                    maxId = model.Id;
                }
            }

            return maxId;
        }

        public int GetNextId()
        {
            // Nothing is reserved, so the value can be stale by the time the caller uses it.
            int id = this.GetMaxId();
            return ++id;
        }
    }
}
