/*
 * Hosts a stack of palettes in one docked side of the main layout, behind a thin show/hide bar
 * that can collapse the pane to the bar's thickness and restore it. SetPalettes places palettes
 * and splitters either directly in contentPanel or, for the right pane, in a scrollable move
 * panel, then ShowPaneAndSplitter and UpdatePaneEnable bring the pane's visibility and the right
 * pane's button state in line. Collapsing stores the open size in OpenedSize and lends
 * contentPanel to the layout manager's temporary display, and expanding takes it back. While
 * collapsed, hovering the bar starts a worker thread that waits about 200 ms and then, on the UI
 * thread through BeginInvoke, shows that temporary display. Whether the pane acts as left or right
 * pane is decided by comparing it with the DAPLayoutManager singleton, and its state round-trips
 * through the XML attributes written by SaveParamXml and read by LoadParamXml.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Threading;
using System.Xml;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.Palette;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Properties;
using System.Linq;
using System.ComponentModel.Design;
namespace Selnevel.Jalletor.App.View.Pane
{
    public class DAPPane : UserControl
    {
        /// <summary>
        /// Thickness in pixels of the show/hide bar, and the amount taken off the open size on
        /// collapse and added back on expand: with the bar docked left, a 250x600 pane stores
        /// OpenedSize 242x600 and returns to 250x600.
        /// </summary>
        public const int ShowHideBarSize = 8;
        public const int OutLineWidth = 1;
        /// <summary>
        /// Used for both dimensions of each palette splitter; the splitter's Dock decides which
        /// dimension actually shows.
        /// </summary>
        public const int SplitterSize = 4;
        public static readonly Color SplitterColor = Color.DarkGray;

        /// <summary>
        /// Set only by the five-argument constructor; the parameterless constructor leaves it null,
        /// while the click handler, the right pane's UpdatePaneEnable and SetPaletteOrderList all
        /// raise events through it.
        /// </summary>
        private DAPController mainController;
        private bool isOpen = true;
        /// <summary>
        /// Copy of the list most recently given to SetPalettes; GetPalettes returns it as an array
        /// and RemovePalette edits it without touching any control.
        /// </summary>
        private List<DAPPalette> contentPalettes;
        /// <summary>
        /// AutoSize value held while collapsed, because collapsing forces AutoSize off; expanding
        /// restores it and SaveParamXml writes it in place of AutoSize while the pane is closed.
        /// </summary>
        private bool savePaneAutoSize;
        /// <summary>
        /// Whether JoinSplitter should be visible while the pane is open; read from XML and
        /// switched on by SaveParamXml when the join splitter is visible.
        /// </summary>
        private bool usePaneSplitter;
        /// <summary>
        /// Scrollable panel the right pane lays its palettes into; assigned by the four-argument
        /// SetPalettes, which must run before DockFloatingPalette, FindShowControl, ChangeHidePane
        /// on the right pane or MovePalette use it.
        /// </summary>
        private DAPScrollablePanel rightPaneMovePanel;
        private DAPShowHideBarDockStyle showHideBarDock;
        /// <summary>
        /// A new worker is created on each MouseEnter while the pane is closed; it runs
        /// CheckTempDisplayInterval.
        /// </summary>
        private Thread openWaitThread;
        /// <summary>
        /// Shared between the UI thread, where MouseLeave sets it, and the hover worker, which
        /// checks it every 20 ms.
        /// </summary>
        private bool tempDisplayCanceled;
        /// <summary>
        /// First palette of the left pane when palette splitters are used; OnSizeChanged keeps it
        /// from shrinking below the minimum splitter distance.
        /// </summary>
        private DAPPalette topPalette;  
        /// <summary>
        /// Left pane only: created once with minimum limits and reused by later SetPalettes calls,
        /// so its limits and position carry over between layouts.
        /// </summary>
        private Splitter paletteSplitter;
        #region コンポーネントデザイナ変数

        // メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
        // Windows フォーム デザイナを使用して変更してください。  
        // コード エディタを使用して変更しないでください。
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Panel docked on one edge that holds showHideButton; ShowHideBarDock decides the edge.
        /// </summary>
        private System.Windows.Forms.Panel showHideBar;
        /// <summary>
        /// Fills the space beside the bar and holds contentPanel; ResetTempDisplayPanel receives it
        /// so contentPanel can be put back here after the temporary display.
        /// </summary>
        private System.Windows.Forms.Panel contentParent;
        private DAPBitmapButton showHideButton;
        /// <summary>
        /// Receives the palettes, splitters or right-pane move panel, and is the panel lent to the
        /// temporary display while the pane is collapsed.
        /// </summary>
        private System.Windows.Forms.Panel contentPanel;

        #endregion

        #region プロパティ//<===========================

        /// <summary>
        /// Setting this re-docks the bar on the chosen edge and switches the button to that edge's
        /// arrow images; a value outside the four listed cases leaves the bar's Dock unchanged.
        /// </summary>
        [Category("PaneStyle")]
        [Description("")]
        [DefaultValue(DAPShowHideBarDockStyle.Left)]
        public DAPShowHideBarDockStyle ShowHideBarDock
        {
            get
            {
                return showHideBarDock;
            }
            set
            {
                showHideBarDock = value;
                // Both dimensions are set to the bar thickness, so whichever edge the bar docks
                // to, its thickness is 8 and docking stretches the other dimension.
                showHideBar.Size = new Size(ShowHideBarSize, ShowHideBarSize);
                switch (ShowHideBarDock)
                {
                    case DAPShowHideBarDockStyle.Left:
                        {
                            showHideBar.Dock = DockStyle.Left;
                            break;
                        }
                    case DAPShowHideBarDockStyle.Top:
                        {
                            showHideBar.Dock = DockStyle.Top;
                            break;
                        }
                    case DAPShowHideBarDockStyle.Right:
                        {
                            showHideBar.Dock = DockStyle.Right;
                            break;
                        }
                    case DAPShowHideBarDockStyle.Bottom:
                        {
                            showHideBar.Dock = DockStyle.Bottom;
                            break;
                        }
                }
                ChangeBackgroundImage();
            }
        }

        /// <summary>
        /// While closed the pane itself is kept at AutoSize false so it stays at bar size, but
        /// contentPanel and contentParent still take the requested value.
        /// </summary>
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                if (IsOpen)
                {
                    base.AutoSize = value;
                }
                else
                {
                    base.AutoSize = false;
                }
                contentPanel.AutoSize = value;
                contentParent.AutoSize = value;
            }
        }

        /// <summary>
        /// Hides Control.Size with new: set through a DAPPane reference while closed, the value
        /// only becomes OpenedSize and the pane stays at bar size; set through a base-type
        /// reference, it resizes the control directly.
        /// </summary>
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                if (IsOpen == false)
                {
                    this.OpenedSize = value;
                }
                else
                {
                    base.Size = value;
                }
            }
        }

        /// <summary>
        /// Size to go back to when expanding, without the bar's thickness along the bar's axis;
        /// SetShowHideButtonOff adds that thickness back.
        /// </summary>
        public Size OpenedSize
        {
            get;
            set;
        }

        /// <summary>
        /// TabStop follows the open state, and closing tells the layout manager to update its
        /// active container.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return this.isOpen;
            }
            private set
            {
                this.isOpen = value;
                this.TabStop = value;
                if (isOpen == false)
                {
                    DAPLayoutManager.Instance.UpdateActiveContainer(this);
                }
            }
        }

        public Splitter JoinSplitter { get; private set; }
        public bool UsePaletteSplitter { get; private set; }
        public List<DAPPalette> PaletteOrderList { get; private set; }

        /// <summary>
        /// Role comes from identity with the layout manager's LeftPane, not from this pane's Dock
        /// or Name.
        /// </summary>
        private bool IsLeftPane
        {
            get
            {
                return this.Equals(DAPLayoutManager.Instance.LeftPane);
            }
        }

        private bool IsRightPane
        {
            get
            {
                return this.Equals(DAPLayoutManager.Instance.RightPane);
            }
        }

        /// <summary>
        /// Returning false stops automatic scaling from rescaling the child controls; only the pane
        /// itself is scaled.
        /// </summary>
        protected override bool ScaleChildren
        {
            get
            {
                return false;
            }
        }

        #endregion <===========================


        #region コンストラクタ&デストラクタ
        public DAPPane()
        {
            this.InitializeComponent();
            this.contentPalettes = new List<DAPPalette>();
            this.PaletteOrderList = new List<DAPPalette>();
            //高精度フォント対応
            this.Font = JALLETORUtility.CreateFixedPointFont(this.Font, true);
        }

        /// <summary>
        /// this() runs InitializeComponent first, so showHideBar and showHideButton exist when the
        /// ShowHideBarDock setter resizes the bar and loads the arrow images.
        /// </summary>
        public DAPPane(string paneName, DockStyle dock, DAPShowHideBarDockStyle hideBarDock, Splitter joinSplitter, DAPController mainController)
            : this()
        {
            this.mainController = mainController;
            this.Name = paneName;
            this.Dock = dock;
            this.ShowHideBarDock = hideBarDock;
            this.JoinSplitter = joinSplitter;
        }
        #endregion

        #region protectedメソッド
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Left pane only, and never while the form is minimized: if the top palette has become
        /// shorter than the minimum, the splitter is moved so the palette under it gets Height
        /// minus that minimum. For example, a pane 600 high with a minimum of 100 gets
        /// SplitPosition 500, leaving the top fill palette about 100.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (!IsLeftPane || ParentForm.WindowState == FormWindowState.Minimized)
                return;

            if (topPalette != null && topPalette.Height < DAPConst.MinimumSplitterDistance && this.paletteSplitter != null)
            {
                this.paletteSplitter.SplitPosition = this.Height - DAPConst.MinimumSplitterDistance;
            }
        }
        #region publicメソッド

        /// <summary>
        /// Returns a new array, so callers cannot change the tracked list through it.
        /// </summary>
        public DAPPalette[] GetPalettes()
        {
            return this.contentPalettes.ToArray();
        }

        /// <summary>
        /// Single-palette form: no palette splitters, so contentPanel also gets AutoScroll.
        /// </summary>
        public void SetPalette(DAPPalette palette, bool autoSize)
        {
            this.SetPalettes(new List<DAPPalette>(new DAPPalette[] { palette }), autoSize, false);
        }

        /// <summary>
        /// Clears contentPanel and adds, for each palette, a splitter (from the second palette on,
        /// when layoutSplitter is set) followed by the palette. Because WinForms docks later-added
        /// controls first, bottom-docked items stack from the end of the list upward and the first
        /// palette fills what is left, so the palettes read top to bottom in list order.
        /// </summary>
        public void SetPalettes(List<DAPPalette> paletteList, bool autoSize, bool layoutSplitter)
        {
            DAPControlUtility.BeginStopControlUpdate(this);
            this.UsePaletteSplitter = layoutSplitter;

            //今保持しているパレットを消して追加
            this.contentPanel.Controls.Clear();
            for (int i = 0; i < paletteList.Count; i++)
            {
                DAPPalette palette = paletteList[i];
                if (layoutSplitter == true)                                 //グリッドスプリッターならこっち
                {
                    // The first palette gets no splitter before it; on the left pane it is
                    // remembered for OnSizeChanged.
                    if (i == 0 && IsLeftPane)
                    {
                        this.topPalette = palette;
                    }
                    else if (i != 0)
                    {
                        Splitter splitter = new DAPSplitter();
                        splitter.BackColor = SplitterColor;
                        splitter.Dock = DockStyle.Bottom;
                        splitter.Size = new Size(SplitterSize, SplitterSize);
                        if (IsLeftPane)
                        {
                            // Only the first splitter created for the left pane is kept; later
                            // positions in this and later calls add that same instance.
                            if(this.paletteSplitter == null)
                            {
                                splitter.MinExtra = DAPConst.MinimumSplitterDistance;
                                splitter.MinSize = DAPConst.MinimumSplitterDistanceCollection;
                                this.paletteSplitter = splitter;
                            }
                            this.contentPanel.Controls.Add(this.paletteSplitter);
                        }
                        else
                        {
                            this.contentPanel.Controls.Add(splitter);
                        }
                    }
                }
                foreach (var view in palette.GetViews())
                {
                    view.AutoSize = autoSize;
                }
                palette.AutoSize = autoSize;
                this.AutoSize = autoSize;
                // Only an open first palette outside the right pane fills the remaining space;
                // every other palette docks to the bottom at its own height.
                if (i == 0 && palette.IsOpen && !IsRightPane)
                {
                    palette.Dock = DockStyle.Fill;
                }
                else
                {
                    palette.Dock = DockStyle.Bottom;
                }

                this.contentPanel.Controls.Add(palette);
            }
            // Runs after all palettes are added, so an empty list leaves contentPanel empty and
            // hides the pane and its join splitter.
            this.ShowPaneAndSplitter();
            // Scrolling is only enabled when there are no palette splitters, since splitter
            // layouts size the palettes to fit.
            contentPanel.AutoScroll = !layoutSplitter;
            DAPControlUtility.EndStopControlUpdate(this, true);
            this.PerformLayout();
            // A copy is kept, so later changes to the caller's list do not change contentPalettes.
            this.contentPalettes = new List<DAPPalette>(paletteList);
            this.UpdatePaneEnable();
        }

        /// <summary>
        /// Right-pane form: only palettes with IsDocking are placed, each docked to the top in the
        /// move panel, but contentPalettes still receives the whole list, floating palettes
        /// included.
        /// </summary>
        public void SetPalettes(DAPScrollablePanel panel, List<DAPPalette> paletteList, bool autoSize, bool layoutSplitter)
        {
            this.rightPaneMovePanel = panel;
            DAPControlUtility.BeginStopControlUpdate(this);
            this.contentPanel.Controls.Add(this.rightPaneMovePanel);
            this.rightPaneMovePanel.Dock = DockStyle.Fill;
            this.UsePaletteSplitter = layoutSplitter;

            //今保持しているパレットを消して追加
            this.rightPaneMovePanel.ClearControls();

            var list = new List<DAPPalette>();
            for (int i = 0; i < paletteList.Count; i++)
            {
                DAPPalette palette = paletteList[i];
                if (palette.IsDocking)
                {
                    if (layoutSplitter && i != 0)
                    {
                        Splitter splitter = new DAPSplitter();
                        splitter.BackColor = SplitterColor;
                        splitter.Dock = DockStyle.Top;
                        splitter.Size = new Size(SplitterSize, SplitterSize);
                        list.Add(palette);
                    }
                    palette.GetViews().ForEach(view => view.AutoSize = autoSize);
                    palette.AutoSize = autoSize;
                    this.AutoSize = autoSize;
                    if (i == 0 && palette.IsOpen && !IsRightPane)
                    {
                        palette.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        // Changing Dock to Top can change a palette's size, so the previous size
                        // is put back to keep the height of a hidden palette.
                        var tmpSize = palette.Size; //隠したパレットのサイズをRightPane化でも保持する
                        palette.Dock = DockStyle.Top;
                        if (palette.Size != tmpSize)
                        {
                            palette.Size = tmpSize;
                        }
                        //なんでTempSave.xmlだとずれてんだ・・・
                        if (palette.Name == "CameraControlPalette" && palette.Size != palette.OpenedSize)
                        {
                            palette.Size = palette.OpenedSize;
                        }
                    }
                    list.Add(palette);
                }
            }
            // The list is reversed before AddControl; SaveParamXml reverses the move panel's
            // controls again when saving, so the palettes are written in their order in the list.
            list.Reverse();
            this.rightPaneMovePanel.AddControl(list.ToArray());
            DAPControlUtility.EndStopControlUpdate(this, true);
            // In full-screen mode the pane is not shown here.
            if(DAPLayoutManager.Instance.IsFullScreen == false)
            {
                this.ShowPaneAndSplitter();
            }
            this.PerformLayout();
            this.contentPalettes = new List<DAPPalette>(paletteList);
            this.UpdatePaneEnable();
            // Tab order counts docked palettes only, in list order: for A docked, B floating, C
            // docked, A gets 0 and C gets 1, while every palette still recalculates its height.
            int tabIndex = 0;
            contentPalettes.ForEach(p => { if (p.IsDocking) p.TabIndex = tabIndex++;
                                             p.UpdatePaletteHeight();
            });
        }

        /// <summary>
        /// An empty contentPanel hides the pane and its join splitter; otherwise the pane is shown
        /// and the join splitter only when usePaneSplitter is set and the pane is open. On the
        /// right pane contentPanel holds the move panel, so it is not empty once the four-argument
        /// SetPalettes has run.
        /// </summary>
        private void ShowPaneAndSplitter()
        {
            if (this.contentPanel.Controls.Count == 0)
            {
                this.Hide();
                if (this.JoinSplitter != null)
                {
                    this.JoinSplitter.Visible = false;
                }
            }
            else
            {
                this.Show();
                if (this.JoinSplitter != null)
                {
                    this.JoinSplitter.Visible = this.usePaneSplitter && this.IsOpen;
                }
            }
        }

        /// <summary>
        /// Only the tracking list changes; the palette control stays in contentPanel until the next
        /// SetPalettes.
        /// </summary>
        public void RemovePalette(DAPPalette palette)
        {
            this.contentPalettes.Remove(palette);
        }

        /// <summary>
        /// Removing before adding leaves exactly one handler after repeated calls, so
        /// double-clicking the join splitter toggles the pane once, like the button.
        /// </summary>
        public void SetSplitterClickEventHandler()
        {
            if (this.JoinSplitter != null)
            {
                this.JoinSplitter.DoubleClick -= new EventHandler(this.showHideButton_Click);
                this.JoinSplitter.DoubleClick += new EventHandler(this.showHideButton_Click);
            }
        }
        #endregion

        #region Eventハンドラ

        /// <summary>
        /// Window redraw of the layout's parent panel is locked for the whole toggle and unlocked
        /// in finally, so a failing step does not leave redrawing locked. An open pane collapses
        /// and a closed one expands; afterwards the context menu entry named after the pane is
        /// checked to match IsOpen.
        /// </summary>
        private void showHideButton_Click(object sender, EventArgs e)
        {
            try
            {
                JALLETORLockWindowUpdate.LockWindowUpdate(DAPLayoutManager.Instance.ParentPanelHandle);
                if (this.IsOpen)
                {
                    this.SetShowHideButtonOn();
                }
                else
                {
                    this.SetShowHideButtonOff();
                }
                this.mainController.EventSetImageFocus.Request();
                this.ChangeBackgroundImage();
                DAPLayoutManager.Instance.ContextMenuPaneChecked(this.Name, this.IsOpen);
            }
            finally
            {
                JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
            }
        }

        private void showHideButton_Paint(object sender, PaintEventArgs e)
        {
            DAPBitmapButton button = sender as DAPBitmapButton;
            if (button == null)
            {
                return;
            }
            // Draws a magenta outline around the button's client area on top of the button's own
            // painting.
            e.Graphics.DrawRectangle(Pens.Magenta, button.ClientRectangle);
        }

        /// <summary>
        /// Hovering only matters while collapsed: the cancel flag is cleared and a new worker
        /// starts the delayed temporary display.
        /// </summary>
        private void showHideButton_MouseEnter(object sender, EventArgs e)
        {
            if (this.IsOpen == false)
            {
                this.tempDisplayCanceled = false;

                this.openWaitThread = new Thread(new ThreadStart(this.CheckTempDisplayInterval));
                this.openWaitThread.Start();
            }
        }

        /// <summary>
        /// Setting the flag makes a waiting worker stop polling before 200 ms and return without
        /// showing anything.
        /// </summary>
        private void showHideButton_MouseLeave(object sender, EventArgs e)
        {
            if (this.IsOpen == false)
            {
                this.tempDisplayCanceled = true;
            }
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// Collapses the pane. OpenedSize is taken from the current size before shrinking, and
        /// this.Size is set while IsOpen is still true, so it really resizes instead of being
        /// redirected to OpenedSize. Example with the bar on the left: 250x600 stores OpenedSize
        /// 242x600 and the pane becomes the bar's size.
        /// </summary>
        private void SetShowHideButtonOn()
        {
            //高さは隠したことでバーの大きさになっている・・・なので個別調整
            Size showHideSize = this.Size;
            switch (this.ShowHideBarDock)
            {
                case DAPShowHideBarDockStyle.Top:
                case DAPShowHideBarDockStyle.Bottom:
                    {
                        showHideSize.Height -= ShowHideBarSize;
                        break;
                    }
                case DAPShowHideBarDockStyle.Left:
                case DAPShowHideBarDockStyle.Right:
                    { showHideSize.Width -= ShowHideBarSize; break; }
            }
            this.OpenedSize = showHideSize;

            //見た目上キャプション部分が消える
            this.Size = this.showHideBar.Size;

            // AutoSize is saved and then switched off, because an auto-sizing pane would resize
            // itself to fit its contents again.
            this.savePaneAutoSize = this.AutoSize;
            if (this.AutoSize == true)
            {
                this.AutoSize = false;
            }

            // The layout splitter on this pane's dock side is hidden only when the pane uses one.
            if (this.usePaneSplitter == true)
            {
                DAPLayoutManager.Instance.SetSplitterVisible(this.Dock, false);
            }

            // Lends contentPanel to the layout manager's temporary display so the hover path can
            // show it while the pane is collapsed.
            DAPLayoutManager.Instance.SetTempDisplayPanel(this, this.contentPanel);

            // IsOpen turns false only after the resize, so later Size assignments through DAPPane
            // go to OpenedSize.
            this.IsOpen = false;
            this.ChangeBackgroundImage();
        }


        /// <summary>
        /// Expands the pane. base.Size is used because IsOpen is still false here and this.Size
        /// would only overwrite OpenedSize; the bar thickness is added back, for example 242x600
        /// becomes 250x600 with the bar on the left.
        /// </summary>
        private void SetShowHideButtonOff()
        {
            //見た目上で現れる要素がある
            Size showHideSize = this.OpenedSize;

            switch (this.ShowHideBarDock)
            {
                case DAPShowHideBarDockStyle.Top:
                case DAPShowHideBarDockStyle.Bottom:
                    { showHideSize.Height += ShowHideBarSize; break; }
                case DAPShowHideBarDockStyle.Left:
                case DAPShowHideBarDockStyle.Right:
                    { showHideSize.Width += ShowHideBarSize; break; }
            }
            base.Size = showHideSize;
            DAPLayoutManager.Instance.SetTempDisplayPanelVisible(false);
            // Hands contentPanel back to contentParent after hiding the temporary display.
            DAPLayoutManager.Instance.ResetTempDisplayPanel(this, this.contentPanel, this.contentParent);
            DAPLayoutManager.Instance.ResetTempDisplayPanelSize();

            // IsOpen is still false at this point, so the AutoSize setter keeps the pane's own
            // AutoSize false and applies the saved value only to contentPanel and contentParent.
            this.AutoSize = this.savePaneAutoSize;

            if (this.usePaneSplitter == true)
            {
                DAPLayoutManager.Instance.SetSplitterVisible(this.Dock, true);
            }

            this.IsOpen = true;
            this.ChangeBackgroundImage();

            {
                //以下、TUE.Ver171_#2, #4対応
                //パレットの開け閉めでPaneSplitterならマルチの場合Left/Rightのヒストグラムサイズをまじめに再計算する
                if (DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.SelectMultiLeft ||
                    DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.QuickMultiLeft)
                {
                    // The pane is matched by Name here, not by IsLeftPane: in the left-multi
                    // layouts only the pane named "LeftPane", and in the bottom-multi layouts only
                    // "TopPane", has its thumbnail size recalculated.
                    if ("LeftPane" == this.Name)
                    {
                        DAPLayoutManager.Instance.CorrectLeftPaneThumbnailSize();
                    }
                }
                else if (DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.MainMultiBottom ||
                        DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.SelectMultiBottom ||
                        DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.QuickMultiBottom ||
                        DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.TetherMultiBottom)
                {
                    if ("TopPane" == this.Name)
                    {
                        DAPLayoutManager.Instance.CorrectBottomPaneThumbnailSize();
                    }
                }
            }
        }

        #region マウスホバーでの表示更新

        /// <summary>
        /// Runs on the hover worker. It polls in 20 ms steps up to 200 ms; leaving after 50 ms ends
        /// the loop at 60, below 200, and the method returns without showing anything.
        /// </summary>
        private void CheckTempDisplayInterval()
        {
            int maxWait = 200;
            int currentWait = 0;
            int step = 20;
            this.tempDisplayCanceled = false;
            while ((!this.tempDisplayCanceled) && (currentWait < maxWait))
            {
                Thread.Sleep(step);
                currentWait += step;
            }
            // currentWait only stays below maxWait when the cancel flag ended the loop early.
            if (currentWait < maxWait)//マウス操作でキャンセルした
            {
                return;
            }
            Action doWork = null;
            if (this.IsOpen == false)
            {
                // The temporary display is shown when nothing is shown yet, or when it currently
                // shows another pane's content.
                if ((DAPLayoutManager.Instance.GetTempDisplayPanelVisible() == false)//まだ表示されていない
                    || (DAPLayoutManager.Instance.GetTempDisplayPanelVisible() && (!DAPLayoutManager.Instance.IsPane(this.contentPanel))))//他のパネルの仮表示中
                {
                    doWork = new Action(delegate()
                    {
                        DAPLayoutManager.Instance.SetTempDisplayPanel(this, this.contentPanel);
                        DAPLayoutManager.Instance.SetTempDisplayPanelVisible(true);
                        DAPLayoutManager.Instance.StartTempDisplayThread(this);
                    });
                }
            }
            if (doWork != null)
            {
                // Control changes are marshalled to the UI thread with BeginInvoke, since this
                // method runs on the worker thread.
                this.BeginInvoke(doWork);
            }
        }

        #endregion

        #region RightPane関連

        /// <summary>
        /// Rebuilds the right pane from PaletteOrderList, keeping the given palette and those
        /// already in the move panel, in order-list order. Palettes named "NavigatorPalette" or
        /// "FilterPalette" keep their own Dock; the others dock to the top.
        /// </summary>
        public void DockFloatingPalette(DAPPalette palette,bool isPreviewPanel)
        {
            List<DAPPalette> paletteList = this.PaletteOrderList.Where(p => p == palette || FindShowControl(p)).ToList();
            if (palette.Name != "NavigatorPalette" && palette.Name != "FilterPalette")
            {
                palette.Dock = DockStyle.Top;
            }
            palette.UseCaptionBar = true;
            SetPalettes(rightPaneMovePanel, paletteList, false, false);

            // The move panel is resized after the palettes have been re-added.
            rightPaneMovePanel.ResizePanel();

            if (DAPLayoutManager.Instance.IsFullScreen == false)
            {
                this.Visible = true;
            }
        }

        /// <summary>
        /// On a non-right pane with content, an open first palette is set to fill the pane; an
        /// empty right pane collapses if open, and any other empty pane is hidden.
        /// </summary>
        public void ChangeHidePane()
        {
            //RightPaneは制御が違うので特別扱い
            Panel targetPanel = this.contentPanel;
            if (IsRightPane)
            {
                // The right pane's palettes sit in the move panel, so its content panel is checked
                // rather than contentPanel.
                targetPanel = this.rightPaneMovePanel.ContentPanel;
            }
            if (targetPanel.Controls.Count != 0)
            {
                if (!IsRightPane)
                {
                    //開いているのが１個だけなら最大化(TUE.Ver163.Fix#149_2013/06/06)
                    if (targetPanel.Controls[0] is DAPPalette)
                    {
                        DAPPalette palette = targetPanel.Controls[0] as DAPPalette;
                        if (palette != null && palette.IsOpen)
                            palette.Dock = DockStyle.Fill;
                    }
                }
            }
            else
            {
                if (IsRightPane)
                {
                    if (this.IsOpen)
                    {
                        this.SetShowHideButtonOn();
                    }
                }
                else
                {
                    this.Visible = false;
                }
            }
        }

        /// <summary>
        /// Searches the move panel's content controls with Equals and reports whether the palette
        /// is among them.
        /// </summary>
        private bool FindShowControl(DAPPalette palette)
        {
            var o = this.rightPaneMovePanel.ContentPanel.Controls;

            foreach(var control in o)
            {
                if(control.Equals(palette))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region 表示・非表示ボタン関連

        /// <summary>
        /// Picks the button's disabled, pressed, hover and normal images from the bar side and the
        /// open state, so there are eight image sets. Refresh repaints the button at once.
        /// </summary>
        private void ChangeBackgroundImage()
        {
            switch (this.showHideBarDock)
            {
                case DAPShowHideBarDockStyle.Left:
                    {
                        if (this.IsOpen)
                        {
                            this.showHideButton.NormalDisableImage
                                    = Resources.Column_Arrow_Left_On_D;
                            this.showHideButton.NormalDownImage
                                    = Resources.Column_Arrow_Left_On_C;
                            this.showHideButton.NormalHoverImage
                                    = Resources.Column_Arrow_Left_On_R;
                            this.showHideButton.NormalImage
                                    = Resources.Column_Arrow_Left_On_N;
                        }
                        else
                        {
                            this.showHideButton.NormalDisableImage
                                    = Resources.Column_Arrow_Left_Off_D;
                            this.showHideButton.NormalDownImage
                                    = Resources.Column_Arrow_Left_Off_C;
                            this.showHideButton.NormalHoverImage
                                    = Resources.Column_Arrow_Left_Off_R;
                            this.showHideButton.NormalImage
                                    = Resources.Column_Arrow_Left_Off_N;
                        }

                        break;
                    }
                case DAPShowHideBarDockStyle.Top:
                    {
                        if (this.IsOpen)
                        {
                            this.showHideButton.NormalDisableImage
                                    = Resources.Column_Arrow_Top_On_D;
                            this.showHideButton.NormalDownImage
                                    = Resources.Column_Arrow_Top_On_C;
                            this.showHideButton.NormalHoverImage
                                    = Resources.Column_Arrow_Top_On_R;
                            this.showHideButton.NormalImage
                                    = Resources.Column_Arrow_Top_On_N;
                        }
                        else
                        {
                            this.showHideButton.NormalDisableImage
                                    = Resources.Column_Arrow_Top_Off_D;
                            this.showHideButton.NormalDownImage
                                    = Resources.Column_Arrow_Top_Off_C;
                            this.showHideButton.NormalHoverImage
                                    = Resources.Column_Arrow_Top_Off_R;
                            this.showHideButton.NormalImage
                                    = Resources.Column_Arrow_Top_Off_N;
                        }

                        break;
                    }
                case DAPShowHideBarDockStyle.Right:
                    {
                        if (this.IsOpen)
                        {
                            this.showHideButton.NormalDisableImage
                                    = Resources.Column_Arrow_Right_On_D;
                            this.showHideButton.NormalDownImage
                                    = Resources.Column_Arrow_Right_On_C;
                            this.showHideButton.NormalHoverImage
                                    = Resources.Column_Arrow_Right_On_R;
                            this.showHideButton.NormalImage
                                    = Resources.Column_Arrow_Right_On_N;
                        }
                        else
                        {
                            this.showHideButton.NormalDisableImage
                                    = Resources.Column_Arrow_Right_Off_D;
                            this.showHideButton.NormalDownImage
                                    = Resources.Column_Arrow_Right_Off_C;
                            this.showHideButton.NormalHoverImage
                                    = Resources.Column_Arrow_Right_Off_R;
                            this.showHideButton.NormalImage
                                    = Resources.Column_Arrow_Right_Off_N;
                        }

                        break;
                    }
                case DAPShowHideBarDockStyle.Bottom:
                    {
                        if (this.IsOpen)
                        {
                            this.showHideButton.NormalDisableImage
                                    = Resources.Column_Arrow_Bottom_On_D;
                            this.showHideButton.NormalDownImage
                                    = Resources.Column_Arrow_Bottom_On_C;
                            this.showHideButton.NormalHoverImage
                                    = Resources.Column_Arrow_Bottom_On_R;
                            this.showHideButton.NormalImage
                                    = Resources.Column_Arrow_Bottom_On_N;
                        }
                        else
                        {
                            this.showHideButton.NormalDisableImage
                                    = Resources.Column_Arrow_Bottom_Off_D;
                            this.showHideButton.NormalDownImage
                                    = Resources.Column_Arrow_Bottom_Off_C;
                            this.showHideButton.NormalHoverImage
                                    = Resources.Column_Arrow_Bottom_Off_R;
                            this.showHideButton.NormalImage
                                    = Resources.Column_Arrow_Bottom_Off_N;
                        }

                        break;
                    }
            }
            this.showHideButton.Refresh();
        }

        /// <summary>
        /// Same toggle as the button click with redraw locked, but without the focus request and
        /// without updating the context menu.
        /// </summary>
        public void ChangePaneHideButton()
        {
            try
            {
                JALLETORLockWindowUpdate.LockWindowUpdate(DAPLayoutManager.Instance.ParentPanelHandle);
                if (this.IsOpen)
                {
                    this.SetShowHideButtonOn();
                }
                else
                {
                    this.SetShowHideButtonOff();
                }
                this.ChangeBackgroundImage();
            }
            finally
            {
                JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
            }
        }

        #endregion

        #endregion //privateメソッド

        /// <summary>
        /// Replaces everything in contentPanel with the one panel; contentPalettes is not changed.
        /// </summary>
        public void SetChildPanel(Panel panel)
        {
            this.contentPanel.Controls.Clear();
            this.contentPanel.Controls.Add(panel);
        }

        /// <summary>
        /// Right pane only: the button is enabled when at least one tracked palette is docking, so
        /// an empty list disables it, and the result is sent out through the controller.
        /// </summary>
        public void UpdatePaneEnable()
        {
            if (IsRightPane)
            {
                showHideButton.Enabled = false;
                foreach (DAPPalette palette in contentPalettes)
                {
                    if (palette.IsDocking)
                    {
                        this.showHideButton.Enabled = true;
                        break;
                    }
                }
                mainController.EventRightPaneEnableChanged.Request(showHideButton.Enabled);
            }
        }

        /// <summary>
        /// Stores the given list itself, so MovePalette later edits the caller's list; the event
        /// carries the palettes tracked in contentPalettes.
        /// </summary>
        public void SetPaletteOrderList(List<DAPPalette> paletteOrder)
        {
            this.PaletteOrderList = paletteOrder;
            this.mainController.EventPaletteOrderChanged.Request(this.GetPalettes());
        }

        /// <summary>
        /// Moves a palette one docked position up or down, skipping floating palettes. Order A, B
        /// floating, C: moving C up removes it, finds A at index 0 and inserts there, giving C, A,
        /// B. Moving A down removes it, skips B, finds C and inserts after it, giving B, C, A.
        /// </summary>
        public void MovePalette(DAPPalette palette, bool moveUp)
        {
            int index = PaletteOrderList.FindIndex(p => p == palette);
            // A palette not in the order list is ignored.
            if (index == -1) return;

            int destIndex = moveUp ? index - 1 : index;

            // Moving up from the first position gives destIndex -1 and does nothing; moving down
            // from the last position passes this check but finds no docked palette after it and
            // falls back to its old index.
            if (destIndex >= 0 && destIndex < PaletteOrderList.Count)
            {
                var list = this.PaletteOrderList;
                list.RemoveAt(index);
                if (moveUp)
                {
                    index = destIndex;
                    while (index >= 0)
                    {
                        if (list[index].IsDocking)
                        {
                            list.Insert(index, palette);
                            break;
                        }
                        index--;
                    }
                }
                else
                {
                    index = destIndex;
                    while (index < list.Count)
                    {
                        if (list[index].IsDocking)
                        {
                            list.Insert(index + 1, palette);
                            break;
                        }
                        index++;
                    }
                }
                // When no docked neighbour was found, the palette goes back to its original index.
                if (!list.Contains(palette))
                {
                    list.Insert(moveUp ? destIndex + 1 : destIndex, palette);
                }
                var dockedPalette = new List<DAPPalette>(list.FindAll(p => p.IsDocking));
                // Only docked palettes are laid out; SetPalettes copies this list before floating
                // palettes are appended to it below, so contentPalettes holds docked palettes
                // only.
                this.SetPalettes(this.rightPaneMovePanel, (dockedPalette), false, false);
                index = 0;
                while (index < list.Count)
                {
                    if (!list[index].IsDocking)
                    {
                        dockedPalette.Add(list[index]);
                    }
                    index++;
                }
                // The new order is all docked palettes followed by the floating ones: B, C, A from
                // the example above becomes C, A, B.
                this.PaletteOrderList = dockedPalette;
                DAPLayoutManager.Instance.SetRightPanePaletteOrder(dockedPalette);
            }
        }

        #region へんintellisenseへんintellisense LoadParamXml,SaveParamXmlへんintellisenseへんintellisense

        /// <summary>
        /// Restores the attributes written by SaveParamXml. IsOpen is set first so that, for a
        /// closed pane, the saved Size goes to OpenedSize through the Size setter. A missing or
        /// unparsable attribute throws and the empty catch skips the remaining steps; the finally
        /// still resumes layout.
        /// </summary>
        public void LoadParamXml(XmlTextReader txtReader, SizeF dpi)
        {
            try
            {
                this.IsOpen = Boolean.Parse(txtReader.GetAttribute("IsOpen"));

                //DPI対応
                this.SuspendLayout();
                // The saved DPI becomes AutoScaleDimensions, so AutoScaleFactor gives the ratio of
                // the current DPI to the saved one; OpenedSize is scaled by it below.
                this.AutoScaleDimensions = dpi;
                this.AutoScaleMode = AutoScaleMode.Dpi;

                this.Size = (Size)new SizeConverter().ConvertFromInvariantString(txtReader.GetAttribute("Size"));
                this.Dock = (DockStyle)Int32.Parse(txtReader.GetAttribute("Dock"));
                if (IsOpen == false)
                {
                    // A closed pane is shrunk to the button's size.
                    this.Width = this.showHideButton.Width;
                    this.Height = this.showHideButton.Height;
                }

                this.Visible = Boolean.Parse(txtReader.GetAttribute("ExistsPalettes"));
                this.usePaneSplitter = Boolean.Parse(txtReader.GetAttribute("UsePaneSplitter"));
                // The join splitter shows only for a visible, open pane that uses it; otherwise it
                // is hidden and redrawn.
                if (this.Visible == true && IsOpen == true && usePaneSplitter == true)
                {
                    this.JoinSplitter.Visible = usePaneSplitter;
                }
                else
                {
                    this.JoinSplitter.Visible = false;
                    this.JoinSplitter.Refresh();
                }
                this.UsePaletteSplitter = Boolean.Parse(txtReader.GetAttribute("UsePaletteSplitter"));
				this.OpenedSize = (Size)new SizeConverter().ConvertFromInvariantString(txtReader.GetAttribute("OpenedSize"));
                if (IsOpen == false)
                {
                    // An OpenedSize of 0x0 on a closed pane falls back to the saved Size minus the
                    // bar on both axes, for example 250x600 becomes 242x592.
                    if ((OpenedSize.Width == 0) && (OpenedSize.Height == 0))
                    {
                        OpenedSize = (Size)new SizeConverter().ConvertFromInvariantString(txtReader.GetAttribute("Size"));
                        OpenedSize = new Size(OpenedSize.Width - ShowHideBarSize, OpenedSize.Height - ShowHideBarSize);
                    }
                }
                // Example: a layout saved at 96 DPI and loaded at 144 DPI has factor 1.5, so
                // 240x600 becomes 360x900.
                OpenedSize = new Size((Int32)(OpenedSize.Width * AutoScaleFactor.Width), (Int32)(OpenedSize.Height * AutoScaleFactor.Height));

                this.AutoSize = Boolean.Parse(txtReader.GetAttribute("AutoSize"));
                // An open pane takes contentPanel back from the temporary display and hides that
                // display.
                if (IsOpen == true)
                {
                    //隠してある状態のTempPanelの位置を合わせる(TUE.Ver171.Fix#accr0705-009_2013/02/08)
                    DAPLayoutManager.Instance.ResetTempDisplayPanel(this, this.contentPanel, this.contentParent);
                    DAPLayoutManager.Instance.SetTempDisplayPanelVisible(false);
                }
                this.ChangeBackgroundImage();
            }
            catch
            {
            }
            finally
            {
                // Layout is resumed without forcing an immediate layout pass.
                this.ResumeLayout(false);
            }
        }

        /// <summary>
        /// Writes one Pane element with its state as attributes, followed by each palette's own
        /// element.
        /// </summary>
        public void SaveParamXml(XmlTextWriter txtWriter)
        {
            txtWriter.WriteStartElement("Pane");

            txtWriter.WriteStartAttribute("Name");
            txtWriter.WriteString(this.Name);
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("IsOpen");
            txtWriter.WriteString(this.IsOpen.ToString());
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("Size");
            txtWriter.WriteString(new SizeConverter().ConvertToInvariantString(this.Size));
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("Dock");
            txtWriter.WriteString(string.Format("{0}", (Int32)this.Dock));
            txtWriter.WriteEndAttribute();

            // Writing has a side effect: a visible join splitter switches usePaneSplitter on
            // before it is saved.
            if ((this.JoinSplitter != null) && this.JoinSplitter.Visible && !this.usePaneSplitter)
            {
                this.usePaneSplitter = true;
            }
            txtWriter.WriteStartAttribute("UsePaneSplitter");
            txtWriter.WriteString(this.usePaneSplitter.ToString());
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("UsePaletteSplitter");
            txtWriter.WriteString(this.UsePaletteSplitter.ToString());
            txtWriter.WriteEndAttribute();

            // ExistsPalettes is the pane's Visible state, which LoadParamXml applies back to
            // Visible.
            txtWriter.WriteStartAttribute("ExistsPalettes");
            txtWriter.WriteString(this.Visible.ToString());
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("OpenedSize");
            txtWriter.WriteString(new SizeConverter().ConvertToInvariantString(this.OpenedSize));
            txtWriter.WriteEndAttribute();

            txtWriter.WriteStartAttribute("AutoSize");
            // A closed pane has AutoSize forced off, so the value saved at collapse is written
            // instead.
            if (this.IsOpen)
            {
                txtWriter.WriteString(this.AutoSize.ToString());
            }
            else
            {
                txtWriter.WriteString(this.savePaneAutoSize.ToString());
            }
            txtWriter.WriteEndAttribute();

            // The right pane saves the move panel's controls in reverse, giving list order; the
            // as-cast skips controls that are not palettes, such as splitters.
            var list = this.IsRightPane && rightPaneMovePanel != null
                ? rightPaneMovePanel.ContentPanel.Controls.Cast<Control>().Reverse().ToList()
                : contentPanel.Controls.Cast<Control>().ToList();
            list.ForEach(control => 
            {
                var palette = control as DAPPalette;
                if(palette != null)
                {
                    palette.SaveParamXml(txtWriter);
                }
            });

            txtWriter.WriteEndElement();
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.showHideBar = new System.Windows.Forms.Panel();
            this.showHideButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.contentParent = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.showHideBar.SuspendLayout();
            this.contentParent.SuspendLayout();
            this.SuspendLayout();
            //
            // showHideBar
            //
            this.showHideBar.Controls.Add(this.showHideButton);
            this.showHideBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.showHideBar.Location = new System.Drawing.Point(0, 0);
            this.showHideBar.Name = "showHideBar";
            this.showHideBar.Size = new System.Drawing.Size(8, 200);
            this.showHideBar.TabIndex = 0;
            this.showHideBar.TabStop = false;
            //
            // showHideButton
            //
            this.showHideButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.showHideButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.showHideButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showHideButton.DrawBorder = true;
            this.showHideButton.ForeColor = System.Drawing.Color.Gray;
            this.showHideButton.IconDisable = null;
            this.showHideButton.IconDown = null;
            this.showHideButton.IconHover = null;
            this.showHideButton.IconNormal = null;
            this.showHideButton.IconOffest = -1;
            this.showHideButton.IconTextMargin = 0;
            this.showHideButton.IsValiableWidth = false;
            this.showHideButton.Location = new System.Drawing.Point(0, 0);
            this.showHideButton.Name = "showHideButton";
            this.showHideButton.NormalDisableImage = null;
            this.showHideButton.NormalDisableImageLeft = null;
            this.showHideButton.NormalDisableImageRight = null;
            this.showHideButton.NormalDownImage = null;
            this.showHideButton.NormalDownImageLeft = null;
            this.showHideButton.NormalDownImageRight = null;
            this.showHideButton.NormalHoverImage = null;
            this.showHideButton.NormalHoverImageLeft = null;
            this.showHideButton.NormalHoverImageRight = null;
            this.showHideButton.NormalImage = null;
            this.showHideButton.NormalImageLeft = null;
            this.showHideButton.NormalImageRight = null;
            this.showHideButton.SelectDisableImage = null;
            this.showHideButton.SelectDisableImageLeft = null;
            this.showHideButton.SelectDisableImageRight = null;
            this.showHideButton.SelectDownImage = null;
            this.showHideButton.SelectDownImageLeft = null;
            this.showHideButton.SelectDownImageRight = null;
            this.showHideButton.Selected = false;
            this.showHideButton.SelectHoverImage = null;
            this.showHideButton.SelectHoverImageLeft = null;
            this.showHideButton.SelectHoverImageRight = null;
            this.showHideButton.SelectImage = null;
            this.showHideButton.SelectImageLeft = null;
            this.showHideButton.SelectImageRight = null;
            this.showHideButton.Size = new System.Drawing.Size(8, 200);
            this.showHideButton.TabIndex = 0;
            this.showHideButton.TabStop = false;
            this.showHideButton.Toggle = false;
            this.showHideButton.UseVisualStyleBackColor = false;
            this.showHideButton.VisibleText = false;
            this.showHideButton.Click += new System.EventHandler(this.showHideButton_Click);
            this.showHideButton.Paint += new System.Windows.Forms.PaintEventHandler(this.showHideButton_Paint);
            this.showHideButton.MouseEnter += new System.EventHandler(this.showHideButton_MouseEnter);
            this.showHideButton.MouseLeave += new System.EventHandler(this.showHideButton_MouseLeave);
            //
            // contentParent
            //
            this.contentParent.BackColor = System.Drawing.Color.Transparent;
            this.contentParent.Controls.Add(this.contentPanel);
            this.contentParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentParent.Location = new System.Drawing.Point(8, 0);
            this.contentParent.Name = "contentParent";
            this.contentParent.Size = new System.Drawing.Size(192, 200);
            this.contentParent.TabIndex = 1;
            //
            // contentPanel
            //
            this.contentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(192, 200);
            this.contentPanel.TabIndex = 0;
            //
            // DAPPane
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F); //newでDPI対応
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi; //newでDPI対応
            this.Controls.Add(this.contentParent);
            this.Controls.Add(this.showHideBar);
            this.Margin = new System.Windows.Forms.Padding(0); //SplitterがなくなったのでMarginもなしに
            this.Name = "DAPPane";
            this.Size = new System.Drawing.Size(200, 200);
            this.showHideBar.ResumeLayout(false);
            this.contentParent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
