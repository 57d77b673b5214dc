/*
 * A cycle type whose Type text is its display string; IsInUse stays out of JSON.
 */
using System;
using Newtonsoft.Json;

namespace RCSidekick.Dto
{
    public class CycleTypeDto:BaseDto
    {
        [JsonIgnore]
        public override bool IsInUse { get; set; }

        public string Type { get; set; }

        public override string ToString()
        {
            return Type;
        }
    }
}
