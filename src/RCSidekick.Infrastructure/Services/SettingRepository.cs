/*
 * Reads and updates settings held in RCSidekickData.Settings by key. On update, it writes the
 * whole RCSidekickData object as JSON to domain\rcsidekick.json under the current working
 * directory.
 */
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Mappers;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Services
{
    public class SettingRepository : RCSidekickRepository
    {
        private const string TABLE_NAME = "Setting";

        /// <summary>
        /// Holds the last GetSetting result on this instance; Update's parameter of the same name
        /// hides it.
        /// </summary>
        private SettingDto dto;

        public SettingDto GetSetting(string key)
        {
            try
            {
                // A missing key or a failed lookup gives null.
                dto = RCSidekickData.Settings.Where(m => m.Key == key).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                dto = null;
            }

            return dto;
        }

        /// <summary>
        /// Returns 1 on success. Every failure throws, so 0 is never returned.
        /// </summary>
        public int Update(SettingDto dto)
        {
            if (dto == null)
            {
                throw new Exception("Unable to update setting.  Setting is null.");
            }

            int num = 0;

            try
            {
                // Only keys already in RCSidekickData.Settings can be updated; any other key ends
                // in the catch below, which rethrows.
                SettingDto settingDto = RCSidekickData.Settings.Where(m => m.Key == dto.Key).FirstOrDefault();

                settingDto.Value = dto.Value;
                settingDto.IsDirty = true;
                settingDto.UpdateTime = DateTime.Now;

                // The relative path resolves against the process's working directory. The file is
                // overwritten with all cached data, not only settings.
                File.WriteAllText(@".\domain\rcsidekick.json", JsonConvert.SerializeObject(RCSidekickData));

                Console.WriteLine("Setting record updated.");
                num = 1;
            }
            catch (Exception ex)
            {
                throw new Exception("Update Setting record failed.", ex);
            }

            return num;
        }
    }
}
