using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Utility;

namespace Jalletor4RawMovieTool.Controller
{
    /// <summary>
    /// Routes key and mouse input on one view into white-balance sampling events while ClickType is
    /// anything other than Nothing; it keeps no reference besides the view and never unsubscribes
    /// from it.
    /// </summary>
    internal class ClickWBController
    {
        #region Fields

        private Control view;

        private bool isClickWBSuspended;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>
        /// The view.
        /// </value>
        public Control View
        {
            get { return view; }
        }
        
        /// <summary>
        /// Gets or sets the type of the click.
        /// </summary>
        /// <value>
        /// The type of the click.
        /// </value>
        public DSFClickType ClickType { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns null for a null view instead of throwing, so callers must check the result
        /// before use.
        /// </summary>
        public static ClickWBController Create(Control view)
        {
            if (view == default)
            {
                return default;
            }

            return new(view);
        }

        private ClickWBController(Control view)
        {
            this.view = view;

            // Handlers stay attached for the controller's lifetime; the view holds them, so the
            // controller lives as long as the view does.
            view.KeyDown += View_KeyDown;
            view.KeyUp += View_KeyUp;
            view.MouseDown += View_MouseDown;
            view.MouseUp += View_MouseUp;
            view.MouseMove += View_MouseMove;
        }
      

        /// <summary>
        /// Occurs when [click type changed].
        /// </summary>
        public event EventHandler ClickTypeChanged;

        /// <summary>
        /// Occurs when [clicked].
        /// </summary>
        public event EventHandler<JALLETOREventArgs<(Point point, bool isLeft, bool isDown)>> Clicked;

        /// <summary>
        /// Handles the KeyDown event of the View control.
        /// </summary>
        /// <param name="sender">The source of the event.
        /// The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            // While sampling is off, keys pass through untouched, so the space key is only
            // consumed when a click mode is active.
            if (ClickType == DSFClickType.Nothing)
            {
                return;
            }

            // Holding space suspends sampling so the same key can drive drag scrolling elsewhere;
            // an exact KeyData match means Shift+Space or Ctrl+Space is ignored.
            if (e.KeyData == Keys.Space)
            {
                isClickWBSuspended = true;
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Handles the KeyUp event of the View control.
        /// </summary>
        /// <param name="sender">The source of the event.
        /// The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void View_KeyUp(object sender, KeyEventArgs e)
        {
            if (ClickType == DSFClickType.Nothing)
            {
                return;
            }

            // Releasing space resumes sampling; if focus is lost while space is held, the
            // suspended flag stays set until the next space key-up.
            if (e.KeyData == Keys.Space)
            {
                isClickWBSuspended = false;
                e.Handled = true;
                return;
            }

            // Escape cancels on key-up, not key-down, so the key-down reaching other handlers does
            // not see the mode already cleared.
            if (e.KeyData == Keys.Escape)
            {
                ClickType = DSFClickType.Nothing;
                ClickTypeChanged?.Invoke(this, EventArgs.Empty);
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Handles the MouseDown event of the View control.
        /// </summary>
        /// <param name="sender">The source of the event.
        /// The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            if (ClickType == DSFClickType.Nothing)
            {
                return;
            }

            // A press while suspended is dropped, so a later release may arrive without a matching
            // press; listeners must tolerate an unpaired isDown=false.
            if (isClickWBSuspended)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                // Payload is (location in view coordinates, isLeft, isDown); a press is always (p,
                // true, true).
                JALLETOREventArgs<(Point point, bool isLeft, bool isDown)> eventArgs = new((e.Location, true, true));

                Clicked?.Invoke(this, eventArgs);
                return;
            }
        }

        /// <summary>
        /// Handles the MouseUp event of the View control.
        /// </summary>
        /// <param name="sender">The source of the event.
        /// The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void View_MouseUp(object sender, MouseEventArgs e)
        {
            if (ClickType == DSFClickType.Nothing)
            {
                return;
            }

            if (isClickWBSuspended)
            {
                return;
            }

            // A right-button release cancels the mode, mirroring Escape; it is checked before the
            // left button so a cancel never also emits a sample.
            if (e.Button == MouseButtons.Right)
            {
                ClickType = DSFClickType.Nothing;
                ClickTypeChanged?.Invoke(this, EventArgs.Empty);
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                JALLETOREventArgs<(Point point, bool isLeft, bool isDown)> eventArgs = new((e.Location, true, false));

                Clicked?.Invoke(this, eventArgs);
                return;
            }
        }

        /// <summary>
        /// Handles the MouseMove event of the View control.
        /// </summary>
        /// <param name="sender">The source of the event.
        /// The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void View_MouseMove(object sender, MouseEventArgs e)
        {
            if (ClickType == DSFClickType.Nothing)
            {
                return;
            }

            if (isClickWBSuspended)
            {
                return;
            }

            // Moves are reported with isDown always true even without a button held; isLeft tells
            // listeners whether this is a left drag or a hover.
            bool isLeft = (e.Button & MouseButtons.Left) == MouseButtons.Left;
            JALLETOREventArgs<(Point point, bool isLeft, bool isDown)> eventArgs = new((e.Location, isLeft, true));

            Clicked?.Invoke(this, eventArgs);
        }

        #endregion Methods
    }
}
