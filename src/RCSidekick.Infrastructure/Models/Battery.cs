/*
 * Entity class for a battery pack, holding its specifications, its purchase details and links to
 * its brand, type, charge cycles and model uses.
 */
using System;
using System.Collections.Generic;

namespace RCSidekick.Infrastructure.Models
{
    public partial class Battery
    {
        /// <summary>
        /// Only Cycles gets an empty list here; ModelUses stays null on a new instance until
        /// something assigns it.
        /// </summary>
        public Battery()
        {
            this.Cycles = new List<Cycle>();
        }

        public int Id { get; set; }
        public int BatteryTypeId { get; set; }
        public int BatteryBrandId { get; set; }
        public string Label { get; set; }
        public int Capacity { get; set; }
        public int MaxContinuousDischargeRate { get; set; }
        public int MaxBurstDischargeRate { get; set; }
        public int CellsInSeries { get; set; }
        public int PacksInParallel { get; set; }
        public decimal MaxChargeRate { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public int Length { get; set; }
        public int Weight { get; set; }
        public decimal PurchasePrice { get; set; }
        public System.DateTime PurchaseDate { get; set; }
        public int StartingNumberOfCharges { get; set; }
        public int IsInUse { get; set; }
        public bool IsDirty { get; set; }
        public System.DateTime UpdateTime { get; set; }

        /// <summary>
        /// The navigation properties are virtual so that Entity Framework can override them for
        /// lazy loading when proxy creation is on.
        /// </summary>
        public virtual BatteryBrand BatteryBrand { get; set; }
        public virtual BatteryType BatteryType { get; set; }
        public virtual ICollection<Cycle> Cycles { get; set; }
        public virtual ICollection<ModelUse> ModelUses { get; set; }
    }
}
