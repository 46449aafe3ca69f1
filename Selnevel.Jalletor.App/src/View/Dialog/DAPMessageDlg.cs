/*
 * Builds a message-box style dialog and reports the pressed button in ReturnCode. It can also show
 * an optional check box whose state is read through NeverShowChecked. A two-column
 * TableLayoutPanel holds the icon in column 0 and the text in column 1 of row 0, the check box in
 * row 1, and the buttons in row 2 across both columns. GetButtonResults turns the
 * MessageBoxButtons value into a list of results. Each result becomes a button whose click stores
 * that result, and OnFormClosed turns a still-unset ReturnCode into Cancel. GetButtonText supplies
 * fixed English captions and GetIconImage supplies standard system icon bitmaps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// メッセージダイアログ。アイコン・本文・ボタンに加え、「今後表示しない」などのチェックボックスを添えられる
    /// (チェックボックスの文字を渡したとき)。押したボタンは ReturnCode、チェックの状態は NeverShowChecked で返す。
    /// </summary>
    public class DAPMessageDlg : DAPDialog
    {
        /// <summary>
        /// Stays null when no check-box text was given; NeverShowChecked relies on that null check.
        /// </summary>
        private readonly CheckBox neverShowCheckBox;

        public DAPMessageDlg(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            : this(text, caption, null, buttons, icon)
        {
        }

        public DAPMessageDlg(string text, string caption, string checkBoxText, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            this.Text = caption;
            // None marks "no button pressed yet"; OnFormClosed replaces it with Cancel when the
            // dialog closes without a click.
            this.ReturnCode = DialogResult.None;

            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Fill, Padding = new Padding(12) };
            var iconImage = GetIconImage(icon);
            // For MessageBoxIcon.None and any other unmapped value, GetIconImage returns null, so
            // no PictureBox is added and column 0 stays empty.
            if (iconImage != null)
            {
                layout.Controls.Add(new PictureBox { Image = iconImage, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(0, 0, 12, 0) }, 0, 0);
            }

            // A zero height in MaximumSize lets the label wrap at 420 px and grow vertically
            // without limit.
            var messageLabel = new Label { Text = text, AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(0, 4, 0, 12) };
            layout.Controls.Add(messageLabel, 1, 0);

            // The check box is created only for non-empty text, so null and "" both give a dialog
            // without one.
            if (!string.IsNullOrEmpty(checkBoxText))
            {
                this.neverShowCheckBox = new CheckBox { Text = checkBoxText, AutoSize = true, Margin = new Padding(0, 0, 0, 8) };
                layout.Controls.Add(this.neverShowCheckBox, 1, 1);
            }

            // Right-to-left flow places the first added button at the far right, so
            // GetButtonResults lists results from right to left.
            var buttonPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill, Margin = new Padding(0) };
            foreach (var result in GetButtonResults(buttons))
            {
                // The button's own DialogResult sets the form's result when it is clicked, and the
                // Click handler copies the same value into ReturnCode.
                var button = new Button { Text = GetButtonText(result), DialogResult = result, AutoSize = true, MinimumSize = new Size(80, 24), UseVisualStyleBackColor = false, BackColor = Color.FromArgb(90, 90, 90) };
                button.Click += (s, e) => this.ReturnCode = result;
                buttonPanel.Controls.Add(button);
                // Esc maps to Cancel, to No, or to the only button in OK mode. When several
                // buttons match, the last one wins: for YesNoCancel, No is added after Cancel and
                // becomes the CancelButton.
                if (result == DialogResult.Cancel || result == DialogResult.No || buttons == MessageBoxButtons.OK)
                {
                    this.CancelButton = button;
                }
            }

            // 先頭のボタン(OK/はい/中止)を既定にする
            if (buttonPanel.Controls.Count > 0)
            {
                this.AcceptButton = (IButtonControl)buttonPanel.Controls[0];
            }

            layout.Controls.Add(buttonPanel, 0, 2);
            // The button row spans both columns, so it lines up under the icon and the text
            // together.
            layout.SetColumnSpan(buttonPanel, 2);

            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(layout);
        }

        /// <summary>
        /// 押されたボタン(ボタンを押さずに閉じたときは Cancel)
        /// </summary>
        public DialogResult ReturnCode { get; private set; }

        /// <summary>
        /// チェックボックスがチェックされて閉じたか(チェックボックスがなければ false)
        /// </summary>
        public bool NeverShowChecked
        {
            // Reports false rather than failing when the dialog was built without a check box.
            get { return this.neverShowCheckBox != null && this.neverShowCheckBox.Checked; }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Reached when the form closes without any button click, for example from the
            // title-bar close box.
            if (this.ReturnCode == DialogResult.None)
            {
                this.ReturnCode = DialogResult.Cancel;
            }

            base.OnFormClosed(e);
        }

        /// <summary>
        /// Arrays are in right-to-left order; for example, OKCancel yields Cancel, OK, which shows
        /// as "OK Cancel" from left to right.
        /// </summary>
        private static DialogResult[] GetButtonResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.Cancel, DialogResult.OK };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Ignore, DialogResult.Retry, DialogResult.Abort };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Cancel, DialogResult.No, DialogResult.Yes };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.No, DialogResult.Yes };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Cancel, DialogResult.Retry };
                // MessageBoxButtons.OK and any value not listed above give a single OK button.
                default: return new[] { DialogResult.OK };
            }
        }

        /// <summary>
        /// Captions are fixed English strings, not resource lookups; any result not listed, OK
        /// included, gets "OK".
        /// </summary>
        private static string GetButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.Cancel: return "Cancel";
                case DialogResult.Abort: return "Abort";
                case DialogResult.Retry: return "Retry";
                case DialogResult.Ignore: return "Ignore";
                case DialogResult.Yes: return "Yes";
                case DialogResult.No: return "No";
                default: return "OK";
            }
        }

        /// <summary>
        /// Warning, Asterisk, Hand and Stop are aliases of the listed enum values in
        /// MessageBoxIcon, so they are matched by these cases too.
        /// </summary>
        private static Image GetIconImage(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Exclamation: return SystemIcons.Exclamation.ToBitmap();
                case MessageBoxIcon.Information: return SystemIcons.Information.ToBitmap();
                case MessageBoxIcon.Question: return SystemIcons.Question.ToBitmap();
                default: return null;
            }
        }
    }
}
