/*
 * Records one charge cycle of a battery: the charge current, the voltage left afterwards, up to
 * sixteen IR readings and a free-text note. BatteryId and CycleTypeId are plain int columns
 * holding Ids of Battery and CycleType rows, with no foreign-key constraint declared.
 */
using SQLite.Net.Attributes;
using System;

namespace Database.Model
{
    public class Cycle
    {
        #region Properties

        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }

        public DateTime CycleDate { get; set; }

        /// <summary>
        /// The current could be entered in as a value or come as the result of a CycleRate * lookup of Capacity/1000.
        /// </summary>
        public decimal ChargeRate { get; set; }

        public decimal RemainingVoltage { get; set; }

        /// <summary>
        /// Sixteen IR slots, matching the sixteen cell IR columns of the charger log model.
        /// </summary>
        public decimal IR1 { get; set; }

        public decimal IR2 { get; set; }

        public decimal IR3 { get; set; }

        public decimal IR4 { get; set; }

        public decimal IR5 { get; set; }

        public decimal IR6 { get; set; }

        public decimal IR7 { get; set; }

        public decimal IR8 { get; set; }

        public decimal IR9 { get; set; }

        public decimal IR10 { get; set; }

        public decimal IR11 { get; set; }

        public decimal IR12 { get; set; }

        public decimal IR13 { get; set; }

        public decimal IR14 { get; set; }

        public decimal IR15 { get; set; }

        public decimal IR16 { get; set; }

        public string Note { get; set; }

        public bool IsParallel { get; set; }

        #endregion

        #region FK

        /// <summary>
        /// Seeded cycle types are Balance, Storage, Discharge and Non Balance; the default setting
        /// Cycle.CycleTypeId is "1".
        /// </summary>
        public int CycleTypeId { get; set; }

        public int BatteryId { get; set; }

        #endregion
    }
}
