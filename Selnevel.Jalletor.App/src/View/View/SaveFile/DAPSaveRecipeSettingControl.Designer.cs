using Selnevel.Jalletor.App.Utility;
using System;

namespace Selnevel.Jalletor.App.View.View.SaveFile
{
    partial class DAPSaveRecipeSettingControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.recipeSettingButton = new System.Windows.Forms.Button();
            this.saveFullRecipeRadioButton = new System.Windows.Forms.RadioButton();
            this.saveSelectRecipeRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // recipeSettingButton
            // 
            this.recipeSettingButton.Location = new System.Drawing.Point(340, 21);
            this.recipeSettingButton.Name = "recipeSettingButton";
            this.recipeSettingButton.Size = new System.Drawing.Size(200, 23);
            this.recipeSettingButton.TabIndex = 2;
            this.recipeSettingButton.Text = "button1";
            this.recipeSettingButton.UseVisualStyleBackColor = true;
            this.recipeSettingButton.Click += new System.EventHandler(this.recipeSettingButton_Click);
            // 
            // saveFullRecipeRadioButton
            // 
            this.saveFullRecipeRadioButton.AutoSize = true;
            this.saveFullRecipeRadioButton.Checked = true;
            this.saveFullRecipeRadioButton.Location = new System.Drawing.Point(112, 3);
            this.saveFullRecipeRadioButton.Name = "saveFullRecipeRadioButton";
            this.saveFullRecipeRadioButton.Size = new System.Drawing.Size(88, 16);
            this.saveFullRecipeRadioButton.TabIndex = 0;
            this.saveFullRecipeRadioButton.TabStop = true;
            this.saveFullRecipeRadioButton.Text = "radioButton1";
            this.saveFullRecipeRadioButton.UseVisualStyleBackColor = true;
            // 
            // saveSelectRecipeRadioButton
            // 
            this.saveSelectRecipeRadioButton.AutoSize = true;
            this.saveSelectRecipeRadioButton.Location = new System.Drawing.Point(112, 24);
            this.saveSelectRecipeRadioButton.Name = "saveSelectRecipeRadioButton";
            this.saveSelectRecipeRadioButton.Size = new System.Drawing.Size(88, 16);
            this.saveSelectRecipeRadioButton.TabIndex = 1;
            this.saveSelectRecipeRadioButton.Text = "radioButton2";
            this.saveSelectRecipeRadioButton.UseVisualStyleBackColor = true;
            // 
            // DAPSaveRecipeSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.saveSelectRecipeRadioButton);
            this.Controls.Add(this.saveFullRecipeRadioButton);
            this.Controls.Add(this.recipeSettingButton);
            this.Name = "DAPSaveRecipeSettingControl";
            this.Size = new System.Drawing.Size(545, 47);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button recipeSettingButton;
        private System.Windows.Forms.RadioButton saveFullRecipeRadioButton;
        private System.Windows.Forms.RadioButton saveSelectRecipeRadioButton;
    }
}
