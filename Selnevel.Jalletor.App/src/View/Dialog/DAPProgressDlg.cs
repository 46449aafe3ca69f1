/*
 * A fixed-size dialog shows two message lines, a progress bar, a percentage label and a Cancel
 * button that closes it. The controls are protected, and derived classes can override the click
 * handler or hide the button through IsCancelVisible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Dialog
{
	public class DAPProgressDlg : DAPDialog
	{
		protected const string PercentLabelFormat = "{0} %";

		private IContainer components;

		/// <summary>
		/// The title, first message and button text come from resource strings, and the second
		/// message is empty.
		/// </summary>
		public DAPProgressDlg(DAPController mainController)
			:this( mainController, Resources.LOCAL0828, Resources.LOCAL0018, string.Empty){
		}

		public DAPProgressDlg(DAPController mainController, string title, string msg, string msg2)
		{
			InitializeComponent();
			this.mainController = mainController;
			SetText(title, msg, msg2);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Set after the base load so the dialog stays transparent once loaded.
			Opacity = 0;
		}

		protected virtual void cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}


		#region - UI Control -

		#region - updata -

		protected bool IsCancelVisible { 
			set {
				if (!value) {
					// Shrinks the form by the space below the button's top; with the designer
					// layout at 96 DPI that is 148 - 116 = 32 pixels.
					Height = Height - (ClientSize.Height - cancelButton.Top);
				}
				cancelButton.Visible = value;
			}
		}

		private void SetText(string title, string msg, string msg2)
		{
			Text = title;
			meessageLabel.Text = msg;
			message2Label.Text = msg2;
			// The bar starts at 0, so the label first reads "0 %".
			currentProgressLabel.Text = string.Format(PercentLabelFormat, progressBar.Value);
			cancelButton.Text = Resources.LOCAL0003;
		}


		#endregion

		#endregion

		#region - Designer -

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected Label meessageLabel;
		protected Label message2Label;
		protected ProgressBar progressBar;
		protected Label currentProgressLabel;

		protected Button cancelButton;

		private void InitializeComponent()
		{
			this.progressBar = new ProgressBar();
			this.meessageLabel = new Label();
			this.currentProgressLabel = new Label();
			this.message2Label = new Label();
			this.cancelButton = new Button();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.progressBar.Location = new Point(12, 56);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(416, 21);
			this.progressBar.Step = 1;
			this.progressBar.TabIndex = 2;
			// 
			// meessageLabel
			// 
			this.meessageLabel.AutoSize = true;
			this.meessageLabel.Location = new Point(12, 9);
			this.meessageLabel.Name = "meessageLabel";
			this.meessageLabel.Size = new Size(56, 12);
			this.meessageLabel.TabIndex = 0;
			this.meessageLabel.Text = "Message1";
			// 
			// currentProgressLabel
			// 
			this.currentProgressLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top)));
			this.currentProgressLabel.AutoSize = true;
			this.currentProgressLabel.Location = new Point(212, 93);
			this.currentProgressLabel.Name = "currentProgressLabel";
			this.currentProgressLabel.Size = new Size(17, 12);
			this.currentProgressLabel.TabIndex = 3;
			this.currentProgressLabel.Text = "0%";
			// 
			// message2Label
			// 
			this.message2Label.AutoSize = true;
			this.message2Label.Location = new Point(12, 31);
			this.message2Label.Name = "message2Label";
			this.message2Label.Size = new Size(56, 12);
			this.message2Label.TabIndex = 1;
			this.message2Label.Text = "Message2";
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new Point(160, 116);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(120, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// DAPProgressDlg
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(440, 148);
			this.ControlBox = false;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.message2Label);
			this.Controls.Add(this.currentProgressLabel);
			this.Controls.Add(this.meessageLabel);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DAPProgressDlg";
			this.Opacity = 0;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "DAPProgressDlg";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
