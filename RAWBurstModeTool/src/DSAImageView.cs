/*
 * A PictureBox that paints the preview held by Process over a dark gray background, then adds
 * overlays depending on where CurrentIndex falls relative to RawBurstModeInfo. When DevelopQuality
 * is anything other than AUTO, it also draws a 16-frame wait animation in the bottom-right corner.
 * Painting starts the timer, and each tick advances currentFrame and invalidates, which paints
 * again. A paint with no preview, or with AUTO quality, stops the timer, so the animation runs
 * only while paints keep asking for it. The public fields are read fresh on every paint.
 */
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.RawBurstMode;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RAWBurstModeTool
{
  public class DSAImageView : PictureBox
  {
	/// <summary>
	/// Current frame number
	/// </summary>
    private int currentFrame = 0;

    /// <summary>
    /// startIndex and endIndex are inclusive bounds for CurrentIndex, and currentIndex marks the
    /// representative image.
    /// </summary>
    public JalletorRawBurstModeInfo RawBurstModeInfo = new JalletorRawBurstModeInfo();

	/// <summary>
	/// Current index
	/// </summary>
    public int CurrentIndex = 0;

    /// <summary>
    /// While this is null or has no preview, only the gray background is painted and the animation
    /// stays stopped.
    /// </summary>
    public DSFRBMToolProcess Process = null;

    private readonly Bitmap[] processingImageList = new Bitmap[]
    {
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_01,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_02,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_03,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_04,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_05,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_06,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_07,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_08,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_09,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_10,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_11,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_12,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_13,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_14,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_15,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_16
    };

    /// <summary>
    /// currentFrame wraps on the length of processingImageList but also indexes this array, so both
    /// arrays must keep the same length.
    /// </summary>
    private readonly Bitmap[] processingSmallImageList = new Bitmap[]
    {
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_01,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_02,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_03,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_04,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_05,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_06,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_07,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_08,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_09,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_10,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_11,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_12,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_13,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_14,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_15,
      RAWBurstModeTool.Properties.Resources.WAIT_CURSOR_Small_16
    };

	/// <summary>
	/// Frame rendering interval
	/// </summary>
    private int frameInterval = 20;

	/// <summary>
	/// Animation timer
	/// </summary>
    private Timer animationTimer = new Timer();

	/// <summary>
	/// AUTO hides the wait animation, SMALL selects the small frames, and any other value selects
	/// the large frames.
	/// </summary>
	public DSFDevelopQuality DevelopQuality = DSFDevelopQuality.DSF_DP_QUALITY_AUTO;

	/// Constructor
    public DSAImageView()
    {
		// Timer creation
		if (animationTimer != null)
		{
			// At 20 ms per tick, the 16 frames make one full cycle in about 320 ms.
			animationTimer.Interval = frameInterval;
			animationTimer.Tick += new EventHandler(animationTimer_Tick);
		}
    }

	/// Destructor
    ~DSAImageView()
    {
		if (animationTimer != null)
		{
			// Detaching the handler before disposing means a pending tick can no longer reach this
			// view.
			animationTimer.Tick -= new EventHandler(animationTimer_Tick);
			animationTimer.Dispose();
			animationTimer = null;
		}
    }

	/// Timer event
    private void animationTimer_Tick(object sender, EventArgs e)
    {
      // The frame index wraps, so with 16 frames the index goes 14, 15, then back to 0.
      if (currentFrame < processingImageList.Length - 1)
      {
        ++currentFrame;
      }
      else
      {
        currentFrame = 0;
      }
      // This repaint is what keeps the animation alive, because OnPaint restarts or stops the
      // timer each time.
      Invalidate();
    }

	/// <summary>
	/// OnPaint event handler
	/// </summary>
	/// <param name="e">PaintEventArgs</param>
	protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
		// Image drawn to a graphics canvas
		Graphics g = e.Graphics;

		// Settings of graphic interpolation
		g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

		// Clears the image and fills the entire drawing surface with a solid color
		g.Clear(Color.FromArgb(64, 64, 64));
		if (Process != null && Process.HasPreview)
		{
			// Draws the image
			Process.DrawToControl(g, Size);
			// Both bounds are inclusive; for example, with start 3 and end 10, index 10 is inside
			// and 11 is out of range.
			bool isOutOfRange = 
				CurrentIndex < RawBurstModeInfo.startIndex ||
				RawBurstModeInfo.endIndex < CurrentIndex;
			bool isSelectedImage = CurrentIndex == RawBurstModeInfo.currentIndex;
			// The representative icon is drawn only when the index is inside the range and equals
			// the selected index.
			if (!isOutOfRange && isSelectedImage)
			{
				// Displays the representative image icon
				Bitmap repImage = RAWBurstModeTool.Properties.Resources.RawBurst_RepImage_N;
				if (repImage != null)
				{
					// The rectangle is centered horizontally and sits one margin above the bottom
					// edge.
					Rectangle repImageRectangle = new Rectangle((Width - repImage.Width) / 2,
						Height - repImage.Height - JALLETORConst.PreviewHiDefImageProgressIconMargin,
						repImage.Width,
						repImage.Height);
					g.DrawImage(repImage, repImageRectangle);
				}
			}

			if (isOutOfRange)
			{
              string label = DAPStrings.Properties.Resources.LOCAL1435;
              Size size = g.MeasureString(label, SystemFonts.DefaultFont).ToSize();
              // The label box is centered at the bottom, and its width gets extra padding from
              // JALLETORUtility.ScaleX applied to 3 at the default DPI.
              Rectangle rect = new Rectangle((Width - size.Width) / 2,
                Height - size.Height - JALLETORConst.PreviewHiDefImageProgressIconMargin,
                size.Width + (int)JALLETORUtility.ScaleX(3, JALLETORConst.DefaultDPI),
                size.Height);
			  
			  // Fills the interior of a rectangle with a specified brush
			  g.FillRectangle(System.Drawing.Brushes.Black, rect);
			  StringFormat format = new StringFormat();
			  if (format != null)
			  {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                g.DrawString(label, SystemFonts.DefaultFont, System.Drawing.Brushes.White, rect, format);
              }
            }

			if (DSFDevelopQuality.DSF_DP_QUALITY_AUTO != DevelopQuality) //HighQuality or HighSpeed
			{
				// Displays the dummy image during 'HighQuality' process or 'HighSpeed' process
				Image image = null;
				if (DevelopQuality != DSFDevelopQuality.DSF_DP_QUALITY_SMALL)
				{
					image = processingImageList[currentFrame];
				}
				else
				{
					image = processingSmallImageList[currentFrame];
				}

				if (image != null)
				{
					Rectangle destRect = Rectangle.Empty;
					// The icon is anchored to the bottom-right corner, one margin in from each
					// edge, using its scaled size.
					destRect.X = Width - image.ScaledWidth() - JALLETORConst.PreviewHiDefImageProgressIconMargin;
					destRect.Y = Height - image.ScaledHeight() - JALLETORConst.PreviewHiDefImageProgressIconMargin;
					destRect.Width = image.ScaledWidth();
					destRect.Height = image.ScaledHeight();

					// The source rectangle covers the whole bitmap in pixels, so the icon is
					// stretched to the scaled destination size.
					g.DrawImage(image, destRect, new Rectangle(Point.Empty, image.Size), GraphicsUnit.Pixel);
				}

				// Starts animation of the dummy icon image
				animationTimer.Start();
			}
			else
			{
				// Stops animation of the dummy icon image
				animationTimer.Stop();
			}
		}
		else
		{
			// No preview, so the dummy icon animation stops
			animationTimer.Stop();
		}
	}
  }
}
