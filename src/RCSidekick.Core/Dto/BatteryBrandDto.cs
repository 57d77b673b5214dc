/*
 * Brand lookup record whose ToString returns only the Brand text.
 */
using Newtonsoft.Json;

namespace RCSidekick.Core.Dto
{
    public class BatteryBrandDto : BaseDto
    {
        public string Brand { get; set; }

        public override string ToString()
        {
            return Brand;
        }
    }
}
