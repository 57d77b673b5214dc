/*
 * Forwards model inserts and updates, as a ModelDto, to a new ModelRepository on every call and
 * returns the repository's integer result unchanged.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class ModelCommandService
    {
        public int Insert(ModelDto dto)
        {
            int result = new ModelRepository().Insert(dto);
            return result;
        }

        public int Update(ModelDto dto)
        {
            int result = new ModelRepository().Update(dto);
            return result;
        }
    }
}
