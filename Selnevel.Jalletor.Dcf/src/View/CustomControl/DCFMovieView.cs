using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl
{
    /// <summary>
    /// The window a DCFMovieController plays its movie into. The controller paints every pixel of it
    /// (background colour included) from its Paint event, so the control draws no background of its
    /// own and repaints whole on resize.
    /// </summary>
    public class DCFMovieView : Control
    {
        public DCFMovieView()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Opaque | ControlStyles.ResizeRedraw, true);
        }
    }
}
