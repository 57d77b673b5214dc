/*
 * Passes battery inserts and updates, as a BatteryDto, straight to a new BatteryRepository for
 * every call and hands back the repository's integer result without checking it.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class BatteryCommandService
    {
        public int InsertBattery(BatteryDto dto)
        {
            int result = new BatteryRepository().InsertBattery(dto);
            return result;
        }

        public int UpdateBattery(BatteryDto dto)
        {
            int result = new BatteryRepository().UpdateBattery(dto);
            return result;
        }
    }
}
