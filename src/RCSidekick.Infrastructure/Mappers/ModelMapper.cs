/*
 * Maps models between the stored entity and the DTO, where the entity's Label and Name appear as
 * ModelLabel and ModelName. Reading copies scalar fields only and sets no model type. Writing
 * links the model type by id, then updates a given entity in place or creates one carrying the
 * DTO's Id.
 */
using System;
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Models;
using Model = RCSidekick.Infrastructure.Models.Model;

namespace RCSidekick.Infrastructure.Mappers
{
    public class ModelMapper
    {
        public ModelDto MapEntityToDto(Model entity)
        {
            ModelDto dto = new ModelDto()
            {
                Id = entity.Id,
                ModelLabel = entity.Label,
                ModelName = entity.Name,
                PurchasePrice = entity.PurchasePrice,
                PurchaseDate = entity.PurchaseDate,
                Length = entity.Length,
                Width = entity.Width,
                Height = entity.Height,
                Weight = entity.Weight,
                PreviousUses = entity.PreviousUses,
                IsInUse = entity.IsInUse,
                IsDirty = entity.IsDirty,
                UpdateTime = entity.UpdateTime
            };
            return dto;
        }

        public Model MapDtoToEntity(ModelDto dto, Model entity = null)
        {
            if (entity == null)
            {
                // A new model keeps the DTO's Id. Before this method runs, dto.ModelType must be
                // set, because MapEntityToDto does not set it.
                entity = new Model()
                {
                    Id = dto.Id
                };
            }

            // Only the foreign key is set: a model type object built here would be detached, and
            // the context would insert it as a new row.
            entity.ModelTypeId = dto.ModelType.Id;
            // Label and Name are renamed here and in MapEntityToDto. A new field has to be added
            // to both methods, or it is lost on a round trip.
            entity.Label = dto.ModelLabel;
            entity.Name = dto.ModelName;
            entity.PurchasePrice = dto.PurchasePrice;
            entity.PurchaseDate = dto.PurchaseDate;
            entity.Width = dto.Width;
            entity.Length = dto.Length;
            entity.Height = dto.Height;
            entity.Weight = dto.Weight;
            entity.PreviousUses = dto.PreviousUses;
            // IsInUse passes through unchanged here, unlike in BatteryMapper, which converts
            // between bool and int.
            entity.IsInUse = dto.IsInUse;
            entity.IsDirty = dto.IsDirty;
            entity.UpdateTime = dto.UpdateTime;

            return entity;
        }
    }
}
