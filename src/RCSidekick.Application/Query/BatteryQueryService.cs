using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;
using System.Collections.Generic;

namespace RCSidekick.Application.Query
{
    /// <summary>
    /// Read-side battery service; every call builds a new repository.
    /// </summary>
    public class BatteryQueryService
    {
        /// <summary>
        /// Gets a list of all batteries.
        /// </summary>
        /// <returns>A list of all batteries. List may be empty.</returns>
        public List<BatteryDto> GetBatteries()
        {
            List<BatteryDto> batteries = new BatteryRepository().GetBatteries();
            return batteries;
        }

        /// <summary>
        /// Gets a list of all batteries for the specified battery type.
        /// </summary>
        /// <returns>A list of all batteries for the specified battery type. List may be empty.</returns>
        public List<BatteryDto> GetBatteriesByType(BatteryTypeDto batteryTypeDto)
        {
            // The type DTO is passed through as is; the filtering happens in the repository.
            List<BatteryDto> batteries = new BatteryRepository().GetBatteriesByType(batteryTypeDto);
            return batteries;
        }

        /// <summary>
        /// Gets the next available ID to use for a new battery.
        /// </summary>
        /// <returns>Returns the next available ID.</returns>
        public int GetNextId()
        {
            // Adds one to the repository's maximum; for example, a maximum of 7 gives 8.
            var batteryId = new BatteryRepository().GetMaxId();
            return batteryId + 1;
        }
    }
}
