using System.Windows.Forms;

namespace RCSidekick.Core.Utilities
{
    public class TextUtilities
    {
        /// <summary>
        /// KeyPress filter: returns true when the key should be suppressed. Control keys such as
        /// backspace always get through the digit and precision checks.
        /// </summary>
        public static bool OnlyNumeric(TextBox controlText, char key, bool allowDecimal = false, int precision = 2, bool allowNegative = false)
        {
            bool suppress = false;

            // When the whole text is selected the typed key replaces it, so the checks below see
            // empty text; the box keeps its own until the key is typed.
            var text = controlText.SelectedText.Length == controlText.Text.Length ? string.Empty : controlText.Text;

            if (!char.IsControl(key)
                && !char.IsDigit(key)
                && (key != '.')
                && (key != '-'))
            {
                suppress = true;
            }

            if (!allowDecimal && key == '.')
            {
                suppress = true;
            }

            // only allow one decimal point
            var decimalIndex = text.IndexOf('.');

            // The text before the key is checked, so a second point is rejected even if the
            // selection would have removed the first.
            if (key == '.'
                && decimalIndex > -1)
            {
                suppress = true;
            }

            // if there is a decimal point present, check to see how many
            // places are left after it and suppress if 'precision' has been
            // met
            if (!char.IsControl(key)
                && decimalIndex > -1
                && controlText.SelectionStart > decimalIndex
                && controlText.SelectionLength == 0
                && (text.Length - decimalIndex) > precision)
            {
                // Only a digit typed after the point is blocked. With precision 2, "1.23" has
                // length 4 and index 1, 4 - 1 = 3 > 2.
                suppress = true;
            }

            if (!allowNegative && key == '-')
            {
                suppress = true;
            }

            // '-' sign should only be allowed as the first character
            if (key == '-'
                && (controlText.SelectionStart > 0 || text.IndexOf('-') > -1))
            {
                suppress = true;
            }

            return suppress;
        }
    }
}
