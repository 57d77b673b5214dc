/*
 * Multiplies packVoltage by cellsInSeries, e.g. 4 and 3.7 give 14.8; a null voltage yields null
 * instead of a number.
 */
using RCSidekick.Core.Dto;
using System.Windows.Forms;

namespace RCSidekick.Core.Utilities
{
    public class BatteryUtilities
    {
        public static decimal? GetRatedPackVoltage(int cellsInSeries, decimal? packVoltage)
        {
            decimal? result = null;

            if (packVoltage != null)
            {
                result = cellsInSeries * packVoltage;
            }

            return result;
        }
    }
}
