/*
 * Row class with a DatabaseVersion column. Its Id is a primary key without auto-increment, so
 * callers set it.
 */
namespace Database.Model
{
    public class SQLiteOpenHelperModel
    {
        [SQLite.Net.Attributes.PrimaryKey]
        public int Id { get; set; }

        public int DatabaseVersion { get; set; }
    }
}
