using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Services;
using System.Collections.Generic;

namespace RCSidekick.Application.Query
{
    /// <summary>
    /// Read-side brand service; every call builds a new repository.
    /// </summary>
    public class BrandQueryService
    {
        /// <summary>
        /// Gets a list of all battery brands stored in the database.
        /// </summary>
        /// <returns>A list of all battery brands - may be empty.</returns>
        public List<BatteryBrandDto> GetBrands()
        {
            // The returned list may be empty.
            var brands = new BatteryBrandRepository().GetBatteryBrands();
            return brands;
        }
    }
}
