/*
 * Saves battery types. An insert first turns the DTO into an entity with BatteryTypeMapper and
 * stores that, while an update hands the DTO itself to BatteryTypeRepository.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Mappers;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class BatteryTypeCommandService
    {
        public int InsertBatteryType(BatteryTypeDto dto)
        {
            // The mapper is given null as its second argument.
            var type = new BatteryTypeMapper().MapDtoToEntity(dto, null);
            int result = new BatteryTypeRepository().InsertBatteryType(type);
            return result;
        }

        public int UpdateBatteryType(BatteryTypeDto dto)
        {
            int result = new BatteryTypeRepository().UpdateBatteryType(dto);
            return result;
        }
    }
}
