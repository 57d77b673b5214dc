/*
 * Reads battery types, either the whole list or one by id. Each call creates its own
 * BatteryTypeRepository and returns the repository's result unchanged, so nothing is cached here.
 */
using System.Collections.Generic;
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Query
{
    public class BatteryTypeQueryService
    {
        public BatteryTypeQueryService()
        {
        }

        public List<BatteryTypeDto> GetBatteryTypes()
        {
            List<BatteryTypeDto> dto = new BatteryTypeRepository().GetBatteryTypes();
            return dto;
        }

        public BatteryTypeDto GetBatteryTypeById(int id)
        {
            BatteryTypeDto dto = new BatteryTypeRepository().GetBatteryTypeById(id);
            return dto;
        }
    }
}
