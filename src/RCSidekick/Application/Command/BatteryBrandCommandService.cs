/*
 * Saves a battery brand by passing the DTO to a BatteryBrandRepository created per call.
 */
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class BatteryBrandCommandService
    {
        public void Save(BatteryBrandDto dto)
        {
            new BatteryBrandRepository().Save(dto);
        }
    }
}
