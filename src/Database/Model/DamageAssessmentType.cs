/*
 * Row class keyed by an auto-increment Id, with a unique Type of at most 15 characters that
 * ToString returns.
 */
using System;

using SQLite.Net.Attributes;

namespace Database.Model
{
    public class DamageAssessmentType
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
