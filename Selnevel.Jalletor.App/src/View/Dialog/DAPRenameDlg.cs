/*
 * Asks for a new file name and computes new paths for the file and for its paired JPEG, if there
 * is one. The folder and extension of each path stay as they are. The OK button is enabled only
 * while the name is non-blank and has no characters invalid in file names. Clicking OK computes
 * NewFilePath and NewJpegPath from the trimmed name. The dialog renames nothing itself; the caller
 * reads the two properties after an OK result.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Resources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// ファイル名を変更するダイアログ。RAW と対になる JPEG があれば、同じ名前（拡張子はそのまま）に変える
    /// </summary>
    public class DAPRenameDlg : DAPDialog
    {
        /// <summary>新しいファイル名（拡張子なし）の入力欄</summary>
        private TextBox nameTextBox;
        /// <summary>OK ボタン</summary>
        private Button okButton;

        /// <summary>変更するファイルのパス</summary>
        private readonly string filePath;
        /// <summary>対になる JPEG のパス（無ければ空）</summary>
        private readonly string jpegPath;

        /// <summary>変更後のファイルのパス（OK で閉じたときに決まる）</summary>
        public string NewFilePath { get; private set; }

        /// <summary>変更後の JPEG のパス（JPEG が無ければ空）</summary>
        public string NewJpegPath { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="filePath">変更するファイルのパス</param>
        /// <param name="jpegPath">対になる JPEG のパス（無ければ空）</param>
        public DAPRenameDlg(DAPController mainController, string filePath, string jpegPath)
        {
            this.mainController = mainController;
            this.filePath = filePath;
            // Null is treated as "no JPEG", so later code only has to check for an empty string.
            this.jpegPath = jpegPath ?? string.Empty;
            // The new paths start equal to the old ones, so a cancelled dialog reports unchanged
            // paths.
            NewFilePath = filePath;
            NewJpegPath = this.jpegPath;

            Text = Resources.LOCAL1219;
            ClientSize = new Size(360, 96);

            var label = new Label() { Text = Resources.LOCAL0938, Location = new Point(12, 15), AutoSize = true };
            // The box starts with the current name without extension; the extension is added back
            // in OkButton_Click.
            nameTextBox = new TextBox() { Location = new Point(100, 12), Width = 248, Text = Path.GetFileNameWithoutExtension(filePath) };
            // Re-checks the name on every edit so the OK button is never enabled for an invalid
            // name.
            nameTextBox.TextChanged += (sender, e) => okButton.Enabled = IsValidName(nameTextBox.Text);
            // The button's OK result closes the dialog, and its Click handler computes the new
            // paths during the same click.
            okButton = new Button() { Text = Resources.LOCAL0002, Location = new Point(192, 56), Size = new Size(75, 26), DialogResult = DialogResult.OK };
            var cancelButton = new Button() { Text = Resources.LOCAL0003, Location = new Point(273, 56), Size = new Size(75, 26), DialogResult = DialogResult.Cancel };
            okButton.Click += OkButton_Click;
            Controls.AddRange(new Control[] { label, nameTextBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            // Sets the initial enabled state, since TextChanged is hooked only after the initial
            // text was assigned.
            okButton.Enabled = IsValidName(nameTextBox.Text);
        }

        /// <summary>
        /// 空でなく、ファイル名に使えない文字を含まない名前か
        /// </summary>
        private static bool IsValidName(string name)
        {
            // Blank or whitespace-only names and names with characters such as '/' or ':' are
            // rejected.
            return !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// 入力した名前で変更後のパスを決める（フォルダと拡張子は元のまま）
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Trim matches the whitespace check; for example, " Trip " becomes "Trip".
            string name = nameTextBox.Text.Trim();
            // For example, with a path ending in \Photos\IMG_0001.RAW and the name "Trip", the new
            // path ends in \Photos\Trip.RAW. A null folder (a root path) becomes an empty string.
            NewFilePath = Path.Combine(Path.GetDirectoryName(filePath) ?? string.Empty, name + Path.GetExtension(filePath));
            // The JPEG takes the same name and keeps its own folder and extension; for example,
            // IMG_0001.JPG becomes Trip.JPG.
            NewJpegPath = string.IsNullOrEmpty(jpegPath)
                ? string.Empty
                : Path.Combine(Path.GetDirectoryName(jpegPath) ?? string.Empty, name + Path.GetExtension(jpegPath));
        }
    }
}
