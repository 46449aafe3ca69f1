using System.Drawing;
using System.Windows.Forms;

namespace Jalletor4RawMovieTool.View
{
    /// <summary>
    /// The strip above FrameNoTrackBar's slider that marks the in (head) and out (tail) frames
    /// with their label images. A frame is placed where the slider's thumb stands for it: the
    /// slider keeps an end zone of 8 px (at 96 DPI) on each side, and frame f of NumberOfFrames
    /// sits at f / NumberOfFrames of the width between the zones (the slider's maximum is the
    /// frame count, or 100 as a percentage). Each image is centred on its position. Nothing is
    /// drawn while the frame count is 0. FrameNoTrackBar invalidates the strip on every change.
    /// </summary>
    public class FrameNoOptionView : UserControl
    {
        /// <summary>
        /// End zone of the slider at 96 DPI, as FrameNoTrackBar measures it.
        /// </summary>
        private const float SliderEndZone = 8f;

        public ulong NumberOfFrames { get; set; }

        public ulong HeadFrameNo { get; set; }

        public ulong TailFrameNo { get; set; }

        public Image HeadFrameNoImage { get; set; }

        public Image TailFrameNoImage { get; set; }

        public FrameNoOptionView()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (NumberOfFrames == 0)
            {
                return;
            }

            // Tail first, so the head label stays on top when both mark the same frame.
            DrawMarker(e.Graphics, TailFrameNoImage, TailFrameNo);
            DrawMarker(e.Graphics, HeadFrameNoImage, HeadFrameNo);
        }

        private void DrawMarker(Graphics g, Image image, ulong frameNo)
        {
            if (image == null)
            {
                return;
            }

            int x = GetLocationOfFrame(g, frameNo) - image.Width / 2;
            // Kept inside the strip at both ends.
            if (ClientSize.Width - image.Width < x)
            {
                x = ClientSize.Width - image.Width;
            }
            if (x < 0)
            {
                x = 0;
            }

            g.DrawImage(image, new Rectangle(x, 0, image.Width, image.Height));
        }

        /// <summary>
        /// X of a frame's thumb position. For example, with a width of 426 at 96 DPI and 250
        /// frames, frame 125 lies at 8 + 410 * 125 / 250 = 213.
        /// </summary>
        private int GetLocationOfFrame(Graphics g, ulong frameNo)
        {
            int endZone = (int)(SliderEndZone * g.DpiX / 96f);
            double width = ClientSize.Width - endZone * 2;
            double ratio = (double)System.Math.Min(frameNo, NumberOfFrames) / (double)NumberOfFrames;

            return endZone + (int)System.Math.Round(width * ratio);
        }
    }
}
