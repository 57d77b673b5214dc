/*
 * Reads and writes RCModelUse rows through SQLite connections opened by the inherited dbHelper.
 * Each method opens its own connection in a using block, so it is closed when the call ends, and
 * nothing is cached between calls. Every exception is written to the console and swallowed.
 * Callers therefore get an empty list or 0 instead of an error, and cannot tell a failure from
 * having no data.
 */
using Database;
using Database.Model;
using SQLite.Net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RCSidekick.Infrastructure.Services
{
    public class ModelUseRepository : RCSidekickRepository
    {
        public ModelUseRepository(SQLiteDatabaseHelper databaseHelper) : base(databaseHelper) { }

        public List<RCModelUse> GetUsage()
        {
            List<RCModelUse> data = new List<RCModelUse>();

            try
            {
                using (SQLiteConnection conn = dbHelper.GetWritableDatabase())
                {
                    // The descending sort on DateOfUse puts the most recent use first.
                    data = conn.Table<RCModelUse>().OrderByDescending(m => m.DateOfUse).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return data;
        }

        public List<RCModelUse> GetUsageByModelId(int modelId)
        {
            List<RCModelUse> data = new List<RCModelUse>();

            try
            {
                using (SQLiteConnection conn = dbHelper.GetWritableDatabase())
                {
                    // The rows are filtered to one model before sorting, newest first; a modelId
                    // with no rows gives an empty list.
                    data = conn.Table<RCModelUse>().Where(m => m.ModelId == modelId).OrderByDescending(m => m.DateOfUse).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return data;
        }

        public int GetAnnualUsageCountByModel(int modelId)
        {
            int count = 0;

            try
            {
                using (SQLiteConnection conn = dbHelper.GetWritableDatabase())
                {
                    // All of the model's rows are loaded, and the year test then runs in memory
                    // against the local clock's current year, so a use from any earlier year is
                    // not counted.
                    List<RCModelUse> data = conn.Table<RCModelUse>().Where(m => m.ModelId == modelId).ToList();
                    count = data.Where(m => m.DateOfUse.Year == DateTime.Now.Year).Count();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return count;
        }

        public int Save(RCModelUse model)
        {
            int result = 0;

            try
            {
                using (SQLiteConnection conn = dbHelper.GetWritableDatabase())
                {
                    // An Id of 0 marks a record not yet stored, so it is inserted; any other Id
                    // updates the existing row. The insert branch returns Insert's own return
                    // value, while the update branch returns the Id. A caught failure returns 0.
                    if (model.Id == 0)
                    {
                        result = conn.Insert(model);
                    }
                    else
                    {
                        conn.Update(model);
                        result = model.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return result;
        }
    }
}
