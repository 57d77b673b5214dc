/*
 * Abstract DTO base. New objects start with Id 0 and IsInUse true, and that true stays after JSON
 * loading wherever a subclass ignores IsInUse.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RCSidekick.Dto
{
    public abstract class BaseDto
    {
        public BaseDto()
        {
            Id = 0;
            IsInUse = true;
        }

        public int Id { get; set; }

        public abstract bool IsInUse { get; set; }

        public abstract override string ToString();
    }
}
