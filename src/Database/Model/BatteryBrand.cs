/*
 * Stores battery brand names, each unique, keyed by an auto-numbered Id.
 */
using SQLite.Net.Attributes;

namespace Database.Model
{
    public class BatteryBrand
    {
        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }

        [Unique]
        public string Brand { get; set; }

        /// <summary>
        /// Returns the battery brand.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns Brand as is, so an unset brand yields null.
            return this.Brand;
        }
    }
}
