/*
 * Saves a setting DTO through a SettingRepository created per call; the service itself keeps no
 * state.
 */
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Command
{
    public class SettingCommandService
    {
        public SettingCommandService()
        {
        }

        public void Save(SettingDto dto)
        {
            new SettingRepository().Save(dto);
        }
    }
}
