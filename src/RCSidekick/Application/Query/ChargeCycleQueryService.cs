/*
 * Lists cycle records, either all of them or those for one battery. It asks a new CycleRepository
 * on each call and returns its list as is, with nothing cached.
 */
using System.Collections.Generic;
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Query
{
    public class ChargeCycleQueryService
    {
        public List<CycleDto> GetCycles()
        {
            List<CycleDto> dto = new CycleRepository().GetCycles();
            return dto;
        }

        public List<CycleDto> GetCyclesByBattery(BatteryDto batteryDto)
        {
            List<CycleDto> dto = new CycleRepository().GetCyclesByBattery(batteryDto);
            return dto;
        }
    }
}
