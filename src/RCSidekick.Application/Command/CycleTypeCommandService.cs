/*
 * Saves cycle types. An insert first maps the DTO to an entity with CycleTypeMapper and stores
 * that, while an update gives the DTO directly to CycleTypeRepository.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Mappers;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class CycleTypeCommandService
    {
        public int Insert(CycleTypeDto dto)
        {
            var type = new CycleTypeMapper().MapDtoToEntity(dto, null);
            int result = new CycleTypeRepository().Insert(type);
            return result;
        }

        public int Update(CycleTypeDto dto)
        {
            int result = new CycleTypeRepository().Update(dto);
            return result;
        }
    }
}
