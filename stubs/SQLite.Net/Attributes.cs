// Replacement for the SQLite.Net-PCL package (not served by any registry): the column attributes
// that the program's models carry, read by SQLiteConnection.CreateTable.
using System;

namespace SQLite.Net.Attributes
{
    /// <summary>
    /// Marks the key column; Insert and Update find the row by it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    /// <summary>
    /// The database assigns the key on Insert, and it is written back to the object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }

    /// <summary>
    /// A second row with the same value is refused by the database.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class UniqueAttribute : Attribute
    {
    }

    /// <summary>
    /// Declares a text column as varchar of this length.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MaxLengthAttribute : Attribute
    {
        public MaxLengthAttribute(int length)
        {
            Value = length;
        }

        public int Value { get; private set; }
    }
}
