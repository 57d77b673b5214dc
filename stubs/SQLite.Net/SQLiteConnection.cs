// Replacement for the SQLite.Net-PCL package (not served by any registry): a connection to one
// SQLite file with the calls that the program makes, each handed on to Mono.Data.Sqlite. A class
// maps to the table of its name, and each public read-write property to the column of its name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using SQLite.Net.Attributes;
using SQLite.Net.Interop;

namespace SQLite.Net
{
    public class SQLiteConnection : IDisposable
    {
        private const string DateTimeTextFormat = "yyyy-MM-dd HH:mm:ss.fffffff";

        private SqliteConnection connection;
        private readonly bool storeDateTimeAsText;

        /// <summary>
        /// Opens the file, creating it if it is missing. DateTime values are kept as text, or as
        /// ticks when storeDateTimeAsText is false.
        /// </summary>
        public SQLiteConnection(ISQLitePlatform platform, string databasePath, bool storeDateTimeAsText = true)
        {
            this.storeDateTimeAsText = storeDateTimeAsText;
            connection = new SqliteConnection(string.Format("Data Source={0};Version=3", databasePath));
            connection.Open();
        }

        /// <summary>
        /// Creates the table of T unless it exists; returns the count the statement reports.
        /// </summary>
        public int CreateTable<T>()
        {
            List<string> columns = new List<string>();
            foreach (PropertyInfo property in Columns(typeof(T)))
            {
                string column = string.Format("\"{0}\" {1}", property.Name, ColumnType(property));
                if (Has<PrimaryKeyAttribute>(property))
                {
                    column += " PRIMARY KEY";
                    if (Has<AutoIncrementAttribute>(property))
                    {
                        column += " AUTOINCREMENT";
                    }
                }
                if (Has<UniqueAttribute>(property))
                {
                    column += " UNIQUE";
                }
                columns.Add(column);
            }

            // The table is only created when missing here, unlike SQLite.Net-PCL, which also adds
            // any columns the existing table lacks.
            return Execute(string.Format("CREATE TABLE IF NOT EXISTS \"{0}\" ({1})", typeof(T).Name, string.Join(", ", columns)), null);
        }

        /// <summary>
        /// Inserts the object's row and returns the row count; an auto-increment key is set on the
        /// object.
        /// </summary>
        public int Insert(object obj)
        {
            // A null object throws here, whereas SQLite.Net-PCL's Insert returns 0 for it.
            Type type = obj.GetType();
            List<PropertyInfo> columns = Columns(type).Where(m => !Has<AutoIncrementAttribute>(m)).ToList();
            string sql = string.Format("INSERT INTO \"{0}\" ({1}) VALUES ({2})",
                type.Name,
                string.Join(", ", columns.Select(m => "\"" + m.Name + "\"")),
                string.Join(", ", columns.Select(m => "@" + m.Name)));

            int count = Execute(sql, columns.ToDictionary(m => m.Name, m => m.GetValue(obj)));

            PropertyInfo key = Columns(type).FirstOrDefault(m => Has<AutoIncrementAttribute>(m));
            if (key != null)
            {
                using (SqliteCommand command = new SqliteCommand("SELECT last_insert_rowid()", connection))
                {
                    key.SetValue(obj, Convert.ChangeType(command.ExecuteScalar(), key.PropertyType));
                }
            }

            return count;
        }

        /// <summary>
        /// Updates the row whose primary key the object holds; returns the row count.
        /// </summary>
        public int Update(object obj)
        {
            // A null object throws here, whereas SQLite.Net-PCL's Update returns 0 for it.
            Type type = obj.GetType();
            // A type with no primary key fails here with the InvalidOperationException of First,
            // where SQLite.Net-PCL throws NotSupportedException.
            PropertyInfo key = Columns(type).First(m => Has<PrimaryKeyAttribute>(m));

            List<PropertyInfo> columns = Columns(type).Where(m => m != key).ToList();
            string sql = string.Format("UPDATE \"{0}\" SET {1} WHERE \"{2}\" = @{2}",
                type.Name,
                string.Join(", ", columns.Select(m => "\"" + m.Name + "\" = @" + m.Name)),
                key.Name);

            return Execute(sql, Columns(type).ToDictionary(m => m.Name, m => m.GetValue(obj)));
        }

        /// <summary>
        /// Reads every row of the table of T into objects.
        /// </summary>
        public IEnumerable<T> Table<T>() where T : new()
        {
            // All rows are read into a list at once here, unlike SQLite.Net-PCL, whose Table<T>
            // returns a TableQuery<T> that runs lazily and can be filtered in SQL.
            List<T> rows = new List<T>();
            Dictionary<string, PropertyInfo> properties = Columns(typeof(T)).ToDictionary(m => m.Name);

            using (SqliteCommand command = new SqliteCommand(string.Format("SELECT * FROM \"{0}\"", typeof(T).Name), connection))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    T row = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        PropertyInfo property;
                        if (properties.TryGetValue(reader.GetName(i), out property) && !reader.IsDBNull(i))
                        {
                            property.SetValue(row, FromColumn(reader.GetValue(i), property.PropertyType));
                        }
                    }
                    rows.Add(row);
                }
            }

            return rows;
        }

        public void Close()
        {
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        #region Mapping

        private static IEnumerable<PropertyInfo> Columns(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(m => m.CanRead && m.CanWrite);
        }

        private static bool Has<TAttribute>(PropertyInfo property) where TAttribute : Attribute
        {
            return property.GetCustomAttributes(typeof(TAttribute), true).Any();
        }

        private string ColumnType(PropertyInfo property)
        {
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (type == typeof(string))
            {
                MaxLengthAttribute maxLength = (MaxLengthAttribute)property.GetCustomAttributes(typeof(MaxLengthAttribute), true).FirstOrDefault();
                return maxLength == null ? "text" : string.Format("varchar({0})", maxLength.Value);
            }
            if (type == typeof(DateTime))
            {
                return storeDateTimeAsText ? "text" : "bigint";
            }
            if (type == typeof(decimal))
            {
                return "real";
            }
            // Every other type, including double, float, Guid and byte[], is declared integer
            // here, where SQLite.Net-PCL declares float, float, varchar(36) and blob.
            return "integer";
        }

        private object ToColumn(object value)
        {
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                return storeDateTimeAsText ? (object)date.ToString(DateTimeTextFormat, CultureInfo.InvariantCulture) : date.Ticks;
            }
            if (value is decimal)
            {
                return Convert.ToDouble(value);
            }
            return value ?? DBNull.Value;
        }

        private static object FromColumn(object value, Type propertyType)
        {
            Type type = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
            if (type == typeof(DateTime))
            {
                return value is string
                    ? DateTime.ParseExact((string)value, DateTimeTextFormat, CultureInfo.InvariantCulture)
                    : new DateTime(Convert.ToInt64(value));
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private int Execute(string sql, Dictionary<string, object> values)
        {
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                if (values != null)
                {
                    foreach (KeyValuePair<string, object> value in values)
                    {
                        command.Parameters.AddWithValue("@" + value.Key, ToColumn(value.Value));
                    }
                }
                return command.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
