using System;
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Models;
using Model = RCSidekick.Infrastructure.Models.Model;

namespace RCSidekick.Infrastructure.Mappers
{
    /// <summary>
    /// Converts models; the DTO names Label and Name as ModelLabel and ModelName.
    /// </summary>
    public class ModelMapper
    {
        /// <summary>
        /// ModelType is not set on the returned DTO, yet MapDtoToEntity reads dto.ModelType, so a
        /// caller must fill it before mapping back.
        /// </summary>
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

        /// <summary>
        /// dto.ModelType must be non-null. A null entity gives a new model with the DTO's Id; an
        /// existing entity keeps its own Id.
        /// </summary>
        public Model MapDtoToEntity(ModelDto dto, Model entity = null)
        {
            // A new ModelType object is built from the DTO's Id, Type and sync fields instead of
            // loading the stored one.
            var modelType = new ModelType()
            {
                Id = dto.ModelType.Id,
                Type = dto.ModelType.Type,
                IsDirty = dto.ModelType.IsDirty,
                UpdateTime = dto.ModelType.UpdateTime
            };

            if (entity == null)
            {
                entity = new Model()
                {
                    Id = dto.Id
                };
            }

            entity.ModelType = modelType;
            // The foreign key is set alongside the navigation object so both name the same model
            // type.
            entity.ModelTypeId = dto.ModelType.Id;
            entity.Label = dto.ModelLabel;
            entity.Name = dto.ModelName;
            entity.PurchasePrice = dto.PurchasePrice;
            entity.PurchaseDate = dto.PurchaseDate;
            entity.Width = dto.Width;
            entity.Length = dto.Length;
            entity.Height = dto.Height;
            entity.Weight = dto.Weight;
            entity.PreviousUses = dto.PreviousUses;
            entity.IsInUse = dto.IsInUse;
            entity.IsDirty = dto.IsDirty;
            entity.UpdateTime = dto.UpdateTime;

            return entity;
        }
    }
}
