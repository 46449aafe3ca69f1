/*
 * Builds the preview-display part of a context menu and stores the chosen display mode in the menu
 * items themselves. The constructor first configures every item in InitContextMenu. It then
 * appends three groups to the parent item's drop-down: the display modes, the movie submenu, and
 * the compare and pin-candidate layout submenus, with separators between them. Each mode is stored
 * as CheckState.Indeterminate on at most one item of its group, with the rest Unchecked. The Get
 * methods read that state back, and the public properties wrap them to raise binding
 * notifications. Click handlers update that state, forward the choice to request events on the
 * main controller, and then re-send the current white balance, RGB and gamma click mode.
 */
namespace Selnevel.Jalletor.App.View.Layout {
    using System;
    using System.Windows.Forms;
    using Selnevel.Jalletor.Common.Utility;
    using Selnevel.Jalletor.Dsf.Image;
    using Selnevel.Jalletor.App.Controller;
    using Selnevel.Jalletor.App.Utility;
    using Selnevel.Jalletor.App.View.View.MoviePreviewBar;
    using Selnevel.Jalletor.Dsf.Utility;

    /// <summary>
    /// Instances come only from the static Create method because the constructor is private.
    /// mainController, used throughout, is passed to and held by the DAPPreviewContextMenu base.
    /// </summary>
    public class DAPContextMenuPreviewDisplay : DAPPreviewContextMenu {

        // メニュー項目
        private ToolStripMenuItem menuItemSingle = new ToolStripMenuItem();

        /// <summary>
        /// Top-level item for compare mode. The layout choices do not hang under it; they hang
        /// under menuItemCompareInfo, which is added as a separate group at the end of the menu.
        /// </summary>
        private ToolStripMenuItem menuItemCompare = new ToolStripMenuItem();

        private ToolStripMenuItem menuItemCompareInfo = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCompareImageSplitLeftRight = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCompareImageSplitTopBottom = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCompareDisplaySplitLeftRight = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCompareDisplaySplitTopBottom = new ToolStripMenuItem();

        /// <summary>
        /// Top-level item for pin-candidate mode. Its layout choices live under
        /// menuItemPinCandidateInfo in the last menu group.
        /// </summary>
        private ToolStripMenuItem menuItemPinCandidate = new ToolStripMenuItem();

        private ToolStripMenuItem menuItemPinCandidateInfo = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemPinCandidateLeftRight = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemPinCandidateTopBottom = new ToolStripMenuItem();

        /// <summary>
        /// Added to the menu only outside 32-bit processes (see CreateToolStripItemsDisplay). Its
        /// CheckState still stores SelectPreview as the display type either way.
        /// </summary>
        private ToolStripMenuItem menuItemSelectPreview = new ToolStripMenuItem();

        /// <summary>
        /// Parent of the three playback items. Its Paint handler recomputes whether those children
        /// are enabled.
        /// </summary>
        private ToolStripMenuItem menuItemMovie = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemPlayOrPause = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemBackward = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemForward = new ToolStripMenuItem();

        // 中身の無いメニュー項目
        private ToolStripMenuItem hiddenMenuItemPreviewImageBeforeOrAfter = new ToolStripMenuItem();

        /// <summary>
        /// Never shown. These two only hold the single-view Before/After choice as CheckState, so
        /// that GetPreviewSingleType has something to read.
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemSingleBefore = new ToolStripMenuItem();
        private ToolStripMenuItem hiddenMenuItemSingleAfter = new ToolStripMenuItem();

        /// <summary>
        /// Never shown. These two hold the select-preview single/multi mode for
        /// GetSelectPreviewMode in the same way.
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemSelectPreviewSingle = new ToolStripMenuItem();
        private ToolStripMenuItem hiddenMenuItemSelectPreviewMulti = new ToolStripMenuItem();

        // プロパティ
        public DAPPreviewDisplayType PreviewDisplayType {
            get { return GetPreviewDisplayType(); }
            set {
                // The change test goes through the getter, which reads CheckState. Assigning the
                // value already marked therefore neither touches the items nor raises OnBinding.
                // OnBinding is called after the items are updated, so anything reading the
                // property during the notification sees the new value.
                if (GetPreviewDisplayType() != value) {
                    SetPreviewDisplayType(value);
                    this.OnBinding(this.GetMemberName(x => x.PreviewDisplayType));
                }
            }
        }

        /// <summary>
        /// Same change-guarded pattern as PreviewDisplayType, backed by the two hidden Before/After
        /// items.
        /// </summary>
        public DAPPreviewSingleType PreviewSingleType {
            get { return GetPreviewSingleType(); }
            set {
                if (GetPreviewSingleType() != value) {
                    SetPreviewSingleType(value);
                    this.OnBinding(this.GetMemberName(x => x.PreviewSingleType));
                }
            }
        }

        /// <summary>
        /// Backed by the four compare-layout items. The public SetPreviewCompareType method writes
        /// the same items without the change test or OnBinding.
        /// </summary>
        public DAPPreviewCompareType PreviewCompareType {
            get { return GetPreviewCompareType(); }
            set {
                if (GetPreviewCompareType() != value) {
                    SetPreviewCompareType(value);
                    this.OnBinding(this.GetMemberName(x => x.PreviewCompareType));
                }
            }
        }

        /// <summary>
        /// Backed by the two pin-candidate layout items, with the same change test before
        /// OnBinding.
        /// </summary>
        public DAPPreviewPinCandidateType PreviewPinCandidateType {
            get { return GetPreviewPinCandidateType(); }
            set {
                if (GetPreviewPinCandidateType() != value) {
                    SetPreviewPinCandidateType(value);
                    this.OnBinding(this.GetMemberName(x => x.PreviewPinCandidateType));
                }
            }
        }

        /// <summary>
        /// Backed by the two hidden select-preview items, with the same change test before
        /// OnBinding.
        /// </summary>
        public DAPSelectPreviewMode SelectPreviewMode {
            get { return GetSelectPreviewMode(); }
            set {
                if (GetSelectPreviewMode() != value) {
                    SetSelectPreviewMode(value);
                    this.OnBinding(this.GetMemberName(x => x.SelectPreviewMode));
                }
            }
        }

        /// <summary>
        /// The Create calls below return the same field instances that InitContextMenu has already
        /// tagged, named, wired and given default states. The resulting drop-down order is display
        /// modes, separator, movie submenu, separator, then the compare and pin-candidate submenus.
        /// </summary>
        private DAPContextMenuPreviewDisplay(DAPController mainController,
            ToolStripDropDownItem parentMenuItem, bool isSinglePreview) :
            base(mainController, isSinglePreview) {
            // メニュー項目の初期化（メニューの項目よりも先に）
            this.InitContextMenu();

            // メニュー項目の一部を作成
            parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItemsDisplay());
            // 既存のメニュー項目との間にセパレータを入れる
            DAPContextMenuToolStripSeparator.Create(parentMenuItem);

            parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItemsMovie());
            // 既存のメニュー項目との間にセパレータを入れる
            DAPContextMenuToolStripSeparator.Create(parentMenuItem);
            // Hooked on the Movie parent item, so the playback items' Enabled state is recomputed
            // each time that item is painted rather than once at construction.
            menuItemMovie.Paint += new PaintEventHandler(menuItemMovie_Paint);

            parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItemsCompare());
        }

        /// <summary>
        /// Public entry point. Afterwards the new instance is also reachable through the Tag of
        /// each of its menu items, which InitContextMenu sets to this.
        /// </summary>
        public static DAPContextMenuPreviewDisplay Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isSinglePreview) {
            return new DAPContextMenuPreviewDisplay(mainController, parentMenuItem, isSinglePreview);
        }

        #region メニュー項目のイベント
        // （「単一表示」は実際にはない）
        private void HiddenMenuItemPreviewImageSingleChangeRequest(object sender, EventArgs e) {
            // Bound to the hidden Ctrl+Alt+B item, so it is reached through that shortcut. It asks
            // the controller for the current single-view image rather than reading the hidden
            // items.
            DAPPreviewSingleType previewImageSingle = mainController.EventGetPreviewImageSingleType.Request();
            // Flips the value: AfterImage becomes BeforeImage, while BeforeImage, or any other
            // value, becomes AfterImage.
            previewImageSingle = (previewImageSingle == DAPPreviewSingleType.AfterImage) ?
                DAPPreviewSingleType.BeforeImage : DAPPreviewSingleType.AfterImage;
            // Only the controller is told. The hidden single-type items and PreviewSingleType are
            // left as they are.
            mainController.EventChangePreviewImageSingle.Request(previewImageSingle);
        }

        // 単一表示変更
        private void menuItemSingle_Click(object sender, EventArgs e) {
            // Unlike the compare, pin-candidate and select-preview handlers, this sends its
            // request without an argument and does not re-send the WB/RGB/gamma click mode.
            PreviewDisplayType = DAPPreviewDisplayType.Single;
            mainController.EventChangePreviewImageSingle.Request();
        }

        // 比較表示
        private void menuItemCompare_Click(object sender, EventArgs e) {
            // The property setter runs first, so the menu already shows Compare when the
            // controller request runs.
            PreviewDisplayType = DAPPreviewDisplayType.Compare;
            mainController.EventChangePreviewImageCompare.Request();
            // 比較表示へ切替時、WB・RGB・ガンマのボタンが有効にも拘らずWBモードをOFFにできてしまう不具合を修正
            ClickWBRGBGammaModeChanged();
        }

        // 比較表示の種類
        private void menuItemCompareType_Click(object sender, EventArgs e) {
            // sender is matched by reference against the four layout items, and any other sender
            // falls back to DAPConst.DefaultPreviewCompareType. Example: clicking
            // menuItemCompareDisplaySplitTopBottom yields CompareTopBottom.
            DAPPreviewCompareType previewCompareType =
                (sender == menuItemCompareImageSplitLeftRight) ? DAPPreviewCompareType.SplitLeftRight :
                (sender == menuItemCompareImageSplitTopBottom) ? DAPPreviewCompareType.SplitTopBottom :
                (sender == menuItemCompareDisplaySplitLeftRight) ? DAPPreviewCompareType.CompareLeftRight :
                (sender == menuItemCompareDisplaySplitTopBottom) ? DAPPreviewCompareType.CompareTopBottom :
                DAPConst.DefaultPreviewCompareType;
            // Choosing a layout does not set PreviewDisplayType. The chosen layout is passed
            // explicitly to the compare request.
            PreviewCompareType = previewCompareType;
            mainController.EventChangePreviewImageCompare.Request(previewCompareType);
            // 比較表示へ切替時、WB・RGB・ガンマのボタンが有効にも拘らずWBモードをOFFにできてしまう不具合を修正
            ClickWBRGBGammaModeChanged();
        }

        // ピンポイント表示
        private void menuItemPinCandidate_Click(object sender, EventArgs e) {
            PreviewDisplayType = DAPPreviewDisplayType.PinCandidate;
            // Passes true with no layout, whereas the layout handler below also passes the chosen
            // layout as a second argument.
            mainController.EventChangePreviewImagePinCandidate.Request(true);
            // ピンポイントへ切替時、WB・RGB・ガンマのボタンが有効にも拘らずWBモードをOFFにできてしまう不具合を修正
            ClickWBRGBGammaModeChanged();
        }

        // ピンポイント表示の種類
        private void menuItemPinCandidateType_Click(object sender, EventArgs e) {
            // Same reference matching as the compare handler: LeftRight, TopBottom, or
            // DAPConst.DefaultPreviewPinCandidateType for any other sender.
            DAPPreviewPinCandidateType previewPinCandidateType =
                (sender == menuItemPinCandidateLeftRight) ? DAPPreviewPinCandidateType.LeftRight :
                (sender == menuItemPinCandidateTopBottom) ? DAPPreviewPinCandidateType.TopBottom :
                DAPConst.DefaultPreviewPinCandidateType;
            PreviewPinCandidateType = previewPinCandidateType;
            mainController.EventChangePreviewImagePinCandidate.Request(true, previewPinCandidateType);
            // ピンポイントへ切替時、WB・RGB・ガンマのボタンが有効にも拘らずWBモードをOFFにできてしまう不具合を修正
            ClickWBRGBGammaModeChanged();
        }

        // 画像選択しながら選択画面、配置変更
        private void menuItemSelectPreview_Click(object sender, EventArgs e) {
            // Reachable only where menuItemSelectPreview was added to the menu, which
            // CreateToolStripItemsDisplay does only outside 32-bit processes.
            PreviewDisplayType = DAPPreviewDisplayType.SelectPreview;
            mainController.EventChangePreviewImageSelectPreview.Request(true);
            // 画像選択しながら選択画面へ切替時、WB・RGB・ガンマのボタンが有効にも拘らずWBモードをOFFにできてしまう不具合を修正
            ClickWBRGBGammaModeChanged();
        }

        // 動画メニュー：再生・一時停止
        private void menuItemPlayOrPause_Click(object sender, EventArgs e) {
            // The movie controller may be absent. In that case nothing plays, but the movie bar is
            // still refreshed below.
            DAPMovieController movieController = mainController.movieController;

            if (movieController != null) {
                // Toggles on IsPlaying: a playing movie is paused, otherwise Play is called.
                if (movieController.IsPlaying) {
                    movieController.Pause(false);
                } else {
                    movieController.Play();
                }
            }

            // 動画表示バーのボタン状態も更新
            DAPMovieBarView movieBarView = DAPLayoutManager.Instance.MovieBarView;

            // A layout without a movie bar has nothing to refresh, as in the Backward and Forward
            // handlers.
            if (movieBarView != null) {
                // Both the play button and the position controls are refreshed, so the bar matches
                // the new playing state and position.
                movieBarView.UpdatePlayMovieButton();
                movieBarView.UpdateMoviePositionControls();
            }
        }

        // 動画メニュー：1フレーム戻る
        private void menuItemBackward_Click(object sender, EventArgs e) {
            DAPMovieController movieController = mainController.movieController;

            if (movieController != null) {
                // Steps one frame back only when a controller exists. Whether the item can be
                // clicked at all is decided in menuItemMovie_Paint.
                movieController.StepBackward();
            }

            // 動画表示バーのボタン状態も更新
            DAPMovieBarView movieBarView = DAPLayoutManager.Instance.MovieBarView;

            if (movieBarView != null) {
                movieBarView.UpdatePlayMovieButton();
                movieBarView.UpdateMoviePositionControls();
            }
        }

        // 動画メニュー：1フレーム進む
        private void menuItemForward_Click(object sender, EventArgs e) {
            DAPMovieController movieController = mainController.movieController;

            if (movieController != null) {
                // Mirrors the Backward handler with StepForward, followed by the same movie bar
                // refresh.
                movieController.StepForward();
            }

            // 動画表示バーのボタン状態も更新
            DAPMovieBarView movieBarView = DAPLayoutManager.Instance.MovieBarView;

            if (movieBarView != null) {
                movieBarView.UpdatePlayMovieButton();
                movieBarView.UpdateMoviePositionControls();
            }
        }
        #endregion

        /// <summary>
        /// Tags are assigned to every item first, including the hidden and movie items, and only
        /// then are SetMenuItemInfo, SetSubMenuItemInfo and the Set methods called. After that come
        /// the disable registrations, the hiding of the state-only items, and the default states,
        /// in that order.
        /// </summary>
        private void InitContextMenu() {
            //
            // メニュー項目の初期化
            //
            this.menuItemSingle.Tag = this;
            this.menuItemCompare.Tag = this;
            this.menuItemCompareInfo.Tag = this;
            this.menuItemCompareImageSplitLeftRight.Tag = this;
            this.menuItemCompareImageSplitTopBottom.Tag = this;
            this.menuItemCompareDisplaySplitLeftRight.Tag = this;
            this.menuItemCompareDisplaySplitTopBottom.Tag = this;
            this.menuItemPinCandidate.Tag = this;
            this.menuItemPinCandidateInfo.Tag = this;
            this.menuItemPinCandidateLeftRight.Tag = this;
            this.menuItemPinCandidateTopBottom.Tag = this;
            this.menuItemSelectPreview.Tag = this;

            this.hiddenMenuItemPreviewImageBeforeOrAfter.Tag = this;
            this.hiddenMenuItemSingleBefore.Tag = this;
            this.hiddenMenuItemSingleAfter.Tag = this;
            this.hiddenMenuItemSelectPreviewSingle.Tag = this;
            this.hiddenMenuItemSelectPreviewMulti.Tag = this;

            this.menuItemMovie.Tag = this;
            this.menuItemPlayOrPause.Tag = this;
            this.menuItemBackward.Tag = this;
            this.menuItemForward.Tag = this;

            // プロパティの初期化（Tagを設定した後に）
            // ※プロパティで表示が変わる等
            //
            this.SetMenuItemInfo(this.hiddenMenuItemPreviewImageBeforeOrAfter, shortcutKeys: Keys.B | Keys.Control | Keys.Alt,
                eventHandler: this.HiddenMenuItemPreviewImageSingleChangeRequest);

            // menuItemSingle is registered under the name menuItemBeforeOrAfter, unlike the other
            // items, whose names match their fields. Code that looks items up by name must use
            // that string.
            this.SetMenuItemInfo(this.menuItemSingle, name: "menuItemBeforeOrAfter", text: DAPStrings.Properties.Resources.LOCAL0115,
                eventHandler: this.menuItemSingle_Click);
            this.SetMenuItemInfo(this.menuItemCompare, name: "menuItemCompare", text: DAPStrings.Properties.Resources.LOCAL0116,
                eventHandler: this.menuItemCompare_Click);
            this.SetMenuItemInfo(this.menuItemPinCandidate, name: "menuItemPinCandidate", text: DAPStrings.Properties.Resources.LOCAL0117,
                eventHandler: this.menuItemPinCandidate_Click);
            this.SetMenuItemInfo(this.menuItemSelectPreview, name: "menuItemSelectPreview", text: DAPStrings.Properties.Resources.LOCAL0118,
                eventHandler: this.menuItemSelectPreview_Click);

            // The Movie parent receives its three children here, before their own text, shortcuts
            // and handlers are set by the calls that follow.
            this.SetSubMenuItemInfo(this.menuItemMovie, name: "menuItemMovie", text: DAPStrings.Properties.Resources.LOCAL1388, // 動画(&V)
                subMenuItems: new ToolStripMenuItem[] { this.menuItemPlayOrPause, this.menuItemBackward, this.menuItemForward });
            // Each playback item gets a Ctrl+Shift shortcut: Space for play/pause, B for backward
            // and F for forward.
            this.SetMenuItemInfo(this.menuItemPlayOrPause, name: "menuItemPlayOrPause", text: DAPStrings.Properties.Resources.LOCAL1380, // 再生 / 一時停止(&P)
                shortcutKeys: Keys.Space | Keys.Shift | Keys.Control,
                eventHandler: this.menuItemPlayOrPause_Click);
            this.SetMenuItemInfo(this.menuItemBackward, name: "menuItemBackward", text: DAPStrings.Properties.Resources.LOCAL1379, // 1フレーム戻る(&B)
                shortcutKeys: Keys.B | Keys.Shift | Keys.Control,
                eventHandler: this.menuItemBackward_Click);
            this.SetMenuItemInfo(this.menuItemForward, name: "menuItemForward", text: DAPStrings.Properties.Resources.LOCAL1381, // 1フレーム進む(&F)
                shortcutKeys: Keys.F | Keys.Shift | Keys.Control,
                eventHandler: this.menuItemForward_Click);

            // All four compare layouts share one click handler, which tells them apart by sender.
            this.SetSubMenuItemInfo(this.menuItemCompareInfo, name:"menuItemCompareInfo", text: DAPStrings.Properties.Resources.LOCAL0119,
                subMenuItems: new ToolStripMenuItem[] { this.menuItemCompareImageSplitLeftRight, this.menuItemCompareImageSplitTopBottom, this.menuItemCompareDisplaySplitLeftRight, this.menuItemCompareDisplaySplitTopBottom });
            this.SetMenuItemInfo(this.menuItemCompareImageSplitLeftRight, name: "menuItemCompareImageSplitLeftRight", text: DAPStrings.Properties.Resources.LOCAL0120,
                eventHandler: this.menuItemCompareType_Click);
            this.SetMenuItemInfo(this.menuItemCompareImageSplitTopBottom, name: "menuItemCompareImageSplitTopBottom", text: DAPStrings.Properties.Resources.LOCAL0121,
                eventHandler: this.menuItemCompareType_Click);
            this.SetMenuItemInfo(this.menuItemCompareDisplaySplitLeftRight, name: "menuItemCompareDisplaySplitLeftRight", text: DAPStrings.Properties.Resources.LOCAL0122,
                eventHandler: this.menuItemCompareType_Click);
            this.SetMenuItemInfo(this.menuItemCompareDisplaySplitTopBottom, name: "menuItemCompareDisplaySplitTopBottom", text: DAPStrings.Properties.Resources.LOCAL0123,
                eventHandler: this.menuItemCompareType_Click);

            // Both pin-candidate layouts share menuItemPinCandidateType_Click, which likewise
            // tells them apart by sender.
            this.SetSubMenuItemInfo(this.menuItemPinCandidateInfo, name: "menuItemPinCandidateInfo", text: DAPStrings.Properties.Resources.LOCAL0124,
                subMenuItems: new ToolStripMenuItem[] { this.menuItemPinCandidateLeftRight, this.menuItemPinCandidateTopBottom });
            this.SetMenuItemInfo(this.menuItemPinCandidateLeftRight, name: "menuItemPinCandidateLeftRight", text: DAPStrings.Properties.Resources.LOCAL0125,
                eventHandler: this.menuItemPinCandidateType_Click);
            this.SetMenuItemInfo(this.menuItemPinCandidateTopBottom, name: "menuItemPinCandidateTopBottom", text: DAPStrings.Properties.Resources.LOCAL0126,
                eventHandler: this.menuItemPinCandidateType_Click);

            // 動画に対応していないモードでは動画メニューを無効化
            this.RegisterDisableMenuItem(
                (DAPTargetDisableConditions.SpecialMode |
                 DAPTargetDisableConditions.QuickCheckMode |
                 DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout),
                this.menuItemMovie,
                this.menuItemPlayOrPause, this.menuItemBackward, this.menuItemForward);

            // 単一表示メニューの項目を特定の条件で無効化
            this.RegisterDisableMenuItem(
                (DAPTargetDisableConditions.QuickCheckMode |
                 DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout), // メインウィンドウのサムネイルレイアウトから起動した場合
                this.menuItemSingle);

            // 比較表示メニューの項目を特定の条件で無効化
            this.RegisterDisableMenuItem(
                (DAPTargetDisableConditions.SpecialMode |
                 DAPTargetDisableConditions.MovieIsThumbnailSinglePreviewLayout |  // 動画のサムネイルレイアウトから起動した場合
                 DAPTargetDisableConditions.QuickCheckMode |
                 DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout),
                this.menuItemCompare,
                this.menuItemCompareImageSplitLeftRight, this.menuItemCompareImageSplitTopBottom,
                this.menuItemCompareDisplaySplitLeftRight, this.menuItemCompareDisplaySplitTopBottom);

            // ピンポイント表示アイテムを特定の条件で無効化
            this.RegisterDisableMenuItem(
                (DAPTargetDisableConditions.SpecialMode |
                 DAPTargetDisableConditions.ThumbnailSinglePreviewLayout |  // サムネイルレイアウトから起動した場合
                 DAPTargetDisableConditions.QuickCheckMode |
                 DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout),
                this.menuItemPinCandidate,
                this.menuItemPinCandidateLeftRight, this.menuItemPinCandidateTopBottom);

            // 画像選択しながら選択画面、配置変更アイテムを特定の条件で無効化
            this.RegisterDisableMenuItem(
                (DAPTargetDisableConditions.SpecialMode |
                 DAPTargetDisableConditions.ThumbnailSinglePreviewLayout |  // サムネイルレイアウトから起動した場合
                 DAPTargetDisableConditions.SelectEditMode |                // 補正値貼り付けモードの場合
                 DAPTargetDisableConditions.QuickCheckMode |
                 DAPTargetDisableConditions.TetherMode |
                 DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout), // JALLETOR2013-1: サムネイルレイアウトで、表示タブがメインウィンドウから起動した場合
                this.menuItemSelectPreview);

            // 前後表示切替の項目を特定の条件で無効化
            JALLETORFlag targetDisableCondition =
                (DAPTargetDisableConditions.NoPreviewBeforeOrAfter |
                 DAPTargetDisableConditions.SpecialMode |
                 DAPTargetDisableConditions.QuickCheckMode |
                 DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout); // メインウィンドウのサムネイルレイアウトから起動した場合
            // The only registration that also passes a callback. The condition set includes
            // NoPreviewBeforeOrAfter, yet the callback computes the current flags for that set
            // with that bit removed.
            this.RegisterDisableMenuItem(
                targetDisableCondition,
                () => {
                    JALLETORFlag flag = GetCurrentTargetDisableFlag(targetDisableCondition);
                    // Example: if the current flags are SpecialMode | NoPreviewBeforeOrAfter, the
                    // callback returns SpecialMode alone. If only NoPreviewBeforeOrAfter is set,
                    // it returns no flags.
                    return flag & (~DAPTargetDisableConditions.NoPreviewBeforeOrAfter); // 前後比較不可の領域はなくす
                },
                this.hiddenMenuItemPreviewImageBeforeOrAfter);
            //
            // ※これ以下は、コードで表示と非表示の切り替えを行うので、条件式での無効化は行わない
            //

            // 画像プレビュー画面のメニューを初期化
            // ショートカットキーの非表示項目
            this.hiddenMenuItemPreviewImageBeforeOrAfter.Visible = false;

            // 単一表示の非表示項目
            this.hiddenMenuItemSingleBefore.Visible = false;  // 単一表示（BeforeImageを表示）
            // Neither single-type item is ever added to a drop-down; they exist only to carry
            // CheckState.
            this.hiddenMenuItemSingleAfter.Visible = false;  // 単一表示（AfterImageを表示）

            // 画像選択しながら選択画面、配置変更の非表示項目
            this.hiddenMenuItemSelectPreviewSingle.Visible = false;
            // Same for the select-preview pair: they carry state for SelectPreviewMode and are
            // never shown.
            this.hiddenMenuItemSelectPreviewMulti.Visible = false;

            // デフォルト値を画面表示項目へ反映
            this.SetPreviewDisplayType(DAPConst.DefaultPreviewDisplayType);

            // Defaults are written through the private Set methods, not the properties, so no
            // OnBinding call happens while the menu is built.
            this.SetPreviewSingleType(DAPConst.DefaultPreviewSingleType);

            // The compare and pin-candidate layouts start from the values in
            // Properties.Settings.Default instead of DAPConst, so the stored layout is the one
            // marked when the menu is built.
            this.SetPreviewCompareType(Properties.Settings.Default.PreviewCompareType);

            this.SetPreviewPinCandidateType(Properties.Settings.Default.PreviewPinCandidateType);

            this.SetSelectPreviewMode(DAPConst.DefaultSelectPreviewMode);
        }

        // ToolStripMenuItemsの作成
        //
        // メニュー項目の表示方法プロパティ項目
        private ToolStripItem[] CreateToolStripItemsDisplay() {
            // In a 32-bit process the list stops after menuItemPinCandidate, so
            // menuItemSelectPreview never enters the menu. Its disable registration and default
            // state are still set up in InitContextMenu.
            if (JALLETORUtility.Is32BitProcess()) {
                return new ToolStripMenuItem[] {
                    this.hiddenMenuItemPreviewImageBeforeOrAfter,
                    this.menuItemSingle,
                    this.menuItemCompare,
                    this.menuItemPinCandidate
                };
            }

            // The hidden item leads both lists. It is added although Visible is false, and it
            // carries the Ctrl+Alt+B shortcut.
            return new ToolStripMenuItem[] {
                    this.hiddenMenuItemPreviewImageBeforeOrAfter,
                    this.menuItemSingle,
                    this.menuItemCompare,
                    this.menuItemPinCandidate,
                    this.menuItemSelectPreview
            };
        }

        // ToolStripMenuItemsの作成
        //
        // メニュー項目の比較メニュー項目
        private ToolStripItem[] CreateToolStripItemsCompare() {
            // Only the two layout parents are returned. The layout items themselves were attached
            // under them in InitContextMenu through SetSubMenuItemInfo.
            ToolStripItem[] toolStripItems = new ToolStripMenuItem[] {
                this.menuItemCompareInfo,
                this.menuItemPinCandidateInfo
            };

            return toolStripItems;
        }

        // 動画のメニュー項目
        private ToolStripItem[] CreateToolStripItemsMovie() {
            // A one-element array, so the constructor can add this group with AddRange the same
            // way as the others.
            ToolStripItem[] toolStripItems = new ToolStripMenuItem[] {
                this.menuItemMovie
            };

            return toolStripItems;
        }

        #region クリック時にWBはOFFに切替
        // 比較表示へ切替時、WB・RGB・ガンマのボタンが有効にも拘らずWBモードをOFFにできてしまう不具合を修正
        private void ClickWBRGBGammaModeChanged() {
            // Reads the current white balance/RGB/gamma click mode from the controller and
            // immediately sends that same value through the change event. The event therefore
            // fires with the mode that is already current after each display switch.
            DSFClickType preClickType = mainController.EventGetClickWhiteBalanceRGBGammaMode.Request();
            mainController.EventClickWBRGBGammaModeChanged.Request(preClickType);
        }
        #endregion

        #region DataBinding関連
        /// <summary>
        /// 特定のプロパティを連動対象にします。
        /// </summary>
        public void SetPreviewDisplayTypeBinding(object dataSource, string dataMember) =>
            this.SetBinding(this.GetMemberName(x => x.PreviewDisplayType), dataSource, dataMember);

        /// <summary>
        /// Like SetPreviewDisplayTypeBinding, each of these binds one public property, by the name
        /// GetMemberName returns, to a member of an outside data source. ClearControlBindings
        /// removes all of them through ClearBindings.
        /// </summary>
        public void SetPreviewSingleTypeBinding(object dataSource, string dataMember) =>
            this.SetBinding(this.GetMemberName(x => x.PreviewSingleType), dataSource, dataMember);

        public void SetPreviewCompareTypeBinding(object dataSource, string dataMember) =>
            this.SetBinding(this.GetMemberName(x => x.PreviewCompareType), dataSource, dataMember);

        public void SetPreviewPinCandidateTypeBinding(object dataSource, string dataMember) =>
            this.SetBinding(this.GetMemberName(x => x.PreviewPinCandidateType), dataSource, dataMember);

        public void SetSelectPreviewModeBinding(object dataSource, string dataMember) =>
            this.SetBinding(this.GetMemberName(x => x.SelectPreviewMode), dataSource, dataMember);

        public void ClearControlBindings() {
            this.ClearBindings();
        }
        #endregion

        #region プロパティのゲッタ
        /// <summary>
        /// Items are tested in a fixed order, and the first Indeterminate one wins. If none is
        /// Indeterminate, for example after SetPreviewDisplayType with a value outside these four,
        /// DAPConst.DefaultPreviewDisplayType is returned.
        /// </summary>
        DAPPreviewDisplayType GetPreviewDisplayType() {
            if (this.menuItemSingle.CheckState == CheckState.Indeterminate)
                return DAPPreviewDisplayType.Single;
            if (this.menuItemCompare.CheckState == CheckState.Indeterminate)
                return DAPPreviewDisplayType.Compare;
            if (this.menuItemPinCandidate.CheckState == CheckState.Indeterminate)
                return DAPPreviewDisplayType.PinCandidate;
            if (this.menuItemSelectPreview.CheckState == CheckState.Indeterminate)
                return DAPPreviewDisplayType.SelectPreview;

            return DAPConst.DefaultPreviewDisplayType;
        }

        // DAPPreviewDisplayType
        void SetPreviewDisplayType(DAPPreviewDisplayType previewDisplayType) {
            // Indeterminate, not Checked, marks the active mode, and it is the only state the
            // getter recognizes. An item set to Checked would read as not selected.
            this.menuItemSingle.CheckState = (previewDisplayType == DAPPreviewDisplayType.Single) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCompare.CheckState = (previewDisplayType == DAPPreviewDisplayType.Compare) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemPinCandidate.CheckState = (previewDisplayType == DAPPreviewDisplayType.PinCandidate) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemSelectPreview.CheckState = (previewDisplayType == DAPPreviewDisplayType.SelectPreview) ? CheckState.Indeterminate : CheckState.Unchecked;
        }

        /// <summary>
        /// Same first-match scan over the hidden Before/After items, returning
        /// DAPConst.DefaultPreviewSingleType when neither is marked.
        /// </summary>
        DAPPreviewSingleType GetPreviewSingleType() {
            if (this.hiddenMenuItemSingleBefore.CheckState == CheckState.Indeterminate)
                return DAPPreviewSingleType.BeforeImage;
            if (this.hiddenMenuItemSingleAfter.CheckState == CheckState.Indeterminate)
                return DAPPreviewSingleType.AfterImage;

            return DAPConst.DefaultPreviewSingleType;
        }

        // DAPPreviewSingleType
        void SetPreviewSingleType(DAPPreviewSingleType previewSingleType) {
            this.hiddenMenuItemSingleBefore.CheckState = (previewSingleType == DAPPreviewSingleType.BeforeImage) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.hiddenMenuItemSingleAfter.CheckState = (previewSingleType == DAPPreviewSingleType.AfterImage) ? CheckState.Indeterminate : CheckState.Unchecked;
        }

        /// <summary>
        /// First match among the four compare-layout items, with DAPConst.DefaultPreviewCompareType
        /// when none is marked.
        /// </summary>
        DAPPreviewCompareType GetPreviewCompareType() {
            if (this.menuItemCompareImageSplitLeftRight.CheckState == CheckState.Indeterminate)
                return DAPPreviewCompareType.SplitLeftRight;
            if (this.menuItemCompareImageSplitTopBottom.CheckState == CheckState.Indeterminate)
                return DAPPreviewCompareType.SplitTopBottom;
            if (this.menuItemCompareDisplaySplitLeftRight.CheckState == CheckState.Indeterminate)
                return DAPPreviewCompareType.CompareLeftRight;
            if (this.menuItemCompareDisplaySplitTopBottom.CheckState == CheckState.Indeterminate)
                return DAPPreviewCompareType.CompareTopBottom;

            return DAPConst.DefaultPreviewCompareType;
        }

        // DAPPreviewCompareType
        public void SetPreviewCompareType(DAPPreviewCompareType previewCompareType) {
            // Public, and unlike the PreviewCompareType setter it neither checks for a change nor
            // calls OnBinding. Callers can therefore update the marks without a binding
            // notification.
            this.menuItemCompareImageSplitLeftRight.CheckState = (previewCompareType == DAPPreviewCompareType.SplitLeftRight) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCompareImageSplitTopBottom.CheckState = (previewCompareType == DAPPreviewCompareType.SplitTopBottom) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCompareDisplaySplitLeftRight.CheckState = (previewCompareType == DAPPreviewCompareType.CompareLeftRight) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCompareDisplaySplitTopBottom.CheckState = (previewCompareType == DAPPreviewCompareType.CompareTopBottom) ? CheckState.Indeterminate : CheckState.Unchecked;
        }

        /// <summary>
        /// First match among the two pin-candidate layout items, with
        /// DAPConst.DefaultPreviewPinCandidateType when neither is marked.
        /// </summary>
        DAPPreviewPinCandidateType GetPreviewPinCandidateType() {
            if (this.menuItemPinCandidateLeftRight.CheckState == CheckState.Indeterminate)
                return DAPPreviewPinCandidateType.LeftRight;
            if (this.menuItemPinCandidateTopBottom.CheckState == CheckState.Indeterminate)
                return DAPPreviewPinCandidateType.TopBottom;

            return DAPConst.DefaultPreviewPinCandidateType;
        }

        // DAPPreviewPinCandidateType
        public void SetPreviewPinCandidateType(DAPPreviewPinCandidateType previewPinCandidateType) {
            // Public like SetPreviewCompareType, and likewise without a change check or OnBinding.
            this.menuItemPinCandidateLeftRight.CheckState = (previewPinCandidateType == DAPPreviewPinCandidateType.LeftRight) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemPinCandidateTopBottom.CheckState = (previewPinCandidateType == DAPPreviewPinCandidateType.TopBottom) ? CheckState.Indeterminate : CheckState.Unchecked;
        }

        /// <summary>
        /// First match among the hidden select-preview items, with
        /// DAPConst.DefaultSelectPreviewMode when neither is marked.
        /// </summary>
        DAPSelectPreviewMode GetSelectPreviewMode() {
            if (this.hiddenMenuItemSelectPreviewSingle.CheckState == CheckState.Indeterminate)
                return DAPSelectPreviewMode.SelectPreviewSingle;
            if (this.hiddenMenuItemSelectPreviewMulti.CheckState == CheckState.Indeterminate)
                return DAPSelectPreviewMode.SelectPreviewMulti;

            return DAPConst.DefaultSelectPreviewMode;
        }

        // DAPSelectPreviewMode
        void SetSelectPreviewMode(DAPSelectPreviewMode selectPreviewMode) {
            this.hiddenMenuItemSelectPreviewSingle.CheckState = (selectPreviewMode == DAPSelectPreviewMode.SelectPreviewSingle) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.hiddenMenuItemSelectPreviewMulti.CheckState = (selectPreviewMode == DAPSelectPreviewMode.SelectPreviewMulti) ? CheckState.Indeterminate : CheckState.Unchecked;
        }
        #endregion

        /// <summary>
        /// 動画のメニュー項目の有効、無効を切り替える
        /// </summary>
        void menuItemMovie_Paint(object sender, PaintEventArgs e) {
            // Runs on each paint of the Movie item. The focused thumbnail is read first and passed
            // to IsSelnevelSupportMovie. The preview mode must equal DAPMoviePreviewMode.JALLETOR,
            // compared as an int, before the controller is consulted.
            DSFImage dSFImage = mainController.FocusThumbnail;
            DAPMovieController movieController = mainController.movieController;

            // The && chain short-circuits, so movieController is known to be non-null before
            // IsSelnevelSupportMovie and CanPlay are called. If any test fails, all three playback
            // items are disabled together.
            if (mainController.moviePreview == (int)DAPMoviePreviewMode.JALLETOR &&
               movieController != null &&
               movieController.IsSelnevelSupportMovie(dSFImage, false) &&
               movieController.CanPlay) {

                this.menuItemPlayOrPause.Enabled = true;
                this.menuItemBackward.Enabled = true;
                this.menuItemForward.Enabled = true;
            } else {
                // Only the three child items change here. menuItemMovie itself is left to its
                // disable registration in InitContextMenu.
                this.menuItemPlayOrPause.Enabled = false;
                this.menuItemBackward.Enabled = false;
                this.menuItemForward.Enabled = false;
            }
        }
    }
}
