using SQLite.Net.Attributes;
using System;

namespace Database.Model
{
    /// <summary>
    /// This is the table the maintains history of battery usage.
    /// </summary>
    public class RCModelUse
    {
        #region Properties

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime DateOfUse { get; set; }

        /// <summary>
        /// Duration of usage in seconds.
        /// </summary>
        public int DurationOfUse { get; set; }

        /// <summary>
        /// Image of usage.
        /// </summary>
        public string PhotoUrl { get; set; }

        /// <summary>
        /// Video of ussage.
        /// </summary>
        public string VideoUrl { get; set; }

        public string Note { get; set; }

        public bool IsInUse { get; set; }

        #endregion

        #region FK

        public int ModelId { get; set; }

        public int BatteryId { get; set; }

        public int UsageResultId { get; set; }

        /// <summary>
        /// Nullable, so a use can be recorded without a flying site.
        /// </summary>
        public int? LocationId { get; set; }

        /// <summary>
        /// Refers to DamageAssessmentType rows seeded as None, Moderate and Severe.
        /// </summary>
        public int DamageAssessmentId { get; set; }

        #endregion
    }
}
