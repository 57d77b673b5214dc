/*
 * Key-value setting with change tracking but, unlike BaseDto types, no Id.
 */
using System;

namespace RCSidekick.Core.Dto
{
    public class SettingDto
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public bool IsDirty { get; set; }
        public DateTime UpdateTime { get; set; }
    }
}
