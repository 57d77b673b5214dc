/*
 * Holds one row per charge or discharge phase read from a charger log file, as built by
 * CellproPowerLab6.ParseDataFile. For each cycle and mode (6 or 8), that parser sets Mode,
 * DateTime, PackVolts, SupplyAmps, AvgAmps, Cells, Notes and the CellNIR values. It leaves the
 * other columns at their defaults of zero or false, and Id is assigned by auto-increment on
 * insert.
 */
using SQLite.Net.Attributes;
using System;

namespace Database.Model
{
    public class CellproPowerLab6Model
    {
        #region Base Fields

        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }

        public DateTime DateTime { get; set; }

        public int SlaveNum { get; set; }

        public int Cycle { get; set; }

        /// <summary>
        /// Modes:
        /// 0: Rest
        ///4: Auto
        ///6: Balance/charge
        ///
        ///8: Discharge
        ///
        ///10: Store
        ///
        /// 7: RX
        /// </summary>
        public int Mode { get; set; }

        public decimal SupplyVolts { get; set; }

        public decimal LSupplyVolts { get; set; }

        /// <summary>
        /// The highest SupplyAmps reading across every row of the phase, not a single sample.
        /// </summary>
        public decimal SupplyAmps { get; set; }

        public int PWM { get; set; }

        public int SecTimer { get; set; }

        public decimal AvgCellVolts { get; set; }

        public decimal MaxCellVolts { get; set; }

        public decimal AvgIR { get; set; }

        public decimal FallBackVolts { get; set; }

        public bool CVStarted { get; set; }

        public decimal SlowAmps { get; set; }

        /// <summary>
        /// Also a maximum over the phase: the largest logged AvgAmps value, not a mean of the
        /// readings.
        /// </summary>
        public decimal AvgAmps { get; set; }

        public decimal FastAmps { get; set; }

        public decimal SetAmps { get; set; }

        public decimal AhrIN { get; set; }

        public decimal AhrOUT { get; set; }

        /// <summary>
        /// Pack voltage at the first row of the phase, i.e. its starting value.
        /// </summary>
        public decimal PackVolts { get; set; }

        public decimal AvgPackVolts { get; set; }

        public decimal Fuel1 { get; set; }

        public decimal SumError { get; set; }

        #endregion

        #region IR Fields

        /// <summary>
        /// Sixteen slots allow packs of up to 16 cells; ParseDataFile leaves the CellNVolts columns
        /// at zero.
        /// </summary>
        public decimal Cell1Volts { get; set; }

        public decimal Cell2Volts { get; set; }

        public decimal Cell3Volts { get; set; }

        public decimal Cell4Volts { get; set; }

        public decimal Cell5Volts { get; set; }

        public decimal Cell6Volts { get; set; }

        public decimal Cell7Volts { get; set; }

        public decimal Cell8Volts { get; set; }

        public decimal Cell9Volts { get; set; }

        public decimal Cell10Volts { get; set; }

        public decimal Cell11Volts { get; set; }

        public decimal Cell12Volts { get; set; }

        public decimal Cell13Volts { get; set; }

        public decimal Cell14Volts { get; set; }

        public decimal Cell15Volts { get; set; }

        public decimal Cell16Volts { get; set; }

        /// <summary>
        /// Cell IRs come from the last row of the phase, and only the first Cells slots are filled;
        /// with Cells = 4, Cell5IR to Cell16IR stay 0.
        /// </summary>
        public decimal Cell1IR { get; set; }

        public decimal Cell2IR { get; set; }

        public decimal Cell3IR { get; set; }

        public decimal Cell4IR { get; set; }

        public decimal Cell5IR { get; set; }

        public decimal Cell6IR { get; set; }

        public decimal Cell7IR { get; set; }

        public decimal Cell8IR { get; set; }

        public decimal Cell9IR { get; set; }

        public decimal Cell10IR { get; set; }

        public decimal Cell11IR { get; set; }

        public decimal Cell12IR { get; set; }

        public decimal Cell13IR { get; set; }

        public decimal Cell14IR { get; set; }

        public decimal Cell15IR { get; set; }

        public decimal Cell16IR { get; set; }

        #endregion

        #region PWM Fields

        public decimal BP1PWM { get; set; }

        public decimal BP2PWM { get; set; }

        public decimal BP3PWM { get; set; }

        public decimal BP4PWM { get; set; }

        public decimal BP5PWM { get; set; }

        public decimal BP6PWM { get; set; }

        public decimal BP7PWM { get; set; }

        public decimal BP8PWM { get; set; }

        public decimal BP9PWM { get; set; }

        public decimal BP10PWM { get; set; }

        public decimal BP11PWM { get; set; }

        public decimal BP12PWM { get; set; }

        public decimal BP13PWM { get; set; }

        public decimal BP14PWM { get; set; }

        public decimal BP15PWM { get; set; }

        public decimal BP16PWM { get; set; }

        #endregion

        #region Debug Fields

        public decimal Debug1 { get; set; }

        public decimal Debug2 { get; set; }

        public decimal Debug3 { get; set; }

        #endregion

        #region Custom/Calculated Fields

        /// <summary>
        /// Derived from the "logger" data file.
        /// </summary>
        public int Cells { get; set; }

        /// <summary>
        /// Holds the log's Info/Notes text, or an empty string when that was blank or the
        /// placeholder "enter notes here" in any letter case.
        /// </summary>
        public string Notes { get; set; }

        #endregion
    }
}
