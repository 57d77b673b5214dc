/*
 * Row class for a model record. Only Id carries attributes, as an auto-increment primary key, so
 * every other property maps to a plain column with no length limit or uniqueness rule.
 * ModelRepository filters and sorts on ModelTypeId.
 */
using SQLite.Net.Attributes;

using System;

namespace Database.Model
{
    public class RCModel
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string ModelLabel { get; set; }

        public string ModelName { get; set; }

        public int ModelTypeId { get; set; }

        public DateTime PurchaseDate { get; set; }

        public decimal PurchasePrice { get; set; }

        public int Length { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int Weight { get; set; }

        public bool Active { get; set; }

        public int PreviousUses { get; set; }

        public int UseCount { get; set; }
    }
}
