/*
 * Records a model use by passing its DTO to a ModelUseRepository newly made for each call.
 */
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class ModelUseCommandService
    {
        public ModelUseCommandService()
        {
        }

        public void Save(ModelUseDto dto)
        {
            new ModelUseRepository().Save(dto);
        }
    }
}
