/*
 * Reads and saves RCModelType rows through a list sorted by Type, a lookup by Id, and a save. Each
 * call has its own connection and logs errors to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RCSidekick.Infrastructure.Services
{
    using Database.Model;

    public class ModelTypeRepository : RCSidekickRepository
    {
        public ModelTypeRepository(Database.SQLiteDatabaseHelper databaseHelper)
            : base(databaseHelper)
        {
        }

        public List<RCModelType> GetModelTypes()
        {
            List<RCModelType> modelTypes = new List<RCModelType>();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Type is unique, so the sorted list never shows the same label twice.
                    modelTypes = db.Table<RCModelType>().OrderBy(m => m.Type).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return modelTypes;
        }

        public RCModelType GetModelTypeById(int modelTypeId)
        {
            // Returned only when the query throws. With no matching row, SingleOrDefault gives
            // null, so callers can get either an empty object or null.
            RCModelType modelType = new RCModelType();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    modelType = db.Table<RCModelType>().Where(m => m.Id == modelTypeId).SingleOrDefault();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return modelType;
        }

        public int Save(RCModelType model)
        {
            int id = 0;
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Id 0 inserts and takes the generated Id, while other Ids update. A failed
                    // Insert or Update returns 0.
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
