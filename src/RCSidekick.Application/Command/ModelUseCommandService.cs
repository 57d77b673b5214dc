/*
 * Forwards model use inserts and updates, as a ModelUseDto, to a new ModelUseRepository on every
 * call and returns its integer result unchanged.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class ModelUseCommandService
    {
        public int Insert(ModelUseDto dto)
        {
            int result = new ModelUseRepository().Insert(dto);
            return result;
        }

        public int Update(ModelUseDto dto)
        {
            int result = new ModelUseRepository().Update(dto);
            return result;
        }
    }
}
