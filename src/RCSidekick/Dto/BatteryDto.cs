/*
 * Holds one battery pack's specs, purchase details and charge counts, with ids linking it to a
 * battery type and a brand. The linked type, brand and model uses are left out of JSON, so only
 * the ids are stored and those objects must be filled in after loading. Unlike most DTOs here,
 * IsInUse is serialized.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RCSidekick.Dto
{
    public class BatteryDto:BaseDto
    {
        public override bool IsInUse { get; set; }
        public string Label { get; set; }
        public int Capacity { get; set; }
        public int CellsInSeries { get; set; }
        public int PacksInParallel { get; set; }
        public int MaxContinuousDischargeRate { get; set; }
         public int  MaxBurstDischargeRate { get; set; }
        public decimal MaxChargeRate { get; set; }
        public int Height { get; set; }
        public int Length { get; set; }
        public int Width { get; set; }
        public int Weight { get; set; }
        public decimal PurchasePrice { get; set; }
        public DateTime PurchaseDate  { get; set; }
        public int StartingNumberOfCharges { get; set; }
        public int CycleCount { get; set; }
        public int BatteryTypeId { get; set; }
        public int BatteryBrandId { get; set; }

        [JsonIgnore] public BatteryTypeDto BatteryType { get; set; }
        [JsonIgnore] public BatteryBrandDto BatteryBrand { get; set; }

        [JsonIgnore] public List<ModelUseDto> ModelUses { get; set; } 

        public override string ToString()
        {
            // BatteryBrand must be set before calling this, since Brand is read from it; for
            // example label A1 and brand X give "A1 - X".
            return string.Format("{0} - {1}", Label, BatteryBrand.Brand);
        }
    }
}
