using System;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.Win32;

namespace RAWBurstModeTool
{
    public class DAPTrackBarEx : TrackBar
    {
        #region
        private const int WM_NULL = 0x0000;
        private const int WM_ERASEBKGND = 0x0014;
        private const int WM_UPDATEUISTATE = 0x0128;
        private const int WM_MOUSEWHEEL = 0x020A;

        public event Func<int, bool> MouseWheelValueChanged;
        private bool mouseDragging;
        #endregion

        #region Public Methods
        public DAPTrackBarEx()
        {
            DoubleBuffered = true;
        }
        #endregion Public Methods

        #region Protected Methods

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!mouseDragging)
            {
                mouseDragging = true;
            }

            // Move 8 pixels from the left and right ends of the track
            int trackOffset = (int)JALLETORUtility.ScaleX(8, 96);

            // Clicks within the offset of either end snap to that end, so the extremes can be
            // reached even though the thumb cannot be centred there.
            if (e.X < trackOffset)
            {// Move the slider to the left end
                Value = base.Minimum;
            }
            else if (e.X > base.Width - trackOffset)
            {// Move the slider to the right end
                Value = base.Maximum;
            }
            else
            {// Move the slider to a position Where the left mouse button is clicked.
                // Pixels per value step over the usable track. For example, a width of 216, an
                // offset of 8 and a range of 0 to 10 give (216 - 16) / 10 = 20 pixels per step.
                double width = (double)(base.Width - trackOffset * 2) / (double)(base.Maximum - base.Minimum);
                // With 20 pixels per step, a click at X = 58 gives (58 - 8) / 20 + 0 = 2.5, which
                // rounds away from zero to 3.
                double mouseValue = (double)(e.X - trackOffset) / width + base.Minimum;
                Value = (int)Math.Round(mouseValue, 0, MidpointRounding.AwayFromZero);
            }
            
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (mouseDragging)
            {
                mouseDragging = false;
                // The base handler runs only while a press is tracked, so an unmatched mouse-up
                // raises no MouseUp event.
                base.OnMouseUp(e);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            HandledMouseEventArgs ex = (HandledMouseEventArgs)e;

            if (ex == null)
            {
                return;
            }

            // Change the content of the Edit control When the mouse wheel is turned.
            if (e.Delta < 0)
            {
                if (Minimum < Value)
                {
                    // Each wheel notch moves exactly one step, whatever the delta's size, and
                    // stops at Minimum and Maximum.
                    --Value;
                }
            }
            else if (0 < e.Delta)
            {
                if (Value < Maximum)
                {
                    ++Value;
                }
            }

            // Marking the event handled keeps the wheel from also scrolling a parent container.
            ex.Handled = true;

            if (MouseWheelValueChanged != null)
            {
                // The handler gets the value after the step, including when it was already at a
                // limit and did not move.
                MouseWheelValueChanged(Value);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // WM_UPDATEUISTATE with wParam built from (2, 1) asks the control to hide its focus
            // rectangle when it gets focus.
            NativeMethods.SendMessage(this.Handle, (uint)WM_UPDATEUISTATE, (IntPtr)MakeParam(2, 1), (IntPtr)0);
        }

        private int MakeParam(int loword, int hiword)
        {
            // Packs two 16-bit halves into a message parameter, for example (2, 1) gives
            // 0x00010002.
            return (hiword << 16) | (loword & 0xffff);
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_ERASEBKGND:
                    // Turning the erase message into WM_NULL skips the background erase; together
                    // with double buffering this reduces flicker.
                    m.Msg = WM_NULL;
                    break;

                case WM_MOUSEWHEEL:
                    // Wheel messages are dropped here, so the mouse wheel does not change the
                    // value.
                    return; // Do nothing.
            }

            base.WndProc(ref m);
        }

        #endregion Protected Methods
    }
}
