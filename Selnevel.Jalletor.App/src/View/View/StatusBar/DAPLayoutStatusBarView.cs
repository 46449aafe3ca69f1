/*
 * Turns clicks on the three layout toggle buttons into a per-mode layout type, and keeps the
 * buttons' selection in step with the layout state held by the DAPLayoutManager singleton.
 * layoutButton_Click maps the clicked button and the current layout mode to a DAPLayoutType and
 * passes it to EventContextMenuLayoutChanged. NotifyContextMenuLayoutChanged handles that same
 * event's Notify: it updates the manager, reselects the matching button and rebuilds the layout
 * through LayoutChange. The constructor subscribes the two controller events and OnDisposed
 * unsubscribes them, so the view receives notifications only while it is alive.
 */
using System;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.CustomControl;

using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.View.StatusBar
{
    /// <summary>
    /// レイアウトの切り替えを行うステータスバー
    /// </summary>
    public partial class DAPLayoutStatusBarView : DAPView
    {
        /// <summary>
        /// DAPLatyoutStatusBarView
        /// </summary>
        /// <param name="mainController"></param>
        public DAPLayoutStatusBarView(DAPController mainController) 
            : base(mainController)
        {
            // InitializeComponent has to come first, because the handler registration, the disable
            // registration and the tooltip setup below all use the button fields it creates. The
            // tooltip arrays are paired by position, so the thumbnail button gets LOCAL0725,
            // multi-bottom LOCAL0726 and multi-left LOCAL0727.
            InitializeComponent();

            // 通知処理をセットする
            AddNotifyEventHadler();

            // ステータスによって無効化する対象のコントロールを登録する
            RegisterDisableControl();

            // ツールチップをセットする
            DAPToolTipManager.Instance.SetToolTip(this,
                                            new Control[] { thumbnailLayoutButton, multiBottomLayoutButton, multiLeftLayoutButton },
                                            new string[] { 
                                                Resources.LOCAL0725, Resources.LOCAL0726, Resources.LOCAL0727 
                                                });
        }

        /// <summary>
        /// Dispose implements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnDisposed(object sender, EventArgs e)
        {
            // Removing the handlers from the controller events here means the controller stops
            // calling back into a disposed view. The tooltip removal uses the same instance that
            // was passed to SetToolTip.
            base.OnDisposed(sender, e);

            // 通知処理を削除する
            RemoveNotifyEventHadler();

            // ツールチップを削除する
            DAPToolTipManager.Instance.RemoveToolTip(this);
        }

        /// <summary>
        /// レイアウトボタンを押す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layoutButton_Click(object sender, EventArgs e)
        {
            // Each button's Enabled state is captured before all three are disabled, so the
            // finally block restores these exact values rather than forcing true. A button that
            // was already disabled stays disabled after the click.
            bool currentStatus_ThumbnailLayoutButton = thumbnailLayoutButton.Enabled;
            bool currentStatus_multiBottomLayoutButton = multiBottomLayoutButton.Enabled;
            bool currentStatus_multiLeftLayoutButton = multiLeftLayoutButton.Enabled;

            try
            {
                // レイアウトを変更中はボタンを押せないように変更する為、
                // この時点でそれぞれのボタンを無効化する
                thumbnailLayoutButton.Enabled = false;
                multiBottomLayoutButton.Enabled = false;
                multiLeftLayoutButton.Enabled = false;

                // Undecided is the sentinel for "no mapping". The thumbnail button is mapped only
                // in MainEdit and Tether. In SelectEdit or QuickCheck it leaves Undecided, and the
                // handler returns at the check below.
                DAPLayoutType nextLayoutType = DAPLayoutType.Undecided;
                DAPLayoutMode modeType = DAPLayoutManager.Instance.CurrentLayoutMode;
                if (sender == thumbnailLayoutButton)
                {
                    if (modeType == DAPLayoutMode.MainEdit)
                    {
                        // When the manager reports a single-preview thumbnail layout, the
                        // single-mount variant is chosen instead of the thumbnail one. For
                        // example, MainEdit with the flag true gives MainSingleMount, and with the
                        // flag false gives MainThumbnail.
                        nextLayoutType = (DAPLayoutManager.Instance.IsSinglePreviewThumbnailLayout)
                                            ? DAPLayoutType.MainSingleMount
                                            : DAPLayoutType.MainThumbnail;
                    }
                    else if (modeType == DAPLayoutMode.Tether)
                    {
                        nextLayoutType = (DAPLayoutManager.Instance.IsSinglePreviewThumbnailLayout)
                                            ? DAPLayoutType.TetherSingleMount
                                            : DAPLayoutType.TetherThumbnail;
                    }
                }
                else if (sender == multiBottomLayoutButton)
                {
                    // The multi buttons cover every mode. MainEdit, and any mode not listed, falls
                    // to the default and gets the Main variant.
                    switch(modeType)
                    {
                        case DAPLayoutMode.Tether:
                            nextLayoutType = DAPLayoutType.TetherMultiBottom;
                            break;
                        case DAPLayoutMode.QuickCheck:
                            nextLayoutType = DAPLayoutType.QuickMultiBottom;
                            break;
                        case DAPLayoutMode.SelectEdit:
                            nextLayoutType = DAPLayoutType.SelectMultiBottom;
                            break;
                        default:
                            nextLayoutType = DAPLayoutType.MainMultiBottom;
                            break;
                    }
                }
                else if (sender == multiLeftLayoutButton)
                {
                    switch (modeType)
                    {
                        case DAPLayoutMode.Tether:
                            nextLayoutType = DAPLayoutType.TetherMultiLeft;
                            break;
                        case DAPLayoutMode.QuickCheck:
                            nextLayoutType = DAPLayoutType.QuickMultiLeft;
                            break;
                        case DAPLayoutMode.SelectEdit:
                            nextLayoutType = DAPLayoutType.SelectMultiLeft;
                            break;
                        default:
                            nextLayoutType = DAPLayoutType.MainMultiLeft;
                            break;
                    }
                }

                if (nextLayoutType == DAPLayoutType.Undecided)
                {
                    // 未定義(この入り口には来ないと思われる)
                    return;
                }

                // When the computed type is already the current one, no change is requested and
                // the thumbnail draw type is left untouched. The clicked button is only marked
                // Selected again, so the active layout's button stays shown as selected.
                if (nextLayoutType == DAPLayoutManager.Instance.CurrentLayoutType)
                {
                    // 同じレイアウトなので変更しない
                    DAPBitmapButton btn = sender as DAPBitmapButton;
                    if (btn != null)
                    {
                        btn.Selected = true;
                    }
                    return;
                }

                // The layout change is requested first. The pane and panel-visibility checks come
                // after it, so they are evaluated against the new layout.
                mainController.EventContextMenuLayoutChanged.Request(nextLayoutType);
                DAPLayoutManager.Instance.ContextMenuPaneChecked();
                // 【画像編集メイン画面に切り替わった際、読み込まれているサムネイル・フレーム】
                mainController.EventContextMenuThumbnailControlPanelVisibleChecked.Request();
                mainController.EventContextMenuPreviewControlPanelVisibleChecked.Request();
                mainController.EventContextMenuThumbnailBarViewDefaultChecked.Request();
                // 画像の下の調整バーの表示を変化させるミニサムネイルを表示させるためにマウント表示を強制表示
                // チェックボックスのチェック付け替えも行う
                // 但し、ミニサムネイル表示の可能性のあるレイアウト切替の場合のみ。
                if (sender == multiBottomLayoutButton || sender == multiLeftLayoutButton)
                {
                    // いきなりメインに戻ったらもとの状態に戻す
                    DAPThumbnailDrawType prev = mainController.EventGetThumbnailDrawType.Request();
                    // Before the multi layouts force the Mount draw type, the current draw type is
                    // remembered so the thumbnail layout can restore it later. For example, Detail
                    // is stored and then Mount is shown. If the draw type is already Mount, the
                    // stored value is kept, so a type remembered earlier is not overwritten with
                    // Mount.
                    if (prev != DAPThumbnailDrawType.Mount)
                    {
                        DAPLayoutManager.Instance.previousThumbnailDrawType = prev;
                    }
                    
                    mainController.EventClickedMountThumbnail.Request();
                    mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Mount, true);
                }
                // サムネイル一覧に変えたら画像調整バーの前回の状態にしておく
                else if (sender == thumbnailLayoutButton)
                {
                    // ※ マウントはミニのため、詳細に直す
                    if (DAPLayoutManager.Instance.previousThumbnailDrawType == DAPThumbnailDrawType.Detail)
                    {
                        // Only Detail, Simple and Table are restored. When the stored value is
                        // Mount, no draw-type request is made. In every case the stored value is
                        // reset to Mount afterwards, so a later multi-layout click records a fresh
                        // value.
                        mainController.EventClickedDetailThumbnail.Request();
                        mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Detail, true);
                    }
                    else if (DAPLayoutManager.Instance.previousThumbnailDrawType == DAPThumbnailDrawType.Simple)
                    {
                        mainController.EventClickedSimpleThumbnail.Request();
                        mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Simple, true);
                    }
                    else if (DAPLayoutManager.Instance.previousThumbnailDrawType == DAPThumbnailDrawType.Table)
                    {
                        mainController.EventClickedTableThumbnail.Request();
                        mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Table, true);
                    }
                    
                    // 一応すでにmainのレイアウトが読みこんだあとはnextを戻しておく
                    DAPLayoutManager.Instance.previousThumbnailDrawType = DAPThumbnailDrawType.Mount;
                }
            }
            finally
            {
                // 回復処理
                thumbnailLayoutButton.Enabled = currentStatus_ThumbnailLayoutButton;
                // Because this runs in finally, the early returns for Undecided and for an
                // unchanged layout also restore the buttons' Enabled states.
                multiBottomLayoutButton.Enabled = currentStatus_multiBottomLayoutButton;
                multiLeftLayoutButton.Enabled = currentStatus_multiLeftLayoutButton;
            }
        }
        
        /// <summary>
        /// 各ステータスでのボタンの無効化設定を登録する
        /// </summary>
        private void RegisterDisableControl()
        {
            // Only the thumbnail button is registered for SelectEdit. This matches
            // layoutButton_Click, which has no SelectEdit mapping for that button.
            RegisterDisableTargetItem(DAPTargetDisableConditions.SelectEditMode, new Control[] { thumbnailLayoutButton });
        }

        /// <summary>
        /// 各種イベント通知処理設定
        /// </summary>
        private void AddNotifyEventHadler()
        {
            // Subscriptions are added once, from the constructor. Any handler added here must also
            // be removed in RemoveNotifyEventHadler, because OnDisposed relies on that method
            // alone.
            mainController.EventContextMenuModeChanged.Notify += NotifyContextMenuModeChanged;
            mainController.EventContextMenuLayoutChanged.Notify += NotifyContextMenuLayoutChanged;
        }

        /// <summary>
        /// 各種イベント通知処理解除
        /// </summary>
        private void RemoveNotifyEventHadler()
        {
            mainController.EventContextMenuModeChanged.Notify -= NotifyContextMenuModeChanged;
            mainController.EventContextMenuLayoutChanged.Notify -= NotifyContextMenuLayoutChanged;
        }

        /// <summary>
        /// モードの変更をする
        /// </summary>
        /// <param name="modeType"></param>
        private void NotifyContextMenuModeChanged(DAPLayoutMode modeType)
        {
            // モードに沿ったボタンの有効/無効化をする
            UpdateLayoutButtonSelectStatus(modeType);
        }

        /// <summary>
        /// レイアウトを変更する
        /// </summary>
        /// <param name="layoutType"></param>
        private void NotifyContextMenuLayoutChanged(DAPLayoutType layoutType)
        {
            // CurrentLayoutType is read only after LayoutChanged has been called with the
            // requested type. That value is then compared with layoutType to detect a swap between
            // MainMultiLeft and MainMultiBottom.
            DAPLayoutManager.Instance.LayoutChanged(layoutType);
            
            // 再生停止
            bool isOrgPlaying = false;
            DAPLayoutType lastDapLayoutType = DAPLayoutManager.Instance.CurrentLayoutType;  // 切り替え前レイアウトタイプ取得
            // && binds tighter than ||, so this reads as (MultiLeft after MultiBottom) or
            // (MultiBottom after MultiLeft). Movie playback is paused only for these two swaps,
            // and isOrgPlaying records whether it was running so it can be resumed.
            if (layoutType == DAPLayoutType.MainMultiLeft && lastDapLayoutType == DAPLayoutType.MainMultiBottom
                || layoutType == DAPLayoutType.MainMultiBottom && lastDapLayoutType == DAPLayoutType.MainMultiLeft)
            {
                // メイン画面:横並びレイアウトから縦並びレイアウトへの切り替え
                // メイン画面:縦並びレイアウトから横並びレイアウトへの切り替え
                if (mainController.movieController.IsPlaying)
                {
                    isOrgPlaying = true;  // 再生中状態を保持
                    mainController.movieController.Pause(false);    // 再生停止
                }
            }
            
            // 各モード毎に対応したレイアウトを取得
            UpdateLayoutButtonSelectStatus(DAPLayoutManager.Instance.CurrentLayoutMode);

            // 現在使用しているレイアウトで表示(再描画含む)
            LayoutChange(DAPLayoutManager.Instance.CurrentLayoutMode);

            // 追加。レイアウトチェンジ後に恐らく常に呼ぶ。呼ぶ、呼ばない判定は不要と思って良い。
            mainController.EventEnsureVisible.Request();
            
            // 再生再開
            if (layoutType == DAPLayoutType.MainMultiLeft && lastDapLayoutType == DAPLayoutType.MainMultiBottom
                || layoutType == DAPLayoutType.MainMultiBottom && lastDapLayoutType == DAPLayoutType.MainMultiLeft)
            {
                // メイン画面:横並びレイアウトから縦並びレイアウトへの切り替え
                // メイン画面:縦並びレイアウトから横並びレイアウトへの切り替え
                if (isOrgPlaying)
                {
                    // The same swap condition is tested again, and playback resumes only if it was
                    // playing before the pause above. Other layout changes never pause or resume
                    // playback.
                    mainController.movieController.Play();  // 再生再開
                    // 再生ボタンを他コントロールからの操作によって変更する不具合があることが判明した為
                    // 以下の UpdatePlayMovieButton() にて押下ボタンを設定し直します。
                    DAPLayoutManager.Instance.MovieBarView.UpdatePlayMovieButton();
                }
            }
        }

        /// <summary>
        /// 現在選択モード・選択レイアウトに応じたモードの切り替えボタンを表示する
        /// </summary>
        /// <param name="mode"></param>
        private void UpdateLayoutButtonSelectStatus(DAPLayoutMode mode)
        {
            // Each mode maps its own stored layout type to one button. SelectEdit and QuickCheck
            // never select the thumbnail button: any value other than MultiBottom selects
            // multi-left. In MainEdit and Tether, anything other than the two multi types selects
            // thumbnail; for example, TetherThumbnail selects the thumbnail button. An unlisted
            // mode also falls back to thumbnail.
            DAPBitmapButton button;
            switch (mode)
            {
                case DAPLayoutMode.MainEdit:
                    if (DAPLayoutManager.Instance.LayoutTypeMain == DAPLayoutType.MainMultiBottom)
                    {
                        button = multiBottomLayoutButton;
                    }
                    else if (DAPLayoutManager.Instance.LayoutTypeMain == DAPLayoutType.MainMultiLeft)
                    {
                        button = multiLeftLayoutButton;
                    }
                    else
                    {
                        button = thumbnailLayoutButton;
                    }
                    break;
                case DAPLayoutMode.SelectEdit:
                    if (DAPLayoutManager.Instance.LayoutTypeSelect == DAPLayoutType.SelectMultiBottom)
                    {
                        button = multiBottomLayoutButton;
                    }
                    else
                    {
                        button = multiLeftLayoutButton;
                    }
                    break;
                case DAPLayoutMode.QuickCheck:
                    if (DAPLayoutManager.Instance.LayoutTypeQuick == DAPLayoutType.QuickMultiBottom)
                    {
                        button = multiBottomLayoutButton;
                    }
                    else
                    {
                        button = multiLeftLayoutButton;
                    }
                    break;
                case DAPLayoutMode.Tether:
                    if (DAPLayoutManager.Instance.LayoutTypeTether == DAPLayoutType.TetherMultiBottom)
                    {
                        button = multiBottomLayoutButton;
                    }
                    else if (DAPLayoutManager.Instance.LayoutTypeTether == DAPLayoutType.TetherMultiLeft)
                    {
                        button = multiLeftLayoutButton;
                    }
                    else
                    {
                        button = thumbnailLayoutButton;
                    }
                    break;
                default:
                    button = thumbnailLayoutButton;
                    break;
            }

            // 付け替え
            thumbnailLayoutButton.Selected = false;
            multiBottomLayoutButton.Selected = false;
            multiLeftLayoutButton.Selected = false;
            button.Selected = true;

            // 表示も更新しておく。
            // モードによってレイアウトに切替ボタン表示も変わるため
            this.Refresh();
        }

        /// <summary>
        /// レイアウトを変更する前に展開しているサブウィンドウを閉じる
        /// </summary>
        /// <param name="mode"></param>
        private void LayoutChange(DAPLayoutMode mode)
        {
            // A mode outside the four cases leaves Undecided, and that value is still passed to
            // EventChangeLayout.
            DAPLayoutType nextLayoutType = DAPLayoutType.Undecided;

            switch (mode)
            {
                case DAPLayoutMode.MainEdit:
                    nextLayoutType = DAPLayoutManager.Instance.LayoutTypeMain;
                    break;
                case DAPLayoutMode.SelectEdit:
                    nextLayoutType = DAPLayoutManager.Instance.LayoutTypeSelect;
                    break;
                case DAPLayoutMode.QuickCheck:
                    nextLayoutType = DAPLayoutManager.Instance.LayoutTypeQuick;
                    break;
                case DAPLayoutMode.Tether:
                    nextLayoutType = DAPLayoutManager.Instance.LayoutTypeTether;
                    break;
            }

            // 使用しているレイアウトを切り替える前にサブウィンドウを閉じる
            DAPWindowUtility.CloseAllSinglePreviewWindow();

            // メイン画面レイアウトの変更
            mainController.thumbnailListForTable = mainController.EventGetSelectedThumbnailList.Request();
            // Single-preview windows are closed and the selected thumbnail list is saved into
            // thumbnailListForTable before the layout change is requested. Both therefore happen
            // while the previous layout is still in place.
            mainController.EventChangeLayout.Request(nextLayoutType);
        }
    }
}
