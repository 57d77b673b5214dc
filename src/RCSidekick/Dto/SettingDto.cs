/*
 * A key and value setting with a dirty flag and update time; unlike the other DTOs it has no Id.
 */
using System;

namespace RCSidekick.Dto
{
    public class SettingDto
    {
        public SettingDto()
        {
        }

        public string Key { get; set; }
        public string Value { get; set; }
        public bool IsDirty { get; set; }
        public DateTime UpdateTime { get; set; }
    }
}
