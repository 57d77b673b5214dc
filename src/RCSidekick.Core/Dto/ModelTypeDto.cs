/*
 * Model type lookup record whose ToString returns only the Type text.
 */
using Newtonsoft.Json;
using System;

namespace RCSidekick.Core.Dto
{
    public class ModelTypeDto : BaseDto
    {
        public string Type { get; set; }

        public override string ToString()
        {
            return Type;
        }
    }
}
