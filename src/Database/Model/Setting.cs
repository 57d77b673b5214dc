/*
 * Key/value store for app settings; Key is unique and Value is always stored as text.
 */
using SQLite.Net.Attributes;

namespace Database.Model
{
    public class Setting
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Unique]
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
