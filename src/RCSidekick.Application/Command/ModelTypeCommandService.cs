/*
 * Saves model types. An insert first maps the DTO to an entity with ModelTypeMapper and stores
 * that, while an update gives the DTO directly to ModelTypeRepository.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Mappers;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class ModelTypeCommandService
    {
        public int Insert(ModelTypeDto dto)
        {
            var type = new ModelTypeMapper().MapDtoToEntity(dto, null);
            int result = new ModelTypeRepository().Insert(type);
            return result;
        }

        public int Update(ModelTypeDto dto)
        {
            int result = new ModelTypeRepository().Update(dto);
            return result;
        }
    }
}
