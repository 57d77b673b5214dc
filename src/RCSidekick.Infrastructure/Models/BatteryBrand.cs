/*
 * Entity class for a battery brand name and the batteries that use it; Batteries starts as an
 * empty list, so callers can add to it without a null check.
 */
using System;
using System.Collections.Generic;

namespace RCSidekick.Infrastructure.Models
{
    public partial class BatteryBrand
    {
        public BatteryBrand()
        {
            this.Batteries = new List<Battery>();
        }

        public int Id { get; set; }
        public string Brand { get; set; }
        public bool IsDirty { get; set; }
        public System.DateTime UpdateTime { get; set; }
        
        public virtual ICollection<Battery> Batteries { get; set; }
    }
}
