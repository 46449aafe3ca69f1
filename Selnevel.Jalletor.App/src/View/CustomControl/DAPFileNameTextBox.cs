using System;
using System.IO;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// ファイル名の入力欄。ファイル名に使えない文字は入力も貼り付けも受け付けない。
    /// </summary>
    public class DAPFileNameTextBox : TextBox
    {
        private static readonly char[] InvalidChars = Path.GetInvalidFileNameChars();

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace and Ctrl+V still pass, so editing and pasting
            // keep working.
            if (!char.IsControl(e.KeyChar) && Array.IndexOf(InvalidChars, e.KeyChar) >= 0)
            {
                e.Handled = true;
                return;
            }

            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // 貼り付けなどで入った使えない文字を取り除く
            if (this.Text.IndexOfAny(InvalidChars) >= 0)
            {
                int selectionStart = this.SelectionStart;
                string text = this.Text;
                string validText = string.Concat(text.Split(InvalidChars));
                this.Text = validText;
                // The caret moves back by the number of removed characters, clamped to the new
                // text. For example, with the caret at 5 after pasting "a:b", one character is
                // removed and the caret goes to 4.
                this.SelectionStart = Math.Max(0, Math.Min(validText.Length, selectionStart - (text.Length - validText.Length)));
                // Setting Text re-enters this method with valid text, which raises the base event
                // there. Returning here keeps it from being raised twice.
                return;
            }

            base.OnTextChanged(e);
        }
    }
}
