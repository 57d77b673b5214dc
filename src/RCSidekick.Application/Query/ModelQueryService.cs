using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;
using System.Collections.Generic;

namespace RCSidekick.Application.Query
{
    /// <summary>
    /// Read-side model service; every call builds a new repository.
    /// </summary>
    public class ModelQueryService
    {
        public List<ModelDto> GetModelsByType(ModelTypeDto modelTypeDto)
        {
            // The type DTO is passed through as is; the filtering happens in the repository.
            var models = new ModelRepository().GetModelsByType(modelTypeDto);
            return models;
        }

        /// <summary>
        /// Gets all models from the database.
        /// </summary>
        /// <returns>Returns a list of all models.</returns>
        public List<ModelDto> GetModels()
        {
            var modelDtos = new ModelRepository().GetModels();
            return modelDtos;
        }

        /// <summary>
        /// Gets the next available model ID to use.
        /// </summary>
        /// <returns>Returns the next available ID to use for models.</returns>
        public int GetNextId()
        {
            // Adds one to the repository's maximum; for example, a maximum of 12 gives 13.
            var modelId = new ModelRepository().GetMaxId();
            return modelId + 1;
        }
    }
}
