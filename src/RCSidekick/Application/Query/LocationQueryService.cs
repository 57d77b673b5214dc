/*
 * Returns the stored locations by asking a LocationRepository created per call; no state or
 * caching lives in this service.
 */
using System.Collections.Generic;
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Query
{
    public class LocationQueryService
    {
        public LocationQueryService()
        {
        }

        public List<LocationDto> GetLocations()
        {
            List<LocationDto> dto = new LocationRepository().GetLocations();
            return dto;
        }
    }
}
