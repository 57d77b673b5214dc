/*
 * A battery brand whose Brand text is also its display string; IsInUse is kept out of JSON.
 */
using Newtonsoft.Json;

namespace RCSidekick.Dto
{
    public class BatteryBrandDto:BaseDto
    {
        [JsonIgnore]
        public override bool IsInUse { get; set; }

        public string Brand { get; set; }

        public override string ToString()
        {
            return Brand;
        }
    }
}
