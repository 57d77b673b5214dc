/*
 * Sends charge cycle inserts and updates, as a CycleDto, to a new CycleRepository on every call
 * and returns its integer result as is.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class ChargeCycleCommandService
    {
        public int Insert(CycleDto dto)
        {
            int result = new CycleRepository().Insert(dto);
            return result;
        }

        public int Update(CycleDto dto)
        {
            int result = new CycleRepository().Update(dto);
            return result;
        }
    }
}
