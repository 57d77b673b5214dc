/*
 * Model record with purchase data, dimensions, weight and use counters, linked to its type by
 * ModelTypeId. The ModelType object is left out of Newtonsoft JSON output, so only the id is
 * serialized.
 */
using Newtonsoft.Json;
using System;

namespace RCSidekick.Core.Dto
{
    public class ModelDto : BaseDto
    {
        public string ModelLabel { get; set; }
        public string ModelName { get; set; }
        public DateTime PurchaseDate { get; set; }
        public decimal PurchasePrice { get; set; }
        public int Length { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Weight { get; set; }
        public int PreviousUses { get; set; }
        public bool IsInUse { get; set; }
        public int UseCount { get; set; }

        public int ModelTypeId { get; set; }

        [JsonIgnore]
        public ModelTypeDto ModelType { get; set; }
    }
}
