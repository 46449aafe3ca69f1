/*
 * Lists plug-ins and lets the user add or remove user plug-ins through the main controller's
 * request events. UpdatePlugInList fills the list with system plug-ins followed by user plug-ins,
 * and it runs after every add or remove. The remove button is enabled only while the selected item
 * appears in a fresh request for user plug-ins, so system plug-ins cannot be removed from here.
 * Adding asks for a file through an OpenFileDialog and registers it under its file name without
 * extension.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Dcf.Model.PlugIns;
using Resources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// プラグインの追加/削除ダイアログ。システムプラグインは一覧に出すだけで、ユーザープラグインを追加・削除できる
    /// </summary>
    public class DAPPlugInSettingsDlg : DAPDialog
    {
        /// <summary>プラグインの一覧</summary>
        private ListBox plugInListBox;
        /// <summary>削除ボタン</summary>
        private Button removeButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        public DAPPlugInSettingsDlg(DAPController mainController)
        {
            this.mainController = mainController;

            Text = Resources.LOCAL0170;
            ClientSize = new Size(420, 240);

            // DisplayMember makes each row show the item's Title property.
            plugInListBox = new ListBox() { Location = new Point(12, 12), Size = new Size(300, 216), DisplayMember = "Title" };
            // Each selection change asks the controller again for the user plug-ins; a null
            // selection disables the button.
            plugInListBox.SelectedIndexChanged += (sender, e) => removeButton.Enabled = IsUserPlugIn(plugInListBox.SelectedItem as DCFPlugIn);
            var addButton = new Button() { Text = Resources.LOCAL1322, Location = new Point(324, 12), Size = new Size(84, 26) };
            // Starts disabled because nothing is selected when the dialog opens.
            removeButton = new Button() { Text = Resources.LOCAL1373, Location = new Point(324, 44), Size = new Size(84, 26), Enabled = false };
            // The button's Cancel result is its only action and simply closes the dialog; it is
            // also the Esc target.
            var closeButton = new Button() { Text = Resources.LOCAL0014, Location = new Point(324, 202), Size = new Size(84, 26), DialogResult = DialogResult.Cancel };
            addButton.Click += AddButton_Click;
            removeButton.Click += RemoveButton_Click;
            Controls.AddRange(new Control[] { plugInListBox, addButton, removeButton, closeButton });
            CancelButton = closeButton;

            UpdatePlugInList();
        }

        /// <summary>
        /// 一覧をシステムプラグイン、ユーザープラグインの順に作り直す
        /// </summary>
        private void UpdatePlugInList()
        {
            plugInListBox.Items.Clear();
            // System plug-ins come first, then user plug-ins, each in the order the controller
            // returns them.
            plugInListBox.Items.AddRange(mainController.EventGetSystemPlugIns.Request().Concat(mainController.EventGetUserPlugIns.Request()).ToArray());
        }

        /// <summary>
        /// ユーザープラグインか (システムプラグインは削除できない)
        /// </summary>
        private bool IsUserPlugIn(DCFPlugIn plugIn)
        {
            // Membership is tested with Contains on a new request result rather than on the list
            // box contents.
            return plugIn != null && mainController.EventGetUserPlugIns.Request().Contains(plugIn);
        }

        /// <summary>
        /// 選んだプログラムをユーザープラグインに追加する (名前はファイル名)
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                // Cancelling the file dialog leaves the plug-ins and the list unchanged.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The title is the file name without extension; for example, a path ending in
                // \Tools\Sharpen.exe is registered as "Sharpen" with the full path.
                mainController.EventAddUserPlugIn.Request(Path.GetFileNameWithoutExtension(dlg.FileName), dlg.FileName);
            }
            // Runs after the file dialog has been disposed, so the list shows the new plug-in.
            UpdatePlugInList();
        }

        /// <summary>
        /// 選んだユーザープラグインを削除する
        /// </summary>
        private void RemoveButton_Click(object sender, EventArgs e)
        {
            mainController.EventRemoveUserPlugIn.Request(plugInListBox.SelectedItem as DCFPlugIn);
            // The list is rebuilt so the removed plug-in disappears.
            UpdatePlugInList();
        }
    }
}
