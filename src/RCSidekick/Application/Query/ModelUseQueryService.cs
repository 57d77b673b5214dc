/*
 * Lists model uses, either all of them or those for one model. It asks a fresh ModelUseRepository
 * on each call and returns its list unchanged.
 */
using System.Collections.Generic;
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Query
{
    public class ModelUseQueryService
    {
        public List<ModelUseDto> GetUsage()
        {
            List<ModelUseDto> dto = new ModelUseRepository().GetUsage();
            return dto;
        }

        public List<ModelUseDto> GetUsageByModel(ModelDto modelDto)
        {
            List<ModelUseDto> dto = new ModelUseRepository().GetUsageByModel(modelDto);
            return dto;
        }
    }
}
