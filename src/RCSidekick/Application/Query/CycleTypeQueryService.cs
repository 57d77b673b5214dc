/*
 * Reads cycle types, the full list or one by id. Each call builds its own CycleTypeRepository and
 * passes its result back unchanged, so no state is kept between calls.
 */
using System.Collections.Generic;
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Query
{
    public class CycleTypeQueryService
    {
        public CycleTypeQueryService()
        {
        }

        public List<CycleTypeDto> GetCycleTypes()
        {
            List<CycleTypeDto> dto = new CycleTypeRepository().GetCycleTypes();
            return dto;
        }

        public CycleTypeDto GetCycleTypeById(int id)
        {
            CycleTypeDto dto = new CycleTypeRepository().GetCycleTypeById(id);
            return dto;
        }
    }
}
