/*
 * A damage assessment shown by its Description, with an RGBIdentifier kept as plain text; IsInUse
 * stays out of JSON.
 */
using Newtonsoft.Json;

namespace RCSidekick.Dto
{
    public class DamageAssessmentDto:BaseDto
    {
        [JsonIgnore]
        public override bool IsInUse { get; set; }

        public string Description  { get; set; }
        public string RGBIdentifier  { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }
}
