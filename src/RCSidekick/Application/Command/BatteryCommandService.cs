/*
 * Saves a battery by handing its DTO to a new BatteryRepository on each call; the service holds no
 * state.
 */
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class BatteryCommandService
    {
        public BatteryCommandService()
        {
        }

        public void Save(BatteryDto dto)
        {
            new BatteryRepository().Save(dto);
        }
    }
}
