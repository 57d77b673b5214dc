/*
 * Reads one setting by key through a newly created SettingRepository and returns that repository's
 * result unchanged.
 */
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Query
{
    public class SettingQueryService
    {
        public SettingDto GetSetting(string key)
        {
            var result = new SettingRepository().GetSetting(key);
            return result;
        }
    }
}
