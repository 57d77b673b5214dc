/*
 * Fetches the usage records for one model by passing the ModelDto to a new ModelUseRepository and
 * returning its list.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;
using System.Collections.Generic;

namespace RCSidekick.Application.Query
{
    public class ModelUseQueryService
    {
        public List<ModelUseDto> GetUsageByModel(ModelDto modelDto)
        {
            List<ModelUseDto> list = new ModelUseRepository().GetUsageByModel(modelDto);

            return list;
        }
    }
}
