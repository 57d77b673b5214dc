/*
 * Shared Id, dirty flag and update time that the entity DTOs inherit.
 */
using System;

namespace RCSidekick.Core.Dto
{
    public class BaseDto
    {
        public BaseDto()
        {
        }

        public int Id { get; set; }
        public bool IsDirty { get; set; }
        public DateTime UpdateTime { get; set; }
    }
}
