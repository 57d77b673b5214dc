/*
 * A battery type with optional charge limits and voltage rating, each null when unknown; its Type
 * text is its display string and IsInUse stays out of JSON.
 */
using System;
using Newtonsoft.Json;

namespace RCSidekick.Dto
{
    public class BatteryTypeDto:BaseDto
    {
        [JsonIgnore]
        public override bool IsInUse { get; set; }

        public string Type { get; set; }
        public decimal? MaxCharge { get; set; }
        public decimal? MinCharge { get; set; }
        public decimal? VoltageRating { get; set; }

        public override string ToString()
        {
            return Type;
        }
    }
}
