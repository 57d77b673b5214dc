/*
 * Maps model uses between the stored entity and the DTO. Unlike the battery, cycle and model
 * mappers, both directions carry ModelId and BatteryId as plain ids. A DTO read from an entity can
 * therefore be mapped straight back without filling any related object.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Mappers
{
    public class ModelUseMapper
    {
        public ModelUseDto MapEntityToDto(ModelUse entity)
        {
            ModelUseDto dto = new ModelUseDto()
            {
                Id = entity.Id,
                ModelId = entity.ModelId,
                BatteryId = entity.BatteryId,
                DateOfUse = entity.DateOfUse,
                DurationOfUse = entity.DurationOfUse,
                PhotoUrl = entity.PhotoUrl,
                VideoUrl = entity.VideoUrl,
                Note = entity.Note,
                IsDirty = entity.IsDirty,
                UpdateTime = entity.UpdateTime
            };
            return dto;
        }

        public ModelUse MapDtoToEntity(ModelUseDto dto, ModelUse entity = null)
        {
            if (entity == null)
            {
                // A new use keeps the DTO's Id, and a passed entity keeps its own.
                entity = new ModelUse()
                {
                    Id = dto.Id
                };
            }

            entity.ModelId = dto.ModelId;
            entity.BatteryId = dto.BatteryId;
            entity.DateOfUse = dto.DateOfUse;
            entity.DurationOfUse = dto.DurationOfUse;
            // PhotoUrl and VideoUrl are copied exactly as given, with no check of their form.
            entity.PhotoUrl = dto.PhotoUrl;
            entity.VideoUrl = dto.VideoUrl;
            entity.Note = dto.Note;
            entity.IsDirty = dto.IsDirty;
            entity.UpdateTime = dto.UpdateTime;

            return entity;
        }
    }
}
