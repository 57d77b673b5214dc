/*
 * Copies battery type fields between the entity and its DTO: Type, MaxCharge, VoltageRating and
 * MinCharge, plus IsDirty and UpdateTime. Writing fills a passed entity in place or a new one, and
 * the entity's Id is never taken from the DTO.
 */
using System;
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Mappers
{
    public class BatteryTypeMapper
    {
        public BatteryTypeDto MapEntityToDto(BatteryType entity)
        {
            BatteryTypeDto dto = new BatteryTypeDto()
            {
                Id = entity.Id,
                Type = entity.Type,
                MaxCharge = entity.MaxCharge,
                VoltageRating = entity.VoltageRating,
                MinCharge = entity.MinCharge,
                IsDirty = entity.IsDirty,
                UpdateTime = entity.UpdateTime
            };
            return dto;
        }

        public BatteryType MapDtoToEntity(BatteryTypeDto dto, BatteryType entity = null)
        {
            if (entity == null)
            {
                // New entities start at Id 0, so the DTO's Id is dropped here, while a passed
                // entity keeps its own.
                entity = new BatteryType()
                {
                    Id = 0
                };
            }
            entity.Type = dto.Type;
            entity.MaxCharge = dto.MaxCharge;
            entity.VoltageRating = dto.VoltageRating;
            entity.MinCharge = dto.MinCharge;
            entity.IsDirty = dto.IsDirty;
            entity.UpdateTime = dto.UpdateTime;

            return entity;
        }
    }
}
