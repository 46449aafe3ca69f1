/*
 * Shows a fixed-size warning dialog whose title and label text come from localized resources. On
 * load, it narrows the form so the auto-sized label has equal margins on both sides, then centers
 * the form over the main window. When shown, it takes focus.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Dialog
{
	public class DAPTooManyThumbnailsWarning : DAPDialog
	{
		private IContainer components;
		private Label labelTooManyThumbnailLabel;

		public DAPTooManyThumbnailsWarning(DAPController mainController)
		{
			this.mainController = mainController;
			InitializeComponent();
			SetText();
		}

		private void DAPTooManyThumbnailsWarning_Load(object sender, EventArgs e)
		{
			// The width is computed from the label's left margin doubled plus its width; for
			// example, X=26 and width 136 need 188 pixels of client width, so a 338-pixel client
			// area shrinks by 150.
			Width = Width - (ClientSize.Width - (labelTooManyThumbnailLabel.Location.X * 2 + labelTooManyThumbnailLabel.Width));

			// Centers the dialog on the main window's bounds.
			Location = new Point(DAPMainWindow.Instance.Bounds.Location.X + (DAPMainWindow.Instance.Width - Width) / 2
								 , DAPMainWindow.Instance.Bounds.Location.Y + (DAPMainWindow.Instance.Height - Height) / 2);
		}

		private void DAPTooManyThumbnailsWarning_Shown(object sender, EventArgs e)
		{
			Focus();
		}

		private void SetText()
		{
			// SetText runs after InitializeComponent, so the resource text replaces the designer
			// placeholders before Load measures the auto-sized label.
			Text = Resources.LOCAL0001;
			labelTooManyThumbnailLabel.Text = Resources.LOCAL1083;
		}



		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelTooManyThumbnailLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelTooManyThumbnailLabel
			// 
			this.labelTooManyThumbnailLabel.AutoSize = true;
			this.labelTooManyThumbnailLabel.Location = new System.Drawing.Point(26, 28);
			this.labelTooManyThumbnailLabel.Name = "labelTooManyThumbnailLabel";
			this.labelTooManyThumbnailLabel.Size = new System.Drawing.Size(136, 12);
			this.labelTooManyThumbnailLabel.TabIndex = 0;
			this.labelTooManyThumbnailLabel.Text = "*TooManyThumbnailLabel";
			// 
			// DAPTooManyThumbnailsWarning
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(338, 70);
			this.Controls.Add(this.labelTooManyThumbnailLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DAPTooManyThumbnailsWarning";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "*DigitalPhotoProfessionalEX";
			this.Load += new System.EventHandler(this.DAPTooManyThumbnailsWarning_Load);
			this.Shown += new System.EventHandler(this.DAPTooManyThumbnailsWarning_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
