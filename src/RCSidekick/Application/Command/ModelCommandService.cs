/*
 * Saves a model DTO via a fresh ModelRepository per call; the constructor does nothing.
 */
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class ModelCommandService
    {
        public ModelCommandService()
        {
        }

        public void Save(ModelDto dto)
        {
            new ModelRepository().Save(dto);
        }
    }
}
