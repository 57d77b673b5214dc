/*
 * Entity class for one named setting whose value is kept as text, such as 'true' or '1'.
 */
using System;

namespace RCSidekick.Infrastructure.Models
{
    public partial class Setting
    {
        public Setting()
        {
        }

        public string Key { get; set; }
        public string Value { get; set; }
        public bool IsDirty { get; set; }
        public System.DateTime UpdateTime { get; set; }
    }
}
