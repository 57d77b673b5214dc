/*
 * Holds a model's names, purchase details, dimensions and use counts, linked to its model type by
 * ModelTypeId. The ModelType object is left out of JSON and must be set separately, while IsInUse
 * is serialized here.
 */
using System;
using Newtonsoft.Json;

namespace RCSidekick.Dto
{
    public class ModelDto:BaseDto
    {
        public override bool IsInUse { get; set; }
        public string ModelLabel { get; set; }
        public string ModelName { get; set; }
        public DateTime PurchaseDate { get; set; }
        public decimal PurchasePrice { get; set; }
        public int Length { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Weight { get; set; }
        public int PreviousUses { get; set; }
        public int UseCount { get; set; }

        public int ModelTypeId { get; set; }

        [JsonIgnore] public ModelTypeDto ModelType { get; set; }

        public override string ToString()
        {
            // Displays ModelName, not ModelLabel.
            return ModelName;
        }
    }
}
