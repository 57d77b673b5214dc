/*
 * Saves a cycle type through a CycleTypeRepository created for each call.
 */
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class CycleTypeCommandService
    {
        public void Save(CycleTypeDto dto)
        {
            new CycleTypeRepository().Save(dto);
        }
    }
}
