/*
 * Battery pack record holding specs, purchase data and usage counters, tied to its type and brand
 * by BatteryTypeId and BatteryBrandId. The related BatteryType, BatteryBrand and ModelUses objects
 * are excluded from Newtonsoft JSON output. Only the id fields travel in JSON, so the objects have
 * to be filled in separately after loading.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RCSidekick.Core.Dto
{
    public class BatteryDto : BaseDto
    {
        public string Label { get; set; }
        public int Capacity { get; set; }
        public int CellsInSeries { get; set; }
        public int PacksInParallel { get; set; }
        public int MaxContinuousDischargeRate { get; set; }
        public int MaxBurstDischargeRate { get; set; }
        public decimal MaxChargeRate { get; set; }
        public int Height { get; set; }
        public int Length { get; set; }
        public int Width { get; set; }
        public int Weight { get; set; }
        public decimal PurchasePrice { get; set; }
        public DateTime PurchaseDate { get; set; }
        public int StartingNumberOfCharges { get; set; }
        public bool IsInUse { get; set; }
        public int CycleCount { get; set; }

        public int BatteryTypeId { get; set; }
        public int BatteryBrandId { get; set; }

        [JsonIgnore]
        public BatteryTypeDto BatteryType { get; set; }
        [JsonIgnore]
        public BatteryBrandDto BatteryBrand { get; set; }
        [JsonIgnore]
        public List<ModelUseDto> ModelUses { get; set; }

        public override string ToString()
        {
            // Needs BatteryBrand set, since nothing here fills it from BatteryBrandId; e.g. Label
            // "A1" with brand "X" gives "A1 - X".
            return string.Format("{0} - {1}", Label, BatteryBrand.Brand);
        }
    }
}
