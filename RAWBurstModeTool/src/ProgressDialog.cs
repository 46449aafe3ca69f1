/*
 * Shows a modal progress window with a marquee bar and one cancel button, and reports cancellation
 * to the caller. The caller writes Percent as work advances, and writing exactly 100 ends the
 * dialog with an OK result. Clicking cancel, or a user-initiated close before 100, disables the
 * button and raises Cancelled, and the caller decides how to stop its work.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DAPStrings.Properties;


namespace RAWBurstModeTool
{
    public class ProgressDialog : Form
    {
        #region Public Members

        /// <summary>
        /// Handlers receive only the dialog itself, so any cancel state must be kept by the
        /// subscriber.
        /// </summary>
        public delegate void ProgressDialogCancelledEventHandler(
                                                        Object sender);

        #endregion

        #region Private Members

        /// <summary>
        /// Starts at 0, so a user close before any progress counts as a cancel.
        /// </summary>
        private int percent = 0;

        private IContainer components = null;
        private Label labelProgress;
        private ProgressBar progressBar;
        private Button cancelButton;

        #endregion

        #region Public Fields

        public int Percent
        {
            set
            {
                percent = value;
                // Only exactly 100 closes the dialog; a value above 100 is stored but leaves it
                // open.
                if (value == 100)
                {
                    // Ends the modal loop as Close() does on Windows; Mono refuses Close() while another
                    // modal form (the tool's main window) is still the window manager's active window.
                    DialogResult = DialogResult.OK;
                }
            }
            get
            {
                return percent;
            }
        }
        /// <summary>
        /// Raised from the button click and from a user close; it may have no subscribers, so each
        /// raise checks for null first.
        /// </summary>
        public event ProgressDialogCancelledEventHandler Cancelled;

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because the localized texts below overwrite the
        /// placeholder texts it sets.
        /// </summary>
        public ProgressDialog()
        {
            InitializeComponent();
            // Replace the designer placeholder texts with localized resources.
            this.Text = Resources.LOCAL0828;
            labelProgress.Text = Resources.LOCAL0018;
            cancelButton.Text = Resources.LOCAL0003;
            // Marquee style ignores the bar's value, so Percent never moves the bar and only
            // serves to close the dialog.
            progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            progressBar.MarqueeAnimationSpeed = 30;
            // Hooking FormClosing makes closing the window report a cancel, not only the button.
            this.FormClosing += ProgressDialog_FormClosing;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The designer never assigns components, so it stays null and only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void ProgressDialog_FormClosing(
                                        Object sender,
                                        FormClosingEventArgs e)
        {
            // ControlBox is off, so there is no title-bar close button.
            if (e.CloseReason == CloseReason.UserClosing && percent != 100)
            {
                // Disabling the button first keeps a later click from reporting the same cancel
                // again.
                cancelButton.Enabled = false;
                // user cancel
                if (Cancelled != null)
                {
                    Cancelled(this);
                }
            }
            // Stop the marquee animation before the window goes away.
            progressBar.Style = ProgressBarStyle.Blocks;
            progressBar.MarqueeAnimationSpeed = 0;
        }

        private void cancelButton_Click(System.Object sender, System.EventArgs e)
        {
            // Enter and Escape also land here, since the button is both AcceptButton and
            // CancelButton; its Cancel DialogResult then also ends the modal loop.
            cancelButton.Enabled = false;
            if (Cancelled != null)
            {
                Cancelled(this);
            }
        }

        /// <summary>
        /// Positions are in 96-DPI units and are rescaled through AutoScaleMode.Dpi.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelProgress = new Label();
            this.progressBar = new ProgressBar();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new Point(12, 16);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new Size(89, 12);
            this.labelProgress.TabIndex = 0;
            this.labelProgress.Text = "*processingText";
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(12, 47);
            this.progressBar.Margin = new Padding(3, 3, 12, 3);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(399, 23);
            this.progressBar.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(142, 107);
            this.cancelButton.Margin = new Padding(3, 3, 3, 10);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(155, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "*cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // ProgressDialog
            // 
            this.AcceptButton = this.cancelButton;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(421, 142);
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelProgress);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "*processingWndow";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
