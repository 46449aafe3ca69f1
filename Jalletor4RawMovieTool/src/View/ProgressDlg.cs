/*
 * Modal dialog that shows a 0 to 100 percent bar with a matching label and lets the user ask to
 * cancel. The owner writes Progress as the work advances and closes the dialog itself. Progress
 * clamps each value into the bar's range and then writes both the bar and the label, so the two
 * always agree. The Cancel button is also the form's CancelButton, so Esc clicks it too; it
 * disables itself and raises Canceled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DAPStrings.Properties;

namespace Jalletor4RawMovieTool.View
{
    /// <summary>
    /// Modal progress of the RAW movie cut. The owner closes it when the work has completed;
    /// the user can only ask to cancel (the Cancel button or Esc raise Canceled once and the
    /// dialog stays up until the work reports completion). There is no title-bar close box.
    /// </summary>
    public class ProgressDlg : Form
    {
        private const string PercentLabelFormat = "{0} %";

        private IContainer components = null;
        private Label messageLabel;
        private Label percentLabel;
        private ProgressBar progressBar;
        private Button cancelButton;

        /// <summary>
        /// Percentage 0 to 100 shown by the bar and its label; values outside are clamped.
        /// </summary>
        public int Progress
        {
            get { return progressBar.Value; }
            set
            {
                // For example, 130 becomes 100 and -5 becomes 0. ProgressBar.Value throws on a
                // value outside Minimum to Maximum, so the clamp has to come before the
                // assignment.
                int percent = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value));
                progressBar.Value = percent;
                percentLabel.Text = string.Format(PercentLabelFormat, percent);
            }
        }

        /// <summary>
        /// Raised when the user asks to cancel.
        /// </summary>
        public event EventHandler Canceled;

        public ProgressDlg()
        {
            InitializeComponent();

            this.Text = Resources.LOCAL0828;
            messageLabel.Text = Resources.LOCAL0018;
            cancelButton.Text = Resources.LOCAL0003;
            // This goes through the setter, so the label is rewritten from PercentLabelFormat as
            // well as the bar.
            Progress = 0;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Asked once; the dialog closes when the canceled work completes.
            cancelButton.Enabled = false;
            // With no subscriber the request is dropped, yet the button stays disabled.
            Canceled?.Invoke(this, EventArgs.Empty);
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
            this.messageLabel = new System.Windows.Forms.Label();
            this.percentLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(12, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(80, 12);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "*messageLabel";
            // 
            // percentLabel
            // 
            this.percentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.percentLabel.Location = new System.Drawing.Point(302, 12);
            this.percentLabel.Name = "percentLabel";
            this.percentLabel.Size = new System.Drawing.Size(50, 12);
            this.percentLabel.TabIndex = 1;
            this.percentLabel.Text = "0 %";
            this.percentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 32);
            this.progressBar.Maximum = 100;
            this.progressBar.Minimum = 0;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(340, 20);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 2;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(252, 64);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "*cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ProgressDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(364, 99);
            this.ControlBox = false;
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.percentLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProgressDlg";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
