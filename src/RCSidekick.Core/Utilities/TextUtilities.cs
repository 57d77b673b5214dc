using System;
using System.Windows.Forms;

namespace RCSidekick.Core.Utilities
{
    /// <summary>
    /// Key filter for TextBox KeyPress handlers; returns true when the key should be rejected.
    /// </summary>
    public class TextUtilities
    {
        /// <summary>
        /// Precision counts allowed digits after the decimal point; e.g. with 2, "1.23" rejects
        /// another digit.
        /// </summary>
        public static bool OnlyNumeric(TextBox controlText, char key, bool allowDecimal = false, int precision = 2, bool allowNegative = false)
        {
            bool isNotNumeric = false;

            // Select deletes everything: the typed key replaces the whole text, so the checks below
            // see empty text while the box keeps its own until the key is typed.
            string text = controlText.SelectedText.Length == controlText.Text.Length ? string.Empty : controlText.Text;

            if (!Char.IsControl(key) && !Char.IsDigit(key) && key != '.' && key != '-')
            {
                // Character is not control, or numeric, decimal or negative
                isNotNumeric = true;
            }

            if (!allowDecimal && (key == '.'))
            {
                // Decimal not allowed
                isNotNumeric = true;
            }

            int decimalIndex = text.IndexOf('.');
            if (key == '.' && decimalIndex > -1)
            {
                // Already a decimal in the text
                isNotNumeric = true;
            }
            
            // Only a digit added after the dot can lengthen the fraction. Text.Length minus the dot
            // index exceeds precision once the digits after the dot reach it, e.g. "1.23" gives
            // 4-1=3, which is over 2.
            if(!Char.IsControl(key) && decimalIndex > -1 && controlText.SelectionStart > decimalIndex && controlText.SelectionLength == 0 && ((text.Length - decimalIndex) > precision))
            {
                // More decimal places that is allowed
                isNotNumeric = true;
            }

            if(!allowNegative && (key == '-'))
            {
                // Negative not allowed
                isNotNumeric = true;
            }

            if(key == '-' && (controlText.SelectionStart > 0 || text.IndexOf('-') > -1))
            {
                // Only allow '-' as the first character
                isNotNumeric = true;
            }

            return isNotNumeric;
        }
    }
}
