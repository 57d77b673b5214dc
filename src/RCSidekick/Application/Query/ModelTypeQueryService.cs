/*
 * Returns the model types by creating a ModelTypeRepository for the call and passing its list back
 * unchanged.
 */
using System.Collections.Generic;
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Query
{
    public class ModelTypeQueryService
    {
        public ModelTypeQueryService()
        {
        }

        public List<ModelTypeDto> GetModelTypes()
        {
            List<ModelTypeDto> dto = new ModelTypeRepository().GetModelTypes();
            return dto;
        }
    }
}
