/*
 * Lists models, all of them or those of one model type, and proposes the next model id, each call
 * using a fresh ModelRepository.
 */
using System.Collections.Generic;
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Query
{
    public class ModelQueryService
    {
        public List<ModelDto> GetModelsByType(ModelTypeDto modelTypeDto)
        {
            List<ModelDto> dto = new ModelRepository().GetModelsByType(modelTypeDto);
            return dto;
        }

        public List<ModelDto> GetModels()
        {
            List<ModelDto> dto = new ModelRepository().GetModels();
            return dto;
        }

        public int GetNextId()
        {
            var id = new ModelRepository().GetMaxId();
            // The next id is the stored maximum plus one, so 12 gives 13.
            return id + 1;
        }
    }
}
