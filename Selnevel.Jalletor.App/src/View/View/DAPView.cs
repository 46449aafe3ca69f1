using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.View
{
    /// <summary>
    /// Parent View of DAP.<br/>
    /// Implements INotifyPropertyChanged to receive event
    /// about changing isSelected property and changing Visibility property.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object", Justification = "super class name")]
    public class DAPView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Object for control Enabled/Visible for a specific control.
        /// </summary>
        private static DAPControlDisableInvisibleManager controlDisableManager;

        /// <summary>
        /// instance of DAPController.
        /// </summary>
        protected DAPController mainController;

        /// <summary>
        /// DAPView name.
        /// </summary>
        public string ViewName { get; set; }

        /// <summary>
        /// Whether or not this view is selected tab.
        /// </summary>
        public bool IsSelectedTab { get; set; }

        /// <summary>
        /// Whether to redraw the screen when window size is changed.
        /// </summary>
        public bool RefreshSmallWindow { get; set; }

        /// <summary>
        /// A constant value that indicates the minimum value for the lower limit.
        /// </summary>
        public virtual int DispMinHeight
        {
            // A value of -1 sets no lower limit. Subclasses override it to enforce one.
            get
            {
                // it covers everything by base class.
                return -1;
            }
        }

        public int DefaultViewHeight { get; set; }

        /// <summary>
        /// Returns one of the values of DispMinHeight and ViewHeight whichever is the larger value.
        /// </summary>
        public int MaximumViewHeight
        {
            get
            {
                // With the base DispMinHeight of -1, this is DefaultViewHeight whenever that is 0
                // or more. With DispMinHeight 120 and DefaultViewHeight 80 it gives 120.
                return Math.Max(this.DispMinHeight, this.DefaultViewHeight);
            }
        }

        /// <summary>
        /// Starts with an empty delegate so it can be invoked without a null check. Callers that
        /// assign instead of using += replace every earlier handler.
        /// </summary>
        public EventHandler OnHeightChanged = delegate { };

        /// <summary>
        /// initialisation.
        /// </summary>
        /// <param name="mainController">Controller of DAP</param>
        public DAPView(DAPController mainController)
            : this(mainController, "DAPView", true)
        {
        }

        /// <summary>
        /// initialisation.
        /// </summary>
        /// <param name="useFixedPointFont">true if the fixed point is used</param>
        public DAPView(DAPController mainController, bool useFixedPointFont)
            : this(mainController, "DAPView", useFixedPointFont)
        {
        }

        /// <summary>
        /// initialisation.
        /// </summary>
        /// <param name="viewName">DAPView name</param>
        public DAPView(DAPController mainController, string viewName)
            : this(mainController, viewName, true)
        {
        }

        /// <summary>
        /// initialisation.
        /// </summary>
        /// <param name="viewName">DAPView name</param>
        /// <param name="useFixedPointFont">true if the fixed point is used</param>
        public DAPView(DAPController mainController, string viewName, bool useFixedPointFont)
        {
            // The manager is static and shared by every view. Only the first view built through
            // this constructor creates it, with that view's controller, and later views reuse it
            // whatever controller they pass. The register, update and init methods below need that
            // first construction to have happened.
            if (controlDisableManager == null)
            {
                controlDisableManager = new DAPControlDisableInvisibleManager(mainController, true);
            }

            this.mainController = mainController;
            this.ViewName = viewName;
            if (useFixedPointFont)
            {
                // The fixed font is derived from the Font the control has at construction time,
                // before any subclass constructor body runs.
                Font fixedFont = JALLETORUtility.CreateFixedPointFont(this.Font, true);

                // The font is applied on Load, so it replaces any Font a subclass sets in its own
                // constructor or designer code.
                this.Load += delegate
                {
                    this.Font = fixedFont;
                };
            }

            // Subclasses release their resources by overriding OnDisposed instead of subscribing
            // to Disposed themselves.
            this.Disposed += this.OnDisposed;
        }

        /// <summary>
        /// This constructor sets no controller, no name and no Disposed hookup, and does not create
        /// the shared manager.
        /// </summary>
        internal DAPView()
        {
        }

        // the event handler that is called when the disposed event is occured.
        protected virtual void OnDisposed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event function to execute when ToolStripDropDown has closed.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event param</param>
        public virtual void OnClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
        }

        /// <summary>
        /// Event function to execute when changing Tab.
        /// </summary>
        public virtual void ChangeTab()
        {
        }

        /// <summary>
        /// register the Disable Target item.
        /// </summary>
        /// <param name="targetDisableCondition">Condition to be Disable</param>
        /// <param name="targetItems">Target items</param>
        protected virtual void RegisterDisableTargetItem(JALLETORFlag targetDisableCondition, params Control[] targetItems)
        {
            controlDisableManager.RegisterDisableTargetItem(targetDisableCondition, targetItems);
        }

        /// <summary>
        /// register the Disable Target item ,when it call from constructor or after DAPView Load.
        /// </summary>
        /// <param name="targetDisableCondition">Condition to be Disable</param>
        /// <param name="targetItems">Target items</param>
        protected virtual void RegisterCurrentDisableTargetItem(JALLETORFlag targetDisableCondition, params Control[] targetItems)
        {
            controlDisableManager.RegisterCurrentDisableTargetItem(targetDisableCondition, targetItems);
        }

        /// <summary>
        /// Register the Disable Target item.
        /// </summary>
        /// <param name="targetDisableCondition">Condition to be Disable</param>
        /// <param name="additionalAction">Action method at Disable(If you do not need it, null is OK)</param>
        /// <param name="targetItems">Target items</param>
        protected virtual void RegisterDisableTargetItem(JALLETORFlag targetDisableCondition, Action<Control, bool> additionalAction, params Control[] targetItems)
        {
            controlDisableManager.RegisterDisableTargetItem(targetDisableCondition, additionalAction, targetItems);
        }

        /// <summary>
        /// Register the Invisible Target item.
        /// </summary>
        /// <param name="targetDisableCondition">Condition to be Invisible</param>
        /// <param name="targetItems">Target items</param>
        protected virtual void RegisterInvisibleTargetItem(JALLETORFlag targetDisableCondition, params Control[] targetItems)
        {
            controlDisableManager.RegisterInvisibleTargetItem(targetDisableCondition, targetItems);
        }

        /// <summary>
        /// Register the Invisible Target item.
        /// </summary>
        /// <param name="targetDisableCondition">Condition to be Invisible</param>
        /// <param name="additionalAction">Action method at Invisible(If you do not need it, null is OK)</param>
        /// <param name="targetItems">Target items</param>
        protected virtual void RegisterInvisibleTargetItem(JALLETORFlag targetDisableCondition, Action<Control, bool> additionalAction, params Control[] targetItems)
        {
            controlDisableManager.RegisterInvisibleTargetItem(targetDisableCondition, additionalAction, targetItems);
        }

        /// <summary>
        /// Update to apply the conditions that are the target item specified.
        /// </summary>
        /// <param name="oldDisableCondition">Old disable Condition</param>
        /// <param name="newDisableCondition">New disable condition</param>
        /// <param name="targetItems">Update target items</param>
        /// <remarks> The items specified target are Update by Disable, change to the contition specified.</remarks>
        protected virtual void UpdateDisableTargetItem(JALLETORFlag oldDisableCondition, JALLETORFlag newDisableCondition, params Control[] targetItems)
        {
            controlDisableManager.UpdateDisableTargetItem(oldDisableCondition, newDisableCondition, targetItems);
        }

        /// <summary>
        /// Deleting the items of Disable target item.
        /// </summary>
        /// <param name="targetItems">Delete target items</param>
        protected virtual void DeregisterDisableItem(params Control[] targetItems)
        {
            controlDisableManager.DeregisterDisableItem(targetItems);
        }

        /// <summary>
        /// Deleting the items of Invisible target item.
        /// </summary>
        /// <param name="targetItems">Delete target items</param>
        protected virtual void DeregisterInvisibleItem(params Control[] targetItems)
        {
            controlDisableManager.DeregisterInvisibleItem(targetItems);
        }

        /// <summary>
        /// Get the current Disable flag.
        /// </summary>
        /// <param name="targetDisableCondition">Condition to be Disable</param>
        /// <returns>Current setting value</returns>
        protected JALLETORFlag GetCurrentTargetDisableFlag(JALLETORFlag targetDisableCondition)
        {
            return controlDisableManager.GetCurrentTargetDisableFlag(targetDisableCondition);
        }

        /// <summary>
        /// Should be initialized whether an edit mode for each screens so that each parts are Disable or Invisible.
        /// each screens must be completed when the control is initialized.
        /// </summary>
        protected virtual void InitControlDisableEditMode()
        {
            controlDisableManager.InitControlDisableEditMode();
        }

        /// <summary>
        /// Receives the keyboard commands, and performs special multi-row flyout item.
        /// </summary>
        /// <param name="keyData">The keyboard commands</param>
        /// <returns>True if the command is processed, then returns true. False if not processed.</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The base result is computed first. The rules below only ever turn a handled key into
            // an unhandled one, and a key the base left unhandled is returned as it is.
            bool result = base.ProcessDialogKey(keyData);

            // Applies only to views that opt in by overriding EffectiveKeyLeftRight. Every
            // non-arrow key keeps the base result of true.
            if (result && this.EffectiveKeyLeftRight())
            {
                // The arrow keys are reported as not processed so that they are not consumed by the focus movement.
                result = (keyData != Keys.Left) &&
                    (keyData != Keys.Right) &&
                    (keyData != Keys.Up) &&
                    (keyData != Keys.Down);

                // In the QuickCheck layout these two views pass arrow keys on to the image instead
                // of using them.
                if (!result &&
                    (DAPLayoutManager.Instance.CurrentLayoutMode == DAPLayoutMode.QuickCheck))
                {
                    //For the QCheck screen
                    if (ViewName == "NavigatorView" || ViewName == "HistogramRgbView")
                    {
                        // Focus must move to the image before the key is re-sent, or the synthetic
                        // keystroke would arrive back at this view.
                        this.mainController.EventSetImageFocus.Request();

                        if (keyData == Keys.Left)
                        {
                            // SendKeys posts the keystroke to the active application, so it
                            // reaches whichever control holds focus when the message is processed.
                            SendKeys.Send("{LEFT}");
                        }
                        else if (keyData == Keys.Right)
                        {
                            SendKeys.Send("{RIGHT}");
                        }
                        else if (keyData == Keys.Up)
                        {
                            SendKeys.Send("{UP}");
                        }
                        if (keyData == Keys.Down)
                        {
                            SendKeys.Send("{DOWN}");
                        }
                    }
                }
            }

            //When the route Home button holding down does not respond.
            if (result && this.EffectiveKeyHomeEnd())
            {
                // An arrow key already set result to false above, so this block never sees arrows
                // from an opted-in view. Home and End are reported as not processed so the focused
                // control can handle them.
                if ((keyData == Keys.End) || (keyData == Keys.Home))
                {
                    result = false;
                }
                else
                {
                    // Any other key keeps the base result of true.
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Whether to use the left and right key in this view.
        /// </summary>
        /// <returns>If the left and right keys are supported return true, else return false.</returns>
        protected virtual bool EffectiveKeyLeftRight()
        {
            // With the default false, ProcessDialogKey returns the base result unchanged for arrow
            // keys.
            return false;
        }

        /// <summary>
        /// Whether to use the Home and End key in this view.
        /// </summary>
        /// <returns>If the Home and End keys are supported return true, else return false.</returns>
        protected virtual bool EffectiveKeyHomeEnd()
        {
            // With the default false, Home and End keep the base result.
            return false;
        }

        #region "INotifyPropertyChanged Members"

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, nothing is raised.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion "INotifyPropertyChanged Members"
    }
}
