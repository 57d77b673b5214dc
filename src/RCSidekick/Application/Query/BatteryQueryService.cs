/*
 * Reads batteries through a BatteryRepository created anew for each call: all of them, those of
 * one battery type, or one by id. It returns the repository's result unchanged, so nothing is
 * cached here.
 */
using System.Collections.Generic;
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Query
{
    public class BatteryQueryService
    {
        public List<BatteryDto> GetBatteries()
        {
            List<BatteryDto> dto = new BatteryRepository().GetBatteries();
            return dto;
        }

        public List<BatteryDto> GetBatteriesByType(BatteryTypeDto batteryTypeDto)
        {
            List<BatteryDto> dto =
                new BatteryRepository().GetBatteriesByType(batteryTypeDto);
            return dto;
        }

        public BatteryDto GetBatteryById(int id)
        {
            BatteryDto dto = new BatteryRepository().GetBatteryById(id);
            return dto;
        }

        public int GetNextId()
        {
            var id = new BatteryRepository().GetMaxId();
            // The next id is the stored maximum plus one, so a maximum of 7 gives 8.
            return id + 1;
        }
    }
}
