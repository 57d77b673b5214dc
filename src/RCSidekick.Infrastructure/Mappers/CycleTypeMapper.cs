/*
 * Copies cycle types, meaning the Type name plus IsDirty and UpdateTime, between the entity and
 * its DTO. Writing updates a passed entity in place or builds a new one.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Mappers
{
    public class CycleTypeMapper
    {
        public CycleTypeDto MapEntityToDto(CycleType entity)
        {
            CycleTypeDto dto = new CycleTypeDto()
            {
                Id = entity.Id,
                Type = entity.Type,
                IsDirty = entity.IsDirty,
                UpdateTime = entity.UpdateTime
            };
            return dto;
        }

        public CycleType MapDtoToEntity(CycleTypeDto dto, CycleType entity = null)
        {
            if (entity == null)
            {
                // A new cycle type starts at Id 0, so any Id on the DTO is ignored. A passed
                // entity keeps its own Id.
                entity = new CycleType()
                {
                    Id = 0
                };
            }
            entity.Type = dto.Type;
            entity.IsDirty = dto.IsDirty;
            entity.UpdateTime = dto.UpdateTime;

            return entity;
        }
    }
}
