/*
 * Lets only digits, control keys such as Backspace, and one decimal point through, keeping at most
 * two digits after the point.
 */
using System;
using System.Windows.Forms;

public class CurrencyTextBox : TextBox
{
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        if (char.IsControl(e.KeyChar))
        {
            base.OnKeyPress(e);
            return;
        }

        if (char.IsDigit(e.KeyChar))
        {
            int decimalIndex = this.Text.IndexOf('.');

            // If typing after decimal, limit to 2 decimal places
            if (decimalIndex >= 0 && this.SelectionStart > decimalIndex &&
                this.Text.Substring(decimalIndex + 1).Length >= 2 &&
                this.SelectionLength == 0)
            {
                e.Handled = true;
                return;
            }

            base.OnKeyPress(e);
        }
        else if (e.KeyChar == '.' && !this.Text.Contains(".") &&
                 this.Text.Length - this.SelectionStart - this.SelectionLength <= 2)
        {
            // A point is allowed only if none exists and at most two characters follow the caret
            // and selection; e.g. 12345 with the caret after 123 leaves 2, giving 123.45.
            base.OnKeyPress(e);
        }
        else
        {
            e.Handled = true; // ignore other chars
        }
    }
}
