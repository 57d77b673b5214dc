/*
 * Forwards battery brand inserts and updates, as a BatteryBrandDto, to a new
 * BatteryBrandRepository created on every call, and returns its integer result unchanged.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class BatteryBrandCommandService
    {
        public int InsertBrand(BatteryBrandDto dto)
        {
            int result = new BatteryBrandRepository().InsertBrand(dto);
            return result;
        }

        public int UpdateBrand(BatteryBrandDto dto)
        {
            int result = new BatteryBrandRepository().UpdateBrand(dto);
            return result;
        }
    }
}
