/*
 * Scales a nullable voltage by a series cell count and returns null when no voltage is given, so 3
 * cells and 3.7 give 11.1.
 */
namespace RCSidekick.Core.Utilities
{
    public class BatteryUtilities
    {


        public static decimal? GetRatedPackVoltage(int cellsInSeries, decimal? packVoltage)
        {
            decimal? calculated = null;

            if (packVoltage.HasValue)
            {
                calculated = cellsInSeries*packVoltage;
            }
            return calculated;
        }
    }
}
