using SQLite.Net.Attributes;

namespace Database.Model
{
    /// <summary>
    /// A flying site the user can pick when logging model use.
    /// </summary>
    public class Location
    {
        #region Properties

        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// Names are unique; a duplicate insert fails.
        /// </summary>
        [Unique]
        public string Name { get; set; }

        /// <summary>
        /// Town, St or StreetAddress, Town, St
        /// </summary>
        public string LookupText { get; set; }

        public decimal Latitude { get; set; }

        public decimal Longitude { get; set; }

        /// <summary>
        /// This tells us whether it is favorited by user or not.
        /// </summary>
        public bool IsInUse { get; set; }

        #endregion
    }
}
