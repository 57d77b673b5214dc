/*
 * Row class keyed by an auto-increment Id, with a unique Type of at most 15 characters that
 * ToString returns.
 */
using SQLite.Net.Attributes;

using System;

namespace Database.Model
{
    public class CycleType
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [MaxLength(15), Unique]
        public string Type { get; set; }

        public override string ToString()
        {
            return Type;
        }
    }
}
