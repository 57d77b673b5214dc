/*
 * Holds one record of values shaped for XmlSerializer, which maps each public property to a child
 * element of the same name, except DateTime, which is an attribute. Besides scalar fields such as
 * SupplyVolts, PackVolts, AhrIN and AhrOUT, it has three fixed runs of sixteen numbered slots:
 * CellNVolts, CellNIR and BPNPWM. It does not derive from BaseDto, so it has no Id or IsInUse and
 * is not among RCSidekickDto's lists.
 */
using System;
using System.Xml.Serialization;

namespace RCSidekick.Dto
{
    public class CellproPowerLab6Dto
    {
        /// <summary>
        /// As an attribute the value must use the XML date-time format, not the machine culture's
        /// date text.
        /// </summary>
        [XmlAttribute("DateTime")]
        public DateTime DateTime { get; set; }
        /// <summary>
        /// An element missing from the XML leaves its property at the default: 0 for numbers, false
        /// for CVStarted and null for Notes.
        /// </summary>
        public int SlaveNum { get; set; }
        public int Cycle { get; set; }
        public int Mode { get; set; }
        /// <summary>
        /// Decimal elements are parsed in invariant XML form, so text like 12.6 needs a point, not
        /// a comma.
        /// </summary>
        public decimal SupplyVolts { get; set; }
        public decimal LSupplyVolts { get; set; }
        public decimal SupplyAmps { get; set; }
        public int PWM { get; set; }
        public int SecTimer { get; set; }
        public decimal AvgCellVolts { get; set; }
        public decimal MaxCellVolts { get; set; }
        public decimal AvgIR { get; set; }
        public decimal FallBackVolts { get; set; }
        /// <summary>
        /// Takes XML boolean text: true, false, 1 or 0.
        /// </summary>
        public bool CVStarted { get; set; }
        public decimal SlowAmps { get; set; }
        public decimal AvgAmps { get; set; }
        public decimal FastAmps { get; set; }
        public decimal SetAmps { get; set; }
        public decimal AhrIN { get; set; }
        public decimal AhrOUT { get; set; }
        public decimal PackVolts { get; set; }
        public decimal AvgPackVolts { get; set; }
        public decimal Fuel1 { get; set; }
        public decimal SumError { get; set; }
        /// <summary>
        /// Slots beyond those present in the XML stay at 0; nothing here marks which ones are
        /// filled.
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
        public decimal Debug1 { get; set; }
        public decimal Debug2 { get; set; }
        public decimal Debug3 { get; set; }
        /// <summary>
        /// Whole-number text is required for int elements, so a value such as 4.0 fails to parse.
        /// </summary>
        public int Cells { get; set; }
        public string Notes { get; set; }
    }
}
