/*
 * Looks up Setting rows by key and saves them, opening a fresh connection on each call and
 * printing, then swallowing, any exception.
 */
using Database;
using Database.Model;
using SQLite.Net;
using System;
using System.Linq;

namespace RCSidekick.Infrastructure.Services
{
    public class SettingRepository : RCSidekickRepository
    {
        private const string TABLE_NAME = "Setting";

        public SettingRepository(SQLiteDatabaseHelper databaseHelper) : base(databaseHelper) { }

        public Setting GetSetting(string key)
        {
            Setting result = null;

            try
            {
                using (SQLiteConnection conn = dbHelper.GetWritableDatabase())
                {
                    // SingleOrDefault gives null when no row has the key. If two rows share the
                    // key it throws, the catch prints the exception, and null is still returned.
                    result = conn.Table<Setting>().Where(m => m.Key == key).SingleOrDefault();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return result;
        }

        public int Save(Setting model)
        {
            int result = 0;

            try
            {
                using (SQLiteConnection conn = dbHelper.GetWritableDatabase())
                {
                    // Id 0 means a new row to insert; otherwise the row is updated and its Id
                    // returned, with 0 returned on any caught failure.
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
