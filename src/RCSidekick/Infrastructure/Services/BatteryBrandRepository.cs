/*
 * Reads and saves BatteryBrand rows. Each method opens a connection from the helper in a using
 * block, runs one query or write, and lets the block dispose the connection. Errors are caught and
 * written to the console, so callers get a fallback value instead of an exception: an empty list,
 * a default object, or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RCSidekick.Infrastructure.Services
{
    using Database.Model;

    public class BatteryBrandRepository : RCSidekickRepository
    {
        public BatteryBrandRepository(Database.SQLiteDatabaseHelper databaseHelper)
            : base(databaseHelper)
        {
        }

        public List<BatteryBrand> GetBatteryBrands()
        {
            List<BatteryBrand> batteryBrand = new List<BatteryBrand>();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Sorted by Brand. A failed query leaves the empty list created above.
                    batteryBrand = db.Table<BatteryBrand>().OrderBy(m => m.Brand).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return batteryBrand;
        }

        public BatteryBrand GetBatteryBrandById(int id)
        {
            // This object is returned only when the query throws. When no row has the id,
            // SingleOrDefault returns null instead.
            BatteryBrand batteryBrand = new BatteryBrand();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    batteryBrand = db.Table<BatteryBrand>().Where(m => m.Id == id).SingleOrDefault();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return batteryBrand;
        }

        public int Save(BatteryBrand model)
        {
            int id = 0;
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Id 0 marks a new record, which is inserted. Any other Id updates the
                    // existing row.
                    if (model.Id == 0)
                    {
                        // Insert sets the new auto-increment Id on the model.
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

            // This is 0 only after an exception. An Update that matches no row still returns
            // model.Id.
            return id;
        }
    }
}
