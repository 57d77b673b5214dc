/*
 * Maps settings between the stored entity and the DTO, matched by Key rather than by a numeric Id.
 * Writing copies Value, IsDirty and UpdateTime onto a given or new entity.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Mappers
{
    public class SettingMapper
    {
        public SettingDto MapEntityToDto(Setting entity)
        {
            SettingDto dto = new SettingDto()
            {
                Key = entity.Key,
                Value = entity.Value,
                IsDirty = entity.IsDirty,
                UpdateTime = entity.UpdateTime
            };

            return dto;
        }

        public Setting MapDtoToEntity(SettingDto dto, Setting entity = null)
        {
            if (entity == null)
            {
                // Key is set only on a new entity. On a passed entity it stays as it was, even
                // when the DTO's Key differs.
                entity = new Setting()
                {
                    Key = dto.Key
                };
            }

            entity.Value = dto.Value;
            entity.IsDirty = dto.IsDirty;
            entity.UpdateTime = dto.UpdateTime;

            return entity;
        }
    }
}
