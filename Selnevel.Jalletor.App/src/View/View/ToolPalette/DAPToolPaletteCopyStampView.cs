/*
 * Implements a tool-palette tab for copy-stamp and dust-reduction editing of the focused image,
 * turning button, check box, radio and slider input into controller requests and saving the pen
 * type, radius and fixed-source flag in application settings. The constructor builds the controls,
 * restores those saved values and sends them to the controller, then leaves every control group
 * disabled. Two manual-reset events record that the thumbnail's properties are ready and that the
 * preview is built. Only when both are set does SetPropertyDataToControls post a UI-thread update
 * that enables the groups from the two property values read in GetPropertyDataFromImage. Mode
 * requests pass through NotifyCopyStampSetMode, where each mode button toggles against the current
 * mode, and EventCopyStampModeChanged notifications drive which mode button is shown selected.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Dcf.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;
using Resources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
    /// <summary>スタンプ ビュー</summary>
    public class DAPToolPaletteCopyStampView : DAPToolPaletteView
    {

        #region 宣言

        /// <summary>円の半径 設定ヘルパ</summary>
        private DCFSliderEditHelper radiusHelper;
        /// <summary>イメージ撮影設定コントロール</summary>
        private Control[] imageShotSettingControls;
        /// <summary>ゴミ消しデータ コントロール</summary>
        private Control[] dustDeleteDataControls;
        /// <summary>スタンプ機能モード切替コントロール</summary>
        private Control[] copyStampModeControls;
        /// <summary>スタンプデータ コントロール</summary>
        private Control[] copyStampDataControls;
        /// <summary>スタンプ Undo Redo コントロール</summary>
        private Control[] copyStampUndoRedoControls;
        /// <summary>準備イベント</summary>
        private ManualResetEvent readyPropertyThumbnailEvent = new ManualResetEvent(false);
        /// <summary>プレビュー作成完了イベント</summary>
        private ManualResetEvent previewSetupCompletedEvent = new ManualResetEvent(false);
        /// <summary>ゴミ消しデータ 管理</summary>
        private PropertiesValidChecker<UInt32> dustDeleteDataChecker = new PropertiesValidChecker<uint>();
        /// <summary>スタンプ データ管理</summary>
        private PropertiesValidChecker<UInt32> copyStampDataChecker = new PropertiesValidChecker<uint>();
        /// <summary>スタンプモード用</summary>
        private DAPCopyStampMode _selectedMode;

        /// <summary>
        /// Tied to the panel position rather than to a constant, so moving bottomPanel in the
        /// designer changes both this minimum and the DefaultViewHeight set in the constructor.
        /// </summary>
        public override int DispMinHeight
        {
            get
            {
                // The top of the hidden bottom panel, 273 at design size, marks the smallest
                // height that still shows every control.
                return this.bottomPanel.Top;
            }
        }

        /// <summary>
        /// Only the numeric box is considered here. Dragging the track bar or clicking a button
        /// never counts as editing.
        /// </summary>
        protected override bool IsEditing
        {
            get
            {
                // Counts as editing only while the numeric box has focus, so typing in it is
                // treated as an edit in progress.
                return radiusNumeric.Focused;
            }
        }

        /// <summary>スタンプ モード</summary>
        public DAPCopyStampMode SelectedMode
        {
            get { return this._selectedMode; }
            // The change event is raised only when the value actually differs. Setting the same
            // mode again sends no notification.
            private set
            {
                if ( _selectedMode != value )
                {
                    this._selectedMode = value;
                    // The field is stored before the controller is told, so anything reading
                    // SelectedMode during the notification already sees the new mode.
                    this.mainController.EventCopyStampModeChanged.Request( _selectedMode );
                }
            }
        }
        #endregion

        #region 初期化

        /// <summary>コンストラクタ</summary>
        public DAPToolPaletteCopyStampView( DAPController mainController, string name )
            : base( mainController, name, JalletorToolPaletteTabID.TabOperateCopyStamp )
        {
            // Must run first, because every control field used below stays null until the designer
            // code creates it.
            InitializeComponent();

            // The hidden bottom panel's top also serves as the default height.
            this.DefaultViewHeight = this.bottomPanel.Top;

            this.SetBackColor();

            //テキスト設定
            SetControlText();
            //ツールチップ設定
            SetToolTip();

            //通知イベントハンドラ追加
            AddNotifyEventHadler();
            // Reads recipeCopyPastePanel, so it depends on InitializeComponent having created that
            // panel.
            RecipeCopyPastePanelEventHadler();

            // Sent explicitly because the setter stays silent when the value equals the field's
            // default, yet the controller still needs the starting mode.
            this.mainController.EventCopyStampModeChanged.Request( SelectedMode );

            // Sets radiusHelper and hooks numRadius_ValueChanged to its ValueChanged event. From
            // then on, every radius change the helper reports is saved to Settings and sent to the
            // controller.
            InitControlHelper();

            // Builds the five control groups. SetControlDisable passes these arrays on, so this
            // call has to come before the next line.
            CreateEnableControls();
            // Everything starts disabled and unselected. Only SetPropertyDataToControls enables
            // groups later, and only once both readiness signals are set.
            SetControlDisable();

            fixCopySourcePositionCheckBox.Checked = Settings.Default.ToolPaletteCopyStampFixSourcePosition;
            // The saved value is sent directly. Setting Checked raises CheckedChanged only when
            // the value differs from the designer default, so the handler cannot be relied on to
            // notify the controller here.
            this.mainController.EventCopyStampFixedPosition.Request( fixCopySourcePositionCheckBox.Checked );

            // The designer starts with brush checked. When the saved flag is false, this line
            // unchecks brush, which raises radioButton_CheckedChanged, saves the same value and
            // notifies the controller. The explicit request below covers the case where nothing
            // changes and no event fires.
            brushRadioButton.Checked = Settings.Default.ToolPaletteCopyStampPenTypeBrush;
            // Both buttons are set from the one saved flag, so exactly one of them ends up
            // checked.
            pencilRadioButton.Checked = !Settings.Default.ToolPaletteCopyStampPenTypeBrush;
            mainController.EventCopyStampSetType.Request( brushRadioButton.Checked );

            radiusTrackBar.Value = Settings.Default.ToolPaletteCopyStampRadius;
            // The TrackBar throws ArgumentOutOfRangeException for values outside 5..100. A saved
            // radius must therefore stay inside that range.
            mainController.EventCopyStampSetRadius.Request( radiusTrackBar.Value );

            // The field itself is passed by ref. The four text-bearing toggle buttons get their
            // images here, while the clear and undo/redo buttons already have images assigned in
            // InitializeComponent.
            DAPImageUtility.SetBitmapImage20( ref dustDeleteDataButton );
            DAPImageUtility.SetBitmapImage20( ref restoreLightButton );
            DAPImageUtility.SetBitmapImage20( ref restoreDarkButton );
            DAPImageUtility.SetBitmapImage20( ref selectCopySourceButton );

            this.Disposed += DAPToolPaletteCopyStampView_Disposed;

            //ツールチップ設定
            DAPToolTipManager.Instance.SetToolTip( restoreLightButton, Resources.LOCAL1134 );
            // Together with the call above, these register tooltips for ten controls. The clear
            // button gets its tooltip in SetToolTip, while the numeric box, the check box and the
            // dust-delete button get none.
            DAPToolTipManager.Instance.SetToolTip( restoreDarkButton, Resources.LOCAL1135 );
            DAPToolTipManager.Instance.SetToolTip( selectCopySourceButton, Resources.LOCAL1136 );
            DAPToolTipManager.Instance.SetToolTip( brushRadioButton, Resources.LOCAL1132 );
            DAPToolTipManager.Instance.SetToolTip( pencilRadioButton, Resources.LOCAL1133 );
            DAPToolTipManager.Instance.SetToolTip( radiusTrackBar, Resources.LOCAL1137 );
            DAPToolTipManager.Instance.SetToolTip( copyStampRevertButton, Resources.LOCAL1114 );
            DAPToolTipManager.Instance.SetToolTip( copyStampUndoButton, Resources.LOCAL1113 );
            DAPToolTipManager.Instance.SetToolTip( copyStampRedoButton, Resources.LOCAL1115 );
            DAPToolTipManager.Instance.SetToolTip( copyStampApplyAllButton, Resources.LOCAL1116 );
            
        }

        /// <summary>
        /// Releases only the two wait events. Controller subscriptions and designer components are
        /// released in Dispose(bool).
        /// </summary>
        private void DAPToolPaletteCopyStampView_Disposed(object sender, EventArgs e)
        {
            // Disposing twice does nothing, because each event is set to null after it is
            // released. This handler and Dispose(bool) both release the same events.
            if (readyPropertyThumbnailEvent != null)
            {
                readyPropertyThumbnailEvent.Dispose();
                readyPropertyThumbnailEvent = null;
            }
            if (previewSetupCompletedEvent != null)
            {
                previewSetupCompletedEvent.Dispose();
                previewSetupCompletedEvent = null;
            }
        }
        #endregion

        #region 通知系イベント

        #region 各ボタンのClickイベント
        /// <summary>スタンプデータ クリアボタン Click</summary>
        private void clearCopyStampButton_Click( object sender, EventArgs e )
        {
            // Reverts the stamp setting and the dust-delete data together.
            this.RevertRecipeItems(new[] {PropertyID.CopyStampSetting, PropertyID.DustDeleteData});
        }

        /// <summary>ゴミ消しデータ反映ボタン Click</summary>
        private void dustDeleteDataButton_Click( object sender, EventArgs e )
        {
            // The controller request is sent even when nothing has focus. Only the reparse depends
            // on FocusThumbnail being non-null.
            mainController.EventCopyStampApplyDDD.Request();
            DSFImage image = mainController.FocusThumbnail;
            if ( null != image )
            {
                // The file is parsed again after the dust data is applied, so the image reflects
                // the change.
                image.RequestParseFile();
            }
        }

        /// <summary>暗い部分の修復モード ボタン Click</summary>
        private void restoreLightButton_Click( object sender, EventArgs e )
        {
            // Goes through NotifyCopyStampSetMode rather than setting SelectedMode directly, so a
            // second click on the active mode's button returns the tool to Scroll. The dark and
            // copy-source buttons work the same way.
            NotifyCopyStampSetMode( DAPCopyStampMode.DustReductionLight );
        }

        /// <summary>明るい部分の修復モード ボタン Click</summary>
        private void restoreDarkButton_Click( object sender, EventArgs e )
        {
            NotifyCopyStampSetMode( DAPCopyStampMode.DustReductionDark );
        }

        /// <summary>コピー元設定モード ボタン Click</summary>
        private void setCopyStampSrcButton_Click( object sender, EventArgs e )
        {
            NotifyCopyStampSetMode( DAPCopyStampMode.SelectCopySource );
        }

        /// <summary>コピー元設定モード ボタン EnabledChanged</summary>
        private void setCopyStampSrcButton_EnabledChanged( object sender, EventArgs e )
        {
            // When the copy-source button becomes disabled, the view falls back to Scroll. This
            // keeps the source-selection mode from staying active while its button cannot be
            // pressed.
            if ( !selectCopySourceButton.Enabled )
            {
                NotifyCopyStampSetMode( DAPCopyStampMode.Scroll );
            }
        }

        /// <summary>すべて元に戻す ボタン Click</summary>
        private void copyStampRevertButton_Click( object sender, EventArgs e )
        {
            // Revert, undo, redo and apply-all only forward to the controller. Their enabled state
            // comes from NotifyCopyStampCapability.
            mainController.EventCopyStampRevert.Request();
        }

        /// <summary>元に戻す ボタン Click</summary>
        private void copyStampUndoButton_Click( object sender, EventArgs e )
        {
            mainController.EventCopyStampUndo.Request();
        }

        /// <summary>やり直し ボタン Click</summary>
        private void copyStampRedoButton_Click( object sender, EventArgs e )
        {
            mainController.EventCopyStampRedo.Request();
        }

        /// <summary>全体に適用ボタン Click</summary>
        private void copyStampApplyAllButton_Click( object sender, EventArgs e )
        {
            mainController.EventCopyStampApplyAll.Request();
        }
        #endregion

        #region チェックボックス、ラジオボタン、その他コントロールのイベント
        /// <summary>
        /// Bound to fixCopySourcePositionCheckBox in InitializeComponent. Each change is written to
        /// Settings and saved at once, and the controller is notified after that.
        /// </summary>
        private void checkBoxCopyStamp_CheckedChanged( object sender, EventArgs e )
        {
            Settings.Default.ToolPaletteCopyStampFixSourcePosition = fixCopySourcePositionCheckBox.Checked;
            Settings.Default.Save();
            mainController.EventCopyStampFixedPosition.Request( fixCopySourcePositionCheckBox.Checked );
        }

        /// <summary>
        /// Both radio buttons are wired to this one handler in InitializeComponent.
        /// </summary>
        private void radioButton_CheckedChanged( object sender, EventArgs e )
        {
            // Checking one radio button unchecks the other, and each change raises CheckedChanged.
            // Reacting only to the brush button saves the setting and notifies the controller once
            // per switch.
            if ( sender == brushRadioButton )
            {
                Settings.Default.ToolPaletteCopyStampPenTypeBrush = brushRadioButton.Checked;
                Settings.Default.Save();
                mainController.EventCopyStampSetType.Request( brushRadioButton.Checked );
            }
        }

        /// <summary>
        /// Wired to radiusHelper.ValueChanged, not to a control. The value is read from
        /// radiusTrackBar rather than from the event args, so the slider's value is what gets saved
        /// and sent. Settings are saved on every reported change.
        /// </summary>
        private void numRadius_ValueChanged( object sender, EventArgs e )
        {
            Settings.Default.ToolPaletteCopyStampRadius = radiusTrackBar.Value;
            Settings.Default.Save();
            mainController.EventCopyStampSetRadius.Request( radiusTrackBar.Value );
        }
        #endregion
        #endregion

        #region UI系初期化

        /// <summary>テキスト 設定</summary>
        private void SetControlText()
        {
            // Name and Tag are both set to the shared name constant, replacing the values the
            // designer assigned.
            this.Tag = this.Name = DAPToolPaletteCopyStampView.ToolPaletteCopyStampViewName;
            // The designer placeholder texts are replaced by resource strings. The clear and
            // undo/redo buttons keep VisibleText false and show only their images.
            this.dustDeleteDataButton.Text = Resources.LOCAL0957;
            this.restoreLightButton.Text = Resources.LOCAL0363;
            this.restoreDarkButton.Text = Resources.LOCAL0364;
            this.selectCopySourceButton.Text = Resources.LOCAL0365;
            this.fixCopySourcePositionCheckBox.Text = Resources.LOCAL0366;
            this.penTypeLabel.Text = Resources.LOCAL0367;
            this.brushRadioButton.Text = Resources.LOCAL0368;
            this.pencilRadioButton.Text = Resources.LOCAL0369;
            this.radiusLabel.Text = Resources.LOCAL0362;
        }

        /// <summary>ToolTip 設定</summary>
        private void SetToolTip()
        {
            DAPToolTipManager.Instance.SetToolTip( clearCopyStampButton, Resources.LOCAL1053 );
        }
        #endregion

        #region 通知系

        #region 通知イベントハンドラ追加・削除

        /// <summary>
        /// Subscribes fifteen handlers. RemoveNotifyEventHadler must mirror this list exactly, or
        /// the controller keeps a handler that points into a disposed view.
        /// </summary>
        private void AddNotifyEventHadler()
        {
            mainController.EventThumbnailSelectChanged.Notify += NotifyThumbnailSelectChanged;
            mainController.NotifyReadyPropertyThumbnail += NotifyReadyPropertyThumbnail;
            mainController.NotifyPropertyChangedThumbnail += NotifyPropertyChangedThumbnail;
            mainController.EventPreviewSetupCompleted.Notify += NotifyPreviewSetupCompleted;
            mainController.EventPreviewProcessDisposed.Notify += NotifyPreviewProcessDisposed;
            mainController.EventCopyStampSetMode.Notify += NotifyCopyStampSetMode;
            mainController.EventCopyStampModeChanged.Notify += NotifyCopyStampModeChanged;
            mainController.EventCopyStampRadiusChanged.Notify += NotifyCopyStampRadiusChanged;
            mainController.EventCopyStampTypeChanged.Notify += NotifyCopyStampTypeChanged;
            mainController.EventCopyStampCapability.Notify += NotifyCopyStampCapability;
            mainController.EventCanCopyStampUndo.Notify += NotifyCanCopyStampUndo;
            mainController.EventCanCopyStampRedo.Notify += NotifyCanCopyStampRedo;
            mainController.EventChangeMode.Notify += NotifyChangeMode;
            mainController.EventSelectedTreeNodeChanged.Notify += NotifySelectedTreeNodeChanged;
            mainController.EventCollectionSelected.Notify += NotifyCollectionSelected;
        }

        /// <summary>
        /// Within this class it is called only from Dispose(bool).
        /// </summary>
        private void RemoveNotifyEventHadler()
        {
            mainController.EventThumbnailSelectChanged.Notify -= NotifyThumbnailSelectChanged;
            mainController.NotifyReadyPropertyThumbnail -= NotifyReadyPropertyThumbnail;
            mainController.NotifyPropertyChangedThumbnail -= NotifyPropertyChangedThumbnail;
            mainController.EventPreviewSetupCompleted.Notify -= NotifyPreviewSetupCompleted;
            mainController.EventPreviewProcessDisposed.Notify -= NotifyPreviewProcessDisposed;
            mainController.EventCopyStampSetMode.Notify -= NotifyCopyStampSetMode;
            mainController.EventCopyStampModeChanged.Notify -= NotifyCopyStampModeChanged;
            mainController.EventCopyStampRadiusChanged.Notify -= NotifyCopyStampRadiusChanged;
            mainController.EventCopyStampTypeChanged.Notify -= NotifyCopyStampTypeChanged;
            mainController.EventCopyStampCapability.Notify -= NotifyCopyStampCapability;
            mainController.EventCanCopyStampUndo.Notify -= NotifyCanCopyStampUndo;
            mainController.EventCanCopyStampRedo.Notify -= NotifyCanCopyStampRedo;
            mainController.EventChangeMode.Notify -= NotifyChangeMode;
            mainController.EventSelectedTreeNodeChanged.Notify -= NotifySelectedTreeNodeChanged;
            mainController.EventCollectionSelected.Notify -= NotifyCollectionSelected;
        }

        #endregion


        /// <summary>
        /// Called with the focus image and the whole selection. The signals are reset only for a
        /// supported still image while this tab is selected. In every case the controls are
        /// disabled and wait for fresh notifications.
        /// </summary>
        protected override void NotifyThumbnailSelectChangedSubAction( DSFImage image, DSFImage[] images )
        {
            //静止画対応ファイルを選んでいて、ツールパレット本体を選んでいるなら
            if ( null != image && image.IsSupportedFile && !image.IsMovieFile && this.IsSelectedTab )
            {
                // Resets both signals so that readiness left over from the previous image cannot
                // enable the controls. They are set again when the new image's property and
                // preview notifications arrive.
                readyPropertyThumbnailEvent.Reset();
                previewSetupCompletedEvent.Reset();
            }

            this.SetControlDisable();
        }

        /// <summary>
        /// thumbnailID is not consulted. SetPropertyDataToControls takes the focus image from
        /// thumbnailIdValidator.
        /// </summary>
        protected override void NotifyReadyPropertyThumbnailSubAction( UInt64 thumbnailID )
        {
            // The event is set before the controls are refreshed, so the readiness check inside
            // SetPropertyDataToControls already sees this signal.
            this.readyPropertyThumbnailEvent.Set();

            this.SetPropertyDataToControls();
        }
        /// <summary>
        /// Neither signal is touched here, so a property change refreshes the controls only when
        /// both signals are already set.
        /// </summary>
        protected override void NotifyPropertyChangedThumbnailSubAction( DSFImage image )
        {
            this.SetPropertyDataToControls();
        }

        private void NotifyPreviewSetupCompleted()
        {
            // The same ordering applies here: the signal is set first, then the controls are
            // refreshed.
            this.previewSetupCompletedEvent.Set();

            this.SetPropertyDataToControls();
        }

        /// <summary>
        /// Clears only the preview signal and leaves the property signal set. A later
        /// NotifyPreviewSetupCompleted on its own is then enough to enable the controls again.
        /// </summary>
        private void NotifyPreviewProcessDisposed()
        {
            // The null check covers a notification that arrives after the event has been disposed.
            if ( previewSetupCompletedEvent != null )
                previewSetupCompletedEvent.Reset();

            this.SetControlDisable();
        }

        /// <summary>
        /// Receives both button clicks and controller requests. Example: with SelectedMode at
        /// DustReductionLight and the light button enabled, a DustReductionLight request yields
        /// Scroll, while a DustReductionDark request with the dark button enabled yields
        /// DustReductionDark.
        /// </summary>
        private void NotifyCopyStampSetMode( DAPCopyStampMode mode )
        {
            DAPCopyStampMode changeMode = mode;

            // A mode not listed in any case keeps changeMode equal to the request, the same result
            // as the two pass-through cases.
            switch ( mode )
            {
                case DAPCopyStampMode.DustReductionLight:
                    // Pressing the button of the mode that is already active switches back to
                    // Scroll, so each button acts as a toggle. If the button is disabled, the
                    // requested mode is passed through unchanged.
                    changeMode = restoreLightButton.Enabled ? (SelectedMode != DAPCopyStampMode.DustReductionLight) ? DAPCopyStampMode.DustReductionLight : DAPCopyStampMode.Scroll : changeMode;
                    break;
                case DAPCopyStampMode.DustReductionDark:
                    changeMode = restoreDarkButton.Enabled ? (SelectedMode != DAPCopyStampMode.DustReductionDark) ? DAPCopyStampMode.DustReductionDark : DAPCopyStampMode.Scroll : changeMode;
                    break;
                case DAPCopyStampMode.SelectCopySource:
                    changeMode = selectCopySourceButton.Enabled ? (SelectedMode != DAPCopyStampMode.SelectCopySource) ? DAPCopyStampMode.SelectCopySource : DAPCopyStampMode.Scroll : changeMode;
                    break;
                case DAPCopyStampMode.SelectCopyDestination:
                // These modes are applied as requested, with no toggling and no check of any
                // button.
                case DAPCopyStampMode.Scroll:
                    changeMode = mode;
                    break;
            }

            SelectedMode = changeMode;
        }

        /// <summary>
        /// Maps the notified mode to the one button to highlight. SelectCopyDestination, Scroll and
        /// any other value clear every highlight.
        /// </summary>
        private void NotifyCopyStampModeChanged( DAPCopyStampMode copyStampMode )
        {
            switch ( copyStampMode )
            {
                case DAPCopyStampMode.SelectCopySource:
                    selectedTogleButton( selectCopySourceButton );
                    break;
                case DAPCopyStampMode.SelectCopyDestination:
                case DAPCopyStampMode.Scroll:
                    selectedTogleButton( null );
                    break;
                case DAPCopyStampMode.DustReductionDark:
                    selectedTogleButton( restoreDarkButton );
                    break;
                case DAPCopyStampMode.DustReductionLight:
                    selectedTogleButton( restoreLightButton );
                    break;
                default:
                    selectedTogleButton( null );
                    break;
            }
        }

        private void NotifyCopyStampRadiusChanged( int radius )
        {
            // While the slider is disabled, radius updates from the controller are ignored.
            if ( !radiusTrackBar.Enabled )
            {
                return;
            }

            int newRadius = radius;
            // The value is clamped to the slider's range, because the Value setter rejects
            // anything outside it. For example, 150 becomes 100 and 2 becomes 5.
            if ( radius < radiusTrackBar.Minimum )
            {
                newRadius = radiusTrackBar.Minimum;
            }
            else if ( radius > radiusTrackBar.Maximum )
            {
                newRadius = radiusTrackBar.Maximum;
            }
            radiusTrackBar.Value = newRadius;
        }

        /// <summary>
        /// A notification is dropped, not queued, when either radio button is disabled. The buttons
        /// then keep their last state until the next notification arrives.
        /// </summary>
        private void NotifyCopyStampTypeChanged( bool useBrush )
        {
            // The pen type is mirrored only while both radio buttons are enabled.
            if ( brushRadioButton.Enabled && pencilRadioButton.Enabled )
            {
                // When this changes brush's state, its CheckedChanged handler runs, saves the
                // value to Settings and requests EventCopyStampSetType again.
                brushRadioButton.Checked = useBrush;
                pencilRadioButton.Checked = !useBrush;
            }
        }

        /// <summary>
        /// Sets the four undo/redo group buttons from the reported flags. NotifyCanCopyStampUndo
        /// and NotifyCanCopyStampRedo later read these Enabled values back.
        /// </summary>
        private void NotifyCopyStampCapability( bool ddd, bool revert, bool undo, bool redo, bool applyAll )
        {
            copyStampRevertButton.Enabled = revert;
            copyStampUndoButton.Enabled = undo;
            copyStampRedoButton.Enabled = redo;
            copyStampApplyAllButton.Enabled = applyAll;
        }

        /// <summary>
        /// The undo button's enabled state is the answer to whether undo is possible. It mirrors
        /// the last capability report.
        /// </summary>
        private bool NotifyCanCopyStampUndo()
        {
            return copyStampUndoButton.Enabled;
        }

        /// <summary>
        /// Same pattern as undo. It answers false whenever SetControlDisable has disabled the
        /// group, whatever the last report said.
        /// </summary>
        private bool NotifyCanCopyStampRedo()
        {
            return copyStampRedoButton.Enabled;
        }

        /// <summary>
        /// The new layout mode itself is not examined. Every layout change resets the stamp mode.
        /// </summary>
        private void NotifyChangeMode( DAPLayoutMode mode )
        {
            // A layout mode change returns the tool to Scroll, so no stamp mode stays active
            // across views.
            NotifyCopyStampSetMode( DAPCopyStampMode.Scroll );
        }

        private void NotifySelectedTreeNodeChanged( TreeNode node, DAPReasonForChangedTreeNode reason, bool folderChanged )
        {
            // Changing the selected folder tree node also returns the tool to Scroll.
            NotifyCopyStampSetMode( DAPCopyStampMode.Scroll );
        }

        private void NotifyCollectionSelected( string name )
        {
            // Selecting a collection also returns the tool to Scroll.
            NotifyCopyStampSetMode( DAPCopyStampMode.Scroll );
        }

        #region 内部通知（親子以外）
        private void RecipeCopyPastePanelEventHadler()
        {
            // The copy and paste requests go straight to the controller. This view does nothing
            // with them.
            recipeCopyPastePanel.OnCopyRecipe += mainController.EventCopyToolPaletteRecipe.Request;
            recipeCopyPastePanel.OnPasteRecipe += mainController.EventPasteToolPaletteRecipe.Request;
        }

        #endregion

        #endregion

        /// <summary>
        /// Builds the helper that keeps radiusTrackBar and radiusNumeric in step, using the two
        /// converters below for the int-to-float and float-to-int directions.
        /// </summary>
        private void InitControlHelper()
        {
            Converter<Int32, Single> radiusSpinToTrack = delegate( Int32 i )
            {
                // Converts the spin value to the slider value. Dividing by 1.0 and rounding to one
                // decimal keeps integers unchanged: 32 becomes 32.0.
                return Convert.ToSingle( Math.Round( i / 1.0f, 1, MidpointRounding.AwayFromZero ) );
            };
            Converter<Single, Int32> radiusTrackToSpin = delegate( Single f )
            {
                // The cast truncates toward zero: 32.9 becomes 32.
                return ( Int32 )f;
            };
            radiusHelper = new DCFSliderEditHelper( this.radiusTrackBar, this.radiusNumeric, radiusSpinToTrack, radiusTrackToSpin, this.radiusNumeric );
            // Until this subscription exists, radius changes reach neither Settings nor the
            // controller.
            radiusHelper.ValueChanged += new EventHandler<DCFSliderEditSpinHelperEventArgs>( numRadius_ValueChanged );
        }

        /// <summary>
        /// Controls are enabled and disabled in units: the clear button alone, the dust-delete
        /// button alone, the three mode buttons, the seven pen and radius controls, and the four
        /// undo/redo buttons.
        /// </summary>
        private void CreateEnableControls()
        {
            this.imageShotSettingControls = new Control[]
                                                {
                                                    clearCopyStampButton,
                                                };

            this.dustDeleteDataControls = new Control[]
                                            {
                                                dustDeleteDataButton,
                                            };

            this.copyStampModeControls = new Control[]
                                            {
                                                restoreLightButton, restoreDarkButton, selectCopySourceButton,
                                            };

            this.copyStampDataControls = new Control[]
                                            {
                                                fixCopySourcePositionCheckBox, penTypeLabel, brushRadioButton, pencilRadioButton, radiusLabel, radiusTrackBar, radiusNumeric
                                            };

            this.copyStampUndoRedoControls = new Control[]
                                            {
                                                copyStampRevertButton, copyStampUndoButton, copyStampRedoButton, copyStampApplyAllButton,
                                            };
        }

        /// <summary>
        /// Asks the controller afresh on every call whether this tab has recipe data to paste, so
        /// the answer is never cached here.
        /// </summary>
        public override void CanPasteRecipeEnableChanged( Boolean enable )
        {
            bool hasItem = this.mainController.EventCanPasteRecipeFromToolPaletteTab.Request( ToolPaletteTabID );

            // Paste needs both the caller's flag and stored recipe data for this tab. If either is
            // false, pasting is disabled.
            recipeCopyPastePanel.CanPaste = enable & hasItem;
        }

        /// <summary>
        /// Both answers only read the recipe panel's flags. SetControlDisable clears those flags
        /// and SetPropertyDataToControls sets them.
        /// </summary>
        public override bool CanCopyToolPaletteRecipe()
        {
            return recipeCopyPastePanel.CanCopy;
        }

        public override bool CanPasteToolPaletteRecipe()
        {
            return recipeCopyPastePanel.CanPaste;
        }

        /// <summary>
        /// Runs on every tab switch. AddOrRemoveNotifyEvent adjusts the subscriptions before the
        /// signals are reset.
        /// </summary>
        public override void ChangeTab()
        {
            AddOrRemoveNotifyEvent();
            // Both signals are cleared on each tab change, so readiness reported before the switch
            // cannot enable the controls afterwards.
            readyPropertyThumbnailEvent.Reset();
            previewSetupCompletedEvent.Reset();
            // Controls start disabled here. They are enabled again only by
            // SetPropertyDataToControls once both signals are set.
            SetControlDisable();//ツールパレットが表示になった後に、ファイル未選択、プロパティ無効の状態になる。

            if ( IsSelectedTab )
            {
                SelectedTabChanged();
            }
        }

        /// <summary>
        /// Disables all five groups whatever their current state, blocks recipe copy and paste, and
        /// clears the mode highlights. When selectCopySourceButton goes from enabled to disabled,
        /// its EnabledChanged handler also returns the mode to Scroll, so a tab change, a new
        /// thumbnail selection or preview disposal each end any active stamp mode.
        /// </summary>
        private void SetControlDisable()
        {
            DAPControlDisableInvisibleManager.SetControlEnable( false, imageShotSettingControls );
            DAPControlDisableInvisibleManager.SetControlEnable( false, dustDeleteDataControls );
            DAPControlDisableInvisibleManager.SetControlEnable( false, copyStampModeControls );
            DAPControlDisableInvisibleManager.SetControlEnable( false, copyStampDataControls );
            DAPControlDisableInvisibleManager.SetControlEnable( false, copyStampUndoRedoControls );

            recipeCopyPastePanel.CanCopy = false;
            recipeCopyPastePanel.CanPaste = false;

            UncheckModeSelect();
        }

        private void UncheckModeSelect()
        {
            if ( copyStampModeControls == null )
            {
                return;
            }

            // Every entry in the mode group must be a DAPBitmapButton, otherwise this cast throws.
            // The null check covers calls made before CreateEnableControls has run.
            Array.ForEach( copyStampModeControls, c => ((DAPBitmapButton)c).Selected = false );
        }

        /// <summary>
        /// DSFImage から設定値を取得します。
        /// </summary>
        /// <param name="image">設定値使用元</param>
        protected override void GetPropertyDataFromImage( DSFImage image )
        {
            // A null image leaves both checkers holding their previous values and validity.
            if ( null == image )
            {
                return;
            }

            // This starting value is always overwritten by the first property read below.
            UInt32 idErrCode = 2;

            //ゴミ消しデータ
            UInt32 dustData;
            idErrCode = image.GetPropertyDataWithID( PropertyID.DustDeleteData, out dustData );
            // The value is stored together with whether the read succeeded. Later checks look at
            // IsValid before trusting Value.
            dustDeleteDataChecker.Set( dustData, idErrCode.IsOK() );

            //スタンプデータ
            UInt32 stampData;
            // Read the same way as the dust data. Its validity, together with the one-thumbnail
            // rule, decides whether the mode, data and undo/redo groups are enabled.
            idErrCode = image.GetPropertyDataWithID( PropertyID.CopyStampSetting, out stampData );
            copyStampDataChecker.Set( stampData, idErrCode.IsOK() );
        }

        /// <summary>
        /// 設定値をコントロールに反映します。
        /// </summary>
        protected override void SetPropertyDataToControls()
        {
            //スレッド同期中にクライアント領域が減ってビューが無くなると、スレッドが停止してしまうのでビューが使用可能か判断する
            DSFImage focusImage = thumbnailIdValidator.GetFocusImage();

            // Returns without touching any control when there is no focus image, when the file is
            // unsupported or a movie, or when the image is a Jalletor3-engine model. The controls keep
            // whatever state SetControlDisable last gave them.
            if ( null == focusImage
                 || !focusImage.IsSupportedFile
                 || focusImage.IsMovieFile
                 || focusImage.IsJalletor3EngineModel )
            {
                return;
            }

            // Both signals must be set before anything is enabled: the thumbnail's properties are
            // ready and the preview has been built. WaitOne(0) only tests the state and never
            // blocks. Without this check the controls could be enabled while either source is
            // still missing. The update is then posted with BeginInvoke so that it runs on the UI
            // thread.
            if ( previewSetupCompletedEvent.WaitOne( 0 ) && readyPropertyThumbnailEvent.WaitOne( 0 ) )
            {
                // The lambda reads the checkers when it runs, not when it is posted, so a
                // GetPropertyDataFromImage call in between is reflected in the result.
                this.BeginInvoke( new Action( () =>
                                        {
                                            Boolean ddEnable, ddChecked;

                                            // The dust-delete button is enabled only when both
                                            // properties were read successfully and both hold 0.
                                            // If either property failed to read, or either is
                                            // nonzero, the button is disabled.
                                            ddEnable = (dustDeleteDataChecker.IsValid & dustDeleteDataChecker.Value == 0)
                                                       & copyStampDataChecker.IsValid & copyStampDataChecker.Value == 0;

                                            // Value 1 shows the button as pressed. Any other
                                            // value, or a failed read, shows it as not pressed.
                                            ddChecked = dustDeleteDataChecker.IsValid & dustDeleteDataChecker.Value == 1;

                                            // Example: both properties valid with dust 0 and stamp
                                            // 0 leaves the button enabled and not pressed. Dust 1
                                            // leaves it disabled but shown pressed. Stamp 3 leaves
                                            // it disabled whatever the dust value is.
                                            DAPControlDisableInvisibleManager.SetControlEnable( ddEnable, dustDeleteDataControls );

                                            dustDeleteDataButton.Selected = ddChecked;

                                            // The mode, data and undo/redo groups need exactly one
                                            // selected thumbnail. With zero or several thumbnails
                                            // selected they stay disabled, even when the stamp
                                            // property is valid.
                                            Boolean oneSelect = ( mainController.EventGetSelectedThumbnailList.Request()).Length == 1;
                                            Boolean enable1 = copyStampDataChecker.IsValid && oneSelect;

                                            // The clear button is enabled whenever this point is
                                            // reached, with no check of either property.
                                            DAPControlDisableInvisibleManager.SetControlEnable( true, imageShotSettingControls );
                                            DAPControlDisableInvisibleManager.SetControlEnable( enable1, copyStampModeControls );
                                            DAPControlDisableInvisibleManager.SetControlEnable( enable1, copyStampDataControls );
                                            DAPControlDisableInvisibleManager.SetControlEnable( enable1, copyStampUndoRedoControls );

                                            if ( enable1 )
                                            {
                                                // Capabilities are requested only when the group is
                                                // enabled. The reply arrives through
                                                // NotifyCopyStampCapability and sets the four
                                                // undo/redo buttons one by one.
                                                mainController.EventGetCopyStampCapability.Request();
                                            }

                                            // The focus image is read again here because the
                                            // posted action may run after the focus has changed.
                                            // Copy and paste then follow the current image, not
                                            // the one that was checked before posting.
                                            var enable = thumbnailIdValidator.GetFocusImage() != null;

                                            recipeCopyPastePanel.CanCopy = enable;
                                            // The freshly read focus result is passed as the
                                            // caller flag, so paste also needs a focus image
                                            // besides stored recipe data.
                                            CanPasteRecipeEnableChanged(enable);

                                            Refresh();
                                        } ) );
            }
        }

        /// <summary>
        /// Called from NotifyCopyStampModeChanged with the button to highlight, or null. Example:
        /// with all three buttons enabled and restoreDarkButton passed, the light and copy-source
        /// buttons are cleared and only dark is shown selected.
        /// </summary>
        private void selectedTogleButton( DAPBitmapButton button )
        {
            // If any of the three mode buttons is disabled, the selection display is left
            // unchanged.
            if ( !restoreLightButton.Enabled || !restoreDarkButton.Enabled || !selectCopySourceButton.Enabled )
            {
                return;
            }

            // All three buttons are cleared first, so at most one of them is shown selected.
            UncheckModeSelect();

            if ( button != null )
            {
                // After the clear above, toggling always makes the given button selected. A null
                // argument leaves all buttons unselected.
                button.Selected = !button.Selected;
            }

            Refresh();
        }

        /// <summary>
        /// Managed cleanup runs only when disposing is true, and base.Dispose runs in every case.
        /// The wait events are released here first, so when base disposal raises Disposed, the
        /// handler finds them null and skips them.
        /// </summary>
        protected override void Dispose( Boolean disposing )
        {
            if ( disposing )
            {
                // Handlers are removed first, so the controller no longer calls into this view
                // once it is being torn down.
                RemoveNotifyEventHadler();

                if ( readyPropertyThumbnailEvent != null )
                {
                    readyPropertyThumbnailEvent.Dispose();
                    readyPropertyThumbnailEvent = null;
                }
                if ( previewSetupCompletedEvent != null )
                {
                    previewSetupCompletedEvent.Dispose();
                    previewSetupCompletedEvent = null;
                }

                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタを使って変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomPanel = new Panel();
            this.restoreDarkButton = new DAPBitmapButton();
            this.selectCopySourceButton = new DAPBitmapButton();
            this.restoreLightButton = new DAPBitmapButton();
            this.dustDeleteDataButton = new DAPBitmapButton();
            this.radiusNumeric = new DAPNumericUpDown();
            this.clearCopyStampButton = new DAPBitmapButton();
            this.copyStampApplyAllButton = new DAPBitmapButton();
            this.copyStampRedoButton = new DAPBitmapButton();
            this.copyStampUndoButton = new DAPBitmapButton();
            this.copyStampRevertButton = new DAPBitmapButton();
            this.radiusTrackBar = new DAPTrackBar();
            this.radiusLabel = new DAPLabel();
            this.pencilRadioButton = new DAPRadioButton();
            this.brushRadioButton = new DAPRadioButton();
            this.penTypeLabel = new DAPLabel();
            this.fixCopySourcePositionCheckBox = new DAPCheckBox();
            this.copyStampSeparator = new GroupBox();
            this.recipeCopyPastePanel = new DAPRecipeCopyPastePanel();
            ((System.ComponentModel.ISupportInitialize)(this.radiusNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radiusTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = Color.Red;
            this.bottomPanel.Location = new Point( 0, 273 );
            this.bottomPanel.Margin = new Padding( 0 );
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new Size( 298, 10 );
            this.bottomPanel.TabIndex = 18;
            this.bottomPanel.Visible = false;
            // 
            // restoreDarkButton
            // 
            this.restoreDarkButton.BorderColor = Color.Empty;
            this.restoreDarkButton.DrawBorder = false;
            this.restoreDarkButton.Enabled = false;
            this.restoreDarkButton.IconDisable = null;
            this.restoreDarkButton.IconDown = null;
            this.restoreDarkButton.IconHover = null;
            this.restoreDarkButton.IconNormal = null;
            this.restoreDarkButton.IconOffest = -1;
            this.restoreDarkButton.IconTextMargin = 0;
            this.restoreDarkButton.IsChecked = false;
            this.restoreDarkButton.IsValiableWidth = false;
            this.restoreDarkButton.Location = new Point( 151, 57 );
            this.restoreDarkButton.Name = "restoreDarkButton";
            this.restoreDarkButton.NormalDisableImage = null;
            this.restoreDarkButton.NormalDisableImageLeft = null;
            this.restoreDarkButton.NormalDisableImageRight = null;
            this.restoreDarkButton.NormalDownImage = null;
            this.restoreDarkButton.NormalDownImageLeft = null;
            this.restoreDarkButton.NormalDownImageRight = null;
            this.restoreDarkButton.NormalHoverImage = null;
            this.restoreDarkButton.NormalHoverImageLeft = null;
            this.restoreDarkButton.NormalHoverImageRight = null;
            this.restoreDarkButton.NormalImage = null;
            this.restoreDarkButton.NormalImageLeft = null;
            this.restoreDarkButton.NormalImageRight = null;
            this.restoreDarkButton.SelectDisableImage = null;
            this.restoreDarkButton.SelectDisableImageLeft = null;
            this.restoreDarkButton.SelectDisableImageRight = null;
            this.restoreDarkButton.SelectDownImage = null;
            this.restoreDarkButton.SelectDownImageLeft = null;
            this.restoreDarkButton.SelectDownImageRight = null;
            this.restoreDarkButton.Selected = false;
            this.restoreDarkButton.SelectHoverImage = null;
            this.restoreDarkButton.SelectHoverImageLeft = null;
            this.restoreDarkButton.SelectHoverImageRight = null;
            this.restoreDarkButton.SelectImage = null;
            this.restoreDarkButton.SelectImageLeft = null;
            this.restoreDarkButton.SelectImageRight = null;
            this.restoreDarkButton.Size = new Size( 144, 20 );
            this.restoreDarkButton.TabIndex = 3;
            this.restoreDarkButton.Text = "*CopyStampRepairDark";
            this.restoreDarkButton.Toggle = true;
            this.restoreDarkButton.UseVisualStyleBackColor = false;
            this.restoreDarkButton.VisibleText = true;
            this.restoreDarkButton.Click += new EventHandler(restoreDarkButton_Click);
            // 
            // selectCopySourceButton
            // 
            this.selectCopySourceButton.BorderColor = Color.Empty;
            this.selectCopySourceButton.DrawBorder = false;
            this.selectCopySourceButton.Enabled = false;
            this.selectCopySourceButton.IconDisable = null;
            this.selectCopySourceButton.IconDown = null;
            this.selectCopySourceButton.IconHover = null;
            this.selectCopySourceButton.IconNormal = null;
            this.selectCopySourceButton.IconOffest = -1;
            this.selectCopySourceButton.IconTextMargin = 0;
            this.selectCopySourceButton.IsChecked = false;
            this.selectCopySourceButton.IsValiableWidth = false;
            this.selectCopySourceButton.Location = new Point( 3, 83 );
            this.selectCopySourceButton.Name = "selectCopySourceButton";
            this.selectCopySourceButton.NormalDisableImage = null;
            this.selectCopySourceButton.NormalDisableImageLeft = null;
            this.selectCopySourceButton.NormalDisableImageRight = null;
            this.selectCopySourceButton.NormalDownImage = null;
            this.selectCopySourceButton.NormalDownImageLeft = null;
            this.selectCopySourceButton.NormalDownImageRight = null;
            this.selectCopySourceButton.NormalHoverImage = null;
            this.selectCopySourceButton.NormalHoverImageLeft = null;
            this.selectCopySourceButton.NormalHoverImageRight = null;
            this.selectCopySourceButton.NormalImage = null;
            this.selectCopySourceButton.NormalImageLeft = null;
            this.selectCopySourceButton.NormalImageRight = null;
            this.selectCopySourceButton.SelectDisableImage = null;
            this.selectCopySourceButton.SelectDisableImageLeft = null;
            this.selectCopySourceButton.SelectDisableImageRight = null;
            this.selectCopySourceButton.SelectDownImage = null;
            this.selectCopySourceButton.SelectDownImageLeft = null;
            this.selectCopySourceButton.SelectDownImageRight = null;
            this.selectCopySourceButton.Selected = false;
            this.selectCopySourceButton.SelectHoverImage = null;
            this.selectCopySourceButton.SelectHoverImageLeft = null;
            this.selectCopySourceButton.SelectHoverImageRight = null;
            this.selectCopySourceButton.SelectImage = null;
            this.selectCopySourceButton.SelectImageLeft = null;
            this.selectCopySourceButton.SelectImageRight = null;
            this.selectCopySourceButton.Size = new Size( 292, 20 );
            this.selectCopySourceButton.TabIndex = 4;
            this.selectCopySourceButton.Text = "*CopyStampCopySource";
            this.selectCopySourceButton.Toggle = true;
            this.selectCopySourceButton.UseVisualStyleBackColor = false;
            this.selectCopySourceButton.VisibleText = true;
            this.selectCopySourceButton.EnabledChanged += new EventHandler(setCopyStampSrcButton_EnabledChanged);
            this.selectCopySourceButton.Click += new EventHandler(setCopyStampSrcButton_Click);
            // 
            // restoreLightButton
            // 
            this.restoreLightButton.BorderColor = Color.Empty;
            this.restoreLightButton.DrawBorder = false;
            this.restoreLightButton.Enabled = false;
            this.restoreLightButton.IconDisable = null;
            this.restoreLightButton.IconDown = null;
            this.restoreLightButton.IconHover = null;
            this.restoreLightButton.IconNormal = null;
            this.restoreLightButton.IconOffest = -1;
            this.restoreLightButton.IconTextMargin = 0;
            this.restoreLightButton.IsChecked = false;
            this.restoreLightButton.IsValiableWidth = false;
            this.restoreLightButton.Location = new Point( 3, 57 );
            this.restoreLightButton.Name = "restoreLightButton";
            this.restoreLightButton.NormalDisableImage = null;
            this.restoreLightButton.NormalDisableImageLeft = null;
            this.restoreLightButton.NormalDisableImageRight = null;
            this.restoreLightButton.NormalDownImage = null;
            this.restoreLightButton.NormalDownImageLeft = null;
            this.restoreLightButton.NormalDownImageRight = null;
            this.restoreLightButton.NormalHoverImage = null;
            this.restoreLightButton.NormalHoverImageLeft = null;
            this.restoreLightButton.NormalHoverImageRight = null;
            this.restoreLightButton.NormalImage = null;
            this.restoreLightButton.NormalImageLeft = null;
            this.restoreLightButton.NormalImageRight = null;
            this.restoreLightButton.SelectDisableImage = null;
            this.restoreLightButton.SelectDisableImageLeft = null;
            this.restoreLightButton.SelectDisableImageRight = null;
            this.restoreLightButton.SelectDownImage = null;
            this.restoreLightButton.SelectDownImageLeft = null;
            this.restoreLightButton.SelectDownImageRight = null;
            this.restoreLightButton.Selected = false;
            this.restoreLightButton.SelectHoverImage = null;
            this.restoreLightButton.SelectHoverImageLeft = null;
            this.restoreLightButton.SelectHoverImageRight = null;
            this.restoreLightButton.SelectImage = null;
            this.restoreLightButton.SelectImageLeft = null;
            this.restoreLightButton.SelectImageRight = null;
            this.restoreLightButton.Size = new Size( 144, 20 );
            this.restoreLightButton.TabIndex = 2;
            this.restoreLightButton.Text = "*CopyStampRepairLight";
            this.restoreLightButton.Toggle = true;
            this.restoreLightButton.UseVisualStyleBackColor = false;
            this.restoreLightButton.VisibleText = true;
            this.restoreLightButton.Click += new EventHandler(restoreLightButton_Click);
            // 
            // dustDeleteDataButton
            // 
            this.dustDeleteDataButton.BorderColor = Color.Empty;
            this.dustDeleteDataButton.DrawBorder = false;
            this.dustDeleteDataButton.Enabled = false;
            this.dustDeleteDataButton.IconDisable = null;
            this.dustDeleteDataButton.IconDown = null;
            this.dustDeleteDataButton.IconHover = null;
            this.dustDeleteDataButton.IconNormal = null;
            this.dustDeleteDataButton.IconOffest = -1;
            this.dustDeleteDataButton.IconTextMargin = 0;
            this.dustDeleteDataButton.IsChecked = false;
            this.dustDeleteDataButton.IsValiableWidth = false;
            this.dustDeleteDataButton.Location = new Point( 3, 31 );
            this.dustDeleteDataButton.Name = "dustDeleteDataButton";
            this.dustDeleteDataButton.NormalDisableImage = null;
            this.dustDeleteDataButton.NormalDisableImageLeft = null;
            this.dustDeleteDataButton.NormalDisableImageRight = null;
            this.dustDeleteDataButton.NormalDownImage = null;
            this.dustDeleteDataButton.NormalDownImageLeft = null;
            this.dustDeleteDataButton.NormalDownImageRight = null;
            this.dustDeleteDataButton.NormalHoverImage = null;
            this.dustDeleteDataButton.NormalHoverImageLeft = null;
            this.dustDeleteDataButton.NormalHoverImageRight = null;
            this.dustDeleteDataButton.NormalImage = null;
            this.dustDeleteDataButton.NormalImageLeft = null;
            this.dustDeleteDataButton.NormalImageRight = null;
            this.dustDeleteDataButton.SelectDisableImage = null;
            this.dustDeleteDataButton.SelectDisableImageLeft = null;
            this.dustDeleteDataButton.SelectDisableImageRight = null;
            this.dustDeleteDataButton.SelectDownImage = null;
            this.dustDeleteDataButton.SelectDownImageLeft = null;
            this.dustDeleteDataButton.SelectDownImageRight = null;
            this.dustDeleteDataButton.Selected = false;
            this.dustDeleteDataButton.SelectHoverImage = null;
            this.dustDeleteDataButton.SelectHoverImageLeft = null;
            this.dustDeleteDataButton.SelectHoverImageRight = null;
            this.dustDeleteDataButton.SelectImage = null;
            this.dustDeleteDataButton.SelectImageLeft = null;
            this.dustDeleteDataButton.SelectImageRight = null;
            this.dustDeleteDataButton.Size = new Size( 292, 20 );
            this.dustDeleteDataButton.TabIndex = 1;
            this.dustDeleteDataButton.Text = "*ApplyDustDeleteData";
            this.dustDeleteDataButton.Toggle = true;
            this.dustDeleteDataButton.UseVisualStyleBackColor = false;
            this.dustDeleteDataButton.VisibleText = true;
            this.dustDeleteDataButton.Click += new EventHandler(dustDeleteDataButton_Click);
            // 
            // radiusNumeric
            // 
            this.radiusNumeric.Enabled = false;
            this.radiusNumeric.Location = new Point( 231, 192 );
            this.radiusNumeric.Minimum = new decimal( new Int32[] {
            5,
            0,
            0,
            0} );
            this.radiusNumeric.Name = "radiusNumeric";
            this.radiusNumeric.Size = new Size( 64, 19 );
            this.radiusNumeric.TabIndex = 11;
            this.radiusNumeric.Value = new decimal( new Int32[] {
            32,
            0,
            0,
            0} );
            // 
            // clearCopyStampButton
            // 
            this.clearCopyStampButton.BorderColor = Color.Empty;
            this.clearCopyStampButton.DrawBorder = false;
            this.clearCopyStampButton.Enabled = false;
            this.clearCopyStampButton.IconDisable = null;
            this.clearCopyStampButton.IconDown = null;
            this.clearCopyStampButton.IconHover = null;
            this.clearCopyStampButton.IconNormal = null;
            this.clearCopyStampButton.IconOffest = -1;
            this.clearCopyStampButton.IconTextMargin = 0;
            this.clearCopyStampButton.IsChecked = false;
            this.clearCopyStampButton.IsValiableWidth = false;
            this.clearCopyStampButton.Location = new Point( 231, 5 );
            this.clearCopyStampButton.Margin = new Padding( 3, 5, 3, 3 );
            this.clearCopyStampButton.Name = "clearCopyStampButton";
            this.clearCopyStampButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearCopyStampButton.NormalDisableImageLeft = null;
            this.clearCopyStampButton.NormalDisableImageRight = null;
            this.clearCopyStampButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearCopyStampButton.NormalDownImageLeft = null;
            this.clearCopyStampButton.NormalDownImageRight = null;
            this.clearCopyStampButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearCopyStampButton.NormalHoverImageLeft = null;
            this.clearCopyStampButton.NormalHoverImageRight = null;
            this.clearCopyStampButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearCopyStampButton.NormalImageLeft = null;
            this.clearCopyStampButton.NormalImageRight = null;
            this.clearCopyStampButton.SelectDisableImage = null;
            this.clearCopyStampButton.SelectDisableImageLeft = null;
            this.clearCopyStampButton.SelectDisableImageRight = null;
            this.clearCopyStampButton.SelectDownImage = null;
            this.clearCopyStampButton.SelectDownImageLeft = null;
            this.clearCopyStampButton.SelectDownImageRight = null;
            this.clearCopyStampButton.Selected = false;
            this.clearCopyStampButton.SelectHoverImage = null;
            this.clearCopyStampButton.SelectHoverImageLeft = null;
            this.clearCopyStampButton.SelectHoverImageRight = null;
            this.clearCopyStampButton.SelectImage = null;
            this.clearCopyStampButton.SelectImageLeft = null;
            this.clearCopyStampButton.SelectImageRight = null;
            this.clearCopyStampButton.Size = new Size( 64, 20 );
            this.clearCopyStampButton.TabIndex = 0;
            this.clearCopyStampButton.Tag = "";
            this.clearCopyStampButton.Toggle = false;
            this.clearCopyStampButton.UseVisualStyleBackColor = true;
            this.clearCopyStampButton.VisibleText = false;
            this.clearCopyStampButton.Click += new EventHandler(clearCopyStampButton_Click);
            // 
            // copyStampApplyAllButton
            // 
            this.copyStampApplyAllButton.BorderColor = Color.Empty;
            this.copyStampApplyAllButton.DrawBorder = false;
            this.copyStampApplyAllButton.Enabled = false;
            this.copyStampApplyAllButton.IconDisable = null;
            this.copyStampApplyAllButton.IconDown = null;
            this.copyStampApplyAllButton.IconHover = null;
            this.copyStampApplyAllButton.IconNormal = null;
            this.copyStampApplyAllButton.IconOffest = -1;
            this.copyStampApplyAllButton.IconTextMargin = 0;
            this.copyStampApplyAllButton.IsChecked = false;
            this.copyStampApplyAllButton.IsValiableWidth = false;
            this.copyStampApplyAllButton.Location = new Point( 227, 217 );
            this.copyStampApplyAllButton.Name = "copyStampApplyAllButton";
            this.copyStampApplyAllButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_RedoAll_D;
            this.copyStampApplyAllButton.NormalDisableImageLeft = null;
            this.copyStampApplyAllButton.NormalDisableImageRight = null;
            this.copyStampApplyAllButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_RedoAll_C;
            this.copyStampApplyAllButton.NormalDownImageLeft = null;
            this.copyStampApplyAllButton.NormalDownImageRight = null;
            this.copyStampApplyAllButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_RedoAll_R;
            this.copyStampApplyAllButton.NormalHoverImageLeft = null;
            this.copyStampApplyAllButton.NormalHoverImageRight = null;
            this.copyStampApplyAllButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_RedoAll_N;
            this.copyStampApplyAllButton.NormalImageLeft = null;
            this.copyStampApplyAllButton.NormalImageRight = null;
            this.copyStampApplyAllButton.SelectDisableImage = null;
            this.copyStampApplyAllButton.SelectDisableImageLeft = null;
            this.copyStampApplyAllButton.SelectDisableImageRight = null;
            this.copyStampApplyAllButton.SelectDownImage = null;
            this.copyStampApplyAllButton.SelectDownImageLeft = null;
            this.copyStampApplyAllButton.SelectDownImageRight = null;
            this.copyStampApplyAllButton.Selected = false;
            this.copyStampApplyAllButton.SelectHoverImage = null;
            this.copyStampApplyAllButton.SelectHoverImageLeft = null;
            this.copyStampApplyAllButton.SelectHoverImageRight = null;
            this.copyStampApplyAllButton.SelectImage = null;
            this.copyStampApplyAllButton.SelectImageLeft = null;
            this.copyStampApplyAllButton.SelectImageRight = null;
            this.copyStampApplyAllButton.Size = new Size( 68, 20 );
            this.copyStampApplyAllButton.TabIndex = 15;
            this.copyStampApplyAllButton.Text = "＞＞";
            this.copyStampApplyAllButton.Toggle = false;
            this.copyStampApplyAllButton.UseVisualStyleBackColor = true;
            this.copyStampApplyAllButton.VisibleText = false;
            this.copyStampApplyAllButton.Click += new EventHandler(copyStampApplyAllButton_Click);
            // 
            // copyStampRedoButton
            // 
            this.copyStampRedoButton.BorderColor = Color.Empty;
            this.copyStampRedoButton.DrawBorder = false;
            this.copyStampRedoButton.Enabled = false;
            this.copyStampRedoButton.IconDisable = null;
            this.copyStampRedoButton.IconDown = null;
            this.copyStampRedoButton.IconHover = null;
            this.copyStampRedoButton.IconNormal = null;
            this.copyStampRedoButton.IconOffest = -1;
            this.copyStampRedoButton.IconTextMargin = 0;
            this.copyStampRedoButton.IsChecked = false;
            this.copyStampRedoButton.IsValiableWidth = false;
            this.copyStampRedoButton.Location = new Point( 153, 217 );
            this.copyStampRedoButton.Name = "copyStampRedoButton";
            this.copyStampRedoButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Redo_D;
            this.copyStampRedoButton.NormalDisableImageLeft = null;
            this.copyStampRedoButton.NormalDisableImageRight = null;
            this.copyStampRedoButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Redo_C;
            this.copyStampRedoButton.NormalDownImageLeft = null;
            this.copyStampRedoButton.NormalDownImageRight = null;
            this.copyStampRedoButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Redo_R;
            this.copyStampRedoButton.NormalHoverImageLeft = null;
            this.copyStampRedoButton.NormalHoverImageRight = null;
            this.copyStampRedoButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Redo_N;
            this.copyStampRedoButton.NormalImageLeft = null;
            this.copyStampRedoButton.NormalImageRight = null;
            this.copyStampRedoButton.SelectDisableImage = null;
            this.copyStampRedoButton.SelectDisableImageLeft = null;
            this.copyStampRedoButton.SelectDisableImageRight = null;
            this.copyStampRedoButton.SelectDownImage = null;
            this.copyStampRedoButton.SelectDownImageLeft = null;
            this.copyStampRedoButton.SelectDownImageRight = null;
            this.copyStampRedoButton.Selected = false;
            this.copyStampRedoButton.SelectHoverImage = null;
            this.copyStampRedoButton.SelectHoverImageLeft = null;
            this.copyStampRedoButton.SelectHoverImageRight = null;
            this.copyStampRedoButton.SelectImage = null;
            this.copyStampRedoButton.SelectImageLeft = null;
            this.copyStampRedoButton.SelectImageRight = null;
            this.copyStampRedoButton.Size = new Size( 68, 20 );
            this.copyStampRedoButton.TabIndex = 14;
            this.copyStampRedoButton.Text = "＞";
            this.copyStampRedoButton.Toggle = false;
            this.copyStampRedoButton.UseVisualStyleBackColor = true;
            this.copyStampRedoButton.VisibleText = false;
            this.copyStampRedoButton.Click += new EventHandler(copyStampRedoButton_Click);
            // 
            // copyStampUndoButton
            // 
            this.copyStampUndoButton.BorderColor = Color.Empty;
            this.copyStampUndoButton.DrawBorder = false;
            this.copyStampUndoButton.Enabled = false;
            this.copyStampUndoButton.IconDisable = null;
            this.copyStampUndoButton.IconDown = null;
            this.copyStampUndoButton.IconHover = null;
            this.copyStampUndoButton.IconNormal = null;
            this.copyStampUndoButton.IconOffest = -1;
            this.copyStampUndoButton.IconTextMargin = 0;
            this.copyStampUndoButton.IsChecked = false;
            this.copyStampUndoButton.IsValiableWidth = false;
            this.copyStampUndoButton.Location = new Point( 78, 217 );
            this.copyStampUndoButton.Name = "copyStampUndoButton";
            this.copyStampUndoButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Undo_D;
            this.copyStampUndoButton.NormalDisableImageLeft = null;
            this.copyStampUndoButton.NormalDisableImageRight = null;
            this.copyStampUndoButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Undo_C;
            this.copyStampUndoButton.NormalDownImageLeft = null;
            this.copyStampUndoButton.NormalDownImageRight = null;
            this.copyStampUndoButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Undo_R;
            this.copyStampUndoButton.NormalHoverImageLeft = null;
            this.copyStampUndoButton.NormalHoverImageRight = null;
            this.copyStampUndoButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Undo_N;
            this.copyStampUndoButton.NormalImageLeft = null;
            this.copyStampUndoButton.NormalImageRight = null;
            this.copyStampUndoButton.SelectDisableImage = null;
            this.copyStampUndoButton.SelectDisableImageLeft = null;
            this.copyStampUndoButton.SelectDisableImageRight = null;
            this.copyStampUndoButton.SelectDownImage = null;
            this.copyStampUndoButton.SelectDownImageLeft = null;
            this.copyStampUndoButton.SelectDownImageRight = null;
            this.copyStampUndoButton.Selected = false;
            this.copyStampUndoButton.SelectHoverImage = null;
            this.copyStampUndoButton.SelectHoverImageLeft = null;
            this.copyStampUndoButton.SelectHoverImageRight = null;
            this.copyStampUndoButton.SelectImage = null;
            this.copyStampUndoButton.SelectImageLeft = null;
            this.copyStampUndoButton.SelectImageRight = null;
            this.copyStampUndoButton.Size = new Size( 68, 20 );
            this.copyStampUndoButton.TabIndex = 13;
            this.copyStampUndoButton.Text = "＜";
            this.copyStampUndoButton.Toggle = false;
            this.copyStampUndoButton.UseVisualStyleBackColor = true;
            this.copyStampUndoButton.VisibleText = false;
            this.copyStampUndoButton.Click += new EventHandler(copyStampUndoButton_Click);
            // 
            // copyStampRevertButton
            // 
            this.copyStampRevertButton.BorderColor = Color.Empty;
            this.copyStampRevertButton.DrawBorder = false;
            this.copyStampRevertButton.Enabled = false;
            this.copyStampRevertButton.IconDisable = null;
            this.copyStampRevertButton.IconDown = null;
            this.copyStampRevertButton.IconHover = null;
            this.copyStampRevertButton.IconNormal = null;
            this.copyStampRevertButton.IconOffest = -1;
            this.copyStampRevertButton.IconTextMargin = 0;
            this.copyStampRevertButton.IsChecked = false;
            this.copyStampRevertButton.IsValiableWidth = false;
            this.copyStampRevertButton.Location = new Point( 3, 217 );
            this.copyStampRevertButton.Name = "copyStampRevertButton";
            this.copyStampRevertButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_UndoAll_D;
            this.copyStampRevertButton.NormalDisableImageLeft = null;
            this.copyStampRevertButton.NormalDisableImageRight = null;
            this.copyStampRevertButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_UndoAll_C;
            this.copyStampRevertButton.NormalDownImageLeft = null;
            this.copyStampRevertButton.NormalDownImageRight = null;
            this.copyStampRevertButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_UndoAll_R;
            this.copyStampRevertButton.NormalHoverImageLeft = null;
            this.copyStampRevertButton.NormalHoverImageRight = null;
            this.copyStampRevertButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_UndoAll_N;
            this.copyStampRevertButton.NormalImageLeft = null;
            this.copyStampRevertButton.NormalImageRight = null;
            this.copyStampRevertButton.SelectDisableImage = null;
            this.copyStampRevertButton.SelectDisableImageLeft = null;
            this.copyStampRevertButton.SelectDisableImageRight = null;
            this.copyStampRevertButton.SelectDownImage = null;
            this.copyStampRevertButton.SelectDownImageLeft = null;
            this.copyStampRevertButton.SelectDownImageRight = null;
            this.copyStampRevertButton.Selected = false;
            this.copyStampRevertButton.SelectHoverImage = null;
            this.copyStampRevertButton.SelectHoverImageLeft = null;
            this.copyStampRevertButton.SelectHoverImageRight = null;
            this.copyStampRevertButton.SelectImage = null;
            this.copyStampRevertButton.SelectImageLeft = null;
            this.copyStampRevertButton.SelectImageRight = null;
            this.copyStampRevertButton.Size = new Size( 68, 20 );
            this.copyStampRevertButton.TabIndex = 12;
            this.copyStampRevertButton.Text = "＜＜";
            this.copyStampRevertButton.Toggle = false;
            this.copyStampRevertButton.UseVisualStyleBackColor = true;
            this.copyStampRevertButton.VisibleText = false;
            this.copyStampRevertButton.Click += new EventHandler(copyStampRevertButton_Click);
            // 
            // radiusTrackBar
            // 
            this.radiusTrackBar.AutoSize = false;
            this.radiusTrackBar.Enabled = false;
            this.radiusTrackBar.Location = new Point( 0, 191 );
            this.radiusTrackBar.Margin = new Padding( 0, 3, 0, 0 );
            this.radiusTrackBar.Maximum = 100;
            this.radiusTrackBar.Minimum = 5;
            this.radiusTrackBar.Name = "radiusTrackBar";
            this.radiusTrackBar.Size = new Size( 224, 20 );
            this.radiusTrackBar.TabIndex = 10;
            this.radiusTrackBar.Tag = "Orientation";
            this.radiusTrackBar.TickFrequency = 0;
            this.radiusTrackBar.TickStyle = TickStyle.None;
            this.radiusTrackBar.Value = 32;
            // 
            // radiusLabel
            // 
            this.radiusLabel.AutoSize = true;
            this.radiusLabel.Enabled = false;
            this.radiusLabel.ForeColor = Color.White;
            this.radiusLabel.Location = new Point( 3, 173 );
            this.radiusLabel.Margin = new Padding( 3, 5, 3, 3 );
            this.radiusLabel.Name = "radiusLabel";
            this.radiusLabel.Size = new Size( 123, 12 );
            this.radiusLabel.TabIndex = 9;
            this.radiusLabel.Text = "*TrimmingCircleRadius";
            // 
            // pencilRadioButton
            // 
            this.pencilRadioButton.AutoSize = true;
            this.pencilRadioButton.BackColor = Color.Transparent;
            this.pencilRadioButton.Enabled = false;
            this.pencilRadioButton.ForeColor = Color.White;
            this.pencilRadioButton.Location = new Point( 177, 149 );
            this.pencilRadioButton.Name = "pencilRadioButton";
            this.pencilRadioButton.Size = new Size( 118, 16 );
            this.pencilRadioButton.TabIndex = 8;
            this.pencilRadioButton.Text = "*CopyStampPencil";
            this.pencilRadioButton.UseVisualStyleBackColor = false;
            this.pencilRadioButton.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            // 
            // brushRadioButton
            // 
            this.brushRadioButton.AutoSize = true;
            this.brushRadioButton.BackColor = Color.Transparent;
            this.brushRadioButton.Checked = true;
            this.brushRadioButton.Enabled = false;
            this.brushRadioButton.ForeColor = Color.White;
            this.brushRadioButton.Location = new Point( 3, 149 );
            this.brushRadioButton.Name = "brushRadioButton";
            this.brushRadioButton.Size = new Size( 117, 16 );
            this.brushRadioButton.TabIndex = 7;
            this.brushRadioButton.TabStop = true;
            this.brushRadioButton.Text = "*CopyStampBrush";
            this.brushRadioButton.UseVisualStyleBackColor = false;
            this.brushRadioButton.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            // 
            // penTypeLabel
            // 
            this.penTypeLabel.AutoSize = true;
            this.penTypeLabel.Enabled = false;
            this.penTypeLabel.ForeColor = Color.White;
            this.penTypeLabel.Location = new Point( 3, 131 );
            this.penTypeLabel.Margin = new Padding( 3 );
            this.penTypeLabel.Name = "penTypeLabel";
            this.penTypeLabel.Size = new Size( 113, 12 );
            this.penTypeLabel.TabIndex = 6;
            this.penTypeLabel.Text = "*CopyStampPenType";
            // 
            // fixCopySourcePositionCheckBox
            // 
            this.fixCopySourcePositionCheckBox.AutoSize = true;
            this.fixCopySourcePositionCheckBox.BackColor = Color.Transparent;
            this.fixCopySourcePositionCheckBox.Enabled = false;
            this.fixCopySourcePositionCheckBox.ForeColor = Color.White;
            this.fixCopySourcePositionCheckBox.Location = new Point( 3, 109 );
            this.fixCopySourcePositionCheckBox.Name = "fixCopySourcePositionCheckBox";
            this.fixCopySourcePositionCheckBox.Size = new Size( 180, 16 );
            this.fixCopySourcePositionCheckBox.TabIndex = 5;
            this.fixCopySourcePositionCheckBox.Text = "*CopyStampFixSourcePosition";
            this.fixCopySourcePositionCheckBox.UseVisualStyleBackColor = false;
            this.fixCopySourcePositionCheckBox.CheckedChanged += new EventHandler(checkBoxCopyStamp_CheckedChanged);
            // 
            // copyStampSeparator
            // 
            this.copyStampSeparator.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.copyStampSeparator.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 48 ) ) ) ), ( (int)( ( (byte)( 48 ) ) ) ), ( (int)( ( (byte)( 48 ) ) ) ) );
            this.copyStampSeparator.FlatStyle = FlatStyle.System;
            this.copyStampSeparator.Location = new Point( 3, 243 );
            this.copyStampSeparator.Margin = new Padding( 3, 3, 3, 0 );
            this.copyStampSeparator.Name = "copyStampSeparator";
            this.copyStampSeparator.Size = new Size( 292, 2 );
            this.copyStampSeparator.TabIndex = 16;
            this.copyStampSeparator.TabStop = false;
            // 
            // recipeCopyPastePanel
            // 
            this.recipeCopyPastePanel.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
            this.recipeCopyPastePanel.CanCopy = false;
            this.recipeCopyPastePanel.CanPaste = false;
            this.recipeCopyPastePanel.Location = new Point( 129, 243 );
            this.recipeCopyPastePanel.Margin = new Padding( 3, 3, 3, 0 );
            this.recipeCopyPastePanel.Name = "recipeCopyPastePanel";
            this.recipeCopyPastePanel.Size = new Size( 166, 30 );
            this.recipeCopyPastePanel.TabIndex = 17;
            // 
            // DAPToolPaletteCopyStampView
            // 
            this.AutoScaleDimensions = new SizeF( 96F, 96F );
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(24, 24, 24);
            this.Controls.Add( this.clearCopyStampButton );
            this.Controls.Add( this.dustDeleteDataButton );
            this.Controls.Add( this.restoreLightButton );
            this.Controls.Add( this.restoreDarkButton );
            this.Controls.Add( this.selectCopySourceButton );
            this.Controls.Add( this.fixCopySourcePositionCheckBox );
            this.Controls.Add( this.penTypeLabel );
            this.Controls.Add( this.brushRadioButton );
            this.Controls.Add( this.pencilRadioButton );
            this.Controls.Add( this.radiusLabel );
            this.Controls.Add( this.radiusTrackBar );
            this.Controls.Add( this.radiusNumeric );
            this.Controls.Add( this.copyStampRevertButton );
            this.Controls.Add( this.copyStampUndoButton );
            this.Controls.Add( this.copyStampRedoButton );
            this.Controls.Add( this.copyStampApplyAllButton );
            this.Controls.Add( this.copyStampSeparator );
            this.Controls.Add( this.recipeCopyPastePanel );
            this.Controls.Add( this.bottomPanel );
            this.Name = "DAPToolPaletteCopyStampView";
            this.Size = new Size( 298, 283 );
            this.Tag = "スタンプ";
            ((System.ComponentModel.ISupportInitialize)(this.radiusNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radiusTrackBar)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its Checked state mirrors the saved fixed-source setting.
        /// </summary>
        private DAPCheckBox fixCopySourcePositionCheckBox;
        private DAPLabel penTypeLabel;
        private DAPRadioButton brushRadioButton;
        private DAPRadioButton pencilRadioButton;
        /// <summary>
        /// Range 5 to 100, starting at 32, which matches radiusNumeric's minimum and starting
        /// value.
        /// </summary>
        private DAPTrackBar radiusTrackBar;
        private DAPLabel radiusLabel;
        private DAPBitmapButton copyStampRevertButton;
        private DAPBitmapButton copyStampUndoButton;
        private DAPBitmapButton copyStampRedoButton;
        private DAPBitmapButton copyStampApplyAllButton;
        private DAPBitmapButton clearCopyStampButton;
        /// <summary>
        /// Paired with radiusTrackBar through radiusHelper. Whether it has focus alone decides
        /// IsEditing.
        /// </summary>
        private DAPNumericUpDown radiusNumeric;
        /// <summary>
        /// A toggle button whose Selected state shows whether the dust-delete property equals 1.
        /// </summary>
        private DAPBitmapButton dustDeleteDataButton;
        /// <summary>
        /// One of the three mode toggle buttons. Their Selected flags form the mode highlight
        /// handled by selectedTogleButton and UncheckModeSelect.
        /// </summary>
        private DAPBitmapButton restoreLightButton;
        private DAPBitmapButton selectCopySourceButton;
        private DAPBitmapButton restoreDarkButton;
        /// <summary>
        /// A hidden panel used only as a position marker. Its Top feeds both DispMinHeight and
        /// DefaultViewHeight.
        /// </summary>
        private Panel bottomPanel;
        private GroupBox copyStampSeparator;
        private DAPRecipeCopyPastePanel recipeCopyPastePanel;
    }
}
