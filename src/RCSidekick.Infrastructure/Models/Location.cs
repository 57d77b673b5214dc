/*
 * Entity class for a named place with decimal coordinates; LocationMap sets its column limits, and
 * it has no navigation properties.
 */
using System;

namespace RCSidekick.Infrastructure.Models
{
    public partial class Location
    {
        public Location()
        {
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string LookupText { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public bool IsDirty { get; set; }
        public System.DateTime UpdateTime { get; set; }
    }
}
