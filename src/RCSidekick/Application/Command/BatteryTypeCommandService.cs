/*
 * Saves a battery type through a BatteryTypeRepository newly created for each call.
 */
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class BatteryTypeCommandService
    {
        public void Save(BatteryTypeDto dto)
        {
            new BatteryTypeRepository().Save(dto);
        }
    }
}
