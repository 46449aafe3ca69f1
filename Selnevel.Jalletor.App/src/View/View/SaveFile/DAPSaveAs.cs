/*
 * Adds a cancel-all button to a save dialog. A click sets a flag that IsCancelAll reports and, if
 * the SaveFileDialog property has been set, also tells that dialog to cancel at once. Nothing
 * resets the flag, so after one press the view keeps reporting cancel-all.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.Dialog;

namespace Selnevel.Jalletor.App.View.View.SaveFile
{
    /// <summary>
    /// 名前を付けて保存ダイアログに追加するビュー。
    /// 「すべてキャンセル」で残りの画像の保存もやめる。
    /// </summary>
    public class DAPSaveAs : DAPView
    {
        private Button cancelAllButton;
        private bool cancelAll;

        public DAPSaveAs(DAPController mainController, string name) : base(mainController, name)
        {
            this.cancelAllButton = new Button();
            this.cancelAllButton.Text = DAPStrings.Properties.Resources.LOCAL1710;
            this.cancelAllButton.AutoSize = true;
            this.cancelAllButton.Location = new System.Drawing.Point(3, 3);
            this.cancelAllButton.Click += CancelAllButton_Click;
            this.Controls.Add(this.cancelAllButton);
            this.Size = new System.Drawing.Size(200, 30);
        }

        /// <summary>
        /// このビューを載せた保存ダイアログ
        /// </summary>
        public DAPSaveFileDialog SaveFileDialog { get; set; }

        /// <summary>
        /// 「すべてキャンセル」が押されたか
        /// </summary>
        public bool IsCancelAll()
        {
            return this.cancelAll;
        }

        private void CancelAllButton_Click(object sender, EventArgs e)
        {
            this.cancelAll = true;
            // If no dialog has been attached, the click is recorded only in the flag.
            if (this.SaveFileDialog != null)
            {
                this.SaveFileDialog.CancelAll();
            }
        }
    }
}
