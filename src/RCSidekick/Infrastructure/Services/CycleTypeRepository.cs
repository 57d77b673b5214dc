/*
 * Reads and saves CycleType rows with one connection per call. Lists are sorted by Type, and
 * errors are logged everywhere except in GetCycleTypeById.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RCSidekick.Infrastructure.Services
{
    using Database.Model;

    public class CycleTypeRepository : RCSidekickRepository
    {
        public CycleTypeRepository(Database.SQLiteDatabaseHelper databaseHelper)
            : base(databaseHelper)
        {
        }

        public List<CycleType> GetCycleTypes()
        {
            List<CycleType> cycleTypes = new List<CycleType>();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Sorted by the Type text. A failed query leaves the empty list.
                    cycleTypes = db.Table<CycleType>().OrderBy(m => m.Type).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return cycleTypes;
        }

        public CycleType GetCycleTypeById(int cycleTypeId)
        {
            // There is no try/catch here, so database errors reach the caller. An unknown id
            // returns null rather than an empty object.
            CycleType cycleType = null;
            using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
            {
                cycleType = db.Table<CycleType>().Where(m => m.Id == cycleTypeId).SingleOrDefault();
            }

            return cycleType;
        }

        public int Save(CycleType model)
        {
            int id = 0;
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Id 0 inserts and reads back the new Id. Any other Id updates the row.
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
                // Errors are only logged, so a failed save returns 0.
                Console.WriteLine(ex);
            }

            return id;
        }
    }
}
