using SQLite.Net;

namespace Database
{
    /// <summary>
    /// Called with the stored and target schema versions when they differ.
    /// </summary>
    public delegate void UpgradeEventHandler(SQLiteConnection db, int oldVersion, int newVersion);
    public delegate void CreateEventHandler(SQLiteConnection db);
}
