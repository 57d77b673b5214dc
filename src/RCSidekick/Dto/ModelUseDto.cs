/*
 * One use of a model on a date, with a duration, photo and video links, a note, and ids tying it
 * to a model, battery, location, damage assessment and usage result. Only the ids go into JSON;
 * the linked objects are ignored and must be filled in after loading.
 */
using System;
using Newtonsoft.Json;

namespace RCSidekick.Dto
{
    public class ModelUseDto:BaseDto
    {
        [JsonIgnore]
        public override bool IsInUse { get; set; }

        public DateTime  DateOfUse { get; set; }
        public int DurationOfUse { get; set; }
        public string PhotoUrl { get; set; }
        public string VideoUrl { get; set; }
        public string Note { get; set; }
        public int ModelId { get; set; }
        public int BatteryId { get; set; }
        /// <summary>
        /// UsageResultId has no matching object property here.
        /// </summary>
        public int UsageResultId { get; set; }
        public int LocationId { get; set; }
        public int DamageAssessmentId { get; set; }

        [JsonIgnore] public ModelDto Model { get; set; }
        [JsonIgnore] public BatteryDto Battery { get; set; }
        [JsonIgnore] public LocationDto Location { get; set; }
        [JsonIgnore] public DamageAssessmentDto DamageAssessment { get; set; }
  

        public override string ToString()
        {
            // Uses the current culture's date format, so the text varies by machine.
            return DateOfUse.ToString();
        }
    }
}
