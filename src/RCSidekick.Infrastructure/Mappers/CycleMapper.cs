/*
 * Copies cycle records between the stored entity and the DTO. Reading builds a DTO of scalar
 * fields, including IR1 through IR12, and sets no battery or cycle type object. Writing links the
 * entity to its battery and cycle type by id only, then overwrites every other field on a given or
 * new entity.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Mappers
{
    public class CycleMapper
    {
        public CycleDto MapEntityToDto(Cycle entity)
        {
            CycleDto dto = new CycleDto()
            {
                Id = entity.Id,
                CycleDate = entity.CycleDate,
                ChargeRate = entity.ChargeRate,
                RemainingVoltage = entity.RemainingVoltage,
                Note = entity.Note,
                IR1 = entity.IR1,
                IR2 = entity.IR2,
                IR3 = entity.IR3,
                IR4 = entity.IR4,
                IR5 = entity.IR5,
                IR6 = entity.IR6,
                IR7 = entity.IR7,
                IR8 = entity.IR8,
                IR9 = entity.IR9,
                IR10 = entity.IR10,
                IR11 = entity.IR11,
                IR12 = entity.IR12,
                IsParallel = entity.IsParallel,
                IsDirty = entity.IsDirty,
                UpdateTime = entity.UpdateTime
            };
            return dto;
        }

        public Cycle MapDtoToEntity(CycleDto dto, Cycle entity = null)
        {
            if (entity == null)
            {
                // A new cycle takes the DTO's Id, as new batteries and models do, while a passed
                // entity keeps its own.
                entity = new Cycle()
                {
                    Id = dto.Id
                };
            }

            // This step reads dto.Battery.Id and dto.CycleType.Id, so both must be set on the DTO
            // beforehand. MapEntityToDto does not set them.
            entity.BatteryId = dto.Battery.Id;
            entity.CycleTypeId = dto.CycleType.Id;
            entity.CycleDate = dto.CycleDate;
            entity.ChargeRate = dto.ChargeRate;
            entity.RemainingVoltage = dto.RemainingVoltage;
            entity.Note = dto.Note;
            // Each of the twelve IR fields is overwritten from the DTO, so a passed entity keeps
            // none of its earlier readings.
            entity.IR1 = dto.IR1;
            entity.IR2 = dto.IR2;
            entity.IR3 = dto.IR3;
            entity.IR4 = dto.IR4;
            entity.IR5 = dto.IR5;
            entity.IR6 = dto.IR6;
            entity.IR7 = dto.IR7;
            entity.IR8 = dto.IR8;
            entity.IR9 = dto.IR9;
            entity.IR10 = dto.IR10;
            entity.IR11 = dto.IR11;
            entity.IR12 = dto.IR12;
            entity.IsParallel = dto.IsParallel;
            entity.IsDirty = dto.IsDirty;
            entity.UpdateTime = dto.UpdateTime;

            return entity;
        }
    }
}
