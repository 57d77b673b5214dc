/*
 * Saves a setting through a newly created SettingRepository and returns whatever count its Update
 * call reports.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class SettingCommandService
    {
        public int Update(SettingDto dto)
        {
            var count = new SettingRepository().Update(dto);
            return count;
        }
    }
}
