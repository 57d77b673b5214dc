/*
 * Records one cycle: its date, charge rate, remaining voltage, sixteen IR readings, a note and a
 * parallel flag, linked by id to a cycle type and a battery. The linked objects are left out of
 * JSON, so only CycleTypeId and BatteryId are stored and the objects must be set after loading.
 */
using System;

using Newtonsoft.Json;

namespace RCSidekick.Dto
{
    public class CycleDto : BaseDto
    {
        [JsonIgnore]
        public override bool IsInUse { get; set; }

        public DateTime CycleDate { get; set; }
        public decimal ChargeRate { get; set; }
        public decimal RemainingVoltage { get; set; }
        /// <summary>
        /// Sixteen fixed IR slots; any not filled stay at 0.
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
        public int CycleTypeId { get; set; }
        public int BatteryId { get; set; }

        [JsonIgnore] public CycleTypeDto CycleType { get; set; }
        [JsonIgnore] public BatteryDto Battery { get; set; }
  

        public override string ToString()
        {
            // Uses the current culture's date and time pattern, so the displayed text differs
            // between machines.
            return CycleDate.ToString();
        }
    }
}
