/*
 * A named place with lookup text and decimal latitude and longitude; Name is the display string
 * and IsInUse is excluded from JSON.
 */
using Newtonsoft.Json;

namespace RCSidekick.Dto
{
    public class LocationDto:BaseDto
    {
        [JsonIgnore]
        public override bool IsInUse { get; set; }

        public string Name { get; set; }

        public string LookupText { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
