using System;
using System.Windows.Forms;
namespace RCSidekick.Utilities {
    public class TextUtilities {
        /// <summary>
        /// Returns true when the key should be rejected, so callers set e.Handled to the result in
        /// a KeyPress handler.
        /// </summary>
        public static bool OnlyNumeric(TextBox controlText, char key, bool allowDecimal = false, int precision = 2, bool allowNegative = false) {
            bool restrict = false;
            // When the whole text is selected the typed key replaces it, so the checks below see
            // an empty box; the box keeps its own text until the key is typed.
            string text = controlText.SelectedText.Length == controlText.Text.Length ? string.Empty : controlText.Text;
            if (!char.IsControl(key) && !char.IsDigit(key) && key != '.' && key != '-') {
                restrict = true;
            }
            if (!allowDecimal) {
                if (key == '.') {
                    restrict = true;
                }
            }
            int decimalIndex = text.IndexOf('.');
            if (key == '.') {
                if (decimalIndex > -1) {
                    restrict = true;
                }
            }
            if (!char.IsControl(key)) {
                // Blocks a digit typed after the point once the fraction is full, e.g. "1.25" with
                // precision 2 rejects a third digit.
                if (decimalIndex > -1 && controlText.SelectionStart > decimalIndex && controlText.SelectionLength == 0 && text.Length - decimalIndex > precision) {
                    restrict = true;
                }
            }
            if (!allowNegative) {
                if (key == '-') {
                    restrict = true;
                }
            }

            // A minus sign is only allowed as the first character.
            if(key == '-') {
                if (controlText.SelectionStart > 0 || text.IndexOf('-') > -1) {
                    restrict = true;
                }
            }
            return restrict;
        }
    }
}
