/*
 * Looks up one setting by key through a SettingRepository created for each call.
 */
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Query
{
    public class SettingQueryService
    {
        public SettingDto GetSetting(string key)
        {
            SettingDto dto = new SettingRepository().GetSetting(key);
            return dto;
        }
    }
}
