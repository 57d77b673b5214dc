/*
 * One use of a model with a battery: date, duration, photo and video links and a note. It is tied
 * to both by ModelId and BatteryId, while the Model and Battery objects are left out of JSON.
 */
using Newtonsoft.Json;
using RCSidekick.Core.Dto;
using System;

namespace RCSidekick.Core.Dto
{
    public class ModelUseDto : BaseDto
    {
        public DateTime DateOfUse { get; set; }
        public int DurationOfUse { get; set; }
        public string PhotoUrl { get; set; }
        public string VideoUrl { get; set; }
        public string Note { get; set; }

        public int ModelId { get; set; }
        public int BatteryId { get; set; }

        [JsonIgnore]
        public ModelDto Model { get; set; }
        [JsonIgnore]
        public BatteryDto Battery { get; set; }
    }
}
