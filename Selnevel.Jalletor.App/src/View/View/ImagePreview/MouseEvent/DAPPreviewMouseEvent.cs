/*
 * Defines the shared base for preview mouse handlers and the factory that swaps the active handler
 * when the preview's special mode changes. CreatePreviewMouseEvent terminates the previous
 * handler, builds the one for the new mode and initializes it, so the old handler's Terminate runs
 * before the new one's Initialize. The static OnMouse and IsCursorHide flags belong to the base
 * type, so every subclass reads and writes the same values and a new handler sees what the
 * previous one left.
 */
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.MouseEvent
{
    public abstract class DAPPreviewMouseEvent : IPreviewMouseEvent
    {
        /// <summary>
        /// Matches the Windows delta for one wheel notch, so dividing a MouseEventArgs.Delta by it
        /// gives whole notches.
        /// </summary>
        public const int MouseWheelDelta = 120;

        protected static bool OnMouse { get; set; }

        protected static bool IsCursorHide { get; set; }

        public abstract void MouseDown(MouseEventArgs e);

        public abstract void MouseMove(MouseEventArgs e);

        public abstract void MouseUp(MouseEventArgs e);

        public abstract void MouseEnter(System.EventArgs e);

        public abstract void MouseLeave(System.EventArgs e);

        public abstract void MouseWheel(MouseEventArgs e);

        /// <summary>
        /// The ref argument is only read here and is never reassigned, so the caller must store the
        /// returned handler itself.
        /// </summary>
        public static IPreviewMouseEvent CreatePreviewMouseEvent(DAPPreviewSpecialMode specialMode, DAPImageController imageController, ref IPreviewMouseEvent prevMouseEventIF)
        {
            IPreviewMouseEvent mouseEventIF = null;

            prevMouseEventIF?.Terminate();

            switch (specialMode)
            {
                // Normal and LensCorrection share the standard handler, and Brush reuses the
                // copy-stamp handler; any other mode leaves the result null, so Initialize is
                // skipped and null is returned.
                case DAPPreviewSpecialMode.Normal:
                case DAPPreviewSpecialMode.LensCorrection:
                    mouseEventIF = new MouseEvent.DAPPreviewMouseEventStandard(imageController);
                    break;
                case DAPPreviewSpecialMode.CopyStamp:
                    mouseEventIF = new MouseEvent.DAPPreviewMouseEventCopyStamp(imageController);
                    break;
                case DAPPreviewSpecialMode.CropRotate:
                    mouseEventIF = new MouseEvent.DAPPreviewMouseEventCropRotate(imageController);
                    break;
                case DAPPreviewSpecialMode.Brush:
                    mouseEventIF = new MouseEvent.DAPPreviewMouseEventCopyStamp(imageController);
                    break;
            }

            mouseEventIF?.Initialize();

            return mouseEventIF;
        }

        public virtual void Initialize() { }

        public virtual void Terminate() { }
    }
}
