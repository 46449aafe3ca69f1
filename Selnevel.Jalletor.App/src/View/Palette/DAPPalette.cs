/*
 * Hosts one or more views under a title bar, either docked in the main window or floating in its
 * own window, and can collapse to just that title bar. The constructors build the tab control and
 * the context menus, then place the views through SetViews. After that, the palette's Name string
 * selects per-palette behavior throughout: menus, double-click handling, monitor profile, sizing
 * and persistence. The open/closed state lives in isOpen and OpenedSize, and docking lives in
 * isDocking; both drive the expand button images through ChangeExpandButtonImage. SaveParamXml
 * writes the layout as attributes of one Palette element, and LoadParamXml reads it back by the
 * same attribute names.
 */
using System.Xml;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.View;
using Selnevel.Jalletor.App.View.View.ToolPalette;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.View.Palette
{
    public class DAPPalette : UserControl
    {
        #region Field

        /// <summary>
        /// Static, so one bitmap is shared by every palette; tabHeaderPanel_Paint stretches it
        /// across the tab header strip.
        /// </summary>
        private static readonly Bitmap HeaderBackgroundImage  = Properties.Resources.Column_Tab_Bg_UpperCenter;
        private static readonly Color TitleForeColor          = Color.FromArgb(176, 176, 176);

        /// <summary>
        /// Every request this palette makes (dock/float, show/hide, UI mode, monitor profile) goes
        /// through this controller, and the palette subscribes to two of its notify events.
        /// </summary>
        private DAPController mainController;
        /// <summary>
        /// The exact list last passed to SetViews; GetViews returns this same list instance.
        /// </summary>
        private List<DAPView> contentViews;

        /// <summary>
        /// Chooses between docked and floating title bar, handle and expand button images. While
        /// false, monitor profile notifications and OnEnter activation are ignored.
        /// </summary>
        private bool isDocking  = true;
        /// <summary>
        /// Most methods read and write this field directly. Only the IsOpen setter also refreshes
        /// the expand button, so LoadParamXml and ChangeExpandState call ChangeExpandButtonImage
        /// themselves after changing it.
        /// </summary>
        private bool isOpen     = true;
        private DAPModeTabControl tabControl;

        /// <summary>
        /// Dock value captured when ChangeExpandState closes the palette and put back when it
        /// reopens. It is also persisted as SavedDockStyle.
        /// </summary>
        private DockStyle saveDockStyle;
        private bool useCaptionBar = true;

        public EventHandler OnHeightChanged;

        private IContainer components;
        private Panel titlePanel;
        private Label titleLabel;
        private Panel dockPanel;
        private DAPBitmapButton expandButton;
        private DAPBitmapButtonWithDoubleClick nobPanel;
        private ContextMenuStrip contextMenuStripTitle;
        private ContextMenuStrip contextMenuStripContents;
        /// <summary>
        /// Cursor position at the last left-button press, in the coordinates of the pressed title
        /// control; any other button resets it to Point.Empty.
        /// </summary>
        private Point mousePoint = Point.Empty;
        private Panel tabHeaderPanel;
        private DAPScrollablePanel floatPanel;

        #endregion

        #region Property

        [Category("PaletteStyle"), Description(""), DefaultValue(true)]
        public bool UseCaptionBar
        {
            get
            {
                return useCaptionBar;
            }
            set
            {
                this.useCaptionBar = value;
                // Hiding the title panel also hides the drag handle, expand button and title text
                // it contains, but CaptionHeight still reports its height.
                this.titlePanel.Visible = this.useCaptionBar;
            }
        }

        public Size BaseSize
        {
            get;
            set;
        }

        public int ViewTabIndex
        {
            get
            {
                // Forwards straight to the tab control, so setting an index that has no tab
                // follows the tab control's own rules.
                return this.tabControl.SelectedIndex;
            }
            set
            {
                this.tabControl.SelectedIndex = value;
            }
        }

        [Category("PaletteStyle"), Description(""), DefaultValue("")]
        public string Title
        {
            get
            {
                return this.titleLabel.Text;
            }
            set
            {
                this.titleLabel.Text = value;
            }
        }

        public DAPPaletteFloatingState MainPaletteFloatingState
        {
            get;
            set;
        }

        public DAPPaletteFloatingState PreviewPaletteFloatingState
        {
            get;
            set;
        }

        public bool IsOpen
        {
            get
            {
                return this.isOpen;
            }
            set
            {
                // Going through this setter keeps the expand arrow image in step with the new
                // state.
                this.isOpen = value;

                // Update expand button image.
                this.ChangeExpandButtonImage();
            }
        }

        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
                // Both content panels get the same AutoSize, so whichever one is visible for the
                // current docking mode behaves the same.
                this.dockPanel.AutoSize = value;
                this.floatPanel.AutoSize = value;
            }
        }

        /// <summary>
        /// Size restored on reopening. ChangeExpandState records it when closing, SetViews sets it
        /// for the FilterPalette and CameraControlPalette, and LoadParamXml reads it for the other
        /// palettes.
        /// </summary>
        public Size OpenedSize
        {
            get;
            private set;
        }

        public Size TabSize
        {
            get
            {
                return this.tabControl.TabSize;
            }
            set
            {
                this.tabControl.TabSize = value;
            }
        }

        public Color TabBackColor
        {
            get
            {
                return this.tabControl.BackColor;
            }
            set
            {
                this.tabControl.BackColor = value;
            }
        }

        public bool IsDocking
        {
            get
            {
                return this.isDocking;
            }
            set
            {
                this.isDocking = value;

                // Docked and floating modes use different title bar backgrounds, and all four
                // handle image states are switched together so hover or press never shows the
                // other mode's image.
                if (isDocking)
                {
                    titlePanel.BackgroundImage = Properties.Resources.Palette_Titlebar_Doc;
                    nobPanel.NormalDisableImage = Properties.Resources.Palette_Float_Doc;
                    nobPanel.NormalDownImage = Properties.Resources.Palette_Float_Doc;
                    nobPanel.NormalHoverImage = Properties.Resources.Palette_Float_Doc;
                    nobPanel.NormalImage = Properties.Resources.Palette_Float_Doc;
                }
                else
                {
                    titlePanel.BackgroundImage = Properties.Resources.Palette_Titlebar_Float;
                    nobPanel.NormalDisableImage = Properties.Resources.Palette_Float_Float;
                    nobPanel.NormalDownImage = Properties.Resources.Palette_Float_Float;
                    nobPanel.NormalHoverImage = Properties.Resources.Palette_Float_Float;
                    nobPanel.NormalImage = Properties.Resources.Palette_Float_Float;
                }
                // The expand button image depends on isDocking as well as isOpen, so it is
                // recomputed here.
                this.ChangeExpandButtonImage();
                // The title panel height follows the chosen background image's scaled height, and
                // CaptionHeight reads that height back for all palette height arithmetic.
                this.titlePanel.Height = this.titlePanel.BackgroundImage.ScaledHeight();
            }
        }

        /// <summary>
        /// Screen position for the floating window. FloatingWindowInitialLocation is treated as a
        /// "not yet placed" value that ChangeFloatingRectangle and LoadParamXml leave unconverted.
        /// </summary>
        public Point FloatingLocation
        {
            get;
            set;
        }

        public Size FloatingSize
        {
            get;
            set;
        }

        /// <summary>
        /// Only when true do SetPaletteFloating and SetPaletteDocking move the tab control between
        /// panels, and only then is MaximumHeight computed.
        /// </summary>
        public bool FloatingSizable
        {
            get;
            private set;
        }

        /// <summary>
        /// Remains 0 unless the palette was built with floatingSizable set.
        /// </summary>
        public int MaximumHeight
        {
            get;
            private set;
        }

        public int MinimumHeight
        {
            get
            {
                // A fixed constant that does not depend on the palette's contents.
                return DAPConst.ToolPaletteFloatingMinimumSize;
            }
        }

        /// <summary>
        /// CaptionHeight is just correct value when UseCaptionBar is true.
        /// </summary>
        private int CaptionHeight
        {
            get
            {
                // The value comes from the designer height of 24 until the IsDocking setter
                // resizes the panel to its background image.
                return this.titlePanel.Size.Height;
            }
        }

        protected override bool ScaleChildren
        {
            get
            {
                // Returning false stops WinForms scaling from rescaling the child controls when
                // this control is scaled.
                return false;
            }
        }

        #endregion
        protected DAPPalette(string paletteName, bool captionBar, DAPController mainController)
        {
            // Must run first, because UseCaptionBar and the lines below all touch controls that
            // InitializeComponent creates.
            this.InitializeComponent();

            this.mainController = mainController;

            Name = paletteName;
            this.UseCaptionBar  = captionBar;
            titleLabel.ForeColor = TitleForeColor;
            // Double-clicking the drag handle requests a dock/float switch through
            // nobPanel_DoubleClick.
            nobPanel.DoubleClick += this.nobPanel_DoubleClick; // Because this can't add from designer.

            // A new palette starts with no stored floating placement: the initial-location value
            // and an empty size.
            this.FloatingLocation   = JALLETORConst.FloatingWindowInitialLocation;
            this.FloatingSize   = new Size(0,0);
            this.Font           = this.Font.CreateFixedPointFont(true);

            // Until LoadParamXml or ClearLayout changes them, a new palette is hidden in the main
            // window state and shown in the preview state.
            this.MainPaletteFloatingState = DAPPaletteFloatingState.Hide;
            this.PreviewPaletteFloatingState = DAPPaletteFloatingState.Show;

            // Subscribes to the controller's monitor profile events. DAPPalette_Disposed removes
            // the same two handlers, so the controller stops calling into a disposed palette.
            this.AddNotifyEventHandler();

            this.Disposed += this.DAPPalette_Disposed;
        }

        #region COMMAND
        public DAPPalette(string paletteName, bool captionBar, DAPView view, bool isControlPanel, DAPController mainController)
            : this(paletteName, captionBar, mainController)
        {
            // With a single view, SetViews places it directly in dockPanel, so this tab control is
            // created but receives no tabs.
            this.tabControl = new DAPModeTabControl(false);

            this.SetContextMenu();

            this.SetViews(new List<DAPView> { view });
        }

        /// <summary>
        /// Used for all palette, except control panel.
        /// </summary>
        public DAPPalette(string paletteName, bool captionBar, string title, bool dockFloatHandle, List<DAPView> views, Tuple<Bitmap[][], Bitmap[][]> tabBitmapList, int tabWidth, string[] toolTipMessage, bool floatingSizable, DAPController mainController)
            : this(paletteName, captionBar, mainController)
        {
            this.Title = title;
            this.nobPanel.Visible = dockFloatHandle;
            this.FloatingSizable = floatingSizable;
            // A non-null bitmap tuple switches the tab control to image-tab mode; otherwise it is
            // given the stretched left/center/right tab images below.
            var isToolPaletteTabBarImageMode = tabBitmapList != null;

            // create tabControl in advance
            this.tabControl = new DAPModeTabControl(isToolPaletteTabBarImageMode);
            if (isToolPaletteTabBarImageMode)
            {
                // Item1 holds the active bitmaps and Item2 the inactive ones, both indexed by view
                // position. SetViews reads elements 0 to 4 of each inner array, so each needs at
                // least five.
                this.tabControl.BitmapList = tabBitmapList.Item1;
                this.tabControl.InactiveBitmapList = tabBitmapList.Item2;
            }
            else
            {
                this.tabControl.TabImageCenter = Properties.Resources.Column_Tab_Center_N;
                this.tabControl.TabImageLeft = Properties.Resources.Column_Tab_Left_N;
                this.tabControl.TabImageRight = Properties.Resources.Column_Tab_Right_N;
                this.tabControl.SelectedTabImageCenter = Properties.Resources.Column_Tab_Center_S;
                this.tabControl.SelectedTabImageLeft = Properties.Resources.Column_Tab_Left_S;
                this.tabControl.SelectedTabImageRight = Properties.Resources.Column_Tab_Right_S;
                // Tab height follows the center image's scaled height, while tab width comes from
                // the caller.
                this.tabControl.TabSize = new Size(tabWidth, this.tabControl.TabImageCenter.ScaledHeight());
            }
            // SetViews indexes this array by view position, so when it is non-empty it needs one
            // entry per view.
            this.tabControl.ToolPaletteToolTipMessage = toolTipMessage;

            // Tab changes are reported as UI modes only when at least one view is a tool palette
            // view.
            if (views.Exists(v => v is DAPToolPaletteView))
            {
                this.tabControl.OnTabChanged += this.OnToolPaletteTabChanged;
            }

            this.SetContextMenu();

            this.Padding = new Padding(1).Scale(JALLETORConst.DefaultDPI);

            // SetViews has to fill the tab control before UpdatePaletteHeight measures the
            // selected tab; UpdatePaletteHeight only acts when Name is "ToolPalette".
            this.SetViews(views);
            this.UpdatePaletteHeight();

            // Calc minimum and maximum height
            if (this.FloatingSizable)
            {
                var paddingHeight = this.CaptionHeight + this.tabHeaderPanel.Height + this.Padding.Top + this.Padding.Bottom;
                // Example: a 24-pixel caption, a 6-pixel tab header, 1+1 padding and a tallest tab
                // of 500 give 24+6+2+500 = 532.
                this.MaximumHeight = paddingHeight + this.tabControl.CalcMaxHeightTabHeight();
            }
        }

        /// <summary>
        /// Used for control panel.
        /// </summary>
        public DAPPalette(string paletteName, bool captionBar, string title, bool dockFloatHandle, List<DAPView> views, Tuple<Bitmap[][], Bitmap[][]> tabBitmapList, int tabWidth, string[] toolTipMessage, bool floatingSizable, bool[] modeButtonVisibles, bool[] tabButtonVisibles, DAPController mainController)
            : this(paletteName, captionBar, title, dockFloatHandle, views, tabBitmapList, tabWidth, toolTipMessage, floatingSizable, mainController)
        {
            if (tabControl != null)
            {
                // Flag i is passed as button index i, so the array lengths decide how many mode
                // and tab buttons get their visibility set.
                for (int i = 0; i < modeButtonVisibles.Length; i++)
                {
                    tabControl.SetModeButtonVisible(i, modeButtonVisibles[i]);
                }

                for (int j = 0; j < tabButtonVisibles.Length; j++)
                {
                    tabControl.SetTabButtonVisible(j, tabButtonVisibles[j]);
                }
            }
        }
        #endregion

        #region EVENT

        private void DAPPalette_Disposed(object sender, EventArgs e)
        {
            // Undoes AddNotifyEventHandler once the control is disposed.
            this.RemoveNotifyEventHandler();
        }

        /// <summary>
        /// Paint TabHeader.
        /// </summary>
        private void tabHeaderPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The strip is cleared to the palette's back color first, so any area the image does
            // not cover shows that color.
            e.Graphics.Clear(this.BackColor);
            var oldMode = e.Graphics.InterpolationMode;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            // Nearest-neighbor sampling with half-pixel offset stretches the header image
            // horizontally without blending neighbouring pixels into soft edges.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            // display as it is
            e.Graphics.DrawImage(HeaderBackgroundImage, new Rectangle(0, 0, this.Width, HeaderBackgroundImage.ScaledHeight()),
                new Rectangle(0, 0, HeaderBackgroundImage.Width, HeaderBackgroundImage.Height), GraphicsUnit.Pixel);
            // Only the interpolation mode is restored afterwards.
            e.Graphics.InterpolationMode = oldMode;
        }

        /// <summary>
        /// DoubleClick event of nobPanel
        /// </summary>
        private void nobPanel_DoubleClick(object sender, EventArgs e)
        {
            // Names not listed here ignore the double-click entirely.
            switch(this.Name)
            {
                case "NavigatorPalette":
                    // The target height is captured before the request, which may change the
                    // palette's state: the current height if open, otherwise the remembered
                    // OpenedSize height.
                    var height = this.isOpen ? this.Height : this.OpenedSize.Height;

                    // Request float or docking
                    mainController.EventChangePaletteDockingFloating.Request(this.Name);

                    // If palette is floating, ResizeFloatingWindow to the height.
                    if (!this.isDocking)
                    {
                        // isDocking is read after the request, so it reflects the mode the palette
                        // has just switched to. A floating navigator resizes its window instead of
                        // the control.
                        DAPLayoutManager.Instance.ChangeNavigatorFloatingWindowHeight(height);
                    }
                    // If palette is docking, resize height.
                    else
                    {
                        this.Height = height;
                    }
                    break;
                case "FilterPalette":
                case "HistogramPalette":
                case "ToolPalette":
                case "QctPalette":
                case "CameraControlPalette":
                    // Request float or docking
                    mainController.EventChangePaletteDockingFloating.Request(this.Name);
                    break;
            }
        }

        private void TitleControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press records an anchor; MouseMove also acts only while the left button
            // is held.
            this.mousePoint = (e.Button == MouseButtons.Left) ? new Point(e.X, e.Y) : Point.Empty;
        }

        private void TitleControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var window = this.ParentForm as DAPFloatingWindow;
                if (window != null && window.IsFloating)
                {
                    // The window moves by the cursor's offset from the press point. Example:
                    // pressed at (10,5) and now at (14,8), the form moves by (4,3). Because the
                    // control moves with the form, the next offset is again measured from the same
                    // anchor.
                    this.ParentForm.Location += (Size)e.Location - (Size)this.mousePoint;
                    // An empty size makes ChangeFloatingRectangle update only FloatingLocation and
                    // keep FloatingSize.
                    this.ChangeFloatingRectangle(new Rectangle(this.ParentForm.Location, Size.Empty));
                }
            }
        }

        private void DAPPalette_Resize(object sender, EventArgs e)
        {
            // Resize is wired to this palette itself, so sender is always this control.
            var sendPalette = sender as DAPPalette;
            if (sendPalette.Name == "FolderPalette" && !sendPalette.isOpen)
            {
                // A closed FolderPalette that something else enlarges past its caption counts as
                // opened. Example: with a 24-pixel caption, a resize to 200 sets isOpen and
                // switches the arrow image.
                if (sendPalette.Height > this.CaptionHeight)
                {
                    this.isOpen = true;
                    this.ChangeExpandButtonImage();
                }
            }
        }

        /// <summary>
        /// Enter Palette.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // change palette target
            if (this.isDocking)
            {
                // Only docked palettes become the layout manager's active palette; floating ones
                // leave it unchanged.
                DAPLayoutManager.Instance.ActivePalette = this;
            }
        }

        /// <summary>
        /// HeightChanged event of tab views.
        /// </summary>
        private void View_HeightChanged(object sender, EventArgs e)
        {
            // Each tool palette view's height change re-runs the ToolPalette sizing in
            // UpdatePaletteHeight.
            this.UpdatePaletteHeight();
        }
         
        /// <summary>
        /// expandButton Click event
        /// </summary>
        private void expandButton_Click(object sender, EventArgs e)
        {
            // open-close palette
            mainController.EventChangePaletteShowHide.Request(this.Name, true);
        }

        private void OnToolPaletteTabChanged(object sender, DAPModeTabControl.DAPTabChangedEventArgs e)
        {
            // The first matching view type in this chain picks the mode, and any view type not
            // listed falls back to UIMODE_BASIC.
            mainController.EventSetSystemPropertyData.Request<uint>(
                JalletorSystemPropertyID.JALLETORPropID_UIMode,
                (uint)(e.currentView is DAPToolPaletteLensView ? JalletorUiMode.UIMODE_LENS :
                       e.currentView is DAPToolPaletteTrimRotateView ? JalletorUiMode.UIMODE_TRIMMING_ROTATING :
                       e.currentView is DAPToolPaletteCopyStampView ? JalletorUiMode.UIMODE_COPY_STAMP :
                       e.currentView is DAPToolPaletteBrushView ? JalletorUiMode.UIMODE_STAMP :
                       e.currentView is DAPToolPaletteBasicView ? JalletorUiMode.UIMODE_BASIC :
                       e.currentView is DAPToolPaletteNRView ? JalletorUiMode.UIMODE_NR :
                       e.currentView is DAPToolPaletteToneView ? JalletorUiMode.UIMODE_TONE_CURVE :
                       e.currentView is DAPToolPaletteColorView ? JalletorUiMode.UIMODE_COLOR :
                       e.currentView is DAPToolPaletteSettingView ? JalletorUiMode.UIMODE_SETTING :
                       e.currentView is DAPToolPaletteRawMovieView ? JalletorUiMode.UIMODE_RAW_MOVIE :
                       JalletorUiMode.UIMODE_BASIC));
        }

        #endregion

        #region Session

        /// <summary>
        /// It adds EventHandler that should be managed in this Palette.
        /// </summary>
        private void AddNotifyEventHandler()
        {
            // Both handlers check isDocking and Name, so every palette subscribes but only a
            // docked ToolPalette or NavigatorPalette acts on them.
            this.mainController.EventChangeSystemMonitorProfile.Notify += this.NotifyChangeSystemMonitorProfile;
            this.mainController.EventSetSystemMonitorProfile.Notify += this.NotifySetSystemMonitorProfile;
        }

        /// <summary>
        /// It removes EventHandler that should be managed in this Palette.
        /// </summary>
        private void RemoveNotifyEventHandler()
        {
            this.mainController.EventChangeSystemMonitorProfile.Notify -= this.NotifyChangeSystemMonitorProfile;
            this.mainController.EventSetSystemMonitorProfile.Notify -= this.NotifySetSystemMonitorProfile;
        }

        /// <summary>
        /// Notified that changing monitor profile.
        /// </summary>
        private void NotifyChangeSystemMonitorProfile(DAPMonitorProfileWindowType monitorProfileWindowType, bool developImage)
        {
            // If ToolPalette is floatingMode.
            if (!this.isDocking)
            {
                // Floating palettes ignore profile changes.
                return;
            }

            // If ToolPalette notified, set profile to ToolPalette or NavigatorPalette 
            if (this.Name == "ToolPalette" && monitorProfileWindowType == DAPMonitorProfileWindowType.ToolPalette
                || this.Name == "NavigatorPalette" && monitorProfileWindowType == DAPMonitorProfileWindowType.NavigatorPalette)
            {
                // Acts only when the notified window type matches this palette's own name; all
                // other pairings are ignored.
                this.SetSystemMonitorProfile(monitorProfileWindowType, developImage);
            }
        }

        /// <summary>
        /// Set SystemMonitorProfile to one's own palette.
        /// </summary>
        private void SetSystemMonitorProfile()
        {
            // If ToolPalette is floatingMode.
            if (!this.isDocking)
            {
                // SetPaletteDocking calls this method, so isDocking must already be true by then
                // or the profile is never sent.
                return;
            }
            
            // This path always asks for the image to be developed.
            const bool developImage = true;

            // If but ToolPalette, set profile to own window.
            if (this.Name == "ToolPalette")
            {
                // Send set monitor profile to mainwindow
                this.SetSystemMonitorProfile(DAPMonitorProfileWindowType.ToolPalette, developImage);
            }
            else if (this.Name == "NavigatorPalette")
            {
                this.SetSystemMonitorProfile(DAPMonitorProfileWindowType.NavigatorPalette, developImage);
            }
        }

        /// <summary>
        /// Sends the request for this window type, together with the main window instance, through
        /// the controller.
        /// </summary>
        private void SetSystemMonitorProfile(DAPMonitorProfileWindowType monitorProfileWindowType, bool developImage)
        {
            // Send set monitor profile to mainwindow
            this.mainController.EventSetSystemMonitorProfile.Request(DAPMainWindow.BaseInstance, monitorProfileWindowType, false, developImage);
        }

        /// <summary>
        /// Notified that setting monitor profile.
        /// </summary>
        private void NotifySetSystemMonitorProfile(DAPMonitorProfileWindowType monitorProfileWindowType, string monitorProfilePath, bool developImage)
        {
            // If ToolPalette is floatingMode.
            if (!this.isDocking)
            {
                return;
            }

            // Reacts only to profile changes aimed at all windows or at the main window preview,
            // and passes the same profile path on to its own window type.
            if (monitorProfileWindowType != DAPMonitorProfileWindowType.All
                && monitorProfileWindowType != DAPMonitorProfileWindowType.MainWindowPreview)
            {
                return;
            }
            
            // If ToolPalette notified, set profile to ToolPalette or NavigatorPalette 
            if (this.Name == "ToolPalette")
            {
                this.SetSystemMonitorProfile(DAPMonitorProfileWindowType.ToolPalette, monitorProfilePath);
            }
            else if (this.Name == "NavigatorPalette")
            {
                this.SetSystemMonitorProfile(DAPMonitorProfileWindowType.NavigatorPalette, monitorProfilePath);
            }
        }

        /// <summary>
        /// Unlike the overload above, this one sends the profile path and no window instance.
        /// </summary>
        private void SetSystemMonitorProfile(DAPMonitorProfileWindowType monitorProfileWindowType, string monitorProfilePath)
        {
            // Set profile on ColorManager with noDevelopimage.
            this.mainController.EventSetSystemMonitorProfile.Request(monitorProfileWindowType, monitorProfilePath, true);
        }

        #endregion

        #region Function

        /// <summary>
        /// Returns the same list instance passed to SetViews; callers that change it change the
        /// palette's record too.
        /// </summary>
        public List<DAPView> GetViews()
        {
            return this.contentViews;
        }
        
        /// <summary>
        /// Views should be acquired from the mainController.
        /// </summary>
        private void SetViews(List<DAPView> views)
        {
            // Layout is suspended on every panel while controls are swapped, then resumed and
            // re-laid out in the same order at the end, so no intermediate arrangement is laid
            // out.
            this.titlePanel.SuspendLayout();
            this.dockPanel.SuspendLayout();
            this.floatPanel.SuspendLayout();
            this.SuspendLayout();

            // Any previously added content, including the tab control, is removed from both panels
            // before the new views are placed.
            dockPanel.Controls.Clear();
            floatPanel.ClearControls();
            // A single view fills dockPanel directly with no tab header and no tab button.
            if (views.Count() == 1)
            {
                this.tabHeaderPanel.Visible = false;
                views[0].Dock = DockStyle.Fill;
                dockPanel.Controls.Add(views[0]);

                // for FilterPalette. Since it does not change Palette.Width, Add it here. 
                if (this.Name == "FilterPalette" || this.Name == "CameraControlPalette")
                {
                    // The view is sized so that it exactly fills dockPanel. Example: a 300x300
                    // palette whose dockPanel is 300x270 has a 0x30 difference, so a 250x400 view
                    // gives a 250x430 palette.
                    var paletteContentsDiff = this.Size - dockPanel.Size;
                    this.Size = views[0].Size + paletteContentsDiff;
                    this.FloatingSize = this.Size;
                    // These two palettes start floating, and their current size becomes both the
                    // floating size and the reopen size.
                    this.IsDocking = false;
                    this.OpenedSize = this.Size;
                }
            }
            else
            {
                // The painted header strip is shown only for stretched-image tabs; image-mode tabs
                // hide it.
                this.tabHeaderPanel.Visible = (this.tabControl.IsImageTab == false);
                DAPView tabView = null;
                var tooltips = string.Empty;

                for (int i = 0; i < views.Count(); i++) 
                {
                    tabView = views[i];
                    if (tabView != null)
                    {
                        // An empty or missing tooltip array gives every tab an empty tooltip.
                        tooltips = (this.tabControl.ToolPaletteToolTipMessage == null || this.tabControl.ToolPaletteToolTipMessage.Length == 0) ? string.Empty : this.tabControl.ToolPaletteToolTipMessage[i];

                        if (this.Name == "ToolPalette")
                        {
                            // Each ToolPalette tab takes five bitmaps from its BitmapList row, or
                            // five nulls when no bitmaps were supplied.
                            var tuple = this.tabControl.BitmapList == null ? Tuple.Create((Bitmap)null, (Bitmap)null, (Bitmap)null, (Bitmap)null, (Bitmap)null) :
                                                                             Tuple.Create(this.tabControl.BitmapList[i][0], this.tabControl.BitmapList[i][1], this.tabControl.BitmapList[i][2], this.tabControl.BitmapList[i][3], this.tabControl.BitmapList[i][4]);

                            // Only ToolPalette views are hooked to height changes, which matches
                            // UpdatePaletteHeight acting only for ToolPalette.
                            tabView.OnHeightChanged += this.View_HeightChanged;

                            // These four view types become mode buttons. The enabled flag is false
                            // only for the brush view in a 32-bit process.
                            if (tabView is DAPToolPaletteCopyStampView ||
                                tabView is DAPToolPaletteBrushView ||
                                tabView is DAPToolPaletteLensView ||
                                tabView is DAPToolPaletteTrimRotateView)
                            {
                                // Add in left.
                                this.tabControl.AddModeButtonWithEnabled(tabView, tabView.Tag.ToString(), tooltips, tuple, (!JALLETORUtility.Is32BitProcess()) || (!(tabView is DAPToolPaletteBrushView)));
                                // In a 32-bit process, adding the copy stamp view also calls
                                // ChangeLocationTabButton with 3.
                                if (JALLETORUtility.Is32BitProcess() && (tabView is DAPToolPaletteCopyStampView))
                                {
                                    this.tabControl.ChangeLocationTabButton(3);
                                }
                            }
                            else
                            {
                                var tupleInactive = this.tabControl.BitmapList == null ? Tuple.Create((Bitmap)null, (Bitmap)null, (Bitmap)null, (Bitmap)null, (Bitmap)null) :
                                                                                         Tuple.Create(this.tabControl.InactiveBitmapList[i][0], this.tabControl.InactiveBitmapList[i][1], this.tabControl.InactiveBitmapList[i][2], this.tabControl.InactiveBitmapList[i][3], this.tabControl.InactiveBitmapList[i][4]);

                                // Add tabView to tabControl
                                this.tabControl.AddTabButton(tabView, tabView.Tag.ToString(), tooltips, tuple, tupleInactive);
                            }
                        }
                        else
                        {
                            // Add tabView to tabControl
                            this.tabControl.AddTabButton(tabView, tabView.Tag.ToString(), tooltips, Tuple.Create((Bitmap)null, (Bitmap)null, (Bitmap)null, (Bitmap)null, (Bitmap)null), Tuple.Create((Bitmap)null, (Bitmap)null, (Bitmap)null, (Bitmap)null, (Bitmap)null));
                        }
                    }
                }

                // With several views, the tab control fills dockPanel and hosts every view through
                // its buttons.
                tabControl.Dock = DockStyle.Fill;
                dockPanel.Controls.Add(tabControl);
            }

            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.dockPanel.ResumeLayout(false);
            this.dockPanel.PerformLayout();
            this.floatPanel.ResumeLayout(false);
            this.floatPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            
            // Stored only after layout has resumed; GetViews returns this list.
            this.contentViews = views;
        }

        private void SetContextMenu()
        {
            // Only the listed palette names get menu items; any other name leaves both menus
            // empty.
            var paletteName = string.Empty;
            switch (this.Name)
            {
                case "NavigatorPalette":
                case "HistogramPalette":
                case "ToolPalette":
                case "QctPalette":
                case "CameraControlPalette":
                case "FilterPalette":
                    paletteName = this.Name;
                    break;
                default:
                    break;
            }

            if (!paletteName.IsNullOrEmpty())
            {
                // The title bar menu and the contents menu receive the same three entries:
                // dock/float, a separator, and up/down.
                DAPContextMenuPaletteFloatingDocking.Create(this.mainController, this.contextMenuStripTitle, paletteName);
                DAPContextMenuToolStripSeparator.Create(this.contextMenuStripTitle);
                DAPContextMenuPaletteUpDown.Create(this.mainController, this.contextMenuStripTitle, this);
                DAPContextMenuPaletteFloatingDocking.Create(this.mainController, this.contextMenuStripContents, paletteName);
                DAPContextMenuToolStripSeparator.Create(this.contextMenuStripContents);
                DAPContextMenuPaletteUpDown.Create(this.mainController, this.contextMenuStripContents, this);
            }
        }

        /// <summary>
        /// Sets the rectangle from the lists restored by session restoring.
        /// </summary>
        public void ChangeFloatingRectangle(Rectangle floatingPaletteRect)
        {
            // A location equal to the initial-location value keeps the current FloatingLocation,
            // and an empty size keeps the current FloatingSize, so callers can update just one of
            // them.
            this.FloatingLocation = (!floatingPaletteRect.Location.IsFloatingWindowInitialLocation()) ? floatingPaletteRect.Location : this.FloatingLocation;
            this.FloatingSize = (!floatingPaletteRect.Size.IsEmpty) ? floatingPaletteRect.Size : this.FloatingSize;
        }

        /// <summary>
        /// Get palette height without palette view height, and looking at tab header height.
        /// </summary>
        public int GetPaletteHeightExceptView()
        {
            // ToolPalette adds its tab header height, while others add top and bottom padding.
            // Example: a 24-pixel caption plus a 6-pixel header is 30; with padding 1 and 1 it is
            // 26.
            return this.CaptionHeight + ((this.Name == "ToolPalette") ? tabHeaderPanel.Height : (this.Padding.Top + this.Padding.Bottom));
        }

        /// <summary>
        /// Change palette height without effect of maximum and minimum size.
        /// </summary>
        public void ChangePaletteHeight(int viewHeight)
        {
            // A closed palette keeps its title-bar height and ignores the request.
            if (this.isOpen)
            {
                // Example: a 200-pixel view plus 26 of caption and padding sets the palette to
                // 226.
                int setPaletteHeight = viewHeight + this.GetPaletteHeightExceptView();
                // A floating navigator also resizes its floating window to the new height.
                if (this.Name == "NavigatorPalette" && !isDocking)
				{
                    DAPLayoutManager.Instance.ChangeNavigatorFloatingWindowHeight(setPaletteHeight);
				}
				this.Height = setPaletteHeight;
            }
        }
        
        /// <summary>
        /// Update palette height with refer palette height.
        /// </summary>
        public void UpdatePaletteHeight()
        {
            // Every other palette name leaves the height unchanged.
            if (this.Name == "ToolPalette")
            {
                // Docking mode.
                if (IsDocking)
                {
                    // Docked and open, the palette is the selected tab's height plus caption and
                    // header; closed, it is the caption alone. Example: tab 400 + 30 = 430, or 24
                    // when closed.
                    this.Height = this.IsOpen ? this.tabControl.CalcSelectedTabHeight() + this.GetPaletteHeightExceptView() : this.CaptionHeight;
                    // The right pane is re-laid out so neighbouring palettes follow the new
                    // height.
                    DAPLayoutManager.Instance.RightPaneMovePanel.ResizePanel();
                }
                // Floating mode.
                else
                {
                    // Floating mode sizes the scroll panel's inner panels instead, and the
                    // floating window itself is left alone.
                    this.floatPanel.ContentPanel.Height = this.tabControl.CalcSelectedTabHeight() + this.GetPaletteHeightExceptView();
                    this.floatPanel.ActivePanel.Height = this.tabControl.CalcSelectedTabHeight() + this.GetPaletteHeightExceptView();
                    this.floatPanel.ResizePanel();
                }
            }
        }
        
        /// <summary>
        /// Open-close palette.
        /// </summary>
        public void ChangeExpandState()
        {
            // Redrawing is stopped for the whole toggle and restarted at the end, so the
            // intermediate sizes are not painted.
            DAPControlUtility.BeginStopControlUpdate(this);
            this.isOpen = !this.isOpen;
            
            if (this.isOpen)
            {
                // Reopening puts back the dock style saved at close and the size recorded then,
                // resizing the floating window first when there is one.
                this.Dock = this.saveDockStyle;

                if ((this.ParentForm as DAPFloatingWindow) != null && ((DAPFloatingWindow)this.ParentForm).IsFloating)
                {
                    this.ParentForm.Size = this.OpenedSize;
                }
                this.Size = this.OpenedSize;
            }
            else
            {
                // A palette docked with Fill would be stretched back to full size, so on close it
                // is switched to Top to let it shrink to the title bar.
                this.saveDockStyle = this.Dock;
                if (this.Dock == DockStyle.Fill)
                {
                    this.Dock = DockStyle.Top;
                }

                if ((this.ParentForm as DAPFloatingWindow) != null && ((DAPFloatingWindow)this.ParentForm).IsFloating)
                {
                    // In a floating window the window's own size is remembered and the window is
                    // shrunk to the title panel's size.
                    this.OpenedSize = this.ParentForm.Size;
                    this.ParentForm.Size = this.titlePanel.Size;
                }
                else
                {
                    this.OpenedSize = this.Size;
                }
                this.Size = this.titlePanel.Size;
            }
            this.ChangeExpandButtonImage();
            // The right pane is always re-laid out, whether the palette is docked or floating.
            DAPLayoutManager.Instance.RightPaneMovePanel.ResizePanel();

            DAPControlUtility.EndStopControlUpdate(this, true);
            PerformLayout();
        }

        /// <summary>
        /// change palette if IsOpen is false
        /// </summary>
        public void ShowPaletteOfNotExpand()
        {
            // The palette temporarily shows at its opened size without changing isOpen;
            // HidePaletteOfNotExpand shrinks it back.
            if (!this.isOpen)
            {
                this.Size = this.OpenedSize;
            }
        }

        /// <summary>
        /// hide palette if IsOpen is false
        /// </summary>
        public void HidePaletteOfNotExpand()
        {
            if (!this.isOpen)
            {
                this.Size = this.titlePanel.Size;
            }
        } 

        /// <summary>
        /// When get reset layout command, palette set default layout.
        /// </summary>
        public void ClearLayout()
        {
            // Resets to the default layout: closed, no saved dock style, unplaced floating window,
            // and hidden in both main and preview states.
            this.IsOpen = false;
            this.saveDockStyle = DockStyle.None;
            this.FloatingLocation = JALLETORConst.FloatingWindowInitialLocation;
            this.MainPaletteFloatingState = DAPPaletteFloatingState.Hide;
            this.PreviewPaletteFloatingState = DAPPaletteFloatingState.Hide;
        }

        /// <summary>
        /// Loading palette parameter.
        /// </summary>
        public void LoadParamXml(XmlTextReader txtReader, SizeF dpi)
        {
            // FilterPalette and CameraControlPalette don't need size.
            var isDynamicPalette = (this.Name != "FilterPalette" && this.Name != "CameraControlPalette");

            // Any missing or malformed attribute throws; the catch ends reading there, values
            // already assigned stay, and the finally still resumes layout.
            try
            {
                this.SuspendLayout();

                // The DPI the layout was saved at is set as the scale baseline for this control.
                this.AutoScaleDimensions = dpi;
                this.AutoScaleMode = AutoScaleMode.Dpi;
                
                // Set on the field directly; the expand image is refreshed further down, once the
                // docking-related state has been read.
                this.isOpen = bool.Parse(txtReader.GetAttribute("IsOpen"));

                // FilterPalette and CameraControlPalette don't need size.
                if (isDynamicPalette)
                {
                    var sizeConv = new SizeConverter();
                    // Sizes are parsed with invariant culture, matching the invariant strings
                    // SaveParamXml writes.
                    this.Size = (Size)sizeConv.ConvertFromInvariantString(txtReader.GetAttribute("Size"));
                }
                
                this.UseCaptionBar = bool.Parse(txtReader.GetAttribute("UseCaptionBar"));
                this.AutoSize = bool.Parse(txtReader.GetAttribute("AutoSize"));

                // FilterPalette and CameraControlPalette don't need size.
                if (isDynamicPalette)
                {
                    var sizeConv = new SizeConverter();
                    this.OpenedSize = (Size)sizeConv.ConvertFromInvariantString(txtReader.GetAttribute("OpenedSize"));
                }

                // The dock style is stored as its integer value.
                this.saveDockStyle = (DockStyle)int.Parse(txtReader.GetAttribute("SavedDockStyle"));

                // ToolPalette and FolderPalette skip the saved tab selection; for every other
                // palette a missing attribute selects tab 0.
                if (this.Name != "ToolPalette" && this.Name != "FolderPalette")
                {
                    // FolderPalette is tabpage, so don't have to select.
                    var selectedTabIndex = txtReader.GetAttribute("SelectedTabIndex");
                    if (selectedTabIndex.IsNullOrEmpty())
                    {
                        this.tabControl.SelectedIndex = 0;
                    }
                    else
                    {
                        int index = int.Parse(selectedTabIndex);
                        this.tabControl.SelectedIndex = index;
                        // Only the selected page's first control is marked, and only if it is a
                        // DAPView.
                        if (tabControl.TabPages.Count > 0 && this.tabControl.TabPages[index].Controls.Count > 0)
                        {
                            var view = this.tabControl.TabPages[index].Controls[0] as DAPView;
                            if (view != null)
                            {
                                view.IsSelectedTab = true;
                            }
                        }
                    }
                }
                
                // Brings the arrow image in line with the isOpen value read above.
                this.ChangeExpandButtonImage();

                // Set point in floating window. And normalize palette rectangle in monitor range.
                var point = (Point)new PointConverter().ConvertFromInvariantString(txtReader.GetAttribute("FloatingLocation"));
                // The initial-location value is kept exactly as read. Any other point goes through
                // JALLETORExtension.ConvertTo.
                this.FloatingLocation = (point.IsFloatingWindowInitialLocation()) ? point : JALLETORExtension.ConvertTo(this, point);

                // FilterPalette and CameraControlPalette don't need size.
                if (isDynamicPalette)
                {
                    // Set point in floating window. And normalize palette rectangle in monitor range.
                    var sizeConv = new SizeConverter();
                    this.FloatingSize = JALLETORExtension.ConvertTo(this, (Size)sizeConv.ConvertFromInvariantString(txtReader.GetAttribute("FloatingSize")));
                }

                // Not set from mainController. MainWindow didn't created State.
                this.MainPaletteFloatingState = (DAPPaletteFloatingState)int.Parse(txtReader.GetAttribute("MainPaletteState"));
                // Both states are stored as integer enum values written by SaveParamXml.
                this.PreviewPaletteFloatingState = (DAPPaletteFloatingState)int.Parse(txtReader.GetAttribute("PreviewPaletteState"));
            }
            catch
            {
            }
            finally
            {
                // Resumes without forcing a layout pass.
                this.ResumeLayout(false);
            }
        }

        /// <summary>
        /// Saving palette parameter.
        /// </summary>
        public void SaveParamXml(XmlTextWriter txtWriter)
        {
            // Writes one Palette element whose attribute names must match the names LoadParamXml
            // reads.
            txtWriter.WriteStartElement("Palette");

            txtWriter.WriteStartAttribute("Name");
            txtWriter.WriteString(this.Name);
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("IsOpen");
            txtWriter.WriteString(this.isOpen.ToString());
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("Size");
            // Size is written for every palette, even though LoadParamXml skips it for
            // FilterPalette and CameraControlPalette.
            txtWriter.WriteString(new SizeConverter().ConvertToInvariantString(this.Size));
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("UseCaptionBar");
            txtWriter.WriteString(this.UseCaptionBar.ToString());
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("AutoSize");
            txtWriter.WriteString(this.AutoSize.ToString());
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("OpenedSize");
            txtWriter.WriteString(new SizeConverter().ConvertToInvariantString(this.OpenedSize));
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("SavedDockStyle");
            // Written as an integer so LoadParamXml can cast it back to DockStyle.
            txtWriter.WriteString(string.Format("{0}", (int)this.saveDockStyle));
            txtWriter.WriteEndAttribute();

            // The attribute is left out when the tab control holds no controls, and LoadParamXml
            // then selects tab 0.
            if (tabControl.Controls.Count != 0)
            {
                txtWriter.WriteStartAttribute("SelectedTabIndex");
                txtWriter.WriteString(this.tabControl.SelectedIndex.ToString());
                txtWriter.WriteEndAttribute();
            }

            txtWriter.WriteStartAttribute("FloatingLocation");
            txtWriter.WriteString(new PointConverter().ConvertToInvariantString(this.FloatingLocation));
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("FloatingSize");
            txtWriter.WriteString(new SizeConverter().ConvertToInvariantString(this.FloatingSize));
            txtWriter.WriteEndAttribute();
            
            txtWriter.WriteStartAttribute("MainPaletteState");
            txtWriter.WriteString(string.Format("{0}", (int)this.MainPaletteFloatingState));
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("PreviewPaletteState");
            txtWriter.WriteString(string.Format("{0}", (int)this.PreviewPaletteFloatingState));
            txtWriter.WriteEndAttribute();

            txtWriter.WriteEndElement();
        }

        /// <summary>
        /// Floating palettes always show close-window images; docked ones show a close or open
        /// arrow depending on isOpen.
        /// </summary>
        public void ChangeExpandButtonImage()
        {
            if (!isDocking)
            {
                this.expandButton.NormalDisableImage = Properties.Resources.Window_Close_D;
                this.expandButton.NormalDownImage    = Properties.Resources.Window_Close_C;
                this.expandButton.NormalHoverImage   = Properties.Resources.Window_Close_R;
                this.expandButton.NormalImage        = Properties.Resources.Window_Close_N;
            }
            else
            {
                if (this.isOpen)
                {
                    this.expandButton.NormalDisableImage = Properties.Resources.Palette_Arrow_Close_D;
                    this.expandButton.NormalDownImage = Properties.Resources.Palette_Arrow_Close_C;
                    this.expandButton.NormalHoverImage = Properties.Resources.Palette_Arrow_Close_R;
                    this.expandButton.NormalImage = Properties.Resources.Palette_Arrow_Close_N;
                }
                else
                {
                    this.expandButton.NormalDisableImage = Properties.Resources.Palette_Arrow_Open_D;
                    this.expandButton.NormalDownImage = Properties.Resources.Palette_Arrow_Open_C;
                    this.expandButton.NormalHoverImage = Properties.Resources.Palette_Arrow_Open_R;
                    this.expandButton.NormalImage = Properties.Resources.Palette_Arrow_Open_N;
                }
            }
            // Refresh repaints the button at once with the new image set.
            this.expandButton.Refresh();
        }

        /// <summary>
        /// Palette reconstruct hierarchical structure with floating mode.
        /// </summary>
        public void SetPaletteFloating()
        {
            // Only palettes built with floatingSizable move their tab control; for others this
            // does nothing.
            if (FloatingSizable)
            {
                // Close contents view for tab
                DAPControlUtility.BeginStopControlUpdate(dockPanel);
                this.dockPanel.Visible = false;
                this.dockPanel.Controls.Clear();
                DAPControlUtility.EndStopControlUpdate(dockPanel, true);

                // Regenerate for slide panel
                floatPanel.Visible = true;
                DAPControlUtility.BeginStopControlUpdate(floatPanel);
                // The scroll panel's content starts at the tab control's width and the selected
                // tab's height, before the tab control is added to it.
                floatPanel.ContentPanel.Size = new Size(tabControl.Width, tabControl.CalcSelectedTabHeight());
                floatPanel.AddControl(tabControl);
                // Passes false when restarting floatPanel's updates, unlike the true used for
                // dockPanel above.
                DAPControlUtility.EndStopControlUpdate(floatPanel, false);
            }
        }

        /// <summary>
        /// Palette reconstruct hierarchical structure with docking mode.
        /// </summary>
        public void SetPaletteDocking()
        {
            // Reverses SetPaletteFloating: the tab control leaves floatPanel and goes back into
            // dockPanel.
            if (this.FloatingSizable)
            {
                // Close contents view for slider
                floatPanel.Visible = false;
                floatPanel.ClearControls();

                // Regenerate for tab 
                dockPanel.Visible = true;
                dockPanel.Controls.Add(tabControl);
                
            }

            // Set profile. Because not notify.
            this.SetSystemMonitorProfile();
        }

        #endregion



        #region Dispose

        /// <summary>
        /// Dispose of resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the two context menus created with it in InitializeComponent.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.contextMenuStripTitle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleLabel = new System.Windows.Forms.Label();
            this.dockPanel = new System.Windows.Forms.Panel();
            this.contextMenuStripContents = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabHeaderPanel = new System.Windows.Forms.Panel();
            this.floatPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPScrollablePanel();
            this.nobPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButtonWithDoubleClick();
            this.expandButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.SystemColors.Control;
            this.titlePanel.BackgroundImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Titlebar_Doc;
            this.titlePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titlePanel.Controls.Add(this.nobPanel);
            this.titlePanel.Controls.Add(this.expandButton);
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(300, 24);
            this.titlePanel.TabIndex = 0;
            // 
            // contextMenuStripTitle
            // 
            this.contextMenuStripTitle.Name = "contextMenuStrip";
            this.contextMenuStripTitle.Size = new System.Drawing.Size(61, 4);
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.ContextMenuStrip = this.contextMenuStripTitle;
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(21, 4);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(251, 16);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Title";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.titleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitleControl_MouseDown);
            this.titleLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitleControl_MouseMove);
            // 
            // dockPanel
            // 
            this.dockPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dockPanel.ContextMenuStrip = this.contextMenuStripContents;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.Location = new System.Drawing.Point(0, 30);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(300, 270);
            this.dockPanel.TabIndex = 1;
            // 
            // contextMenuStripContents
            // 
            this.contextMenuStripContents.Name = "contextMenuStrip";
            this.contextMenuStripContents.Size = new System.Drawing.Size(61, 4);
            // 
            // tabHeaderPanel
            // 
            this.tabHeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.tabHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabHeaderPanel.Location = new System.Drawing.Point(0, 24);
            this.tabHeaderPanel.Name = "tabHeaderPanel";
            this.tabHeaderPanel.Size = new System.Drawing.Size(300, 6);
            this.tabHeaderPanel.TabIndex = 1;
            this.tabHeaderPanel.Visible = false;
            this.tabHeaderPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.tabHeaderPanel_Paint);
            // 
            // floatPanel
            // 
            this.floatPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.floatPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.floatPanel.Location = new System.Drawing.Point(0, 30);
            this.floatPanel.Name = "floatPanel";
            this.floatPanel.Size = new System.Drawing.Size(300, 270);
            this.floatPanel.TabIndex = 0;
            this.floatPanel.Visible = false;
            // 
            // nobPanel
            // 
            this.nobPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.nobPanel.BorderColor = System.Drawing.Color.Empty;
            this.nobPanel.ContextMenuStrip = this.contextMenuStripTitle;
            this.nobPanel.DrawBorder = false;
            this.nobPanel.IconDisable = null;
            this.nobPanel.IconDown = null;
            this.nobPanel.IconHover = null;
            this.nobPanel.IconNormal = null;
            this.nobPanel.IconOffest = -1;
            this.nobPanel.IconTextMargin = 0;
            this.nobPanel.IsValiableWidth = false;
            this.nobPanel.Location = new System.Drawing.Point(4, 4);
            this.nobPanel.Name = "nobPanel";
            this.nobPanel.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Float_Doc;
            this.nobPanel.NormalDisableImageLeft = null;
            this.nobPanel.NormalDisableImageRight = null;
            this.nobPanel.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Float_Doc;
            this.nobPanel.NormalDownImageLeft = null;
            this.nobPanel.NormalDownImageRight = null;
            this.nobPanel.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Float_Doc;
            this.nobPanel.NormalHoverImageLeft = null;
            this.nobPanel.NormalHoverImageRight = null;
            this.nobPanel.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Float_Doc;
            this.nobPanel.NormalImageLeft = null;
            this.nobPanel.NormalImageRight = null;
            this.nobPanel.SelectDisableImage = null;
            this.nobPanel.SelectDisableImageLeft = null;
            this.nobPanel.SelectDisableImageRight = null;
            this.nobPanel.SelectDownImage = null;
            this.nobPanel.SelectDownImageLeft = null;
            this.nobPanel.SelectDownImageRight = null;
            this.nobPanel.Selected = false;
            this.nobPanel.SelectHoverImage = null;
            this.nobPanel.SelectHoverImageLeft = null;
            this.nobPanel.SelectHoverImageRight = null;
            this.nobPanel.SelectImage = null;
            this.nobPanel.SelectImageLeft = null;
            this.nobPanel.SelectImageRight = null;
            this.nobPanel.Size = new System.Drawing.Size(12, 16);
            this.nobPanel.TabIndex = 4;
            this.nobPanel.TabStop = false;
            this.nobPanel.Toggle = false;
            this.nobPanel.UseVisualStyleBackColor = false;
            this.nobPanel.VisibleText = false;
            this.nobPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitleControl_MouseDown);
            this.nobPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitleControl_MouseMove);
            // 
            // expandButton
            // 
            this.expandButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.expandButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.expandButton.BorderColor = System.Drawing.Color.Empty;
            this.expandButton.ContextMenuStrip = this.contextMenuStripTitle;
            this.expandButton.DrawBorder = false;
            this.expandButton.IconDisable = null;
            this.expandButton.IconDown = null;
            this.expandButton.IconHover = null;
            this.expandButton.IconNormal = null;
            this.expandButton.IconOffest = -1;
            this.expandButton.IconTextMargin = 0;
            this.expandButton.IsValiableWidth = false;
            this.expandButton.Location = new System.Drawing.Point(280, 4);
            this.expandButton.Name = "expandButton";
            this.expandButton.NormalDisableImage = null;
            this.expandButton.NormalDisableImageLeft = null;
            this.expandButton.NormalDisableImageRight = null;
            this.expandButton.NormalDownImage = null;
            this.expandButton.NormalDownImageLeft = null;
            this.expandButton.NormalDownImageRight = null;
            this.expandButton.NormalHoverImage = null;
            this.expandButton.NormalHoverImageLeft = null;
            this.expandButton.NormalHoverImageRight = null;
            this.expandButton.NormalImage = null;
            this.expandButton.NormalImageLeft = null;
            this.expandButton.NormalImageRight = null;
            this.expandButton.SelectDisableImage = null;
            this.expandButton.SelectDisableImageLeft = null;
            this.expandButton.SelectDisableImageRight = null;
            this.expandButton.SelectDownImage = null;
            this.expandButton.SelectDownImageLeft = null;
            this.expandButton.SelectDownImageRight = null;
            this.expandButton.Selected = false;
            this.expandButton.SelectHoverImage = null;
            this.expandButton.SelectHoverImageLeft = null;
            this.expandButton.SelectHoverImageRight = null;
            this.expandButton.SelectImage = null;
            this.expandButton.SelectImageLeft = null;
            this.expandButton.SelectImageRight = null;
            this.expandButton.Size = new System.Drawing.Size(16, 16);
            this.expandButton.TabIndex = 3;
            this.expandButton.TabStop = false;
            this.expandButton.Text = "dapBitmapButton1";
            this.expandButton.Toggle = false;
            this.expandButton.UseVisualStyleBackColor = false;
            this.expandButton.VisibleText = false;
            this.expandButton.Click += new System.EventHandler(this.expandButton_Click);
            // 
            // DAPPalette
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.Controls.Add(this.floatPanel);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.tabHeaderPanel);
            this.Controls.Add(this.titlePanel);
            this.Name = "DAPPalette";
            this.Size = new System.Drawing.Size(300, 300);
            this.Resize += new System.EventHandler(this.DAPPalette_Resize);
            this.titlePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
