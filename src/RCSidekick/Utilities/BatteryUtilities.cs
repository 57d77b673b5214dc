/*
 * Multiplies the given voltage by the series cell count (3 cells at 3.7 gives 11.1), and a null
 * voltage gives null.
 */
namespace RCSidekick.Utilities {
    public class BatteryUtilities {
        public static decimal? GetRatedPackVoltage(int cellsInSeries, decimal? packVoltage) {
            if (packVoltage == null) {
                return null;
            }
            return cellsInSeries * packVoltage;
        }
    }
}
