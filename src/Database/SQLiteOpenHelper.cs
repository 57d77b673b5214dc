using Database.Model;
using System;
using System.IO;
using System.Linq;
using SQLite.Net;
using SQLite.Net.Attributes;
using SQLite.Net.Interop;
using SQLite.Net.Platform.Win32;




namespace Database
{
    /// <summary>
    /// Handler invoked once when a new database file is created.
    /// </summary>
    public delegate void CreateEventHandler(SQLiteConnection db);
    /// <summary>
    /// Handler invoked when the stored version is exactly one below the configured one.
    /// </summary>
    public delegate void UpgradeEventHandler(SQLiteConnection db, int oldVersion, int newVersion);

    /// <summary>
    /// Opens or creates the database file during construction, so both static properties must be
    /// set before any subclass is created.
    /// </summary>
    public abstract class SQLiteOpenHelper
    {
        event CreateEventHandler CreateDatabase;
        event UpgradeEventHandler UpgradeDatabase;

        public abstract void OnCreate(SQLiteConnection db);
        public abstract void OnUpgrade(SQLiteConnection db, int oldVersion, int newVersion);

        #region Static properties

        public static int DatabaseVersion { get; set; }
        public static string DatabasePathFileName { get; set; }

        #endregion

        public SQLiteOpenHelper()
        {
            //Assign the events to the delegates in the constructor of the concrete class which inherits SQLiteOpenHelper.
            CreateDatabase += new CreateEventHandler(OnCreate);
            // Events are wired before the checks so OnCreate and OnUpgrade are ready when called
            // below; subclass constructors run only afterwards.
            UpgradeDatabase += new UpgradeEventHandler(OnUpgrade);

            #region SQLiteOpenHelper static property checks

            // Zero is the unset default for an int, so version numbering starts at 1.
            if (DatabaseVersion == 0)
            {
                throw new Exception("Please set the version of the database by calling SQLiteOpenHelper.DatabaseVersion = <version>");
            }

            if (string.IsNullOrWhiteSpace(DatabasePathFileName))
            {
                throw new Exception("Please set the path and file name of the database by calling SQLiteOpenHelper.DatabasePathFileName = <path\\filename.extension>");
            }

            #endregion

            // If the database exists, make sure user is trying to upgrade, otherwise prepare creation of database.
            if (System.IO.File.Exists(DatabasePathFileName))
            {
                //Get ready to update database.
                using (SQLiteConnection db = GetWritableDatabase())
                {
                    // Reads the single version row; an empty table makes FirstOrDefault return
                    // null and this throws.
                    int existingVersion = db.Table<SQLiteOpenHelperModel>().FirstOrDefault().DatabaseVersion;

                    //The new version must be one version newer than the existing version.
                    if (DatabaseVersion == existingVersion + 1)
                    {
                        //Update the database version in the SQLiteOpenHelperModel table.
                        db.Update(new SQLiteOpenHelperModel() { DatabaseVersion = DatabaseVersion });

                        //Call the Upgrade event signifying you are ready to upgrade the database.
                        UpgradeDatabase(db, existingVersion, DatabaseVersion);
                    }
                    else if ((DatabaseVersion > existingVersion + 1) || DatabaseVersion < existingVersion)
                    {
                        // Skipping versions or going back is refused; an equal version opens with
                        // no change.
                        throw new Exception(string.Format("If the database is being upgraded, the version must be incremented by one in order to trigger the Upgrade event.  The current version is {0} and the version you need to use for an upgrade is {1}.", existingVersion, existingVersion + 1));
                    }

                    // Redundant with the using block but harmless.
                    db.Close();
                }
            }
            else
            {
                using (SQLiteConnection db = GetWritableDatabase())
                {
                    // Created just above, so this is never null here.
                    if (db != null)
                    {
                        //This is a new database, so create the SQLiteOpenHelperModel.  
                        db.CreateTable<SQLiteOpenHelperModel>();
                        // A new file must start at version 1; any other value removes the file
                        // again and throws, so a later start can still create it.
                        if (DatabaseVersion == 1)
                        {
                            //Only for a new database do we want to insert the first entry to track the version.
                            //The INSERT can only be done once.
                            db.Insert(new SQLiteOpenHelperModel() { DatabaseVersion = DatabaseVersion });
                        }
                        else
                        {
                            db.Close();
                            File.Delete(DatabasePathFileName);
                            throw new Exception("For a new database, the version must start at 1.");
                        }

                        //Call the Create event signifying you are ready to initiate the database by creating all tables.
                        CreateDatabase(db);
                        // Same connection as the create call, so all tables are created before it
                        // closes.
                        db.Close();
                    }
                    else
                    {
                        // Unreachable with the current GetWritableDatabase.
                        throw new Exception("Unable to create a writeable database.");
                    }
                }
            }

        }

        /// <summary>
        /// Every call opens a new connection; callers must dispose it.
        /// </summary>
        public SQLiteConnection GetWritableDatabase()
        {
            // The false argument keeps DateTime values stored as ticks rather than text.
            SQLiteConnection db = new SQLiteConnection(new SQLitePlatformWin32(), DatabasePathFileName, false);
            return db;
        }
    }
}
