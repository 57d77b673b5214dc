/*
 * Saves a model type through a ModelTypeRepository created on each call.
 */
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class ModelTypeCommandService
    {
        public void Save(ModelTypeDto dto)
        {
            new ModelTypeRepository().Save(dto);
        }
    }
}
