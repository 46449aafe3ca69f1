/*
 * Lets the user choose between saving the full recipe and saving a chosen subset, with a button
 * that opens the recipe copy dialog. The starting choice comes from the stored
 * CopyRecipeSelectedIndex setting. CopyRecipeSelectedIndex reports the current choice in the same
 * 0/1 form, and this control does not write it back.
 */
using System.Drawing;
using System.Windows.Forms;

using DAP = Selnevel.Jalletor.App;
using DSF = Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Res = DAPStrings.Properties.Resources;
using Selnevel.Jalletor.App.Properties;


namespace Selnevel.Jalletor.App.View.View.SaveFile
{
    public partial class DAPSaveRecipeSettingControl : DAPView
    {
        private DSF.Image.DSFRecipe recipe;
        public DAPSaveRecipeSettingControl(DAPController mainController, string name, DSF.Image.DSFRecipe recipe) : base(mainController, name)
        {
            this.recipe = recipe;
            InitializeComponent();
            SetText();

            // Any nonzero stored value selects the subset option; only 0 selects the full recipe
            // and disables the button.
            if (Settings.Default.CopyRecipeSelectedIndex == 0)
            {
                this.saveFullRecipeRadioButton.Checked = true;
                recipeSettingButton.Enabled = false;
            }
            else
            {
                this.saveSelectRecipeRadioButton.Checked = true;
                recipeSettingButton.Enabled = true;
            }
            //enableにするためにONにするとき、
            //recipeSettingButtonを押せるようにする。
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(
                saveSelectRecipeRadioButton,
                true,
                recipeSettingButton);
        }
        /// <summary>
        /// Returns 0 for the full recipe and 1 otherwise, which matches how the constructor reads
        /// the setting.
        /// </summary>
        public int CopyRecipeSelectedIndex
        {
            get
            {
                return saveFullRecipeRadioButton.Checked ? 0 : 1;
            }
        }

        private void recipeSettingButton_Click(object sender, System.EventArgs e)
        {
            // The dialog is modal, owned by the main window, given the recipe passed to the
            // constructor, and disposed once it closes.
            using (DAPCopyRecipeDlg dialog = new DAPCopyRecipeDlg(mainController, recipe, true))
            {
                dialog.ShowDialog(DAPMainWindow.Instance);
            }
        }

        private void SetText()
        {
            this.saveFullRecipeRadioButton.Text = Res.LOCAL0510;
            this.saveSelectRecipeRadioButton.Text = Res.LOCAL0511;
            this.recipeSettingButton.Text = Res.LOCAL0512_E;
        }


    }
}
