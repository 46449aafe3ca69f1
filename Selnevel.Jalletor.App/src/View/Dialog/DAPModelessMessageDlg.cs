/*
 * Shows a scrollable message with an OK button and a Cancel button whose captions and visibility
 * the caller sets, and reports the pressed button in SelectedButtonIndex. SelectedButtonIndex does
 * two jobs: before the form is shown it picks the default button, and OnShown then resets it to -1
 * so that only a click stores a real index. The buttons are kept in a dictionary by ButtonID, so
 * SetButtonText and SetButtonVisible reach them by id. When HasCheckBox is on and the box is
 * checked at close, OnFormClosed writes true into the application setting named in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// ボタンの文字と表示を呼び出し側が決めるメッセージダイアログ(長い本文はスクロールできる)。
    /// 閉じるときに押されたボタンを SelectedButtonIndex に返す(押さずに閉じたときは -1)。
    /// 開くときの SelectedButtonIndex のボタンが既定のボタンになる。
    /// HasCheckBox のときは「今後表示しない」を添え、チェックして閉じると、コンストラクタで渡した名前の設定を true にする。
    /// </summary>
    public class DAPModelessMessageDlg : DAPDialog
    {
        /// <summary>
        /// ボタンの種類(値がボタンの番号)
        /// </summary>
        public enum ButtonID
        {
            Ok = 0,
            Cancel = 1,
        }

        /// <summary>
        /// Holds exactly the Ok and Cancel buttons built in the constructor; SetButtonText and
        /// SetButtonVisible with any other id throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<ButtonID, Button> buttons = new Dictionary<ButtonID, Button>();

        private readonly CheckBox neverShowCheckBox;

        /// <summary>
        /// チェックしたときに true にする設定の名前(空なら何もしない)
        /// </summary>
        private readonly string checkBoxSettingName;

        public DAPModelessMessageDlg(string text, string caption, string checkBoxSettingName)
        {
            this.Text = caption;
            this.checkBoxSettingName = checkBoxSettingName;
            // Ok is the default unless the caller changes SelectedButtonIndex before the form is
            // shown.
            this.SelectedButtonIndex = (int)ButtonID.Ok;

            // A read-only borderless TextBox in the form's colours is used instead of a Label, so
            // long text can be scrolled.
            var message = new TextBox
            {
                Text = text,
                Multiline = true,
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                BackColor = this.BackColor,
                ForeColor = this.ForeColor,
                ScrollBars = (text ?? string.Empty).Length > 600 ? ScrollBars.Vertical : ScrollBars.None,
                Dock = DockStyle.Fill,
                TabStop = false,
            };

            // Hidden until the caller sets HasCheckBox to true.
            this.neverShowCheckBox = new CheckBox { Text = DAPStrings.Properties.Resources.LOCAL1517, AutoSize = true, Dock = DockStyle.Left, Visible = false };

            var buttonPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true, Padding = new Padding(8) };
            // Cancel is added first, so in the right-to-left panel it sits at the far right with
            // Ok to its left.
            foreach (ButtonID id in new[] { ButtonID.Cancel, ButtonID.Ok })
            {
                // Only Ok is visible at first; a caller must call
                // SetButtonVisible(ButtonID.Cancel, true) to show Cancel.
                var button = new Button { Text = id == ButtonID.Ok ? "OK" : "Cancel", AutoSize = true, MinimumSize = new Size(80, 24), UseVisualStyleBackColor = false, BackColor = Color.FromArgb(90, 90, 90), Visible = id == ButtonID.Ok };
                var buttonId = id;
                button.Click += (s, e) =>
                {
                    // Stores the button's enum value as the index, so Ok is 0 and Cancel is 1.
                    this.SelectedButtonIndex = (int)buttonId;
                    this.DialogResult = buttonId == ButtonID.Ok ? DialogResult.OK : DialogResult.Cancel;
                };
                this.buttons[id] = button;
                buttonPanel.Controls.Add(button);
            }

            // The check-box strip keeps its fixed 24 px height even while the check box is hidden.
            var checkPanel = new Panel { Dock = DockStyle.Bottom, Height = 24, Padding = new Padding(8, 0, 8, 0) };
            checkPanel.Controls.Add(this.neverShowCheckBox);

            var messagePanel = new Panel { Dock = DockStyle.Fill, Padding = new Padding(12) };
            messagePanel.Controls.Add(message);

            // Docking is applied from the last added control first, so the button panel takes the
            // bottom edge and the check panel sits above it. The message panel fills the remaining
            // area.
            this.ClientSize = new Size(460, 260);
            this.Controls.Add(messagePanel);
            this.Controls.Add(checkPanel);
            this.Controls.Add(buttonPanel);
        }

        /// <summary>
        /// 「今後表示しない」を表示するか
        /// </summary>
        public bool HasCheckBox
        {
            get { return this.neverShowCheckBox.Visible; }
            set { this.neverShowCheckBox.Visible = value; }
        }

        /// <summary>
        /// 押されたボタンの番号(ButtonID の値)。開く前に設定すると、そのボタンを既定にする。
        /// </summary>
        public int SelectedButtonIndex { get; set; }

        public void SetButtonText(ButtonID id, string text)
        {
            this.buttons[id].Text = text;
        }

        public void SetButtonVisible(ButtonID id, bool visible)
        {
            this.buttons[id].Visible = visible;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Button defaultButton;
            // The index is cast back to ButtonID. The default button is set only when that button
            // exists and is visible; for example, index 1 with Cancel hidden leaves no
            // AcceptButton.
            if (this.buttons.TryGetValue((ButtonID)this.SelectedButtonIndex, out defaultButton) && defaultButton.Visible)
            {
                this.AcceptButton = defaultButton;
                defaultButton.Focus();
            }

            // 押さずに閉じたときの値
            this.SelectedButtonIndex = -1;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // A null or empty setting name disables the write even if the box is checked.
            if (this.HasCheckBox && this.neverShowCheckBox.Checked && !string.IsNullOrEmpty(this.checkBoxSettingName))
            {
                // Changes the setting through the Settings indexer, so the name must be a defined
                // setting; this method does not call Save.
                Settings.Default[this.checkBoxSettingName] = true;
            }

            base.OnFormClosed(e);
        }
    }
}
