/*
 * Asks for a session subfolder name and creates that folder under the parent path given to the
 * constructor. OK stays disabled while the name is empty or only spaces. The dialog closes with OK
 * only if DAPFileUtility.CreateTetherSessionFolder reports success; otherwise it stays open.
 */
namespace Selnevel.Jalletor.App.View.Dialog
{
    using Selnevel.Jalletor.App.Controller;
    using Selnevel.Jalletor.App.Utility;
    using DAPStrings.Properties;
    using System;
    using System.Windows.Forms;
    using Selnevel.Jalletor.Common.Utility;

    /// <summary>
    /// ^Ȃ_CAO
    /// </summary>
    public partial class DAPCreateSessionFolderDlg : DAPDialog
    {
        public string SessionSubFolderName
        {
            get
            {
                // Returns the text as typed, without trimming spaces.
                return this.saveSubFolderNameTextBox.Text;
            }
        }

        private string parentFolderPath = String.Empty;

        public DAPCreateSessionFolderDlg(DAPController mainController, string path)
        {
            this.InitializeComponent();

            this.mainController = mainController;

            // e̕\؂ւ
            this.SetText();

            // KŃTCYߍxȏꍇW
            this.subFolderNameLabel.UpdateRightAdjustSize();

            // By this point SetText has already cleared the designer's default name; that raised
            // TextChanged and left OK disabled.
            parentFolderPath = path;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Zbverی
            if (DAPFileUtility.CreateTetherSessionFolder(parentFolderPath, this.saveSubFolderNameTextBox.Text))
            {
                // On failure DialogResult is left unset, so the dialog stays open for another
                // name.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void saveSubFolderNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // OK is enabled only when the name is non-empty after trimming; Trim(' ') removes only
            // the space character, so a name made only of tabs still enables OK.
            this.UpdateOKButtonEnable();
        }

        /// <summary>
        /// e̕\ؑ֏
        /// </summary>
        private void SetText()
        {
            this.Text = Resources.LOCAL0752;    // Setting for Tether Shooting
            this.subFolderNameLabel.Text = Resources.LOCAL0619;  // OtH_
            this.saveSubFolderNameTextBox.Text = string.Empty;        // Zbverۑ
            this.okButton.Text = Resources.LOCAL0002;       // OK
            this.cancelButton.Text = Resources.LOCAL0003;   // LZ
        }

        /// <summary>
        /// OKڏԍXVnh
        /// </summary>
        private void UpdateOKButtonEnable()
        {
            // Zbverۑ`FbN
            this.okButton.Enabled = !(this.saveSubFolderNameTextBox.Text.Trim(' ').IsNullOrEmpty());
        }
    }
}
