/*
 * Holds settings and one list per entity kind in a single object. No list is created here, so each
 * is null until assigned. Links between entries rest on their id fields, because the navigation
 * objects are excluded from JSON.
 */
using System.Collections.Generic;

namespace RCSidekick.Core.Dto
{
    public class RCSidekickDto
    {
        public List<SettingDto> Settings { get; set; }

        public List<BatteryDto> Batteries { get; set; }
        public List<BatteryBrandDto> BatteryBrands { get; set; }
        public List<BatteryTypeDto> BatteryTypes { get; set; }
        public List<CycleDto> Cycles { get; set; }
        public List<CycleTypeDto> CycleTypes { get; set; }
        public List<ModelDto> Models { get; set; }
        public List<ModelTypeDto> ModelTypes { get; set; }
        public List<ModelUseDto> ModelUses { get; set; }
    }
}
