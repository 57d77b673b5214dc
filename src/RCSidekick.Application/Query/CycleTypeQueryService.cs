/*
 * Reads cycle types through a new CycleTypeRepository on every call. It returns either the whole
 * list or the single entry matching an integer id, exactly as the repository gives it.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;
using System.Collections.Generic;

namespace RCSidekick.Application.Query
{
    public class CycleTypeQueryService
    {
        public List<CycleTypeDto> GetCycleTypes()
        {
            List<CycleTypeDto> list = new CycleTypeRepository().GetCycleTypes();
            return list;
        }

        public CycleTypeDto GetCycleTypeById(int id)
        {
            CycleTypeDto dto = new CycleTypeRepository().GetCycleTypeById(id);
            return dto;
        }
    }
}
