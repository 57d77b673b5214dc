/*
 * Saves a cycle record through a CycleRepository created per call; the constructor does nothing.
 */
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class ChargeCycleCommandService
    {
        public ChargeCycleCommandService()
        {
        }

        public void Save(CycleDto dto)
        {
            new CycleRepository().Save(dto);
        }
    }
}
