/*
 * One recorded cycle for a battery: date, charge rate, remaining voltage, twelve IR values and a
 * note, linked by BatteryId and CycleTypeId.
 */
using Newtonsoft.Json;
using System;

namespace RCSidekick.Core.Dto
{
    public class CycleDto : BaseDto
    {
        public DateTime CycleDate { get; set; }
        public decimal ChargeRate { get; set; }
        public decimal RemainingVoltage { get; set; }
        /// <summary>
        /// IR1 to IR12 are separate fixed fields rather than a collection; as non-nullable
        /// decimals, any left unset read 0.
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
        public string Note { get; set; }
        public bool IsParallel { get; set; }

        public int CycleTypeId { get; set; }
        public int BatteryId { get; set; }

        /// <summary>
        /// Newtonsoft JSON skips both navigation objects, so only the id fields are serialized.
        /// </summary>
        [JsonIgnore]
        public CycleTypeDto CycleType { get; set; }
        [JsonIgnore]
        public BatteryDto Battery { get; set; }
    }
}
