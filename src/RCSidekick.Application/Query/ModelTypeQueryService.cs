/*
 * Returns the list of model types read by a new ModelTypeRepository, with no filtering in between.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;
using System.Collections.Generic;

namespace RCSidekick.Application.Query
{
    public class ModelTypeQueryService
    {
        public List<ModelTypeDto> GetModelTypes()
        {
            List<ModelTypeDto> list = new ModelTypeRepository().GetModelTypes();
            return list;
        }
    }
}
