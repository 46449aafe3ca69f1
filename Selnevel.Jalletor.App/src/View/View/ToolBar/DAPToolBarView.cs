/*
 * Builds the header toolbar and rebuilds it whenever the layout mode changes. In the main edit
 * mode, or the enum's default value, it lays out mode tab buttons in the order of a
 * comma-separated setting. In any other mode it shows a back button and a label naming the mode.
 * In every mode except quick check it also adds a right-hand option panel of extra buttons. Those
 * extra buttons come from XML kept in application settings, which is read once at construction and
 * then adjusted by feature switches. The controller's mode-changed event drives both the layout
 * change and the toolbar rebuild, and vertical placement throughout goes through MiddlePosition.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DAPBitmapButton = Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton;
using JALLETORUtility = Selnevel.Jalletor.Common.Utility.JALLETORUtility;
using JALLETORExtension = Selnevel.Jalletor.Common.Utility.JALLETORExtension;
using DAPBitmapUtility = Selnevel.Jalletor.App.Utility.DAPImageUtility;
using DAPColorTheme = Selnevel.Jalletor.Common.Utility.DAPConst;
using DAPComboBox = Selnevel.Jalletor.App.View.CustomControl.DAPComboBox;
using DAPResource = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.View.ToolBar
{
    /// <summary>
    /// The view relies on members it inherits from DAPView. These are the mainController used to
    /// raise and receive events, and the disable-target registration that enables or disables
    /// controls by condition flags.
    /// </summary>
    public class DAPToolBarView : DAPView
    {
        /// <summary>
        /// コンテキストメニューの[セレクト＆アジャスト]に該当
        /// </summary>
        private const string SelectEdit = "SelectEdit";

        /// <summary>
        /// コンテキストメニューの[クイックチェック]に該当
        /// </summary>
        private const string QuickSelect = "QuickSelect";

        /// <summary>
        /// コンテキストメニューの[テザー撮影]に該当
        /// </summary>
        private const string Tether = "Tether";

        /// <summary>
        /// モードタブボタンの名前が入る。カスタマイズすると並びも影響を受ける。
        /// </summary>
        private readonly string[] ModeTabButtonNames;

        /// <summary>
        /// These tab buttons are created lazily the first time their name is met in
        /// ModeTabButtonNames and reused after that. Because of this, their Click handlers and
        /// tooltips are attached only once, even though SetToolbarButtons clears Controls on every
        /// mode change.
        /// </summary>
        private DAPBitmapButton selectEditButton = null;
        private DAPBitmapButton quickSelectButton = null;
        private DAPBitmapButton tetherButton = null;

        /// <summary>
        /// A new label is assigned on each SetToolbarButtons call for a non-main mode.
        /// UpdateModeLabelPosition dereferences this field, so it must be assigned before that
        /// method runs.
        /// </summary>
        private Label currentModeLabel = null;

        /// <summary>
        /// SetToolbarOptionPanel replaces this with a new Panel on each run, and
        /// SetToolbarOptionButtons fills whichever panel it currently holds. In quick check mode no
        /// new panel is made, so the field keeps pointing at the last one built, even though
        /// Controls.Clear has taken it off the view.
        /// </summary>
        private Panel optionPanel = null;

        /// <summary>
        /// 高さから縦方向の中央位置を求める
        /// </summary>
        private Func<int, int> MiddlePosition;

        /// <summary>
        /// Only Dispose reads this field, and InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Toolbarのサイズや配置等の変数定義

        /// <summary>
        /// モードタブボタンのサイズ
        /// </summary>
        private readonly Size ModeTabButtonSize = JALLETORUtility.Scale(new Size(180, 30), false, JALLETORConst.DefaultDPI);

        /// <summary>
        /// モードタブボタン間の幅
        /// </summary>
        private readonly int ModeTabButtonLeftMargin = (int)JALLETORUtility.ScaleX(8, JALLETORConst.DefaultDPI);

        /// <summary>
        /// BackButtonのLeft-マージン
        /// </summary>
        private readonly int BackButtonLeftMargin = (int)JALLETORUtility.ScaleX(8, JALLETORConst.DefaultDPI);

        /// <summary>
        /// CurrentModeLavelのLeft-マージン
        /// </summary>
        private readonly int ModeLabelLeftMargin = (int)JALLETORUtility.ScaleX(59, JALLETORConst.DefaultDPI);

        /// <summary>
        /// OptionButtonのRight-マージン
        /// </summary>
        private readonly int OptionButtonRightMargin = (int)JALLETORUtility.ScaleX(8, JALLETORConst.DefaultDPI);

        /// <summary>
        /// OptionButtonのIconText間のマージン
        /// </summary>
        private readonly int OptionButtonIconTextMargin = (int)JALLETORUtility.ScaleX(4, JALLETORConst.DefaultDPI);
        #endregion

        // バックグラウンドイメージ
        private readonly Bitmap HeaderBackgroundImage = Resources.Header_Tab_Bg_Center;
        /// <summary>
        /// OnPaint draws the view starting with the left cap, and the option panel's Paint handler
        /// ends with the right cap, so the header strip has a distinct image at each end.
        /// </summary>
        private readonly Bitmap HeaderBackgroundImageLeft = Resources.Header_Tab_Bg_Left;
        private readonly Bitmap HeaderBackgroundImageRight = Resources.Header_Tab_Bg_Right;

        // コントロールのフォント
        private readonly Font ToolBarControlFont = JALLETORUtility.CreatePixelFont(JALLETORFont.DefaultUIFont.Name, 14, FontStyle.Regular);

        /// <summary>
        /// Sizes in this class are already scaled through JALLETORUtility, so child controls are not
        /// scaled again.
        /// </summary>
        protected override bool ScaleChildren => false;

        /// <summary>
        /// This size is public and static. SetToolbarOptionPanel adds its width once when it works
        /// out the option panel's left edge.
        /// </summary>
        public static readonly Size OptionButtonSize = JALLETORUtility.Scale(new Size(120, 30), false, JALLETORConst.DefaultDPI);

        /// <summary>
        /// These are the extra types handed to XmlSerializer, so that list entries of each derived
        /// button-info class can be read and written. XmlSerializer rejects a derived type that is
        /// not in this list, in both LoadAddButton and SaveAddButton.
        /// </summary>
        readonly Type[] buttonType = new Type[]{
            typeof(DAPToolBarButtonInfo),
            typeof(DAPToolBarButtonInfoPhotoShop),
            typeof(DAPToolBarButtonInfoHDRComposite),
            typeof(DAPToolBarButtonInfoExpComposite),
            typeof(DAPToolBarButtonInfoDPRAWTool),
            typeof(DAPToolBarButtonInfoRAWBurstModeTool),
            typeof(DAPToolBarButtonInfoFocusStackingBatch),
            typeof(DAPToolBarButtonInfoFocusStackingTool),
            typeof(DAPToolBarButtonInfoRawMovieTool),
            typeof(DAPToolBarButtonInfoHDRPQComposite),
            typeof(DAPToolBarButtonInfoRenameTool),
            typeof(DAPToolBarButtonInfoSave),
            typeof(DAPToolBarButtonInfoPrint)
        };

        /// <summary>
        /// Holds the option-panel button list. The constructor loads it from settings, the toolbar
        /// setting dialog replaces it, and SaveAddButton writes it back.
        /// </summary>
        DAPToolBarAddButtonXmlData addButtons = new DAPToolBarAddButtonXmlData();

        /// <summary>
        /// The constructor runs in a fixed order. Layout defaults come first, then the tab names
        /// and the saved button list are loaded, then the controller handlers are subscribed.
        /// Controls are only created later, in OnLoad.
        /// </summary>
        public DAPToolBarView(DAPController mainController, string viewName) : base(mainController, viewName)
        {
            InitializeComponent();
            // The names are split on commas with no trimming. For example, "SelectEdit,Tether"
            // gives two tabs in that order, while " Tether" with a leading space matches no
            // constant and is skipped. Even so, every entry counts toward the option panel's left
            // offset.
            this.ModeTabButtonNames = Settings.Default.ToolBarSetting.Split(",".ToCharArray());

            // An empty or malformed ToolBarAddButtons setting makes Deserialize throw, and nothing
            // in this method catches the exception, so construction fails.
            LoadAddButton();

            // Both the layout handler and SetToolbarButtons are added to
            // EventContextMenuModeChanged, in that order.
            ControllerNotifyEventHadler();

            // MiddlePosition centers a control of height h inside the header image's scaled
            // height. For example, with a header height of 46 and a 30-pixel button, the result is
            // (46 - 30) / 2 = 8. A control taller than the image gets a negative Y.
            this.MiddlePosition = (h) => (HeaderBackgroundImage.ScaledHeight() - h) / 2;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The toolbar is built for the layout manager's current mode, and then the manager is
            // told about that same mode. The disable targets are registered last, because the tab
            // button fields are only non-null once SetToolbarModeTabButtons has created them.
            this.SetToolbarButtons(DAPLayoutManager.Instance.CurrentLayoutMode);
            DAPLayoutManager.Instance.ModeChanged(DAPLayoutManager.Instance.CurrentLayoutMode);
            this.RegisterDisableControl();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // A height of zero or less means nothing is visible, so the controls are not
            // repositioned.
            if (this.Height <= 0)
            {
                return;// 小さすぎて表示されないのでサイズ拡大の処理をしない
            }

            // Only controls whose Y is negative are moved back to the vertical center. These are
            // the top-level bitmap buttons, the mode label, and bitmap buttons directly inside the
            // option panel. Any other control, such as the print combo box, is left where it is.
            foreach (var c in this.Controls)
            {
                if (c is DAPBitmapButton)
                {
                    if (c is DAPBitmapButton bitmap)
                    {
                        if (bitmap.Location.Y < 0)
                        {
                            bitmap.Location = new Point(bitmap.Location.X, MiddlePosition(bitmap.Height));
                        }
                    }
                    continue;
                }

                if (ReferenceEquals(c, currentModeLabel))
                {
                    if (this.currentModeLabel.Location.Y < 0)
                    {
                        this.currentModeLabel.Location = new Point(this.currentModeLabel.Location.X, MiddlePosition(this.currentModeLabel.Height));
                    }
                    continue;
                }

                // This looks only one level deep, because the option buttons are direct children
                // of optionPanel.
                if (ReferenceEquals(c, optionPanel))
                {
                    foreach (var c2 in optionPanel.Controls)
                    {
                        if (c2 is DAPBitmapButton bitmap && bitmap != null)
                        {
                            if (bitmap.Location.Y < 0)
                            {
                                bitmap.Location = new Point(bitmap.Location.X, MiddlePosition(bitmap.Height));
                            }
                        }
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint is not called, so the view's own Paint event is not raised. The
            // background is drawn from the origin across the full width, with the left cap
            // followed by the center image.
            DAPBitmapUtility.DrawSeparateImage(e.Graphics, Point.Empty, this.Width, HeaderBackgroundImageLeft, HeaderBackgroundImage, HeaderBackgroundImage);
        }

        private void optionPanel_Paint(object sender, PaintEventArgs e)
        {
            // The panel paints its own background from its origin, using the center image and
            // ending with the right cap, so it continues the header strip behind the option
            // buttons.
            DAPBitmapUtility.DrawSeparateImage(e.Graphics, Point.Empty, this.Width, HeaderBackgroundImage, HeaderBackgroundImage, HeaderBackgroundImageRight);
        }

        /// <summary>
        /// Each tab click asks the controller for a mode change only when that mode is not already
        /// active. Clicking the current mode's tab therefore does nothing, and the actual switch
        /// happens in the EventContextMenuModeChanged handlers.
        /// </summary>
        private void selectEditButton_Click(object sender, EventArgs e)
        {
            if (!DAPLayoutManager.Instance.IsSelectEditMode)
            {
                mainController.EventContextMenuModeChanged.Request(DAPLayoutMode.SelectEdit);
            }
        }

        private void quickSelectButton_Click(object sender, EventArgs e)
        {
            if (!DAPLayoutManager.Instance.IsQuickCheckMode)
            {
                mainController.EventContextMenuModeChanged.Request(DAPLayoutMode.QuickCheck);
            }
        }

        private void tetherButton_Click(object sender, EventArgs e)
        {
            if (!DAPLayoutManager.Instance.IsTetherMode)
            {
                var beforeModeType = DAPLayoutManager.Instance.CurrentLayoutMode;

                mainController.EventContextMenuModeChanged.Request(DAPLayoutMode.Tether);
            }
        }

        /// <summary>
        /// This is the back button shown in non-main modes. It requests MainEdit, which makes
        /// SetToolbarButtons rebuild the tab layout.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            if (!DAPLayoutManager.Instance.IsMainEditMode)
            {
                mainController.EventContextMenuModeChanged.Request(DAPLayoutMode.MainEdit);
            }
        }

        /// <summary>
        /// The label is AutoSize, so setting its text resizes it. This handler then re-centers it
        /// vertically for its new height.
        /// </summary>
        private void currentModeLabel_SizeChanged(object sender, EventArgs e)
        {
            UpdateModeLabelPosition();
        }

        private void ControllerNotifyEventHadler()
        {
            // The dialog gets the current list, and its AddButtons result replaces the field
            // whatever DialogResult was returned. The result is read before the using block
            // disposes the dialog.
            mainController.EventShowToolBarSettingDlg.Notify += () => {
                using (var flagSetDlg = new DAPToolBarSettingDlg(this.mainController, addButtons))
                {
                    flagSetDlg.ShowDialog(DAPMainWindow.Instance);
                    this.addButtons = flagSetDlg.AddButtons;
                }
                // The setting is saved before the buttons are rebuilt, so the persisted XML and
                // the displayed buttons come from the same list.
                this.SaveAddButton();
                // OptionButtonを再度生成して選択状態をクリアする
                this.SetToolbarOptionButtons();
                // 現在のモードの状態でOptionButtonの状態を再度アップデートしないといけない
                this.mainController.EventApplyToolbarSettings.Request();
            };

            // A mode change updates the layout manager and panels first, then closes single
            // preview windows. It then requests the layout type that matches the mode, with
            // anything other than the three named modes mapping to the main layout, and finally
            // refreshes the pane check state.
            mainController.EventContextMenuModeChanged.Notify += modeType =>
            {
                this.ModeChanged(modeType);

                // サブウィンドウを全て閉じる(トレイを非表示にするのでメインと同じタイミングで閉じたいので Main と一緒くたに処理)
                DAPWindowUtility.CloseAllSinglePreviewWindow();

                // 「メイン画面」以外をViewに通知する
                this.mainController.EventChangeLayout.Request(modeType switch
                {
                    DAPLayoutMode.Tether => DAPLayoutManager.Instance.LayoutTypeTether,
                    DAPLayoutMode.QuickCheck => DAPLayoutManager.Instance.LayoutTypeQuick,
                    DAPLayoutMode.SelectEdit => DAPLayoutManager.Instance.LayoutTypeSelect,
                    _ => DAPLayoutManager.Instance.LayoutTypeMain// 「メイン画面」
                });

                DAPLayoutManager.Instance.ContextMenuPaneChecked();
            };

            // The tether start handler returns false when the session dialog is cancelled and true
            // after the folders are sent.
            mainController.EventTetherModeStart.Notify += NotifyTetherModeStart;

            // The same mode event also rebuilds the toolbar controls, through SetToolbarButtons,
            // for the new mode.
            mainController.EventContextMenuModeChanged.Notify += SetToolbarButtons;
        }

        private void RegisterDisableControl()
        {
            // The flags are OR-combined, so a control is disabled when any of its listed
            // conditions holds. Select edit is blocked in tether mode or when there are no
            // thumbnails. Quick check is also blocked in select edit. Tether is blocked only in
            // select edit.
            RegisterDisableTargetItem(DAPTargetDisableConditions.TetherMode | DAPTargetDisableConditions.NoThumbnailItem, this.selectEditButton);
            RegisterDisableTargetItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.TetherMode | DAPTargetDisableConditions.NoThumbnailItem, this.quickSelectButton);
            RegisterDisableTargetItem(DAPTargetDisableConditions.SelectEditMode, this.tetherButton);
        }

        void LoadAddButton()
        {
            // The serializer is built with buttonType so the derived info classes in the stored
            // list are recognized.
            var serializer = new XmlSerializer(typeof(DAPToolBarAddButtonXmlData), buttonType);
            using (StringReader sr = new StringReader(Settings.Default.ToolBarAddButtons))
            using (XmlTextReader reader = new XmlTextReader(sr))
            {
                // With DtdProcessing set to Prohibit, any DTD in the setting string makes the
                // reader throw an XmlException instead of processing it.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                DAPToolBarAddButtonXmlData loadButtons = (DAPToolBarAddButtonXmlData)serializer.Deserialize(reader);
                this.addButtons = loadButtons;
                // Both helpers change the field's list in place. Addition only happens for enabled
                // features and removal only for disabled ones, so after both calls each
                // feature-dependent entry matches its switch, whatever the stored XML held.
                AddEnableButtons(ref addButtons);
                RemoveDisableButtons(ref addButtons);
                // Init runs on every entry, including hidden ones, before any button is built.
                addButtons.AddButtonInfos.ForEach(b => b.Init());
            }
        }

        void SaveAddButton()
        {
            var serializer = new XmlSerializer(typeof(DAPToolBarAddButtonXmlData), buttonType);
            // AddButtonWriter makes the serialized text declare UTF-8, rather than the UTF-16 that
            // a plain StringWriter would report.
            using (var sw = new AddButtonWriter())
            using (var writer = new XmlTextWriter(sw))
            {
                serializer.Serialize(writer, this.addButtons);
                // The string is taken from the writer and saved to application settings, which
                // replaces the previous list.
                Settings.Default.ToolBarAddButtons = sw.ToString();
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// This StringWriter reports UTF-8 as its Encoding, so the XML declaration written into the
        /// setting names UTF-8.
        /// </summary>
        class AddButtonWriter : StringWriter
        {
            public override Encoding Encoding => System.Text.Encoding.UTF8;
        }

        void AddEnableButtons(ref DAPToolBarAddButtonXmlData buttons)
        {
            // New entries are inserted just before the first PhotoShop entry, or at the end if
            // there is none. insertIndex then moves forward after each insert, so several
            // additions keep the order of the checks below. For example, [Save, PhotoShop, Print]
            // with the exposure and HDR composites enabled becomes [Save, Exp, HDR, PhotoShop,
            // Print].
            int insertIndex = buttons.AddButtonInfos.FindIndex(info => info is DAPToolBarButtonInfoPhotoShop);
            if (insertIndex == -1)
            {
                insertIndex = buttons.AddButtonInfos.Count;
            }

            if (JALLETORUtility.EnableExpComposite())
            {
                // A type that is already present is never added twice, and the existing entry
                // keeps its stored position.
                if (!buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoExpComposite))
                {
                    buttons.AddButtonInfos.Insert(insertIndex, new DAPToolBarButtonInfoExpComposite());
                    insertIndex++;
                }
            }

            if (JALLETORUtility.EnabelHDRComposite())
            {
                if (!buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoHDRComposite))
                {
                    buttons.AddButtonInfos.Insert(insertIndex, new DAPToolBarButtonInfoHDRComposite());
                    insertIndex++;
                }
            }

            if (JALLETORUtility.EnableDPRAWTool())
            {
                if (!buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoDPRAWTool))
                {
                    buttons.AddButtonInfos.Insert(insertIndex, new DAPToolBarButtonInfoDPRAWTool());
                    insertIndex++;
                }
            }

            if (JALLETORUtility.EnableRAWBurstModeTool())
            {
                if (!buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoRAWBurstModeTool))
                {
                    buttons.AddButtonInfos.Insert(insertIndex, new DAPToolBarButtonInfoRAWBurstModeTool());
                    insertIndex++;
                }
            }

            if (JALLETORUtility.EnableFocusStackingBatch())
            {
                if (!buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoFocusStackingBatch))
                {
                    buttons.AddButtonInfos.Insert(insertIndex, new DAPToolBarButtonInfoFocusStackingBatch());
                    insertIndex++;
                }
            }

            // 撮って出しフォーカス合成処理ツールBatch版（100％Crop専用）
            if (JALLETORUtility.EnableFocusStackingTool())
            {
                if (!buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoFocusStackingTool))
                {
                    buttons.AddButtonInfos.Insert(insertIndex, new DAPToolBarButtonInfoFocusStackingTool());
                    insertIndex++;
                }
            }

            // RawMovie現像
            if (JALLETORUtility.EnableRawMovieTool())
            {
                if (!buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoRawMovieTool))
                {
                    buttons.AddButtonInfos.Insert(insertIndex, new DAPToolBarButtonInfoRawMovieTool());
                    insertIndex++;
                }
            }

            // HDR PQ合成Batch
            if (JALLETORUtility.EnabelHDRPQComposite() && JALLETORUtility.EnabelHDRPQCompositeBatch())
            {
                if (!buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoHDRPQComposite))
                {
                    buttons.AddButtonInfos.Insert(insertIndex, new DAPToolBarButtonInfoHDRPQComposite());
                    insertIndex++;
                }
            }
        }

        /// <summary>
        /// Each disabled feature removes only the first entry of its type, because FindIndex
        /// returns the first match. A type stored twice in the XML would keep its second entry.
        /// </summary>
        void RemoveDisableButtons(ref DAPToolBarAddButtonXmlData buttons)
        {
            //露出段数付加合成処理のボタンを表示するか
            if (!JALLETORUtility.EnableExpComposite())
            {
                if (buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoExpComposite))
                {
                    buttons.AddButtonInfos.RemoveAt(buttons.AddButtonInfos.FindIndex(info => info is DAPToolBarButtonInfoExpComposite));
                }
            }
            //HDR合成画像生成処理のボタンを表示するか
            if (!JALLETORUtility.EnabelHDRComposite())
            {
                if (buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoHDRComposite))
                {
                    buttons.AddButtonInfos.RemoveAt(buttons.AddButtonInfos.FindIndex(info => info is DAPToolBarButtonInfoHDRComposite));
                }
            }
            //RAW現像処理ツール起動のボタンを表示するか
            if (!JALLETORUtility.EnableDPRAWTool())
            {
                if (buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoDPRAWTool))
                {
                    buttons.AddButtonInfos.RemoveAt(buttons.AddButtonInfos.FindIndex(info => info is DAPToolBarButtonInfoDPRAWTool));
                }
            }
            //RAWバーストモード現像処理ツールのボタンを表示するか
            if (!JALLETORUtility.EnableRAWBurstModeTool())
            {
                if (buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoRAWBurstModeTool))
                {
                    buttons.AddButtonInfos.RemoveAt(buttons.AddButtonInfos.FindIndex(info => info is DAPToolBarButtonInfoRAWBurstModeTool));
                }
            }
            //撮って出しフォーカス合成処理ツールBatch版（100％Crop専用）のボタンを表示するか
            if (!JALLETORUtility.EnableFocusStackingBatch())
            {
                if (buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoFocusStackingBatch))
                {
                    buttons.AddButtonInfos.RemoveAt(buttons.AddButtonInfos.FindIndex(info => info is DAPToolBarButtonInfoFocusStackingBatch));
                }
            }

            // 撮って出しフォーカス合成処理ツールBatch版（100％Crop専用）
            if (!JALLETORUtility.EnableFocusStackingTool())
            {
                if (buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoFocusStackingTool))
                {
                    buttons.AddButtonInfos.RemoveAt(buttons.AddButtonInfos.FindIndex(info => info is DAPToolBarButtonInfoFocusStackingTool));
                }
            }

            // RawMovie現像ツールボタン表示
            if (!JALLETORUtility.EnableRawMovieTool())
            {
                if (buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoRawMovieTool))
                {
                    buttons.AddButtonInfos.RemoveAt(buttons.AddButtonInfos.FindIndex(info => info is DAPToolBarButtonInfoRawMovieTool));
                }
            }

            // HDR PQ合成Batchボタン表示
            if (!JALLETORUtility.EnabelHDRPQComposite() || !JALLETORUtility.EnabelHDRPQCompositeBatch())
            {
                if (buttons.AddButtonInfos.Exists(info => info is DAPToolBarButtonInfoHDRPQComposite))
                {
                    buttons.AddButtonInfos.RemoveAt(buttons.AddButtonInfos.FindIndex(info => info is DAPToolBarButtonInfoHDRPQComposite));
                }
            }
        }

        private void SetToolbarButtons(DAPLayoutMode layoutMode)
        {
            // Controls.Clear detaches the controls without disposing them, which is why the cached
            // tab buttons can be added again below.
            this.Controls.Clear();

            // The default enum value is handled like MainEdit and gets the tab buttons. Every
            // other mode gets the back button and the mode label.
            if (layoutMode != DAPLayoutMode.MainEdit &&
                layoutMode != default(DAPLayoutMode))
            {
                var backButton = CreateToolbarButton();
                SetBackButton(backButton);
                this.Controls.Add(backButton);

                this.currentModeLabel = CreateModeLabel();
                // Only the three named modes get a label text, and any other non-main mode shows
                // an empty label.
                this.currentModeLabel.Text = layoutMode switch
                {
                    DAPLayoutMode.Tether => DAPResource.LOCAL0218,
                    DAPLayoutMode.QuickCheck => DAPResource.LOCAL0217,
                    DAPLayoutMode.SelectEdit => DAPResource.LOCAL0216,
                    _ => string.Empty
                };
                UpdateModeLabelPosition();
                this.Controls.Add(this.currentModeLabel);
            }
            else
            {
                SetToolbarModeTabButtons();
            }

            // Quick check has no option panel. The other modes get a new panel and freshly built
            // option buttons.
            if (layoutMode != DAPLayoutMode.QuickCheck)
            {
                this.SetToolbarOptionPanel();
                SetToolbarOptionButtons();
            }

            // Refresh repaints right away, so the header background is redrawn behind the new set
            // of controls.
            this.Refresh();
        }

        private void SetToolbarModeTabButtons()
        {
            // Buttons are collected in the order of the setting, and names that match no constant
            // are skipped. A name repeated in the setting yields the same cached button twice, and
            // the later position wins.
            var buttons = new List<DAPBitmapButton>();
            Array.ForEach(ModeTabButtonNames, str =>
            {
                DAPBitmapButton button = null;
                switch (str)
                {
                    case SelectEdit:
                        if (this.selectEditButton == null)
                        {
                            button = CreateToolbarButton();
                            SetSelectEditButton(button);
                            this.selectEditButton = button;
                        }
                        else
                        {
                            button = this.selectEditButton;
                        }
                        break;
                    case QuickSelect:
                        if (this.quickSelectButton == null)
                        {
                            button = CreateToolbarButton();
                            SetQuickSelectButton(button);
                            this.quickSelectButton = button;
                        }
                        else
                        {
                            button = this.quickSelectButton;
                        }
                        break;
                    case Tether:
                        if (this.tetherButton == null)
                        {
                            button = CreateToolbarButton();
                            SetTetherButton(button);
                            this.tetherButton = button;
                        }
                        else
                        {
                            button = this.tetherButton;
                        }
                        break;
                }

                if (button != null)
                {
                    buttons.Add(button);
                }
            });

            AddTabButtons(buttons.ToArray());
        }

        private DAPBitmapButton CreateToolbarButton()
        {
            // This is the common base for tab, back and option buttons. Images are left null so
            // the caller's setup method supplies them, and font and color match the mode label.
            return new DAPBitmapButton() {
                VisibleText = true,
                Location = Point.Empty,
                NormalDisableImage = null,
                NormalDownImage = null,
                NormalHoverImage = null,
                NormalImage = null,
                SelectDisableImage = null,
                SelectDownImage = null,
                Selected = false,
                SelectHoverImage = null,
                TabIndex = 0,
                Toggle = false,
                UseVisualStyleBackColor = false,
                ForeColor = JALLETORConst.TextNomalColor,
                Font = this.ToolBarControlFont
            };
        }

        private DAPBitmapButton CreateMenuButton()
        {
            // This is the same as CreateToolbarButton except that ForeColor and Font are not set,
            // so the menu button keeps whatever defaults DAPBitmapButton has.
            return new DAPBitmapButton()
            {
                VisibleText = true,
                Location = Point.Empty,
                NormalDisableImage = null,
                NormalDownImage = null,
                NormalHoverImage = null,
                NormalImage = null,
                SelectDisableImage = null,
                SelectDownImage = null,
                Selected = false,
                SelectHoverImage = null,
                TabIndex = 0,
                Toggle = false,
                UseVisualStyleBackColor = false
            };
        }

        /// <summary>
        /// タブ形状のボタンを左から隙間なく並べて、Panelに追加する
        /// </summary>
        /// <param name="buttons">縦位置は自動調整するので、横位置を調整した状態で渡す</param>
        private void AddTabButtons(params DAPBitmapButton[] buttons)
        {
            // pos.X starts at 0, so the first button lands at the margin, and each later button
            // adds the margin plus the current button's width. With an 8-pixel margin and
            // 180-pixel tabs, X runs 8, 196 and 384. Y is always recomputed for the button's
            // height.
            var pos = Point.Empty;
            Array.ForEach(buttons, (b) =>
            {
                // タブボタン間にすき間がないように位置を調整
                pos.X += ModeTabButtonLeftMargin + (pos.X == 0 ? 0 : b.Width);

                // 縦位置を自動調整
                pos.Y = MiddlePosition(b.Height);

                b.Location = pos;
                this.Controls.Add(b);
            });

        }

        /// <summary>
        /// サブアプリからツールバーに影響を与える処理を受け入れる
        /// </summary>
        /// <param name="buttons">縦位置は自動調整するので、横位置を調整した状態で渡す</param>
        public void AddTabButtonsForSubApp(params DAPBitmapButton[] buttons)
        {
            // Everything is cleared first, including the option panel, so a sub-app's buttons
            // replace the whole toolbar content.
            this.Controls.Clear();
            AddTabButtons(buttons);
        }

        /// <summary>
        /// サブアプリ用のボタンを生成
        /// </summary>
        /// <param name="text">ボタン表示テキスト</param>
        /// <param name="tooltip">ツールチップ</param>
        /// <param name="handler">ハンドラ</param>
        /// <returns>生成ボタン</returns>
        public DAPBitmapButton CreateToolbarButtonForSubApp(string text, string tooltip, System.EventHandler handler)
        {
            var button = CreateToolbarButton();
            if (button == null) { return button; }

            button.Text = text;
            // The button is passed by ref only so the shared image setup can assign its
            // properties. No new button is created.
            SetTabButtonImage(ref button);

            // Every tab-shaped button gets the same fixed size, which AddTabButtons relies on for
            // its spacing.
            button.Size = this.ModeTabButtonSize;

            button.Click += handler;

            DAPToolTipManager.Instance.SetToolTip(button, tooltip);

            return button;
        }

        private void SetSelectEditButton(DAPBitmapButton button)
        {
            button.Text = DAPResource.LOCAL0216; // セレクト＆アジャスト
            SetTabButtonImage(ref button);

            button.Size = this.ModeTabButtonSize;

            // This method runs only once per cached button, so the click handler is attached a
            // single time.
            button.Click += selectEditButton_Click;
            DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1184); // セレクト＆アジャストモードへ移行します。（プレビュー表示可能）
        }

        private void SetQuickSelectButton(DAPBitmapButton button)
        {
            button.Text = DAPResource.LOCAL0217; // クイックチェック
            SetTabButtonImage(ref button);

            button.Size = this.ModeTabButtonSize;

            button.Click += quickSelectButton_Click;
            DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1186); // クイックチェックモードへ移行します。（簡易プレビュー表示）
        }

        private void SetTetherButton(DAPBitmapButton button)
        {
            button.Text = DAPResource.LOCAL0218; // テザー撮影
            SetTabButtonImage(ref button);

            button.Size = this.ModeTabButtonSize;

            button.Click += tetherButton_Click;
            DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1188); // テザー撮影モードへ移行します。
        }

        private void SetTabButtonImage(ref DAPBitmapButton button)
        {
            // Variable-width drawing uses a left, center and right image for each of the disabled,
            // down, hover and normal states. The selected-state images stay null.
            button.IsValiableWidth = true;
            button.NormalDisableImage = Resources.Header_Tab_Center_D;
            button.NormalDisableImageLeft = Resources.Header_Tab_Left_D;
            button.NormalDisableImageRight = Resources.Header_Tab_Right_D;
            button.NormalDownImage = Resources.Header_Tab_Center_C;
            button.NormalDownImageLeft = Resources.Header_Tab_Left_C;
            button.NormalDownImageRight = Resources.Header_Tab_Right_C;
            button.NormalHoverImage = Resources.Header_Tab_Center_R;
            button.NormalHoverImageLeft = Resources.Header_Tab_Left_R;
            button.NormalHoverImageRight = Resources.Header_Tab_Right_R;
            button.NormalImage = Resources.Header_Tab_Center_N;
            button.NormalImageLeft = Resources.Header_Tab_Left_N;
            button.NormalImageRight = Resources.Header_Tab_Right_N;
        }

        private void SetBackButton(DAPBitmapButton button)
        {
            button.NormalDisableImage = Resources.Header_Return_D;
            button.NormalDownImage = Resources.Header_Return_C;
            button.NormalHoverImage = Resources.Header_Return_R;
            button.NormalImage = Resources.Header_Return_N;

            // The size comes from the normal image, so the images must be assigned before this
            // line.
            button.Size = button.NormalImage.ScaledSize();

            // The back button is placed directly at the left margin and centered vertically. It
            // does not go through AddTabButtons.
            button.Location = new Point(this.BackButtonLeftMargin, this.MiddlePosition(button.Height));
            button.Click += backButton_Click;
            DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL0973); // メイン画面に移行します。
        }

        private Label CreateModeLabel()
        {
            var label = new Label()
            {
                AutoSize = true,
                Padding = Padding.Empty,
                Font = this.ToolBarControlFont,
                TextAlign = ContentAlignment.MiddleLeft,
                BackColor = Color.Transparent,
                ForeColor = JALLETORConst.TextNomalColor
            };
            // Each new label hooks its own SizeChanged, so the later text assignment re-centers
            // it.
            label.SizeChanged += currentModeLabel_SizeChanged;
            return label;
        }

        private void UpdateModeLabelPosition()
        {
            // X stays fixed at the label margin, and only Y follows the label's current height.
            this.currentModeLabel.Location = new Point(this.ModeLabelLeftMargin, MiddlePosition(currentModeLabel.Height));
        }

        private void ModeChanged(DAPLayoutMode changeLayoutMode)
        {
            // The layout manager is updated first. EventChangeMode then sends the manager's
            // CurrentLayoutMode rather than the argument, and the thumbnail and preview panel
            // visibility is restored from the saved settings.
            DAPLayoutManager.Instance.ModeChanged(changeLayoutMode);
            mainController.EventChangeMode.Request(DAPLayoutManager.Instance.CurrentLayoutMode);

            // サムネイルパネルの表示を設定から生成
            mainController.EventContextMenuControlPanelVisibleChecked.Request(DAPControlPanelType.Thumbnail, Settings.Default.ThumbnailControlPanelVisible);

            // プレビューパネルの表示を設定から生成(サブプレビュー画面では起動時に非表示になっているため、処理しない)
            if (!DAPLayoutManager.Instance.IsSinglePreviewThumbnailLayout)
            {
                mainController.EventContextMenuControlPanelVisibleChecked.Request(DAPControlPanelType.Preview, Settings.Default.PreviewControlPanelVisible);
            }
        }

        private bool NotifyTetherModeStart(string fileNameRuleText)
        {
            string tetherSaveFolder = string.Empty;
            string tetherFolderName = string.Empty;
            using (var tetherSessionDlg = new DAPTetherSessionDlg(mainController, fileNameRuleText))
            {
                // Only Cancel is treated as refusal. Any other result accepts the dialog and sends
                // the chosen folders.
                if (DialogResult.Cancel == tetherSessionDlg.ShowDialog(DAPMainWindow.Instance))
                {
                    //ダイアログを出した直後なのでキャンセルしていい
                    this.mainController.EventTetherSendCommand.Request(Dsf.Utility.JalletorEuCommandID.ObjectCancel);
                    // The cancel command is sent before the shutdown command, and false is
                    // returned so the caller knows tether did not start.
                    this.mainController.EventTetherSendCommand.Request(Dsf.Utility.JalletorEuCommandID.ShutdownTvTether);
                    return false;
                }
                // The folder values are read before the using block disposes the dialog.
                tetherSaveFolder = tetherSessionDlg.SessionFolderPath;
                tetherFolderName = tetherSessionDlg.SessionSubFolderName;
            }

            this.mainController.EventTetherSetTetherFolderAndSessionFolder.Request(tetherSaveFolder, tetherFolderName);
            return true;
        }

        private void SetToolbarOptionPanel()
        {
            this.optionPanel = new Panel();
            // Anchoring on all four sides makes the panel stretch with the toolbar as it resizes.
            this.optionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.optionPanel.Paint += this.optionPanel_Paint;

            // The left edge reserves room for every configured tab name, plus one option-button
            // width and a margin. With unscaled values and three names, (8 + 180) * 3 + 120 + 8 =
            // 692. The panel's width is whatever remains of the toolbar's width.
            var optionPanelLeft = (this.ModeTabButtonLeftMargin + this.ModeTabButtonSize.Width) * this.ModeTabButtonNames.Length
                                + OptionButtonSize.Width + this.OptionButtonRightMargin;

            this.optionPanel.Location = new Point(optionPanelLeft, 0);
            this.optionPanel.Size = new Size(this.Width - optionPanelLeft, this.Height);

            this.Controls.Add(optionPanel);
        }

        private void SetToolbarOptionButtons()
        {
            // IMG_20200729_00175
            JALLETORLockWindowUpdate.LockWindowUpdate(optionPanel.Handle);

            try
            {
                // Old buttons are removed from disable handling before Clear, so conditions are
                // not applied to controls that are no longer shown.
                foreach (Control addButton in optionPanel.Controls)
                {
                    this.DeregisterDisableItem(addButton);
                }

                optionPanel.Controls.Clear();

                var pos = Point.Empty;
                // The focus state is taken once, and every button built in this pass uses that
                // snapshot for its initial enabled state.
                var exitstFocusThumbnail = mainController.FocusThumbnail != null;

                // Entries with Visible false are skipped entirely and get no control.
                var visibleButtons = this.addButtons.AddButtonInfos.FindAll(b => b.Visible);
                visibleButtons.ForEach(buttonInfo =>
                {
                    var button = this.CreateToolbarButton();
                    buttonInfo.Init();

                    JALLETORFlag disableFlag = DAPTargetDisableConditions.DontCare;

                    // The font shrinks one pixel size at a time, starting at 14, until the
                    // measured name fits the button SetButton produced. If text measures 130 wide
                    // against a 120-wide button at size 14, the loop tries 13, then 12, and so on.
                    // It stops at size 1 even if the text still does not fit.
                    bool retry = true;
                    float fontSize = 14f;
                    Font font = this.ToolBarControlFont;
                    while (retry)
                    {
                        font = JALLETORUtility.CreatePixelFont(JALLETORFont.DefaultUIFont.Name, fontSize, FontStyle.Regular);
                        SizeF textSize = SizeF.Empty;
                        using (var g = this.CreateGraphics())
                        {
                            textSize = g.MeasureString(buttonInfo.Name, font);
                        }

                        buttonInfo.SetButton(button, this.mainController, font, exitstFocusThumbnail, out disableFlag);
                        // ClearEventHandler runs after each trial SetButton. The SetButton call
                        // after the loop is the one whose result is kept.
                        buttonInfo.ClearEventHandler(button);

                        if (button.Width < textSize.Width || button.Height < textSize.Height)
                        {
                            if (fontSize > 1)
                            {
                                retry = true;
                                fontSize = fontSize - 1;
                                continue;
                            }
                        }
                        retry = false;
                    }

                    // This final call applies the chosen font, and the disableFlag it returns is
                    // the one registered below.
                    buttonInfo.SetButton(button, this.mainController, font, exitstFocusThumbnail, out disableFlag);

                    if (button.Text == DAPResource.LOCAL1224       || // 明るさ補正
                        button.Text == DAPResource.LOCAL1432       || // ハイキー補正
                        button.Text == DAPResource.LOCAL1541       || // ビネット補正
                        button.Text == DAPResource.LOCAL1472       || // シャープネス補正
                        button.Text == DAPResource.LOCAL1473          // 色にじみ補正
                        )
                    {
                        // These five adjustment buttons are also disabled while the crop/rotate,
                        // partial adjustment or copy stamp special modes are active.
                        disableFlag = disableFlag | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsPartAdjustment | DAPTargetDisableConditions.SpecialModeIsCopyStamp;
                    }

                    this.RegisterCurrentDisableTargetItem(disableFlag, button);

                    // Each button is preceded by the margin, and pos.X then moves past the
                    // button's width. For example, a first button at 8 that is 100 wide puts the
                    // next one at 116.
                    pos.X += this.OptionButtonRightMargin;

                    pos.Y = MiddlePosition(button.Height);

                    button.Location = pos;
                    button.IconOffest = -1;//アイコン無いので押した感なくす
                    button.IconTextMargin = OptionButtonIconTextMargin;
                    optionPanel.Controls.Add(button);

                    pos.X += button.Width;

                    // Tooltips are chosen by matching the button text against resource strings. A
                    // button whose text matches none of them gets no tooltip here.
                    if (button.Text == DAPResource.LOCAL1055)       // JPEG保存
                    {
	                    DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1190); // フォーカスした画像（または選択している画像群）を、JPEG形式で書き出します。
                    }
                    else if (button.Text == DAPResource.LOCAL0222)  // プリント
                    {
	                    DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1196); // フォーカスした画像（または選択している画像群）を、プリントします。
                    }
                    else if (button.Text == DAPResource.LOCAL1102)  // リネーム
                    {
	                    DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1192); // フォーカスした画像（または選択している画像群）の、ファイル名をリネームします。
                    }
                    else if (button.Text == DAPResource.LOCAL1454)  // 編集ツール
                    {
	                    DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1455); // フォーカスした画像の現像設定を基に、現像処理ツール（JALLETOR-Core）を起動します。
                    }
                    else if (button.Text == DAPResource.LOCAL1224) // 明るさ補正
                    {
                        DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1225);// 白とびしたエリアはセンサー特性を超えた部分を除いて、白とびしていない状態に補正します。
                    }
                    else if (button.Text == DAPResource.LOCAL1432) // ハイキー補正 (SelnevelRes.LOCAL1432)
                    {
                        DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1505);
                    }
                    else if (button.Text == DAPResource.LOCAL1472) // シャープネス補正 (SelnevelRes.LOCAL1472)
                    {
                        DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1507);
                    }
                    else if (button.Text == DAPResource.LOCAL1473) // 色にじみ補正 (SelnevelRes.LOCAL1473)
                    {
                        DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1509);
                    }
                    else if (button.Text == DAPResource.LOCAL1541) // ビネット補正 (SelnevelRes.LOCAL1541)
                    {
                        DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1543);
                    }
                    else if (button.Text == DAPResource.LOCAL1670) // モバイルへ送る (LOCAL1670)
                    {
                        DAPToolTipManager.Instance.SetToolTip(button, DAPResource.LOCAL1671);
                    }

                    // プリントの例外的に対応するのでメニューボタン付きを可能とする
                    if (buttonInfo.HasMenuButton)
                    {
                        var menuButton = this.CreateMenuButton();
                        buttonInfo.SetMenuButton(menuButton);
                        if (button.Text != DAPResource.LOCAL0219)       // プリント
                        {
                            menuButton.MouseClick += buttonInfo.OnMenuButtonClicked;
                        }

                        menuButton.Location = pos;

                        optionPanel.Controls.Add(menuButton);

                        // The menu button starts enabled only if a thumbnail had focus when the
                        // buttons were built. It is then registered to be disabled whenever no
                        // thumbnail has focus.
                        menuButton.Enabled = exitstFocusThumbnail;

                        RegisterDisableTargetItem(DAPTargetDisableConditions.NoThumbnailFocus, menuButton);
                        pos.X += menuButton.Width;

                        // プリント専用応対
                        if (button.Text == DAPResource.LOCAL0219)       // プリント
                        {
                            // The combo box stays invisible. Only its drop-down list is shown,
                            // toggled through the menu button.
                            var cb = new DAPComboBox();

                            cb.DrawMode = DrawMode.OwnerDrawVariable;
                            cb.DropDownStyle = ComboBoxStyle.DropDownList;
                            cb.FormattingEnabled = true;
                            cb.IntegralHeight = false;
                            cb.Location = Point.Empty;
                            cb.Visible = false;
                            cb.ItemHeight = 26;
                            cb.Size = new System.Drawing.Size(button.Width + menuButton.Width, button.Height);

                            // プリント設定コンボボックスの設定初期化
                            List<uint> idListList = new List<uint>();
                            List<string> idNameList = new List<string>();
                            // DPPのプリントプラグインを先に追加
                            idListList.Add(0);
                            idNameList.Add(DAPResource.LOCAL0219);
                            //Windowsプリンターを追加
                            idListList.Add(1);
                            idNameList.Add(DAPResource.LOCAL0225);
                            //PDF出力を追加
                            idListList.Add(2);
                            idNameList.Add(DAPResource.LOCAL1170);

                            //プラグインのプリントを追加
                            var pluginInfos = this.mainController.PlugInPrintIDNameList;
                            foreach (var item in pluginInfos.Select((pluginInfo, index) => new { pluginInfo, index }))
                            {
                                if (!DAPLPrinterUtility.IsLPrinter(item.pluginInfo.Item1))
                                {
                                    idListList.Add(item.pluginInfo.Item1);
                                    // Each plugin entry's label is built from a format string
                                    // chosen by plugin id and filled in with the plugin's name.
                                    idNameList.Add(string.Format(DAPTextUtility.GetPluginPrintStringFormat(item.pluginInfo.Item1), item.pluginInfo.Item2));
                                }
                            }

                            var idListArray = idListList.ToArray();
                            var idNameListArray = idNameList.ToArray();

                            try
                            {
                                cb.BeginUpdate();
                                cb.Items.Clear();
                                cb.Items.AddRange(idNameListArray);
                                // The first entry is preselected. MaxDropDownItems equals the item
                                // count so the whole list shows without scrolling, and it must
                                // stay within the 1 to 100 range that ComboBox accepts.
                                cb.SelectedIndex = 0;
                                cb.MaxDropDownItems = idNameListArray.Length;

                                // 一番幅の広い項目に合わせて、DropDownWidth を設定する
                                var g = cb.CreateGraphics();
                                int maxWidth = 0;
                                foreach (string str in cb.Items)
                                {
                                    maxWidth = (int)Math.Max(maxWidth, g.MeasureString(str, JALLETORFont.DefaultUIFont).Width);
                                }

                                // The drop-down is the widest text plus 3, plus one arrow width on
                                // each side. This matches the inset text rectangle in DrawItem.
                                // For example, a widest text of 150 with a 10-pixel arrow gives
                                // 173.
                                cb.DropDownWidth = maxWidth + 3 + Resources.Header_Print_Arrow_N.Width * 2;
                                g.Dispose();

                                cb.BackColor = DAPColorTheme.ControlBackColor;
                            }
                            finally
                            {
                                cb.EndUpdate();
                            }

                            // If the list is narrower than the button pair, the combo box narrows
                            // to match it.
                            if (cb.DropDownWidth < button.Width + menuButton.Width)
                            {
                                cb.Width = cb.DropDownWidth;
                            }

                            cb.Location = new Point(button.Location.X - cb.DropDownWidth + button.Width + menuButton.Width, button.Location.Y + button.Height - cb.Height);

                            // メニューボタンのコントロール処理
                            menuButton.MouseClick += (object sender, MouseEventArgs e) =>
                            {
                                // Before opening, the selection is moved to the stored print type.
                                // If no id matches, the previous selection stays.
                                for (int index = 0; index < idListArray.Length; index++)
                                {
                                    if (idListArray[index] == Settings.Default.SelectPrintType)
                                    {
                                        cb.SelectedIndex = index;
                                        break;
                                    }
                                }
                                cb.DroppedDown = !cb.DroppedDown;
                            };

                            cb.DrawItem += (object sender, DrawItemEventArgs e) =>
                            {
                                // An index of -1 means there is no item to draw.
                                if (e.Index == -1)
                                {
                                    return;
                                }

                                e.DrawBackground();
                                var g = e.Graphics;
                                var bounds = e.Bounds;
                                StringFormat sf = new StringFormat();
                                sf.Alignment = StringAlignment.Far;
                                sf.LineAlignment = StringAlignment.Center;
                                // The text area is inset by one arrow width on each side, with
                                // text right-aligned and vertically centered.
                                var rect = new Rectangle(bounds.X + Resources.Header_Print_Arrow_N.Width, bounds.Y, bounds.Width - Resources.Header_Print_Arrow_N.Width * 2, bounds.Height);

                                var selectedBrush = new SolidBrush(Color.FromArgb(110, 110, 110));
                                var backgroundBrush = new SolidBrush(Color.FromArgb(64, 64, 64));
                                var textBrush = new SolidBrush(Color.FromArgb(200, 200, 200));
                                // The highlighted row uses a lighter gray fill with white text,
                                // and other rows use a darker fill with light gray text.
                                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                                {
                                    g.FillRectangle(selectedBrush, bounds);
                                    g.DrawString(cb.Items[e.Index].ToString(), JALLETORFont.DefaultUIFont, System.Drawing.Brushes.White, rect, sf);
                                }
                                else
                                {
                                    g.FillRectangle(backgroundBrush, bounds);
                                    g.DrawString(cb.Items[e.Index].ToString(), JALLETORFont.DefaultUIFont, textBrush, rect, sf);
                                }
                                // A new brush set and StringFormat are created and disposed for
                                // every item drawn.
                                selectedBrush.Dispose();
                                backgroundBrush.Dispose();
                                textBrush.Dispose();
                                sf.Dispose();
                                g.Dispose();
                            };
                            cb.DropDown += (object sender, System.EventArgs e) =>
                            {
                                // While the list is open the menu button is shown pressed, and
                                // DropDownClosed releases it.
                                menuButton.Down = true;
                                menuButton.Invalidate();
                            };
                            cb.MeasureItem += (object sender, MeasureItemEventArgs e) =>
                            {
                                // Each item is the UI font height plus 2 scaled pixels. The
                                // drop-down height is set to hold all MaxDropDownItems rows plus 2
                                // pixels, so no scroll bar appears.
                                e.ItemHeight = JALLETORFont.DefaultUIFont.Height + (int)JALLETORUtility.ScaleY(2, JALLETORConst.DefaultDPI);
                                cb.DropDownHeight = e.ItemHeight * cb.MaxDropDownItems + 2;
                            };
                            cb.SelectionChangeCommitted += (object sender, EventArgs e) =>
                            {
                                // The saved value is the id, not the index, and the menu click
                                // maps it back to an index through idListArray.
                                Settings.Default.SelectPrintType = idListArray[cb.SelectedIndex];
                                Settings.Default.Save();
                            };
                            cb.DropDownClosed += (object sender, EventArgs e) =>
                                                             {
                                                                 menuButton.Down = false;
                                                                 menuButton.Invalidate();
                                                             };

                            // pos.X is now the menu button's right edge, so the drop-down list's
                            // right end lines up with it. The Y value is scaled from 96 DPI.
                            var tmpCbLocation = new Point(pos.X - cb.DropDownWidth, pos.Y);
                            tmpCbLocation.Y = (int)Common.Utility.JALLETORUtility.ScaleY(tmpCbLocation.Y, 96);
                            cb.Location = tmpCbLocation;

                            optionPanel.Controls.Add(cb);
                            cb.Enabled = exitstFocusThumbnail;
                            // Like the menu button, the combo box is disabled whenever no
                            // thumbnail has focus.
                            RegisterDisableTargetItem(DAPTargetDisableConditions.NoThumbnailFocus, cb);
                        }
                    }
                });

                // This runs after all buttons are registered, so the current edit-mode conditions
                // apply to the new controls.
                InitControlDisableEditMode();
            }
            finally
            {
                JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
            }
        }

        /// <summary>
        /// 左右の矢印キーでフォーカスアイテムの変更を行うとき[true] (継承先でオーバーライドして詳細処理を実装)
        /// </summary>
        protected override bool EffectiveKeyLeftRight()
        {
            // Always returns true, so left and right arrow keys are handled as moving the focused
            // item while this view is active.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The view is 46 pixels tall and auto-sized, with DPI auto-scaling from a 96 DPI base.
        /// Because ScaleChildren is false, child sizes rely on the JALLETORUtility scaling above.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            BackgroundImageLayout = ImageLayout.None;
            DoubleBuffered = true;
            Margin = new Padding(4);
            Name = "DAPToolBarView";
            Size = new Size(0, 46);
            Tag = "ツールバー";
            ResumeLayout(false);
        }
    }
}
