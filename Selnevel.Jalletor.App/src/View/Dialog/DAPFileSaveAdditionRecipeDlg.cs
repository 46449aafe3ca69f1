/*
 * Asks whether to save the edited recipe for one named image and records which of five choices was
 * pressed. Each button is made by CreateButton, and its click handler stores a DAPRecipeResultType
 * in Result and closes the form with DialogResult.OK. Result starts as Cancel, so closing the
 * window without pressing a button reads as cancel. Setting CancelButtonVisible to false hides
 * both the cancel button and the title-bar close box. The caller decides what to do for the
 * current image and later ones from Result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Res = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// レシピが編集された画像ごとに、レシピを保存するかを尋ねるダイアログ。
    /// はい / すべてはい / いいえ / すべていいえ / キャンセル。閉じるボタンはキャンセル扱い。
    /// </summary>
    public class DAPFileSaveAdditionRecipeDlg : DAPDialog
    {
        private Label messageLabel;
        private FlowLayoutPanel buttonPanel;
        private Button cancelButton;

        public DAPFileSaveAdditionRecipeDlg(DAPController mainController, string imageName)
        {
            this.mainController = mainController;
            this.Text = Res.LOCAL1704;
            // Set before any button exists, so the close box, which never touches Result, still
            // reports Cancel.
            this.Result = DAPRecipeResultType.Cancel;

            this.messageLabel = new Label();
            this.messageLabel.AutoSize = true;
            // A height of 0 leaves the height unbounded, so the auto-sized label wraps at 460 px
            // and grows downward for long image names.
            this.messageLabel.MaximumSize = new Size(460, 0);
            this.messageLabel.Location = new Point(12, 12);
            this.messageLabel.Text = string.Format(Res.LOCAL1705, imageName);

            this.buttonPanel = new FlowLayoutPanel();
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.Location = new Point(12, 60);
            // With wrapping off and AutoSize on, the panel widens to keep all five buttons in one
            // row.
            this.buttonPanel.WrapContents = false;
            this.buttonPanel.Controls.Add(CreateButton(Res.LOCAL1706, DAPRecipeResultType.Yes));
            this.buttonPanel.Controls.Add(CreateButton(Res.LOCAL1707, DAPRecipeResultType.YesAll));
            this.buttonPanel.Controls.Add(CreateButton(Res.LOCAL1708, DAPRecipeResultType.No));
            this.buttonPanel.Controls.Add(CreateButton(Res.LOCAL1709, DAPRecipeResultType.NoAll));
            // Kept in a field, unlike the other four buttons, so that CancelButtonVisible can show
            // or hide it later.
            this.cancelButton = CreateButton(Res.LOCAL0003, DAPRecipeResultType.Cancel);
            this.buttonPanel.Controls.Add(this.cancelButton);

            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.buttonPanel);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The form sizes itself to its children; the right and bottom padding of 12 matches
            // the 12 px left and top offsets of the label and panel.
            this.Padding = new Padding(0, 0, 12, 12);
        }

        /// <summary>
        /// 押されたボタン
        /// </summary>
        public DAPRecipeResultType Result { get; private set; }

        /// <summary>
        /// キャンセルボタンを表示するか
        /// </summary>
        public bool CancelButtonVisible
        {
            get { return this.cancelButton.Visible; }
            set
            {
                this.cancelButton.Visible = value;
                // The close box is toggled together with the button, so hiding Cancel also hides
                // the title-bar route to it.
                this.ControlBox = value;
            }
        }

        private Button CreateButton(string text, DAPRecipeResultType result)
        {
            Button button = new Button();
            button.Text = text;
            button.AutoSize = true;
            button.ForeColor = SystemColors.ControlText;
            button.BackColor = SystemColors.Control;
            // Each lambda captures its own result argument, so every button reports its own
            // choice.
            button.Click += (sender, e) =>
            {
                this.Result = result;
                // Every button, Cancel included, closes with DialogResult.OK, so callers must read
                // Result rather than DialogResult.
                this.DialogResult = DialogResult.OK;
                Close();
            };
            return button;
        }
    }
}
