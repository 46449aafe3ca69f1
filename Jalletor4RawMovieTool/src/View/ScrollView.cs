using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;

namespace Jalletor4RawMovieTool.View
{
    /// <summary>
    /// The movie view's frame: the App's image scroll (content panel, the App's scroll bars along
    /// the bottom and right edges, their layout and UpdateScrollBar) holding the movie view. It
    /// scrolls nothing itself; the bars show the window (displayRect) that ImageViewController
    /// keeps over the scaled image (movableRect), and each bar move is reported as an offset in
    /// ScrollBarValueChanged. The App's own image view controller that DAPImageScroll reports to
    /// holds no image of this frame, so it leaves the bar moves to this class.
    /// </summary>
    public class ScrollView : DAPImageScroll
    {
        public ScrollView()
            : base(new DAPImageViewController(null, null, null, DAPWindowType.PreviewSingle), true)
        {
            foreach (DAPScrollbar scrollbar in this.Controls.OfType<DAPScrollbar>())
            {
                scrollbar.Scroll += scrollbar_Scroll;
            }
        }

        /// <summary>
        /// A bar's move as (scroll type, offset): the offset is the new value minus the old one
        /// on that bar's axis, 0 on the other. For example, a horizontal move from 40 to 55
        /// gives (15, 0).
        /// </summary>
        public event EventHandler<JALLETOREventArgs<(ScrollEventType type, Point location)>> ScrollBarValueChanged;

        /// <summary>
        /// Puts the view into the content panel.
        /// </summary>
        public void AddControl(Control control)
        {
            this.Controls.OfType<DAPPanel>().First().Controls.Add(control);
        }

        /// <summary>
        /// Shows or hides each bar; the content panel takes the space left. The App's
        /// ShowScrollBar takes the vertical bar first; the movie view's callers name them.
        /// </summary>
        public new void ShowScrollBar(bool hScrollIsVisible, bool vScrollIsVisible)
        {
            base.ShowScrollBar(vScrollIsVisible, hScrollIsVisible);
        }

        private void scrollbar_Scroll(ScrollEventArgs obj)
        {
            Point delta = Point.Empty;
            delta.X = (obj.ScrollOrientation == ScrollOrientation.HorizontalScroll) ? obj.NewValue - obj.OldValue : 0;
            delta.Y = (obj.ScrollOrientation == ScrollOrientation.VerticalScroll) ? obj.NewValue - obj.OldValue : 0;

            // EndScroll is passed on even without a move, so a drag's end is always told.
            if (delta.X != 0 || delta.Y != 0 || obj.Type == ScrollEventType.EndScroll)
            {
                ScrollBarValueChanged?.Invoke(this, new JALLETOREventArgs<(ScrollEventType type, Point location)>((obj.Type, delta)));
            }
        }
    }
}
