/*
 * Gathers one list per record kind (settings, batteries, brands, types, cycles, models, uses,
 * locations and damage assessments) into a single object. No constructor fills them, so each list
 * stays null until assigned.
 */
using System.Collections.Generic;

namespace RCSidekick.Dto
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
        public List<LocationDto> Locations { get; set; }
        public List<DamageAssessmentDto> DamageAssessments { get; set; }
    }
}
