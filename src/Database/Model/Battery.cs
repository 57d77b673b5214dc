using SQLite.Net.Attributes;
using System;

namespace Database.Model
{
    /// <summary>
    /// A battery pack owned by the user; Label is its unique name.
    /// </summary>
    public class Battery
    {
        #region Properties

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// Labels are unique, so inserting a duplicate label fails.
        /// </summary>
        [Unique]
        public string Label { get; set; }

        /// <summary>
        /// In mAh (1000mAh = 1Ah).
        /// </summary>
        public int Capacity { get; set; }
        
        /// <summary>
        /// Together with PacksInParallel gives the layout, e.g. 3 in series and 2 in parallel is a
        /// 3S2P pack.
        /// </summary>
        public int CellsInSeries { get; set; }

        public int PacksInParallel { get; set; }

        /// <summary>
        /// Amps.
        /// </summary>
        public int MaxContinuousDischargeRate { get; set; }

        /// <summary>
        /// Amps.
        /// </summary>
        public int MaxBurstDischargeRate { get; set; }

        /// <summary>
        /// Amps.
        /// </summary>
        public decimal MaxChargeRate { get; set; }

        /// <summary>
        /// Millimeters.
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Millimeters.
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// Millimeters.
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Grams.
        /// </summary>
        public int Weight { get; set; }

        /// <summary>
        /// In U.S. dollars.
        /// </summary>
        public decimal PurchasePrice { get; set; }

        /// <summary>
        /// Stored as ticks because the connection does not store DateTime as text.
        /// </summary>
        public DateTime PurchaseDate { get; set; }

        /// <summary>
        /// This tells us whether it is under use or not.
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// When the battery is purchased, it has already been charged x times.
        /// </summary>
        public int StartingNumberOfCharges { get; set; }

        /// <summary>
        /// This keeps track of how many times the battery has been charged successfully through the app.  Any charge done not through
        /// the application does not get tracked.  This value reflects trackable charges.
        /// </summary>
        public int CycleCount { get; set; }

        #endregion

        #region FK

        /// <summary>
        /// Refers to BatteryType ids seeded 1 LiPo, 2 LiFe, 3 NiMh.
        /// </summary>
        public int BatteryTypeId { get; set; }

        public int BatteryBrandId { get; set; }

        #endregion

        /// <summary>
        /// Returns the label of the battery since that is the unique identifier for a battery.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Null if no label was set.
            return Label;
        }
    }
}
