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
            // When the whole text is selected it is cleared first, so the checks below see an
            // empty box and the typed key replaces it.
            if (controlText.SelectedText.Length == controlText.Text.Length) {
                controlText.Text = string.Empty;
            }
            if (!char.IsControl(key) && !char.IsDigit(key) && key != '.' && key != '-') {
                restrict = true;
            }
            if (!allowDecimal) {
                if (key == '.') {
                    restrict = true;
                }
            }
            int decimalIndex = controlText.Text.IndexOf('.');
            if (key == '.') {
                if (decimalIndex > -1) {
                    restrict = true;
                }
            }
            if (!char.IsControl(key)) {
                // Blocks input once the fraction is full, e.g. "1.25" with precision 2 rejects a
                // third digit.
                if (decimalIndex > -1 && controlText.Text.Length - decimalIndex > precision) {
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
                if (controlText.Text.Length > 0) {
                    restrict = true;
                }
            }
            return restrict;
        }
    }
}
