/*
 * Lets the user choose which extra toolbar buttons are shown and in what order, using a checked
 * list of the current setting's button infos. Up and Down move the selected entry one place and
 * keep its check state. OK builds a new setting from the list order and check states and stores it
 * in AddButtons. Cancel leaves AddButtons as the object that was passed in, or a new empty one if
 * null was passed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.View.ToolBar;
using Resources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// ツールバーのカスタマイズダイアログ。追加ボタンの表示・非表示と並び順を変える
    /// </summary>
    public class DAPToolBarSettingDlg : DAPDialog
    {
        /// <summary>ボタンの一覧（チェック＝表示）</summary>
        private CheckedListBox buttonListBox;

        /// <summary>編集前のボタン設定</summary>
        private readonly DAPToolBarAddButtonXmlData originalButtons;

        /// <summary>
        /// 閉じた後のボタン設定。OK なら編集後、それ以外なら渡されたまま
        /// </summary>
        public DAPToolBarAddButtonXmlData AddButtons { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="addButtons">今のボタン設定</param>
        public DAPToolBarSettingDlg(DAPController mainController, DAPToolBarAddButtonXmlData addButtons)
        {
            this.mainController = mainController;
            // A null setting is replaced by an empty one, so the list simply starts empty.
            this.originalButtons = addButtons ?? new DAPToolBarAddButtonXmlData();
            // Until OK is pressed, AddButtons is the same object as the original setting.
            AddButtons = this.originalButtons;

            // Takes the menu text and removes its "..." to use it as the dialog title.
            Text = Resources.LOCAL0179_E.Replace("...", string.Empty);
            ClientSize = new Size(340, 280);

            // CheckOnClick toggles an entry's check on a single click instead of needing a second
            // click.
            buttonListBox = new CheckedListBox() { Location = new Point(12, 12), Size = new Size(230, 256), CheckOnClick = true, FormattingEnabled = true };
            buttonListBox.Format += (sender, e) =>
            {
                var info = e.ListItem as DAPToolBarButtonInfo;
                if (info != null)
                {
                    // Rows show the Description, or the Name when the Description is empty.
                    e.Value = string.IsNullOrEmpty(info.Description) ? info.Name : info.Description;
                }
            };
            foreach (DAPToolBarButtonInfo info in this.originalButtons.AddButtonInfos)
            {
                // Each entry's initial check mark comes from its current Visible flag.
                buttonListBox.Items.Add(info, info.Visible);
            }

            var upButton = new Button() { Text = Resources.LOCAL0516, Location = new Point(253, 12), Size = new Size(75, 26) };
            var downButton = new Button() { Text = Resources.LOCAL0517, Location = new Point(253, 44), Size = new Size(75, 26) };
            var okButton = new Button() { Text = Resources.LOCAL0002, Location = new Point(253, 210), Size = new Size(75, 26), DialogResult = DialogResult.OK };
            var cancelButton = new Button() { Text = Resources.LOCAL0003, Location = new Point(253, 242), Size = new Size(75, 26), DialogResult = DialogResult.Cancel };
            upButton.Click += (sender, e) => MoveSelected(-1);
            downButton.Click += (sender, e) => MoveSelected(1);
            okButton.Click += OkButton_Click;
            Controls.AddRange(new Control[] { buttonListBox, upButton, downButton, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// 選択中のボタンを上（-1）または下（+1）へ1つ動かす
        /// </summary>
        private void MoveSelected(int offset)
        {
            int index = buttonListBox.SelectedIndex;
            int newIndex = index + offset;
            // Nothing happens without a selection or at either end; for example, with 4 entries,
            // moving index 3 down gives 4, which is past the end.
            if (index < 0 || newIndex < 0 || newIndex >= buttonListBox.Items.Count)
            {
                return;
            }
            object item = buttonListBox.Items[index];
            // Removing and re-inserting an item loses its check mark, so it is saved here and
            // restored after the move.
            bool isChecked = buttonListBox.GetItemChecked(index);
            buttonListBox.Items.RemoveAt(index);
            buttonListBox.Items.Insert(newIndex, item);
            buttonListBox.SetItemChecked(newIndex, isChecked);
            // Keeps the moved entry selected so repeated clicks keep moving the same entry.
            buttonListBox.SelectedIndex = newIndex;
        }

        /// <summary>
        /// 一覧の順と表示状態で新しいボタン設定を作る
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // A new container is built so the order of AddButtonInfos follows the list as it is
            // now.
            var buttons = new DAPToolBarAddButtonXmlData();
            for (int i = 0; i < buttonListBox.Items.Count; i++)
            {
                var info = (DAPToolBarButtonInfo)buttonListBox.Items[i];
                // The list holds the same info objects as the original setting, so this also
                // changes Visible on the objects inside that setting.
                info.Visible = buttonListBox.GetItemChecked(i);
                buttons.AddButtonInfos.Add(info);
            }
            // The button's OK result closes the dialog after this handler, so AddButtons is
            // already set when the caller reads it.
            AddButtons = buttons;
        }
    }
}
