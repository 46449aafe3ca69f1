/*
 * Frame selection control that stacks a marker strip above a slider and keeps the exact frame
 * number apart from the slider position, whose maximum never exceeds 100. Above 100 frames, slider
 * positions are percentages, so every path converts both ways: pointer or slider position to a
 * frame, stored through Value, which derives the clamped position again. Mouse down, mouse up and
 * slider scrolling all end in Value, and only scrolling raises this control's Scroll. Maximum,
 * head and tail setters pass their values to the marker view and repaint it. Set Maximum before
 * Value, because the scaling reads numberOfFrames.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;

namespace Jalletor4RawMovieTool.View
{
    public class FrameNoTrackBar : UserControl
    {
        private ulong frameNo;

        private ulong minimum;

        /// <summary>
        /// Backs Maximum. A count above 100 switches both directions of the slider mapping to
        /// percentages.
        /// </summary>
        private ulong numberOfFrames;

        private ulong markedFrameNo;

        private ulong headFrameNo;

        private ulong tailFrameNo;

        private IContainer components;

        private DAPTrackBarEx trackBar;

        private FrameNoOptionView optionView;

        [Browsable(false)]
        public ulong Value
        {
            get
            {
                return frameNo;
            }
            set
            {
                // The exact frame number is kept here, while the slider only holds the scaled and
                // clamped position.
                frameNo = value;
                // For 100 frames or fewer, the frame number is used directly as the position. With
                // a count of zero the slider maximum is 0, so any frame is clamped down to 0.
                int num = (int)value;
                if (100 < numberOfFrames)
                {
                    // For more than 100 frames the slider holds a percentage. For example, frame
                    // 125 of 250 maps to position 50.
                    num = (int)Math.Round((double)frameNo / (double)numberOfFrames * 100.0, MidpointRounding.AwayFromZero);
                }
                // Clamping covers frames beyond the count: frame 300 of 250 gives 120, which is
                // stored on the slider as 100.
                if (num < trackBar.Minimum)
                {
                    num = trackBar.Minimum;
                }
                if (trackBar.Maximum < num)
                {
                    num = trackBar.Maximum;
                }
                if (num != trackBar.Value)
                {
                    trackBar.Value = num;
                }
            }
        }

        [Browsable(false)]
        public ulong Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                minimum = value;
                // The minimum is applied to the slider unscaled, even when positions are
                // percentages.
                trackBar.Minimum = (int)minimum;
                optionView.Invalidate();
            }
        }

        [Browsable(false)]
        public ulong Maximum
        {
            get
            {
                return numberOfFrames;
            }
            set
            {
                numberOfFrames = value;
                ulong num = numberOfFrames;
                // The slider never has more than 100 steps, while the marker view gets the real
                // frame count.
                if (100 < num)
                {
                    num = 100uL;
                }
                trackBar.Maximum = (int)num;
                // The marker view gets the unclamped count, so its markers are placed by real
                // frame numbers.
                optionView.NumberOfFrames = value;
                optionView.Invalidate();
            }
        }

        [Browsable(false)]
        public ulong MarkedFrameNo
        {
            get
            {
                return markedFrameNo;
            }
            set
            {
                markedFrameNo = value;
                optionView.Invalidate();
            }
        }

        [Browsable(false)]
        public ulong HeadFrameNo
        {
            get
            {
                return headFrameNo;
            }
            set
            {
                headFrameNo = value;
                optionView.HeadFrameNo = value;
                optionView.Invalidate();
            }
        }

        [Browsable(false)]
        public ulong TailFrameNo
        {
            get
            {
                return tailFrameNo;
            }
            set
            {
                tailFrameNo = value;
                optionView.TailFrameNo = value;
                optionView.Invalidate();
            }
        }

        /// <summary>
        /// Only stored here, unlike the head and tail images, which live in the marker view.
        /// </summary>
        public Image MarkedFrameNoImage { get; set; }

        public Image HeadFrameNoImage
        {
            get
            {
                return optionView.HeadFrameNoImage;
            }
            set
            {
                optionView.HeadFrameNoImage = value;
            }
        }

        public Image TailFrameNoImage
        {
            get
            {
                return optionView.TailFrameNoImage;
            }
            set
            {
                optionView.TailFrameNoImage = value;
            }
        }

        /// <summary>
        /// The child controls are created here, so every property that touches trackBar or
        /// optionView depends on this call.
        /// </summary>
        public FrameNoTrackBar()
        {
            InitializeComponent();
        }

        private void trackBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Value is updated before the mouse event is raised, so handlers read the frame under
            // the pointer.
            UpdateValueWithMouseLocation(e.Location);
            this.OnMouseDown(e);
        }

        /// <summary>
        /// Applies the same pointer mapping as mouse down, so the frame reflects where the button
        /// was released.
        /// </summary>
        private void trackBar_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateValueWithMouseLocation(e.Location);
            this.OnMouseUp(e);
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            int value = trackBar.Value;
            if (100 < numberOfFrames)
            {
                // Maps the slider position back to a frame, truncating. For example, position 33
                // of 250 frames gives 8250 / 100 = 82. Storing 82 maps to position 32.8, which
                // rounds back to 33, so the slider does not move.
                Value = numberOfFrames * (ulong)value / 100;
            }
            else
            {
                Value = (ulong)value;
            }
            // Raised after Value has been updated from the slider.
            if (this.Scroll != null)
            {
                this.Scroll(this, e);
            }
        }

        private void trackBar_SizeChanged(object sender, EventArgs e)
        {
            // The markers are positioned by width, so they are redrawn on resize.
            optionView.Invalidate();
        }

        /// <summary>
        /// Converts the pointer X to a slider position, then to a frame, in the same way as
        /// trackBar_Scroll.
        /// </summary>
        private void UpdateValueWithMouseLocation(Point point)
        {
            int num = trackBar.Value;
            // Edge margin of 8 px at 96 DPI, scaled to the current DPI. A point inside a margin
            // snaps to that end of the slider.
            int num2 = (int)JALLETORUtility.ScaleX(8, JALLETORConst.DefaultDPI);
            if (point.X < num2)
            {
                num = trackBar.Minimum;
            }
            else if (trackBar.Width - num2 < point.X)
            {
                num = trackBar.Maximum;
            }
            else
            {
                // Pixels per slider step across the width between the two margins. For example,
                // with a width of 426, a margin of 8 and a range of 0 to 100, each step is 410 /
                // 100 = 4.1 px, so X = 213 gives (213 - 8) / 4.1 = 50. The result is truncated.
                double num3 = (double)(trackBar.Width - num2 * 2) / (double)(trackBar.Maximum - trackBar.Minimum);
                num = (int)(((double)point.X - (double)num2) / num3 + (double)trackBar.Minimum);
            }
            // The truncating conversion turns position 50 of 250 frames into frame 125.
            if (100 < numberOfFrames)
            {
                Value = numberOfFrames * (ulong)num / 100;
            }
            else
            {
                Value = (ulong)num;
            }
        }

        /// <summary>
        /// Releases the designer container, if any, before the base control disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the 12 px marker strip above an 18 px slider. Both share the same width, so
        /// marker positions line up with slider positions.
        /// </summary>
        private void InitializeComponent()
        {
            this.trackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBarEx();
            this.optionView = new Jalletor4RawMovieTool.View.FrameNoOptionView();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBar
            // 
            this.trackBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar.AutoSize = false;
            this.trackBar.LargeChange = 1;
            this.trackBar.Location = new System.Drawing.Point(0, 12);
            this.trackBar.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(426, 18);
            this.trackBar.TabIndex = 0;
            this.trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
            this.trackBar.SizeChanged += new System.EventHandler(this.trackBar_SizeChanged);
            this.trackBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseDown);
            this.trackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseUp);
            // 
            // optionView
            // 
            this.optionView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optionView.HeadFrameNo = ((ulong)(0ul));
            this.optionView.HeadFrameNoImage = null;
            this.optionView.Location = new System.Drawing.Point(0, 0);
            this.optionView.Name = "optionView";
            this.optionView.NumberOfFrames = ((ulong)(0ul));
            this.optionView.Size = new System.Drawing.Size(426, 12);
            this.optionView.TabIndex = 0;
            this.optionView.TailFrameNo = ((ulong)(0ul));
            this.optionView.TailFrameNoImage = null;
            // 
            // FrameNoTrackBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.optionView);
            this.Controls.Add(this.trackBar);
            this.Name = "FrameNoTrackBar";
            this.Size = new System.Drawing.Size(426, 30);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Subscribers are attached to the slider itself. trackBar_MouseUp is registered first in
        /// InitializeComponent, so it runs before them and they read the updated Value.
        /// </summary>
        public event MouseEventHandler MouseUp
        {
            add
            {
                trackBar.MouseUp += value;
            }
            remove
            {
                trackBar.MouseUp -= value;
            }
        }

        /// <summary>
        /// Raised only from trackBar_Scroll. Setting Value in code or clicking with the mouse does
        /// not raise it.
        /// </summary>
        public event EventHandler Scroll;
    }
}
