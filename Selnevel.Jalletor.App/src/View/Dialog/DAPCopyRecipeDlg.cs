/*
 * Shows each recipe setting group that has displayable items as a checked row, with the groups
 * saved last time pre-checked. The list rows and groupIdList are filled together in
 * SetRecipeItems, so a row index also indexes the group ID. OK is enabled only while at least one
 * row is checked, and clicking it writes the checked IDs to the settings before closing. Cancel
 * closes without saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// レシピの項目を選んでコピー (またはレシピファイルへ保存) するダイアログ。
    /// 項目はレシピの設定グループ (DAPRecipeTextManager.PropertyGroupIDList) ごとに並べ、
    /// OK で選んだグループ ID を Settings.Default.CopyRecipeCheckedItem (カンマ区切り) に保存する。
    /// </summary>
    public class DAPCopyRecipeDlg : DAPDialog
    {
        #region variable

        /// <summary>項目の名前と値を出すレシピ</summary>
        private readonly DSFRecipe recipe;

        /// <summary>レシピファイルへの保存のときの設定か (false: クリップボードへのコピー)</summary>
        private readonly bool isSaveRecipe;

        /// <summary>一覧の行ごとのグループ ID</summary>
        private readonly List<uint> groupIdList = new List<uint>();

        private System.ComponentModel.IContainer components = null;
        private CheckedListBox recipeItemCheckedListBox;
        private Button okButton;
        private Button cancelButton;

        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="recipe">選択画像のレシピ</param>
        /// <param name="isSaveRecipe">レシピファイルへの保存のとき true</param>
        public DAPCopyRecipeDlg(DAPController mainController, DSFRecipe recipe, bool isSaveRecipe)
        {
            this.recipe = recipe;
            this.isSaveRecipe = isSaveRecipe;

            InitializeComponent();
            SetText();
        }

        #endregion

        #region event

        private void DAPCopyRecipeDlg_Load(object sender, EventArgs e)
        {
            SetRecipeItems();
        }

        private void recipeItemCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck は状態が変わる前に来るので、変わった後の数で判定する
            int checkedCount = this.recipeItemCheckedListBox.CheckedIndices.Count + (e.NewValue == CheckState.Checked ? 1 : -1);
            this.okButton.Enabled = checkedCount > 0;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            var checkedIds = new List<uint>();
            // CheckedIndices map through groupIdList to group IDs, so the saved string holds IDs
            // rather than display names.
            foreach (int index in this.recipeItemCheckedListBox.CheckedIndices)
            {
                checkedIds.Add(this.groupIdList[index]);
            }
            Settings.Default.CopyRecipeCheckedItem = DAPRecipeUtility.GetRecipeIdSplitString(checkedIds);
            // Saved immediately, so the choice is used even if the caller does not save settings
            // later.
            Settings.Default.Save();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region method

        /// <summary>
        /// レシピのグループを一覧にし、前回選んだものにチェックを付ける
        /// </summary>
        private void SetRecipeItems()
        {
            List<uint> checkedIds;
            try
            {
                // A missing setting is treated as an empty string. A string that does not parse as
                // IDs leaves every row unchecked instead of failing the load.
                checkedIds = DAPRecipeUtility.GetRecipeIdList(Settings.Default.CopyRecipeCheckedItem ?? string.Empty);
            }
            catch (FormatException)
            {
                checkedIds = new List<uint>();
            }
            catch (OverflowException)
            {
                checkedIds = new List<uint>();
            }

            this.recipeItemCheckedListBox.BeginUpdate();
            this.recipeItemCheckedListBox.Items.Clear();
            this.groupIdList.Clear();
            using (var recipeTextManager = new DAPRecipeTextManager(this.recipe, null))
            {
                foreach (var group in DAPRecipeTextManager.PropertyGroupIDList)
                {
                    // グループの先頭の項目の名前で表す (表示できる項目のないグループは出さない)
                    var texts = recipeTextManager.CreateDisplayTextList(group.Value);
                    if (texts.Count == 0)
                    {
                        continue;
                    }
                    // The row text joins every distinct item name in the group with " / ", not
                    // just the first one.
                    string name = string.Join(" / ", texts.Select(t => t.Name).Distinct());
                    this.groupIdList.Add(group.Key);
                    // The check state comes from the saved IDs, so groups that are no longer
                    // listed are dropped from the saved set on the next OK.
                    this.recipeItemCheckedListBox.Items.Add(name, checkedIds.Contains(group.Key));
                }
            }
            this.recipeItemCheckedListBox.EndUpdate();
            // The OK state is computed once after the list is filled, since pre-checked rows may
            // or may not exist.
            this.okButton.Enabled = this.recipeItemCheckedListBox.CheckedIndices.Count > 0;
        }

        /// <summary>
        /// 文字列リソースに展開する
        /// </summary>
        private void SetText()
        {
            // The title depends on whether the dialog is for saving a recipe file or for copying,
            // while the buttons use shared strings.
            this.Text = this.isSaveRecipe ? DAPStrings.Properties.Resources.LOCAL0511 : DAPStrings.Properties.Resources.LOCAL0053;
            this.okButton.Text = DAPStrings.Properties.Resources.LOCAL0002;
            this.cancelButton.Text = DAPStrings.Properties.Resources.LOCAL0003;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.recipeItemCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // recipeItemCheckedListBox
            // 
            this.recipeItemCheckedListBox.CheckOnClick = true;
            this.recipeItemCheckedListBox.Location = new System.Drawing.Point(12, 12);
            this.recipeItemCheckedListBox.Name = "recipeItemCheckedListBox";
            this.recipeItemCheckedListBox.Size = new System.Drawing.Size(300, 260);
            this.recipeItemCheckedListBox.TabIndex = 0;
            this.recipeItemCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.recipeItemCheckedListBox_ItemCheck);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(156, 284);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "*OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(237, 284);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "*Cancel";
            // 
            // DAPCopyRecipeDlg
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(324, 319);
            this.Controls.Add(this.recipeItemCheckedListBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPCopyRecipeDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.DAPCopyRecipeDlg_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
