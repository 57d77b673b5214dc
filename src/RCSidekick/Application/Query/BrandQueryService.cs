/*
 * Reads battery brands from a BatteryBrandRepository made per call, either as brand DTOs or as a
 * list typed by the base DTO.
 */
using System.Collections.Generic;
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Query
{
    public class BrandQueryService
    {
        public List<BaseDto> GetBaseDtos()
        {
            List<BaseDto> baseDtos = new List<BaseDto>();

            List<BatteryBrandDto> batteryBrands = new BatteryBrandRepository().GetBatteryBrands();
            // Each brand is added one at a time because a List<BatteryBrandDto> cannot be assigned
            // to a List<BaseDto>, and the repository's order is kept.
            foreach (var dto in batteryBrands)
            {
                baseDtos.Add(dto);
            }

            return baseDtos;
        }

        public List<BatteryBrandDto> GetBrands()
        {
            List<BatteryBrandDto> dto = new BatteryBrandRepository().GetBatteryBrands();
            return dto;
        }
    }
}
