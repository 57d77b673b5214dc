/*
 * Battery type lookup record; the three limits are nullable so a type may leave them unset, and
 * ToString returns Type.
 */
using Newtonsoft.Json;
using System;

namespace RCSidekick.Core.Dto
{
    public class BatteryTypeDto : BaseDto
    {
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
