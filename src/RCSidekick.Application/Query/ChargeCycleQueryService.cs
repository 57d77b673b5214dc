/*
 * Reads the charge cycles linked to one battery by handing the BatteryDto to a new CycleRepository
 * and returning that list.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;
using System.Collections.Generic;

namespace RCSidekick.Application.Query
{
    public class ChargeCycleQueryService
    {
        public List<CycleDto> GetCyclesByBattery(BatteryDto batteryDto)
        {
            var dtos = new CycleRepository().GetCyclesByBattery(batteryDto);
            return dtos;
        }
    }
}
