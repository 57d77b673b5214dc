/*
 * Copies battery brand fields between the stored entity and its DTO in both directions. Reading
 * builds a new DTO, and writing fills either a passed entity in place or a new one, so one method
 * serves both new and existing rows.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Mappers
{
    public class BatteryBrandMapper
    {
        public BatteryBrandDto MapEntityToDto(BatteryBrand entity)
        {
            BatteryBrandDto dto = new BatteryBrandDto()
            {
                Id = entity.Id,
                Brand = entity.Brand,
                IsDirty = entity.IsDirty,
                UpdateTime = entity.UpdateTime
            };
            return dto;
        }

        public BatteryBrand MapDtoToEntity(BatteryBrandDto dto, BatteryBrand entity = null)
        {
            if (entity == null)
            {
                // A new brand starts at Id 0 whatever Id the DTO carries, and a passed entity
                // keeps its own Id.
                entity = new BatteryBrand()
                {
                    Id = 0
                };
            }
            entity.Brand = dto.Brand;
            entity.IsDirty = dto.IsDirty;
            entity.UpdateTime = dto.UpdateTime;

            return entity;
        }
    }
}
