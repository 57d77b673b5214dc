/*
 * Entity class for a battery type and its batteries; Batteries starts as an empty list.
 */
using System;
using System.Collections.Generic;

namespace RCSidekick.Infrastructure.Models
{
    public partial class BatteryType
    {
        public BatteryType()
        {
            this.Batteries = new List<Battery>();
        }

        public int Id { get; set; }
        public string Type { get; set; }
        public bool IsDirty { get; set; }
        public System.DateTime UpdateTime { get; set; }
        /// <summary>
        /// MaxCharge, MinCharge and VoltageRating are nullable, so a type may leave any of them
        /// unset.
        /// </summary>
        public Nullable<decimal> MaxCharge { get; set; }
        public Nullable<decimal> MinCharge { get; set; }
        public Nullable<decimal> VoltageRating { get; set; }

        public virtual ICollection<Battery> Batteries { get; set; }
    }
}
