/*
 * Saves the white balance from the focused image's recipe into one of three numbered custom
 * white-balance files. The constructor builds one radio button per slot and marks a slot with " *"
 * when its file already exists. OkButton_Click gets the recipe and writes it to the chosen slot's
 * file path, and it closes with OK only when every step succeeds. On any failure it returns and
 * the dialog stays open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using Resources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// カスタムホワイトバランスの登録ダイアログ。フォーカス画像のホワイトバランスを、選んだ番号（1～3）のファイルに保存する
    /// </summary>
    public class DAPRegistWhiteBalanceDlg : DAPDialog
    {
        /// <summary>登録できる番号の数</summary>
        private const uint CustomWhiteBalanceCount = 3;

        /// <summary>登録先の番号の選択</summary>
        private RadioButton[] slotRadioButtons;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        public DAPRegistWhiteBalanceDlg(DAPController mainController)
        {
            this.mainController = mainController;
            Text = Resources.LOCAL0271;
            // Height is 40 + 28 × 3 + 20 = 144 px for the three slots.
            ClientSize = new Size(260, 40 + 28 * (int)CustomWhiteBalanceCount + 20);

            slotRadioButtons = new RadioButton[CustomWhiteBalanceCount];
            for (uint i = 0; i < CustomWhiteBalanceCount; i++)
            {
                // Slot numbers passed to DSFUtility are 1-based: i = 0 gives slot 1.
                string path = DSFUtility.GetCustomWhiteBalanceFilePath(i + 1);
                // 登録済みの番号には印を付ける
                slotRadioButtons[i] = new RadioButton()
                {
                    Text = (i + 1).ToString() + (File.Exists(path) ? " *" : string.Empty),
                    Location = new Point(16, 12 + 28 * (int)i),
                    AutoSize = true,
                    Checked = i == 0,
                };
                Controls.Add(slotRadioButtons[i]);
            }

            // 12 + 28 × 3 + 8 = 104, which places the buttons just below the last radio button.
            int buttonTop = 12 + 28 * (int)CustomWhiteBalanceCount + 8;
            var okButton = new Button() { Text = Resources.LOCAL0002, Location = new Point(92, buttonTop), Size = new Size(75, 26) };
            var cancelButton = new Button() { Text = Resources.LOCAL0003, Location = new Point(173, buttonTop), Size = new Size(75, 26), DialogResult = DialogResult.Cancel };
            okButton.Click += OkButton_Click;
            Controls.AddRange(new Control[] { okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// フォーカス画像のレシピを選んだ番号のファイルに書き、成功したら OK で閉じる
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Without a focused image nothing is saved and the dialog stays open.
            DSFImage image = mainController.FocusThumbnail;
            if (image == null)
            {
                return;
            }

            // Converts the checked radio index 0..2 to slot 1..3.
            uint slot = (uint)Array.FindIndex(slotRadioButtons, r => r.Checked) + 1;
            string path = DSFUtility.GetCustomWhiteBalanceFilePath(slot);
            DSFRecipe recipe;
            // If getting the recipe fails or yields null, the method returns without writing and
            // the dialog stays open.
            if (DPPMWare.IsError(image.GetRecipe(out recipe)) || recipe == null)
            {
                return;
            }
            // The recipe is disposed once the write has been attempted, whether or not it
            // succeeded.
            using (recipe)
            {
                string folder = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder))
                {
                    // Creates the slot file's folder before writing; this does nothing when the
                    // folder already exists.
                    Directory.CreateDirectory(folder);
                }
                // A failed write leaves the dialog open without showing a message.
                if (DPPMWare.IsError(recipe.WriteFileData(path)))
                {
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
