/*
 * Shows the settings of one recipe file as a read-only two-column table. The constructor stores
 * the path and sets the window title and localized headers. The list is filled only when the form
 * loads: the file is opened through DSFRecipe, turned into name/display-text pairs by
 * DAPRecipeTextManager, and then released.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;

namespace Selnevel.Jalletor.App.View.Dialog
{
    using DAPStrings = DAPStrings.Properties.Resources;
    /// <summary>
    /// Lists each setting of the recipe file as a name/value row. The title is the file name
    /// without its directory.
    /// </summary>
    public class DAPRecipeDetailDlg : DAPDialog
    {
        /// <summary>指定レシピファイルパス</summary>
        private string recipeFilePath;

        private System.ComponentModel.IContainer components = null;
        private DAPListView dapFlickerFreeListViewRecipeDetail;
        private System.Windows.Forms.ColumnHeader columnHeaderItem;
        private System.Windows.Forms.ColumnHeader columnHeaderValue;

        public DAPRecipeDetailDlg(string recipeFilePath)
        {
            this.recipeFilePath = recipeFilePath;

            InitializeComponent();

            // This must follow InitializeComponent, which creates the header objects and gives
            // them placeholder texts that this call replaces.
            SetText();
        }

        /// <summary>
        /// The file is read only when the dialog loads, so constructing the dialog does not touch
        /// the file.
        /// </summary>
        private void DAPRecipeDetailDlg_Load(object sender, EventArgs e)
        {
            SetRecipeDetail();
        }

        private void SetText()
        {
            this.Text = Path.GetFileName(this.recipeFilePath);

            this.columnHeaderItem.Text = DAPStrings.LOCAL0756;      // 項目
            this.columnHeaderValue.Text = DAPStrings.LOCAL0757;     // 値
        }

        /// <summary>
        /// レシピファイルからレシピ情報を取得し、一覧にセットします。
        /// </summary>
        private void SetRecipeDetail()
        {
            // Starting at null lets the finally block tell whether there is a recipe to release.
            DSFRecipe recipe = null;
            try
            {
                DSFRecipe.Create(out recipe);

                // On a read failure the list stays empty, and the column sizing after the try
                // block is skipped as well.
                if(recipe.ReadFileData(this.recipeFilePath) != SDK_CONST.S_OK)
                {
                    // レシピファイルが読み取れないので何もしない
                    return;
                }

                var recipeTextManager = new DAPRecipeTextManager(recipe, null);
                // Rows follow RecipeIdOrder.
                recipeTextManager.CreateDisplayTextList(
                                    DAPRecipeTextManager.RecipeIdOrder, false
                                    ).ForEach(item =>
                                    {
                                        // Each row has two subitems: Name fills the item column
                                        // and DisplayText fills the value column. This matches the
                                        // column order set in InitializeComponent.
                                        this.dapFlickerFreeListViewRecipeDetail.Items.Add(
                                            new ListViewItem(new string[]{ 
                                                item.Name, 
                                                item.DisplayText })); 
                                    });
            }
            finally
            {
                // Runs even if reading or listing throws, so the recipe is always released.
                if (recipe != null)
                {
                    recipe.Dispose();
                    recipe = null;
                }
            }

            // -1 sizes the item column to its widest text, and the value column takes the rest.
            // E.g. list width 342 and item column 120 give 222.
            this.columnHeaderItem.Width = -1;
            this.columnHeaderValue.Width = this.dapFlickerFreeListViewRecipeDetail.Width - this.columnHeaderItem.Width;
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is false, only the base class cleanup runs, and the contained
            // components are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list is docked to fill the dialog, so its Width follows the client width. That width
        /// is used when the value column is sized after loading.
        /// </summary>
        private void InitializeComponent()
        {
            this.dapFlickerFreeListViewRecipeDetail = new Selnevel.Jalletor.App.View.CustomControl.DAPListView();
            this.columnHeaderItem = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // dapFlickerFreeListViewRecipeDetail
            // 
            this.dapFlickerFreeListViewRecipeDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dapFlickerFreeListViewRecipeDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderItem,
            this.columnHeaderValue});
            this.dapFlickerFreeListViewRecipeDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dapFlickerFreeListViewRecipeDetail.FullRowSelect = true;
            this.dapFlickerFreeListViewRecipeDetail.GridLines = true;
            this.dapFlickerFreeListViewRecipeDetail.Location = new System.Drawing.Point(0, 0);
            this.dapFlickerFreeListViewRecipeDetail.Name = "dapFlickerFreeListViewRecipeDetail";
            this.dapFlickerFreeListViewRecipeDetail.Size = new System.Drawing.Size(342, 509);
            this.dapFlickerFreeListViewRecipeDetail.TabIndex = 0;
            this.dapFlickerFreeListViewRecipeDetail.UseCompatibleStateImageBehavior = false;
            this.dapFlickerFreeListViewRecipeDetail.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderItem
            // 
            this.columnHeaderItem.Text = "ColumnHeaderItem";
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "ColumnHeaderValue";
            // 
            // DAPRecipeDetailDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(342, 509);
            this.Controls.Add(this.dapFlickerFreeListViewRecipeDetail);
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPRecipeDetailDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CopyRecipeDlg";
            this.Load += new System.EventHandler(this.DAPRecipeDetailDlg_Load);
            this.ResumeLayout(false);

        }
    }
}
