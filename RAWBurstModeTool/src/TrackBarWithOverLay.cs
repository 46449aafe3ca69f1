/*
 * Wraps a slider with three small image markers above it that show the start, end and current
 * frame of a RAW burst. Setting RawBurstModeInfo sets the slider range from the frame count, works
 * out how many pixels one frame takes, and then places the markers at their frame positions.
 * Resizing the slider repeats the last two steps. Moving the slider raises ValueChanged with the
 * new position, but the markers are only moved again when RawBurstModeInfo is set or the slider is
 * resized.
 */
namespace RAWBurstModeTool
{
    using System;
    using System.Windows.Forms;
    using static Selnevel.Jalletor.Dsf.DPPMWare;
    using Selnevel.Jalletor.Common.Utility;
    using System.ComponentModel;
    using System.Drawing;
    using RAWBurstModeTool.Properties;

    /// <summary>
    /// A track bar control with overlay.
    /// </summary>
    public class TrackBarWithOverLay : UserControl
    {
        /// <summary>
        /// Value change informing event handler.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="value">Position of the slider</param>
        public delegate void TrackBarWithOverLayEventHandler(object sender, int value);

        /// <summary>
        /// Value change informing event handler.
        /// </summary>
        public event TrackBarWithOverLayEventHandler ValueChanged;

        /// <summary>
        /// Interval of the scale of the slider.
        /// </summary>
        private double interval = 0;

        /// <summary>
        /// Backing store for RawBurstModeInfo; frameCount and the start, end and current indices
        /// are read from it for every layout pass.
        /// </summary>
        private JalletorRawBurstModeInfo rawBurstModeInfo;

        /// <summary>
        /// Value to put in Value property of the slider.
        /// </summary>
        public int Value
        {
            get
            {
                // Gives 0 instead of failing when the inner slider does not exist.
                int returnValue = 0;
                if (this.trackBarPreviewImage != null)
                {
                    returnValue = this.trackBarPreviewImage.Value;
                }
                return returnValue;
            }
            set
            {
                if (this.trackBarPreviewImage != null)
                {
                    this.trackBarPreviewImage.Value = value;
                }
            }
        }

        /// <summary>
        /// Get Maximum.
        /// </summary>
        public int Maximum
        {
            get
            {
                int returnValue = 0;
                if(this.trackBarPreviewImage != null)
                {
                    returnValue = this.trackBarPreviewImage.Maximum;
                }
                return returnValue;
            }
        }

        public JalletorRawBurstModeInfo RawBurstModeInfo
        {
            get => rawBurstModeInfo; 
            set
            {
                rawBurstModeInfo = value;

                if (this.trackBarPreviewImage != null)
                {
                    uint frameCount = this.RawBurstModeInfo.frameCount;
                    // The zero check keeps the unsigned 0 - 1 from wrapping around, so an empty
                    // burst gets Maximum 0; for example, 10 frames gives Maximum 9.
                    this.trackBarPreviewImage.Maximum = (int)(frameCount == 0 ? 0 : (frameCount - 1));
                }

                // The interval must be up to date before the markers are placed, because
                // ChangeIconLocation multiplies each index by it.
                this.CalculateInterval();
                this.ChangeIconLocation();
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public TrackBarWithOverLay()
            : base()
        {
            this.InitializeComponent();

            // Each marker bitmap has white made transparent so the slider shows through behind it.
            // A null resource is still assigned and leaves the box empty.
            if (this.iconStart != null)
            {
                Bitmap img = Resources.RawBurst_SliderLabel_In_N;
                if (img != null)
                {
                    img.MakeTransparent(Color.White);
                }
                this.iconStart.Image = img;
            }

            if (this.iconEnd != null)
            {
                Bitmap img = Resources.RawBurst_SliderLabel_Out_N;
                if (img != null)
                {
                    img.MakeTransparent(Color.White);
                }
                this.iconEnd.Image = img;
            }

            if (this.iconPickUp != null)
            {
                Bitmap img = Resources.RawBurst_SliderLabel_RepImage_N;
                if (img != null)
                {
                    img.MakeTransparent(Color.White);
                }
                this.iconPickUp.Image = img;
            }
        }

        /// <summary>
        /// Calculate interval of the scale of the slider.
        /// </summary>
        private void CalculateInterval()
        {
            // Takes 27 pixels at 96 DPI, scaled to the current DPI, off the usable width. For
            // example, width 426 at 96 DPI with 10 frames gives (426 - 27) / 9 ≈ 44.33 pixels per
            // frame. With 0 or 1 frames the interval is 0, so every marker stays at its base
            // offset.
            double maxNail = JALLETORUtility.ScaleX(27, 96);

            if (this.trackBarPreviewImage != null)
            {
                uint frameCount = this.RawBurstModeInfo.frameCount;
                this.interval = (1 < frameCount) ? (trackBarPreviewImage.Width - maxNail) / (frameCount - 1) : 0;
            }
        }

        /// <summary>
        /// Move the position of icons.
        /// </summary>
        private void ChangeIconLocation()
        {
            // Each marker x is interval * index plus a DPI-scaled left offset, cut down to an int.
            // For example, with an interval of 44.33 and startIndex 2, iconStart lands at 88 + 7 =
            // 95. The start and end markers are hidden when the current index is on them, so only
            // the pick-up marker shows at that frame.
            int top = (int)JALLETORUtility.ScaleY(0, 96);

            if (this.iconStart != null)
            {
                int left = (int)JALLETORUtility.ScaleX(7, 96);
                this.iconStart.Location = new Point((int)(interval * this.RawBurstModeInfo.startIndex) + left, top);
                this.iconStart.Visible = this.RawBurstModeInfo.currentIndex != this.RawBurstModeInfo.startIndex;
            }

            if (this.iconEnd != null)
            {
                int left = (int)JALLETORUtility.ScaleX(15, 96);
                this.iconEnd.Location = new Point((int)(interval * this.RawBurstModeInfo.endIndex) + left, top);
                this.iconEnd.Visible = this.RawBurstModeInfo.currentIndex != this.RawBurstModeInfo.endIndex;
            }

            if (this.iconPickUp != null)
            {
                int left = (int)JALLETORUtility.ScaleX(7, 96);
                this.iconPickUp.Location = new Point((int)(interval * this.RawBurstModeInfo.currentIndex) + left, top);
            }
        }

        /// <summary>
        /// Passes the slider position on as an int, so handlers do not need to read Value back.
        /// </summary>
        private void trackBarPreviewImage_ValueChanged(object sender, EventArgs e)
        {
            // call host's handler
            ValueChanged?.Invoke(this, this.trackBarPreviewImage.Value);
        }

        /// <summary>
        /// A change in width changes the pixels per frame, so the spacing is worked out again and
        /// the markers are moved.
        /// </summary>
        private void trackBarPreviewImage_SizeChanged(object sender, EventArgs e)
        {
            this.CalculateInterval();
            this.ChangeIconLocation();
        }

        /// =========================
        /// Designer Codes.
        /// =========================
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here, and only on an explicit Dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.trackBarPreviewImage = new DAPTrackBarEx();
            this.iconEnd = new System.Windows.Forms.PictureBox();
            this.iconPickUp = new System.Windows.Forms.PictureBox();
            this.iconStart = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPreviewImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPickUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconStart)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBarPreviewImage
            // 
            this.trackBarPreviewImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarPreviewImage.LargeChange = 1;
            this.trackBarPreviewImage.Location = new System.Drawing.Point(0, 13);
            this.trackBarPreviewImage.Margin = new System.Windows.Forms.Padding(0);
            this.trackBarPreviewImage.Name = "trackBarPreviewImage";
            this.trackBarPreviewImage.Size = new System.Drawing.Size(426, 45);
            this.trackBarPreviewImage.TabIndex = 0;
            this.trackBarPreviewImage.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarPreviewImage.ValueChanged += new System.EventHandler(this.trackBarPreviewImage_ValueChanged);
            this.trackBarPreviewImage.SizeChanged += new System.EventHandler(this.trackBarPreviewImage_SizeChanged);
            // 
            // iconEnd
            // 
            this.iconEnd.Enabled = false;
            this.iconEnd.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_SliderLabel_Out_N;
            this.iconEnd.Location = new System.Drawing.Point(408, 0);
            this.iconEnd.Name = "iconEnd";
            this.iconEnd.Size = new System.Drawing.Size(6, 12);
            this.iconEnd.TabIndex = 41;
            this.iconEnd.TabStop = false;
            // 
            // iconPickUp
            // 
            this.iconPickUp.Enabled = false;
            this.iconPickUp.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_SliderLabel_RepImage_N;
            this.iconPickUp.Location = new System.Drawing.Point(205, 0);
            this.iconPickUp.Name = "iconPickUp";
            this.iconPickUp.Size = new System.Drawing.Size(14, 12);
            this.iconPickUp.TabIndex = 40;
            this.iconPickUp.TabStop = false;
           // 
           // iconStart
           // 
           this.iconStart.Enabled = false;
           this.iconStart.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_SliderLabel_In_N;
           this.iconStart.Location = new System.Drawing.Point(8, 0);
           this.iconStart.Name = "iconStart";
           this.iconStart.Size = new System.Drawing.Size(6, 12);
           this.iconStart.TabIndex = 38;
           this.iconStart.TabStop = false;
           // 
           // TrackBarWithOverLay
           // 
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
           this.Controls.Add(this.iconEnd);
           this.Controls.Add(this.iconPickUp);
           this.Controls.Add(this.iconStart);
           this.Controls.Add(this.trackBarPreviewImage);
           this.Name = "TrackBarWithOverLay";
           this.Size = new System.Drawing.Size(426, 60);
           ((System.ComponentModel.ISupportInitialize)(this.trackBarPreviewImage)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.iconEnd)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.iconPickUp)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.iconStart)).EndInit();
           this.ResumeLayout(false);
           this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Its Width and Value drive the marker spacing and the position reported through
        /// ValueChanged.
        /// </summary>
        private DAPTrackBarEx trackBarPreviewImage;
        /// <summary>
        /// The marker positions set in the designer are only starting points; ChangeIconLocation
        /// replaces them.
        /// </summary>
        private PictureBox iconStart;
        private PictureBox iconPickUp;
        private PictureBox iconEnd;
    }
}
