/*
 * Converts batteries between the stored entity and the DTO. Reading copies the scalar fields and
 * turns the numeric in-use flag into a bool. Writing fills a given or new entity and links type
 * and brand by id. MapEntityToDto does not set BatteryType or BatteryBrand, while MapDtoToEntity
 * reads their Id, so a caller has to fill both before mapping a DTO back.
 */
using System;
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Mappers
{
    public class BatteryMapper
    {
        public BatteryDto MapEntityToDto(Battery entity)
        {
            BatteryDto dto = new BatteryDto()
            {
                Id = entity.Id,
                Label = entity.Label,
                Capacity = entity.Capacity,
                CellsInSeries = entity.CellsInSeries,
                PacksInParallel = entity.PacksInParallel,
                MaxContinuousDischargeRate = entity.MaxContinuousDischargeRate,
                MaxBurstDischargeRate = entity.MaxBurstDischargeRate,
                MaxChargeRate = entity.MaxChargeRate,
                Length = entity.Length,
                Width = entity.Width,
                Height = entity.Height,
                Weight = entity.Weight,
                PurchasePrice = entity.PurchasePrice,
                PurchaseDate = entity.PurchaseDate,
                StartingNumberOfCharges = entity.StartingNumberOfCharges,
                IsInUse = Convert.ToBoolean(entity.IsInUse),
                IsDirty = entity.IsDirty,
                UpdateTime = entity.UpdateTime
            };
            return dto;
        }

        public Battery MapDtoToEntity(BatteryDto dto, Battery entity = null)
        {
            if (entity == null)
            {
                // Unlike the brand and type mappers, a new battery takes the DTO's Id, and a
                // passed entity keeps its own Id.
                entity = new Battery()
                {
                    Id = dto.Id
                };
            }

            // Only the foreign keys are set: type and brand objects built here would be detached,
            // and the context would insert them as new rows.
            entity.BatteryTypeId = dto.BatteryType.Id;
            entity.BatteryBrandId = dto.BatteryBrand.Id; 
            entity.Label = dto.Label;
            entity.Capacity = dto.Capacity;
            entity.CellsInSeries = dto.CellsInSeries;
            entity.PacksInParallel = dto.PacksInParallel;
            entity.MaxContinuousDischargeRate = dto.MaxContinuousDischargeRate;
            entity.MaxBurstDischargeRate = dto.MaxBurstDischargeRate;
            entity.MaxChargeRate = dto.MaxChargeRate;
            entity.Width = dto.Width;
            entity.Length = dto.Length;
            entity.Height = dto.Height;
            entity.Weight = dto.Weight;
            entity.PurchasePrice = dto.PurchasePrice;
            entity.PurchaseDate = dto.PurchaseDate;
            entity.StartingNumberOfCharges = dto.StartingNumberOfCharges;
            // Convert.ToInt32 stores true as 1 and false as 0. A stored 2 therefore reads as true
            // and is written back as 1.
            entity.IsInUse = Convert.ToInt32(dto.IsInUse);
            entity.IsDirty = dto.IsDirty;
            entity.UpdateTime = dto.UpdateTime;

            return entity;
        }
    }
}
