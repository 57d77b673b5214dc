/*
 * Base class whose instances all share one static SQLite connection, which the first constructor
 * creates. A static lock guards both the connection and the count of live instances.
 */
namespace Database
{ 
    public abstract class SQLiteDatabase
    {
        protected static object locker = new object();

        protected static SQLite.Net.SQLiteConnection db = null;

        /// <summary>
        /// The instances alive that share the connection.
        /// </summary>
        protected static int instances = 0;

        public SQLiteDatabase(string databasePath)
        {
            lock (locker)
            {
                instances++;

                if (db == null)
                {
                    // Only the first instance's databasePath is used. Later paths are ignored
                    // while the shared connection is open.
                    db = new SQLite.Net.SQLiteConnection(new SQLite.Net.Platform.Win32.SQLitePlatformWin32(), databasePath);
                }
            }
        }

        /// <summary>
        /// The finalizer of the last instance alive closes the shared connection.
        /// </summary>
        ~SQLiteDatabase()
        {
            lock (locker)
            {
                if (--instances == 0 && db != null)
                {
                    db.Close();
                    db = null;
                }
            }
        }

        /// <summary>
        /// Runs without the lock. A count above 0 from CreateTable gives false, and 0 or less gives
        /// true.
        /// </summary>
        public bool CreateTableIfNotExist<T>()
        {
            int count = db.CreateTable<T>();
            bool bValue = true;
            if (count > 0)
            {
                bValue = false;        
            }

            return bValue;
        }
    }
}
