/*
 * Reads and saves BatteryType rows, opening one connection per call. The read methods log errors
 * and return fallbacks, while Save wraps its error and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RCSidekick.Infrastructure.Services
{
    using Database.Model;

    public class BatteryTypeRepository : RCSidekickRepository
    {
        public BatteryTypeRepository(Database.SQLiteDatabaseHelper databaseHelper)
            : base(databaseHelper)
        {
        }

        public List<BatteryType> GetBatteryTypes()
        {
            List<BatteryType> batteryTypes = new List<BatteryType>();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    batteryTypes = db.Table<BatteryType>().OrderBy(m => m.Type).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return batteryTypes;
        }

        public BatteryType GetBatteryTypeById(int batteryTypeId)
        {
            // Returned as is only if the query throws. When no row has the id, SingleOrDefault
            // returns null.
            BatteryType batteryType = new BatteryType();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    batteryType = db.Table<BatteryType>().Where(m => m.Id == batteryTypeId).SingleOrDefault();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return batteryType;
        }

        public int Save(BatteryType model)
        {
            int id = 0;
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Id 0 inserts and takes the new Id. Any other Id updates the row in place.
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
                // Unlike the other Save methods, a failure here is not logged. It is rethrown with
                // the original exception as InnerException, so callers see the failure instead of
                // a result of 0.
                throw new Exception("Save BatteryType record failed.", ex);
            }

            return id;
        }
    }
}
