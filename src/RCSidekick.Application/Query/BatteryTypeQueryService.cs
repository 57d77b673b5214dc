using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;
using System.Collections.Generic;

namespace RCSidekick.Application.Query
{
    /// <summary>
    /// Read-side battery type service; every call builds a new repository.
    /// </summary>
    public class BatteryTypeQueryService
    {
        /// <summary>
        /// Gets a list of all possible battery types from the database.
        /// </summary>
        /// <returns>A list of all possible battery types. List may be empty.</returns>
        public List<BatteryTypeDto> GetBatteryTypes()
        {
            // The returned list may be empty.
            List<BatteryTypeDto> list = new BatteryTypeRepository().GetBatteryTypes();
            return list;
        }
    }
}
