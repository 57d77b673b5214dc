/*
 * Lookup table of battery chemistries; the database helper seeds LiPo, LiFe and NiMh rows with
 * voltage limits on creation.
 */
using SQLite.Net.Attributes;
using System;

namespace Database.Model
{
    public class BatteryType : BaseModel
    {
        #region Properties

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// Type is unique and capped at ten characters.
        /// </summary>
        [Unique, MaxLength(10)]
        public string Type { get; set; }

        /// <summary>
        /// Nullable, so a type can leave charge limits unset.
        /// </summary>
        public decimal? MaxCharge { get; set; }

        public decimal? MinCharge { get; set; }

        public decimal? VoltageRating { get; set; }

        #endregion

        public override string ToString()
        {
            return Type;
        }
    }
}
