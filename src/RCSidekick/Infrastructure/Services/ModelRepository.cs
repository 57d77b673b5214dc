/*
 * Reads and saves RCModel rows. It lists all models grouped by ModelTypeId, lists the models of
 * one type, fetches one model by Id, saves a model, and computes the next Id from the highest
 * stored one. Each call opens and disposes a connection. All methods except GetMaxId and GetNextId
 * catch and log errors and return a fallback.
 */
namespace RCSidekick.Infrastructure.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Database.Model;

    public class ModelRepository : RCSidekickRepository
    {
        public ModelRepository(Database.SQLiteDatabaseHelper databaseHelper)
            : base(databaseHelper)
        {
        }

        public List<RCModel> GetModels()
        {
            List<RCModel> models = new List<RCModel>();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Grouped by ModelTypeId, then ordered by Id within each type.
                    models = db.Table<RCModel>().OrderBy(m => m.ModelTypeId).ThenBy(m => m.Id).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return models;
        }

        public RCModel GetModelById(int modelId)
        {
            // Kept only if the query throws. When no row matches, the result is null.
            RCModel model = new RCModel();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Id is the primary key, so at most one row matches and the OrderBy does not
                    // change the result.
                    model = db.Table<RCModel>().Where(m => m.Id == modelId).OrderBy(m => m.Id).SingleOrDefault();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return model;
        }

        public List<RCModel> GetModelsByTypeId(int modelTypeId)
        {
            List<RCModel> models = new List<RCModel>();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Unlike GetBatteriesByType, an id of 0 gets no fallback. It returns only the
                    // models whose ModelTypeId is 0.
                    models = db.Table<RCModel>().Where(m => m.ModelTypeId == modelTypeId).OrderBy(m => m.Id).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return models;
        }

        /// <summary>
        /// No try/catch, so database errors reach the caller. Returns 0 on an empty table.
        /// </summary>
        public int GetMaxId()
        {
            int maxId = 0;

            using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
            {
                // Descending order puts the highest Id first. An empty table gives null, which
                // leaves maxId at 0.
                Database.Model.RCModel model = db.Table<Database.Model.RCModel>().OrderByDescending(m => m.Id).FirstOrDefault();
                if (model != null)
                {
                    maxId = model.Id;
                }
            }

            return maxId;
        }

        /// <summary>
        /// The value is one past the current maximum: 0 on an empty table gives 1, and 12 gives 13.
        /// Nothing is reserved for the caller.
        /// </summary>
        public int GetNextId()
        {
            int id = this.GetMaxId();
            return ++id;
        }

        public int Save(RCModel model)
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
