/*
 * Drives the strip of controls beneath the thumbnail list: a size trackbar with minus/plus
 * buttons, four draw-type buttons plus a settings button, RAW+JPEG stack and file-break stack
 * toggles, and select-all/clear-all buttons. Clicks are turned into requests on the main
 * controller's events. The class also subscribes to many of those same events, so a request it
 * raises can come back into its own Notify handlers. The ignoreNotifyChangeThumbnailSize flag
 * stops size changes from echoing back and forth, and the two stack flags are persisted to
 * Settings.Default whenever they change. Every filter or sort pass is wrapped in
 * StopEnumThumbnail/ResumeEnumThumbnai, and the stack filters run on a BackgroundWorker behind a
 * modal progress dialog.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;

using AppResources = Selnevel.Jalletor.App.Properties.Resources;
using Resources = DAPStrings.Properties.Resources;

#endregion

namespace Selnevel.Jalletor.App.View.View.ThumbnailBar
{
    /// <summary>
    /// サムネイルの下に付いているボタンを扱うクラス
    /// </summary>
    public class DAPThumbnailBarView : DAPView
    {
        #region フィールド

        /// <summary>
        /// サムネイルサイズ変更の時の無限ループ抑制用
        /// </summary>
        private bool ignoreNotifyChangeThumbnailSize;

        /// <summary>
        /// サムネイル表示タイプのボタン群
        /// </summary>
        private List<DAPBitmapButton> thumbnailTypeGroup;

        /// <summary>
        /// サムネイル詳細表示の設定クラスのインデックス
        /// </summary>
        private int displayIndex;

        #endregion

        #region プロパティ

        /// <summary>
        /// RAW＋Jpeg重ねるが有効かどうか
        /// </summary>
        [Browsable(false)]
        public bool IsRawAndJpgStack
        {
            // The button's Selected state is the only store for this flag; there is no backing
            // field, so the designer value (false) is the starting state.
            get => this.rawJpegStackButton.Selected;

            set
            {
                // Assigning the current value is a no-op: no PropertyChanged, no repaint and no
                // settings write happen.
                if (this.rawJpegStackButton.Selected != value)
                {
                    this.rawJpegStackButton.Selected = value;
                    // Listeners get the property name from an expression, so renaming the property
                    // keeps the notification in step.
                    this.OnPropertyChanged(this.GetMemberName(x => x.IsRawAndJpgStack));
                    this.Refresh();
                    // The new value is written and saved on every real change, so the persisted
                    // setting always matches the button.
                    Settings.Default.ThumbnailRawJpegStack = value;
                    Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// ファイルブレイク重ねるが有効かどうか
        /// </summary>
        [Browsable(false)]
        public bool IsFileBreakStack
        {
            // As with IsRawAndJpgStack, the button's Selected state is the value itself.
            get => this.fileBreakButton.Selected;

            set
            {
                // Equal values return early, so the controller is told only about real
                // transitions.
                if (this.fileBreakButton.Selected != value)
                {
                    this.fileBreakButton.Selected = value;
                    this.OnPropertyChanged(this.GetMemberName(x => x.IsFileBreakStack));
                    this.Refresh();
                    Settings.Default.ThumbnailFileBreakStack = value;
                    Settings.Default.Save();
                    // The controller is told only after the setting has been saved, first through
                    // the direct call and then through EventFileBreakChanged.
                    this.mainController.IsFileBreakStack(value);
                    this.mainController.EventFileBreakChanged.Request(value);
                }
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラー</param>
        /// <param name="name">呼び出し名</param>
        public DAPThumbnailBarView(DAPController mainController, string name) : base(mainController, name)
        {
            // Must run first because ApplySettingsToControls reads and writes the designer-created
            // buttons.
            this.InitializeComponent();
            this.Name = name;
            // Restores both stack toggles from Settings and pushes their Enable flags to the
            // controller without running a filter pass. This happens before the notify handlers
            // are attached on the next line.
            this.ApplySettingsToControls();
            this.AddNotifyEventHadler();
            // Registers which controls the base view disables or hides in the multi layouts.
            this.RegisterDisableControl();

            // Holds exactly the four draw-type buttons that SetGroupButton keeps mutually
            // exclusive. thumbnailDrawDetailMenuButton is left out, so it is never toggled by a
            // draw-type change.
            this.thumbnailTypeGroup = new List<DAPBitmapButton>
            {
                this.showThumbnailsWithoutFileNamesButton,
                this.defaultThumbnailDisplayButton,
                this.showThumbnailsByTableButton,
                this.showThumbnailsWithInfoButton
            };

            // Records the designer position of otherControlPanel, (284,0) before any scaling, so
            // ChangeThumbnailDrawPanelLocation can move the panel back after shifting it.
            this.layoutTypePanelDefaultLocation = this.otherControlPanel.Location;

            // Controls and strings are paired by index, so reordering one array means reordering
            // the other in the same way.
            DAPToolTipManager.Instance.SetToolTip(this.thumbnailDrawPanel,
                                                  new Control[]
                                                  {
                                                      this.showThumbnailsWithoutFileNamesButton,
                                                      this.defaultThumbnailDisplayButton,
                                                      this.showThumbnailsWithInfoButton,
                                                      this.showThumbnailsByTableButton,
                                                      this.thumbnailDrawDetailMenuButton // サムネイル詳細
                                                  },
                                                  new[]
                                                  {
                                                      Resources.LOCAL0734,
                                                      Resources.LOCAL0735,
                                                      Resources.LOCAL0736,
                                                      Resources.LOCAL1307,
                                                      Resources.LOCAL1365
                                                  });

            // Same index pairing as above, here for the controls in otherControlPanel.
            DAPToolTipManager.Instance.SetToolTip(this.otherControlPanel,
                                                  new Control[]
                                                  {
                                                      this.rawJpegStackButton,
                                                      this.selectAllButton, // すべて選択する
                                                      this.clearAllButton, // すべての選択を解除する
                                                      this.fileBreakButton
                                                  },
                                                  new[]
                                                  {
                                                      Resources.LOCAL0737,
                                                      Resources.LOCAL0971,
                                                      Resources.LOCAL0972,
                                                      Resources.LOCAL1393
                                                  });
        }

        /// <summary>
        /// Stays Point.Empty until the constructor copies the designer location of
        /// otherControlPanel into it.
        /// </summary>
        private System.Drawing.Point layoutTypePanelDefaultLocation = System.Drawing.Point.Empty;
        #endregion

        #region DisableToolTip

        /// <summary>
        /// Disposed イベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントの引数</param>
        protected override void OnDisposed(object sender, EventArgs e)
        {
            // Runs the base disposal handling first, then removes this view's entries from the
            // shared tooltip manager singleton.
            base.OnDisposed(sender, e);
            DAPToolTipManager.Instance.RemoveToolTip(this);
        }

        #endregion

        #region イベント

        /// <summary>
        /// コントロールが表示状態に変更される時に発生するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントの引数</param>
        private void DAPThumbnailBarView_VisibleChanged(object sender, EventArgs e)
        {
            // The panel is repositioned only when the view becomes visible, because the
            // hidden-state layout does not matter.
            if (this.Visible)
            {
                // Visibility of thumbnailSizePanel can change while this view is hidden, so the
                // layout is recomputed here.
                this.ChangeThumbnailDrawPanelLocation();
            }
        }

        /// <summary>
        /// トラックバーのキー操作時に発生
        /// </summary>
        private void thumbnailSizeTrackBar_KeyUp(object sender, KeyEventArgs e)
        {
            // The size is applied on key release rather than on every intermediate value, so
            // holding an arrow key triggers one resize.
            this.ChangeThumbnailSize(this.thumbnailSizeTrackBar.Value);
        }

        /// <summary>
        /// トラックバーのマウスボタン押されている時に発生
        /// </summary>
        private void thumbnailSizeTrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Applies the size once, after a drag, instead of on each tick the thumb passes.
            this.ChangeThumbnailSize(this.thumbnailSizeTrackBar.Value);
        }

        /// <summary>
        /// サムネイルのサイズを変更
        /// </summary>
        /// <param name="thumbnailSizeIndex">サムネイルのサイズ</param>
        /// <returns>サイズ変更しかどうか</returns>
        private bool ChangeThumbnailSize(int thumbnailSizeIndex)
        {
            // A re-entrant call returns false, which the plus/minus handlers read as "no change".
            bool ret = false;
            // While a change is in progress, nested calls do nothing; this covers any size
            // notification that arrives during the layout manager call.
            if (this.ignoreNotifyChangeThumbnailSize)
            {
                return ret;
            }

            // The flag is set inside try so the finally block always clears it, even if the layout
            // manager throws.
            try
            {
                this.ignoreNotifyChangeThumbnailSize = true;
                // The layout manager returns whether the size changed; that result becomes this
                // method's return value.
                ret = DAPLayoutManager.Instance.ChangeThumbnailSize(thumbnailSizeIndex, false);
                // The layout manager may settle on an index other than the one requested, so the
                // trackbar is moved back to match it.
                if (this.thumbnailSizeTrackBar.Value != DAPLayoutManager.Instance.ThumbnailSizeIndex)
                {
                    this.thumbnailSizeTrackBar.SetValue(DAPLayoutManager.Instance.ThumbnailSizeIndex, false);
                }
            }
            finally
            {
                // Clearing the flag here makes later calls and notifications take effect again.
                this.ignoreNotifyChangeThumbnailSize = false;
            }

            return ret;
        }

        /// <summary>
        /// サムネイルを一回り小さくボタン発生時の処理
        /// </summary>
        private void thumbnailSizeMinusButton_Click(object sender, EventArgs e)
        {
            // One step smaller, clamped to the trackbar range; at Minimum the value stays at
            // Minimum.
            int val = this.thumbnailSizeTrackBar.Value - 1;
            val = JALLETORUtility.Clamp(val, this.thumbnailSizeTrackBar.Minimum, this.thumbnailSizeTrackBar.Maximum);

            // The trackbar is set to the new index only when the layout manager reports a change;
            // otherwise it keeps its position.
            if (this.ChangeThumbnailSize(val))
            {
                this.thumbnailSizeTrackBar.SetValue(val, false);
            }
        }

        /// <summary>
        /// サムネイルを一回り大きくボタン発生時の処理
        /// </summary>
        private void thumbnailSizePlusButton_Click(object sender, EventArgs e)
        {
            // One step larger; with the designer Maximum of 5, a click at 5 computes 6, which is
            // clamped back to 5.
            int val = this.thumbnailSizeTrackBar.Value + 1;
            val = JALLETORUtility.Clamp(val, this.thumbnailSizeTrackBar.Minimum, this.thumbnailSizeTrackBar.Maximum);

            if (this.ChangeThumbnailSize(val))
            {
                this.thumbnailSizeTrackBar.SetValue(val, false);
            }
        }

        /// <summary>
        /// リストボタンクリック時の処理
        /// </summary>
        private void thumbnailDrawSimpleButton_Click(object sender, EventArgs e)
        {
            // Selects this button locally, raises the draw-type click, then raises FrameChecked.
            // The class subscribes to both events, so the size is reapplied and
            // NotifiyContextMenuThumbnailFrameChecked runs SetGroupButton again for the same
            // button.
            this.SetGroupButton(this.showThumbnailsWithoutFileNamesButton);
            this.mainController.EventClickedSimpleThumbnail.Request();
            this.mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Simple, true);
        }

        /// <summary>
        /// マウントボタンクリック時の処理
        /// </summary>
        private void thumbnailDrawMountButton_Click(object sender, EventArgs e)
        {
            // Same sequence as the Simple button, with the Mount draw type.
            this.SetGroupButton(this.defaultThumbnailDisplayButton);
            this.mainController.EventClickedMountThumbnail.Request();
            this.mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Mount, true);
        }

        /// <summary>
        /// 詳細ボタンクリック時の処理
        /// </summary>
        private void thumbnailDrawDetailButton_Click(object sender, EventArgs e)
        {
            // Same sequence, with the Detail draw type; the switch in
            // NotifiyContextMenuThumbnailFrameChecked also maps Detail to this button.
            this.SetGroupButton(this.showThumbnailsWithInfoButton);
            this.mainController.EventClickedDetailThumbnail.Request();
            this.mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Detail, true);
        }

        /// <summary>
        /// テーブルボタンクリック時の処理
        /// </summary>
        private void thumbnailDrawTableButton_Click(object sender, EventArgs e)
        {
            // Same sequence, with the Table draw type; the FrameChecked notification then disables
            // the size controls.
            this.SetGroupButton(this.showThumbnailsByTableButton);
            this.mainController.EventClickedTableThumbnail.Request();
            this.mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Table, true);
        }

        /// <summary>
        /// サムネイル機能拡張ボタンクリック時の処理
        /// </summary>
        private void thumbnailDrawDetailMenuButton_Click(object sender, EventArgs e)
        {
            // Saves displayIndex (1 after a Table selection, otherwise 0) before the modal
            // settings dialog opens.
            Settings.Default.PreviewPropatyDisplayIndex = this.displayIndex;
            Settings.Default.Save();
            // The dialog opens on the tab given by the constant and is disposed when ShowDialog
            // returns.
            using (DAPSettingsDlgEx dlg = new DAPSettingsDlgEx(this.mainController, DAPConst.SettingDialogMetaDataViewSettingsTabIndex) { FocusPrintColorProfile = true })
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// RAW＋Jpeg重ねる
        /// </summary>
        private void rawJpegStackButton_Click(object sender, EventArgs e)
        {
            // The property setter flips the button, saves the setting and raises PropertyChanged.
            // Reading the property again on the next line therefore returns the new value.
            this.IsRawAndJpgStack = !this.IsRawAndJpgStack;
            // Runs the RJ filter pass, with its progress dialog, for the new state.
            this.ChangeRawAndJpgStackFilter(this.IsRawAndJpgStack, true);
        }

        /// <summary>
        /// すべて選択する
        /// </summary>
        private void selectAllButton_Click(object sender, EventArgs e)
        {
            // The selection itself is handled by whoever answers this request.
            this.mainController.EventChangeSpecialSelectThumbnail.Request(DAPThumbnailSpecialSelectType.SelectAll);
        }

        /// <summary>
        /// すべて解除する
        /// </summary>
        private void releaseAllButton_Click(object sender, EventArgs e)
        {
            // Same request as select-all, but with ClearAll.
            this.mainController.EventChangeSpecialSelectThumbnail.Request(DAPThumbnailSpecialSelectType.ClearAll);
        }

        /// <summary>
        /// Flips the file-break flag, which also saves it and informs the controller. It then
        /// reapplies the file-break filter and refreshes the movie bar.
        /// </summary>
        private void fileBreakButton_Click(object sender, EventArgs e)
        {
            this.IsFileBreakStack = !this.IsFileBreakStack;
            this.ChangeFileBreakStackFilter(this.IsFileBreakStack, true);
            this.UpdateMovieBarView();
        }

        #region 公開メソッド
        /// <summary>
        /// Refreshes the movie bar around a file-break filter pass. The focused image is read from
        /// the controller only after the filter has been applied, so it reflects the filtered list.
        /// </summary>
        public void FileBreakExecution(bool isFileBreakStack)
        {
            // Unlike UpdateMovieBarView, this path has no null or Enabled check on the movie bar.
            var DAPMovieBarView = DAPLayoutManager.Instance.MovieBarView;

            DAPMovieBarView.UpdatePlayMovieButton();
            // The begin position is set before the filter pass, matching the order used in
            // UpdateMovieBarView.
            this.mainController.movieController.SetBeginPos();

            this.ChangeFileBreakStackFilter(isFileBreakStack, true);

            DSFImage FocusedImage               = this.mainController.FocusThumbnail;
            this.mainController.movieController.FocusedImage = FocusedImage;
            DAPMovieBarView.UpdateMovieAttributesControls();
            DAPMovieBarView.UpdateMoviePositionControls();
            // Called last, after the movie controller has received the focused image and the bar
            // controls have been updated.
            this.mainController.movieController.InitVppControler();
        }

        /// <summary>
        /// Resyncs the movie bar with the controller's focused thumbnail. It does nothing when the
        /// bar does not exist or is disabled.
        /// </summary>
        public void UpdateMovieBarView()
        {
            var movieBarView = DAPLayoutManager.Instance.MovieBarView;
            if (movieBarView != null && movieBarView.Enabled)
            {
                // Steps run in a fixed order: play button, begin position, focused image,
                // attribute and position controls, then InitVppControler.
                movieBarView.UpdatePlayMovieButton();

                this.mainController.movieController.SetBeginPos();

                DSFImage FocusedImage                             = this.mainController.FocusThumbnail;
                // The controller's current FocusThumbnail is copied into the movie controller
                // before the bar controls read from it.
                this.mainController.movieController.FocusedImage = FocusedImage;

                movieBarView.UpdateMovieAttributesControls();
                movieBarView.UpdateMoviePositionControls();
                this.mainController.movieController.InitVppControler();

            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 通知イベントのハンドラを登録する
        /// </summary>
        private void AddNotifyEventHadler()
        {
            // Mouse-wheel changes call ChangeThumbnailSize directly, so they go through the same
            // re-entrancy guard as key and mouse release.
            this.thumbnailSizeTrackBar.MouseWheelValueChanged += this.ChangeThumbnailSize;
            // External size changes land in NotifyChangeThumbnailSize, which ignores them while
            // this view is making its own change.
            this.mainController.EventChangeThumbnailSize.Notify += this.NotifyChangeThumbnailSize;
            // Window redraw is locked on this view's handle during the filter pass, and
            // IntPtr.Zero unlocks it afterwards.
            this.mainController.EventUpdateSortFilter.Notify += () =>
            {
                JALLETORLockWindowUpdate.LockWindowUpdate(this.Handle);
                this.ApplyFilter();
                JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
            };
            // Restates the stored sort order and key when the context menu selects its default
            // entry.
            this.mainController.EventContextMenuThumbnailBarViewDefaultChecked.Notify += this.NotifiyContextMenuThumbnailVarViewDefaultChecked;
            // Keeps the draw-type buttons in step with the context menu; the click handlers also
            // raise this event.
            this.mainController.EventContextMenuThumbnailFrameChecked.Notify += this.NotifiyContextMenuThumbnailFrameChecked;
            this.mainController.EventFilterChanged.Notify += this.NotifyFilterChanged;
            this.mainController.EventFilterChangedEx.Notify += this.NotifyFilterChangedEx;
            // Sort key and order changes from any source end up in this class, which stores them,
            // optionally sorts, and updates the context menu checks.
            this.mainController.EventSortKeyChanged.Notify += this.NotifyContextMenuSortKeyChanged;
            this.mainController.EventSortOrderChanged.Notify += this.NotifyContextMenuSortOrderChanged;
            this.mainController.EventContextMenuRefresh.Notify += this.NotifyContextMenuRefresh;
            // The tooltip is rebuilt from filter info fetched at notification time, not from a
            // cached copy.
            this.mainController.EventChangeFilterToolTip.Notify += () => this.ChangeFilterToolTip(this.mainController.EventGetFilterInfo.Request());
            // Both stack-filter events always run a full filter pass (apply true).
            this.mainController.EventChangeRawAndJpgStackFilter.Notify += rj => this.ChangeRawAndJpgStackFilter(rj, true);
            this.mainController.EventChangeFileBreakStackFilter.Notify += fb => this.ChangeFileBreakStackFilter(fb, true);
            this.mainController.NotifyCompleteThumbnailList += this.NotifyCompleteThumbnailList;
            // The controller hands in a BackgroundWorker, and this view shows the progress dialog
            // for it.
            this.mainController.NotifyProgressDialog += this.NotifyViewProgressDialog;

            // 描画形態の変更時はサムネイルサイズを再適用する
            this.mainController.EventClickedMountThumbnail.Notify += () => this.ChangeThumbnailSize(this.thumbnailSizeTrackBar.Value);
            // Each draw-type click reapplies the trackbar's current index, so the chosen size
            // carries across draw-type changes.
            this.mainController.EventClickedSimpleThumbnail.Notify += () => this.ChangeThumbnailSize(this.thumbnailSizeTrackBar.Value);
            this.mainController.EventClickedDetailThumbnail.Notify += () => this.ChangeThumbnailSize(this.thumbnailSizeTrackBar.Value);
            this.mainController.EventClickedTableThumbnail.Notify += () => this.ChangeThumbnailSize(this.thumbnailSizeTrackBar.Value);
        }

        /// <summary>
        /// 無効化・非表示の対象となるコントロールを登録する
        /// </summary>
        private void RegisterDisableControl()
        {
            // The three non-default draw buttons and the settings button are disabled in either
            // multi layout; defaultThumbnailDisplayButton stays usable.
            this.RegisterDisableTargetItem(DAPTargetDisableConditions.Multi1Layout | DAPTargetDisableConditions.Multi2Layout,
                                           new Control[]
                                           {
                                               this.showThumbnailsWithInfoButton,
                                               this.showThumbnailsWithoutFileNamesButton,
                                               this.showThumbnailsByTableButton,
                                               this.thumbnailDrawDetailMenuButton
                                           });

            // Reacts only to changes of thumbnailSizePanel, because the position of
            // otherControlPanel depends only on whether that panel is visible.
            Action<Control, bool> onChanged = (control, state) =>
            {
                // Changes to thumbnailDrawPanel reach this callback too but are ignored.
                if (control == this.thumbnailSizePanel)
                {
                    this.ChangeThumbnailDrawPanelLocation();
                }
            };

            // In the MainMulti2AndTetherMulti2 condition both the size controls and the draw-type
            // buttons are hidden, and onChanged repositions the remaining panel.
            this.RegisterInvisibleTargetItem(DAPTargetDisableConditions.MainMulti2AndTetherMulti2,
                                             onChanged,
                                             new Control[] { this.thumbnailSizePanel, this.thumbnailDrawPanel });
            // thumbnailDrawPanel is also hidden in either multi layout, a second registration with
            // no callback.
            this.RegisterInvisibleTargetItem(DAPTargetDisableConditions.Multi1Layout | DAPTargetDisableConditions.Multi2Layout,
                                             new Control[] { this.thumbnailDrawPanel });
        }

        /// <summary>
        /// コンテキストメニュー側でデフォルトが選択されているかどうか
        /// </summary>
        private void NotifiyContextMenuThumbnailVarViewDefaultChecked()
        {
            // デフォルト
            DSFSortInfo sortInfo = this.mainController.EventGetSortInfo.Request();
            // Re-raises the stored order and then the stored key with apply false. Both land in
            // this class's sort handlers, which save the sorted data and update the context menu
            // checks without sorting.
            this.mainController.EventSortOrderChanged.Request(sortInfo.SortOrderAscend, false);
            this.mainController.EventSortKeyChanged.Request(sortInfo.SortKeyIndex, false);
        }

        /// <summary>
        /// 複数のボタンのグループを、指定したボタンのみを押すように
        /// </summary>
        /// <param name="clickButton">指定するボタン</param>
        private void SetGroupButton(DAPBitmapButton clickButton)
        {
            // Leaves exactly one button selected when clickButton is in the group; passing a
            // button outside the group deselects all four.
            this.thumbnailTypeGroup.ForEach(btn =>
                                            {
                                                btn.Selected = btn == clickButton;
                                                // Repaints each button at once so the selected state
                                                // shows before the event chain that follows.
                                                btn.Refresh();
                                            });
        }

        /// <summary>
        /// ビュー側も含めて進捗ダイアログ表示
        /// </summary>
        /// <param name="worker">BackgroundWorker</param>
        private void NotifyViewProgressDialog(BackgroundWorker worker)
        {
            // 進捗ダイアログ
            using (DAPBackgroundWorkerProgressDlg dlg = new DAPBackgroundWorkerProgressDlg(
                    this.mainController, worker, new[] { Resources.LOCAL0828 }, // ヘッダー
                    new[] { Resources.LOCAL0018 }, // メッセージ
                    new[] { string.Empty },
                    true)) // 進捗
            {
                // Blocks until the dialog closes; IsCancelled is read only afterwards.
                dlg.ShowDialog();

                // キャンセルされた場合は全部フィルターを解除し、ソートを戻す
                if (dlg.IsCancelled)
                {
                    // Disables the filter without running it. The notification reaches
                    // NotifyFilterChanged, which stores the disabled flag and rebuilds the
                    // tooltip.
                    this.mainController.EventFilterChanged.Request(false, false);
                    // The sort info is read before switching threads, so the values reasserted
                    // below are the stored ones.
                    DSFSortInfo sinfo = this.mainController.EventGetSortInfo.Request();

                    // Invoke runs the sort requests synchronously on the main window's thread, so
                    // they finish before the dialog is disposed.
                    DAPMainWindow.Instance.Invoke((Action)(() =>
                    {
                        this.mainController.EventSortKeyChanged.Request(sinfo.SortKeyIndex, false);
                        this.mainController.EventSortOrderChanged.Request(sinfo.SortOrderAscend, false);
                        // After a cancel, the sort key text is marked with an appended asterisk.
                        this.mainController.EventUpdateSortKeyText.Request(DAPUpdateSortKeyTextType.AppendAsterisk);
                    }));
                }
                else
                {
                    // After a completed run, any asterisk on the sort key text is removed.
                    this.mainController.EventUpdateSortKeyText.Request(DAPUpdateSortKeyTextType.RemoveAsterisk);
                }
            }
        }

        /// <summary>
        /// サムネイルのサイズ変更時の通知
        /// </summary>
        /// <param name="thumbnailSize">サムネイルのサイズ</param>
        private void NotifyChangeThumbnailSize(int thumbnailSize)
        {
            // Notifications raised while this view is changing the size itself are dropped, which
            // breaks the echo loop.
            if (this.ignoreNotifyChangeThumbnailSize)
            {
                return;
            }

            // -1 means "reapply the current trackbar index". Any other value only moves the
            // trackbar, for example 3 moves the thumb to 3 without asking the layout manager.
            if (thumbnailSize != -1)
            {
                this.thumbnailSizeTrackBar.SetValue(thumbnailSize, false);
            }
            else
            {
                // Goes through ChangeThumbnailSize, so the layout manager's chosen index is copied
                // back to the trackbar.
                this.ChangeThumbnailSize(this.thumbnailSizeTrackBar.Value);
            }
        }

        /// <summary>
        /// コンテキストメニュー側でのフレーム状態の変更通知
        /// </summary>
        /// <param name="drawType">サムネイルの描画形態</param>
        /// <param name="check">処理を実行するかどうか、、未選択時は、コンテキストメニュー側でボタンを未選択状態にするのみ</param>
        private void NotifiyContextMenuThumbnailFrameChecked(DAPThumbnailDrawType drawType, bool check)
        {
            // Only the Table draw type disables the trackbar and the plus/minus buttons; every
            // other type enables them.
            this.SetEnabledThumbnailSizeButton(drawType != DAPThumbnailDrawType.Table);
            // Anything other than Table, Mount or Simple, including Detail, selects the info
            // button.
            DAPBitmapButton selectButton = drawType switch
            {
                DAPThumbnailDrawType.Table => this.showThumbnailsByTableButton,
                DAPThumbnailDrawType.Mount => this.defaultThumbnailDisplayButton,
                DAPThumbnailDrawType.Simple => this.showThumbnailsWithoutFileNamesButton,
                _ => this.showThumbnailsWithInfoButton
            };

            this.SetGroupButton(selectButton);
            // Records 1 for Table and 0 otherwise; the detail menu button saves this value before
            // opening the settings dialog.
            this.displayIndex = drawType == DAPThumbnailDrawType.Table ? 1 : 0;
        }

        /// <summary>
        /// サムネイル描画タイプコントロール一式の表示位置を調整する
        /// </summary>
        private void ChangeThumbnailDrawPanelLocation()
        {
            // When the size panel is hidden, otherControlPanel takes its place; at the designer
            // layout that moves it from (284,0) to (1,0).
            this.otherControlPanel.Location = this.thumbnailSizePanel.Visible ? this.layoutTypePanelDefaultLocation : this.thumbnailSizePanel.Location;

            // In the bottom multi layout, otherControlPanel takes thumbnailDrawPanel's position
            // instead, which overrides the assignment above.
            if (DAPLayoutManager.Instance.IsMultiLayoutBottom) //// 2画面使用(下側表示)
            {
                this.otherControlPanel.Location = this.thumbnailDrawPanel.Location;
                return;
            }

            // Outside the bottom layout, a visible size panel puts otherControlPanel back at its
            // recorded default position.
            if (this.thumbnailSizePanel.Visible)
            {
                this.otherControlPanel.Location = this.layoutTypePanelDefaultLocation;
            }
        }

        /// <summary>
        /// フィルタの条件に応じてツールチップ表示内容を変更する
        /// </summary>
        /// <param name="info"> フィルタ情報 </param>
        private void ChangeFilterToolTip(DSFFilterInfo info)
        {
            // Color labels and file types use their own builders so an empty section can be shown
            // as "-".
            StringBuilder toolTipText = new StringBuilder();
            StringBuilder colorLabelFilterText = new StringBuilder();
            StringBuilder fileTypeFilterText = new StringBuilder();

            toolTipText.Append(Resources.LOCAL0739_C);
            // カラーラベルフィルタ表示追加
            if (info.FilterCheckNone)
            {
                // Each checked color label adds its string with the " " prefix passed to
                // AddPrefix; several can be checked at once.
                colorLabelFilterText.Append(Resources.LOCAL0547.AddPrefix(" "));
            }

            if (info.FilterCheck1)
            {
                colorLabelFilterText.Append(Resources.LOCAL0783.AddPrefix(" "));
            }

            if (info.FilterCheck2)
            {
                colorLabelFilterText.Append(Resources.LOCAL0784.AddPrefix(" "));
            }

            if (info.FilterCheck3)
            {
                colorLabelFilterText.Append(Resources.LOCAL0785.AddPrefix(" "));
            }

            if (info.FilterCheck4)
            {
                colorLabelFilterText.Append(Resources.LOCAL0786.AddPrefix(" "));
            }

            if (info.FilterCheck5)
            {
                colorLabelFilterText.Append(Resources.LOCAL0787.AddPrefix(" "));
            }

            // With no color label checked, the section reads "-".
            toolTipText.Append(colorLabelFilterText.Length > 0 ? colorLabelFilterText.ToString() : "-");
            // A newline separates the color label section from the rating section.
            toolTipText.Append("\n" + Resources.LOCAL0740_C);

            // レーティングフィルタ表示追加
            if (info.FilterRatingInvalid)
            {
                // The rating branches are tried in this order: Invalid, Over, Under, Equal. Only
                // the first true branch contributes text.
                toolTipText.Append(Resources.LOCAL0553.AddPrefix(" "));
            }
            else if (info.FilterRatingOver)
            {
                // "Over" shows the lowest checked rating. With Rating2 and Rating4 both set, only
                // the Rating2 string is appended before the suffix.
                if (info.FilterRating1)
                {
                    toolTipText.Append(Resources.LOCAL0554.AddPrefix(" "));
                }
                else if (info.FilterRating2)
                {
                    toolTipText.Append(Resources.LOCAL0555.AddPrefix(" "));
                }
                else if (info.FilterRating3)
                {
                    toolTipText.Append(Resources.LOCAL0556.AddPrefix(" "));
                }
                else if (info.FilterRating4)
                {
                    toolTipText.Append(Resources.LOCAL0557.AddPrefix(" "));
                }
                else if (info.FilterRating5)
                {
                    toolTipText.Append(Resources.LOCAL0558.AddPrefix(" "));
                }

                // The suffix is appended even when no rating flag in this branch is set.
                toolTipText.Append(Resources.LOCAL0559.AddPrefix(" "));
            }
            else if (info.FilterRatingUnder)
            {
                // "Under" searches from 5 downwards, so the highest checked rating wins.
                if (info.FilterRating5)
                {
                    toolTipText.Append(Resources.LOCAL0558.AddPrefix(" "));
                }
                else if (info.FilterRating4)
                {
                    toolTipText.Append(Resources.LOCAL0557.AddPrefix(" "));
                }
                else if (info.FilterRating3)
                {
                    toolTipText.Append(Resources.LOCAL0556.AddPrefix(" "));
                }
                else if (info.FilterRating2)
                {
                    toolTipText.Append(Resources.LOCAL0555.AddPrefix(" "));
                }
                else if (info.FilterRating1)
                {
                    toolTipText.Append(Resources.LOCAL0554.AddPrefix(" "));
                }

                toolTipText.Append(Resources.LOCAL0560.AddPrefix(" "));
            }
            else if (info.FilterRatingEqual)
            {
                // "Equal" checks Rating0 first and FilterRatingExclude last, and the first match
                // supplies the text.
                if (info.FilterRating0)
                {
                    toolTipText.Append(Resources.LOCAL0967.AddPrefix(" "));
                }
                else if (info.FilterRating1)
                {
                    toolTipText.Append(Resources.LOCAL0554.AddPrefix(" "));
                }
                else if (info.FilterRating2)
                {
                    toolTipText.Append(Resources.LOCAL0555.AddPrefix(" "));
                }
                else if (info.FilterRating3)
                {
                    toolTipText.Append(Resources.LOCAL0556.AddPrefix(" "));
                }
                else if (info.FilterRating4)
                {
                    toolTipText.Append(Resources.LOCAL0557.AddPrefix(" "));
                }
                else if (info.FilterRating5)
                {
                    toolTipText.Append(Resources.LOCAL0558.AddPrefix(" "));
                }
                else if (info.FilterRatingExclude)
                {
                    toolTipText.Append(Resources.LOCAL0966.AddPrefix(" "));
                }

                // The suffix is left off when Rating0 or Exclude is set, since those strings stand
                // alone.
                if (!info.FilterRating0 && !info.FilterRatingExclude)
                {
                    toolTipText.Append(Resources.LOCAL0561.AddPrefix(" "));
                }
            }

            // A newline starts the file type section.
            toolTipText.Append("\n" + Resources.LOCAL0742_C);
            // ファイルタイプフィルタ表示追加
            if (info.FilterFileTypeCr2)
            {
                // Each checked file type adds its own string, in the fixed order shown, and
                // several can be combined.
                fileTypeFilterText.Append(Resources.LOCAL0789.AddPrefix(" "));
            }

            if (info.FilterFileTypeCrw)
            {
                fileTypeFilterText.Append(Resources.LOCAL0790.AddPrefix(" "));
            }

            if (info.FilterFileTypeJpg)
            {
                fileTypeFilterText.Append(Resources.LOCAL0791.AddPrefix(" "));
            }

            if (info.FilterFileTypeTiff)
            {
                fileTypeFilterText.Append(Resources.LOCAL0793.AddPrefix(" "));
            }

            if (info.FilterFileTypeMov)
            {
                fileTypeFilterText.Append(Resources.LOCAL0792.AddPrefix(" "));
            }

            if (info.FilterFileTypeMp4)
            {
                fileTypeFilterText.Append(Resources.LOCAL0794.AddPrefix(" "));
            }

            // With no file type checked, the section reads "-".
            toolTipText.Append(fileTypeFilterText.Length > 0 ? fileTypeFilterText.ToString() : "-");
            this.BeginInvoke((Action)(() =>
                {
                }));
        }

        /// <summary>
        /// デフォルトのフィルタを適用する
        /// </summary>
        /// <param name="enable"> フィルタを有効するかどうか </param>
        /// <param name="applyFilter"> フィルタを適用するかどうか </param>
        private void ApplyFilterControlsToSettings(bool enable, bool applyFilter)
        {
            // Read-modify-write: only Enable changes, and every other filter setting is stored
            // back unchanged.
            DSFFilterInfo info = this.mainController.EventGetFilterInfo.Request();
            info.Enable = enable;

            this.mainController.EventSetFilterInfo.Request(info);
            // The tooltip is built from the same info object that was just stored.
            this.ChangeFilterToolTip(info);

            // The filter pass runs only when applyFilter is true.
            this.ApplyFilter(applyFilter);
        }

        /// <summary>
        /// フィルタを適用する
        /// </summary>
        /// <param name="enable"> フィルタを有効するかどうか </param>
        /// <param name="applyFilter"> フィルタを適用するかどうか </param>
        private void ApplyFilterControlsToSettingsEx(bool enable, bool applyFilter)
        {
            // Same as ApplyFilterControlsToSettings up to the tooltip, but ApplyFilter is never
            // called, so only the stored flag and the tooltip change.
            DSFFilterInfo info = this.mainController.EventGetFilterInfo.Request();
            info.Enable = enable;
            this.mainController.EventSetFilterInfo.Request(info);
            this.ChangeFilterToolTip(info);
        }

        /// <summary>
        /// フィルター適用
        /// </summary>
        /// <param name="applyFilter">フィルタを適用するかどうか</param>
        private void ApplyFilter(bool applyFilter)
        {
            // With false nothing happens, so callers can pass their own flag through.
            if (applyFilter)
            {
                // Redraw of this view is locked for the duration of the pass and released by
                // passing IntPtr.Zero.
                JALLETORLockWindowUpdate.LockWindowUpdate(this.Handle);
                this.ApplyFilter();
                JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
            }
        }

        /// <summary>
        /// 設定済みのフィルタを適用する
        /// </summary>
        private void ApplyFilter()
        {
            // Thumbnail enumeration is stopped before the filter and resumed in finally, so it
            // restarts even if the filter throws. The cursor is then set to Default, not to
            // whatever cursor was showing before.
            try
            {
                // カーソルを待機カーソルに変更
                this.Cursor = Cursors.WaitCursor;

                // サムネイル列挙中であれば中止する
                this.mainController.StopEnumThumbnail();

                // The filtering itself is done by the EventFilter handler, with the previously
                // stored filter settings.
                this.mainController.EventFilter.Request();
            }
            finally
            {
                this.mainController.ResumeEnumThumbnai();

                // 元のカーソルに戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// フィルターが変更された時の処理
        /// </summary>
        /// <param name="enable">フィルターを有効にするかどうか</param>
        /// <param name="applyFilter">フィルタを適用するかどうか</param>
        private void NotifyFilterChanged(bool enable, bool applyFilter)
        {
            // Any special cursor mode is cleared before the filter settings change.
            this.ReleaseSpecialCursorMode();
            this.ApplyFilterControlsToSettings(enable, applyFilter);

            // The info is read again after it is stored, so the context menu reflects the Enable
            // value now in effect.
            DSFFilterInfo filterInfo = this.mainController.EventGetFilterInfo.Request();
            this.mainController.EventContextMenuFilterChanged.Request(filterInfo.Enable);
        }

        /// <summary>
        /// フィルターが変更された時の処理
        /// </summary>
        private void NotifyFilterChangedEx(bool enable, bool applyFilter)
        {
            // Same steps as NotifyFilterChanged, but through the variant that never runs the
            // filter pass.
            this.ReleaseSpecialCursorMode();
            this.ApplyFilterControlsToSettingsEx(enable, applyFilter);

            DSFFilterInfo filterInfo = this.mainController.EventGetFilterInfo.Request();
            this.mainController.EventContextMenuFilterChanged.Request(filterInfo.Enable);
        }

        /// <summary>
        /// Raw+J重ねるフィルタの切替処理
        /// </summary>
        /// <param name="isRawAndJpgStack">Raw+J重ねるが有効かどうか</param>
        /// <param name="applyRJFilter">フィルタを適用するかどうか</param>
        private void ChangeRawAndJpgStackFilter(bool isRawAndJpgStack, bool applyRJFilter)
        {
            // Stores only the Enable flag of the RAW+JPEG filter info; with applyRJFilter false,
            // nothing else happens.
            this.ReleaseSpecialCursorMode();
            DSFRJFilterInfo filterInfo = this.mainController.EventGetRJFilterInfo.Request();
            filterInfo.Enable = isRawAndJpgStack;
            this.mainController.EventSetRJFilterInfo.Request(filterInfo);

            if (applyRJFilter)
            {
                // When the stack is being turned off, sort key 11 is stored first with apply
                // false, and the sorted data is saved after the pass.
                if (!filterInfo.Enable)
                {
                    this.mainController.EventSortKeyChanged.Request(11, false);
                }

                // Runs on a worker thread behind a modal progress dialog and returns when the
                // dialog closes.
                this.ApplyRJFilter();

                if (!filterInfo.Enable)
                {
                    this.mainController.EventSaveSortedData.Request(true);
                }
            }
        }
        /// <summary>
        /// ファイルブレイク重ねるフィルタの切替処理
        /// </summary>
        /// <param name="isFileBreakStack">ファイルブレイク重ねるが有効かどうか</param>
        /// <param name="applyFileBreakFilter">フィルタを適用するかどうか</param>
        public void ChangeFileBreakStackFilter(bool isFileBreakStack, bool applyFileBreakFilter)
        {
            // Same shape as ChangeRawAndJpgStackFilter, but for the file-break filter info; it is
            // public so other views can call it.
            this.ReleaseSpecialCursorMode();
            DSFFileBreakFilterInfo filterInfo = this.mainController.EventGetFileBreakFilterInfo.Request();
            filterInfo.Enable = isFileBreakStack;
            this.mainController.EventSetFileBreakFilterInfo.Request(filterInfo);

            if (applyFileBreakFilter)
            {
                // The image bar is repainted before the filter pass starts.
                DAPLayoutManager.Instance.ImageBarView.Refresh();

                if (!filterInfo.Enable)
                {
                    // As with the RJ filter, turning off sets sort key 11 before the pass and
                    // saves the sorted data after it.
                    this.mainController.EventSortKeyChanged.Request(11, false);
                }

                this.ApplyFileBreakFilter();

                if (!filterInfo.Enable)
                {
                    this.mainController.EventSaveSortedData.Request(true);
                }
            }
        }
        /// <summary>
        /// ファイルブレイク重ねるフィルタの切替処理（前回の状態復元用）
        /// </summary>
        /// <param name="applyFileBreakFilter">フィルタを適用するかどうか</param>
        public void ChangeFileBreakStackFilterUpdate(bool applyFileBreakFilter)
        {
            // Unlike ChangeFileBreakStackFilter, this leaves the filter info untouched and always
            // resets the sort key and saves when applying.
            this.ReleaseSpecialCursorMode();

            if (applyFileBreakFilter)
            {
                // Sort key 11 is stored with apply false, so no sort runs before the filter
                // update.
                this.mainController.EventSortKeyChanged.Request(11, false);
                this.ApplyFileBreakFilterUpdate();
                this.mainController.EventSaveSortedData.Request(true);
            }
        }

        /// <summary>
        /// Raw+J重ねるフィルタの適用
        /// </summary>
        private void ApplyRJFilter()
        {
            // Wait cursor, stopped enumeration, a worker run behind a progress dialog, then
            // resumed enumeration and default cursor in finally.
            try
            {
                // カーソルを待機カーソルに変更
                this.Cursor = Cursors.WaitCursor;

                // サムネイル列挙中であれば中止する
                this.mainController.StopEnumThumbnail();

                // The worker is created here and handed to the dialog; it is disposed once the
                // dialog has closed.
                using (BackgroundWorker worker = new BackgroundWorker())
                {
                    worker.DoWork += (s, e) =>
                    {
                        try
                        {
                            // The event starts unsignaled, so the worker must wait for the main
                            // window thread.
                            ManualResetEvent canExecute = new ManualResetEvent(false);

                            // BeginInvoke posts the Set call to the main window's message queue.
                            // The event is signaled only once that thread pumps messages, which
                            // the modal dialog loop does.
                            DAPMainWindow.Instance.BeginInvoke((Action)(() =>
                            {
                                canExecute.Set();
                            }));

                            // Blocks the worker thread until the posted delegate has run on the UI
                            // thread.
                            canExecute.WaitOne();

                            // The RJ filtering runs on the worker thread, not the UI thread.
                            this.mainController.EventRJFilter.Request();
                            // The result is true on success and false if the request throws,
                            // because the exception is caught instead of propagating out of
                            // DoWork.
                            e.Result = true;
                        }
                        catch
                        {
                            e.Result = false;
                        }
                    };

                    // 進捗ダイアログ
                    using (DAPBackgroundWorkerProgressDlg dlg = new DAPBackgroundWorkerProgressDlg(
                            this.mainController, worker, new[] { Resources.LOCAL0671 }, // ヘッダー
                            new[] { Resources.LOCAL0672 }, // メッセージ
                            new[] { string.Empty })) // 進捗
                    {
                        // Blocks the caller until the dialog closes.
                        dlg.ShowDialog();
                    }
                }
            }
            finally
            {
                // Runs even if the dialog or worker setup throws, so enumeration never stays
                // stopped.
                this.mainController.ResumeEnumThumbnai();

                // 元のカーソルに戻す
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// ファイルブレイク重ねるフィルタの適用
        /// </summary>
        private void ApplyFileBreakFilter()
        {
            // Same pattern as ApplyRJFilter, except that the worker raises EventFileBreakFilter.
            try
            {
                // カーソルを待機カーソルに変更
                this.Cursor = Cursors.WaitCursor;

                // サムネイル列挙中であれば中止する
                this.mainController.StopEnumThumbnail();

                using (BackgroundWorker worker = new BackgroundWorker())
                {
                    worker.DoWork += (s, e) =>
                    {
                        try
                        {
                            // The worker waits for a delegate posted through BeginInvoke to run on
                            // the main window thread, as in ApplyRJFilter.
                            ManualResetEvent canExecute = new ManualResetEvent(false);

                            DAPMainWindow.Instance.BeginInvoke((Action)(() =>
                            {
                                canExecute.Set();
                            }));

                            canExecute.WaitOne();

                            // File-break filtering runs on the worker thread; an exception turns
                            // into a false result.
                            this.mainController.EventFileBreakFilter.Request();
                            e.Result = true;
                        }
                        catch
                        {
                            e.Result = false;
                        }
                    };

                    // 進捗ダイアログ
                    using (DAPBackgroundWorkerProgressDlg dlg = new DAPBackgroundWorkerProgressDlg(
                            this.mainController, worker, new[] { Resources.LOCAL0671 }, // ヘッダー
                            new[] { Resources.LOCAL0672 }, // メッセージ
                            new[] { string.Empty })) // 進捗
                    {
                        dlg.ShowDialog();
                    }
                }
            }
            finally
            {
                this.mainController.ResumeEnumThumbnai();

                // 元のカーソルに戻す
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// ファイルブレイク重ねるフィルタの適用（前回の状態復元用）
        /// </summary>
        private void ApplyFileBreakFilterUpdate()
        {
            // Same pattern again, with EventFileBreakFilterUpdate as the worker's request.
            try
            {
                // カーソルを待機カーソルに変更
                this.Cursor = Cursors.WaitCursor;

                // サムネイル列挙中であれば中止する
                this.mainController.StopEnumThumbnail();

                using (BackgroundWorker worker = new BackgroundWorker())
                {
                    worker.DoWork += (s, e) =>
                    {
                        try
                        {
                            // Same UI-thread handshake as the other two worker bodies.
                            ManualResetEvent canExecute = new ManualResetEvent(false);

                            DAPMainWindow.Instance.BeginInvoke((Action)(() =>
                            {
                                canExecute.Set();
                            }));

                            canExecute.WaitOne();

                            // A failure is caught, and the result is false.
                            this.mainController.EventFileBreakFilterUpdate.Request();
                            e.Result = true;
                        }
                        catch
                        {
                            e.Result = false;
                        }
                    };

                    // 進捗ダイアログ
                    using (DAPBackgroundWorkerProgressDlg dlg = new DAPBackgroundWorkerProgressDlg(
                            this.mainController, worker, new[] { Resources.LOCAL0671 }, // ヘッダー
                            new[] { Resources.LOCAL0672 }, // メッセージ
                            new[] { string.Empty })) // 進捗
                    {
                        dlg.ShowDialog();
                    }
                }
            }
            finally
            {
                this.mainController.ResumeEnumThumbnai();

                // 元のカーソルに戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 設定をコントロールに反映させる
        /// </summary>
        private void ApplySettingsToControls()
        {
            // Runs during construction: the setter saves and notifies only if the stored value
            // differs from the designer's false, and the filter info is then stored without a
            // pass.
            this.IsRawAndJpgStack = Settings.Default.ThumbnailRawJpegStack;
            this.ChangeRawAndJpgStackFilter(this.IsRawAndJpgStack, false);

            // This setter calls the main controller when the saved value is true, so the
            // controller must already be usable during construction.
            this.IsFileBreakStack = Settings.Default.ThumbnailFileBreakStack;
            this.ChangeFileBreakStackFilter(this.IsFileBreakStack, false);
        }

        /// <summary>
        /// サムネイル一覧の作成が完了した通知
        /// </summary>
        /// <param name="list">サムネイルリスト</param>
        /// <param name="isCustomSorted">ソートされたかどうか</param>
        /// <param name="folderChanged">フォルダ変更かどうか</param>
        private void NotifyCompleteThumbnailList(List<DSFImage> list, bool isCustomSorted, bool folderChanged)
        {
            // The lock object lives until the synchronous Invoke below returns, so the whole
            // update happens inside it.
            using (new DAPLockCmbSortSelectedIndexChanged()) // コンボボックス - SelectedIndexChanged 対応
            {
                // The sort info is captured before the thread switch, and the lambda reuses these
                // values.
                DSFSortInfo sortInfo = this.mainController.EventGetSortInfo.Request();
                DAPMainWindow.Instance.Invoke((Action)(() =>
                {
                    // Redraw of the movie bar is locked while EventUpdateSortFilter runs; this
                    // class's own handler for that event locks its own handle.
                    JALLETORLockWindowUpdate.LockWindowUpdate(DAPLayoutManager.Instance.MovieBarView.Handle);
                    this.mainController.EventUpdateSortFilter.Request();
                    JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);

                    // Re-raises order and then key with apply false, which updates the stored info
                    // and the menu checks without sorting.
                    this.mainController.EventSortOrderChanged.Request(sortInfo.SortOrderAscend, false);
                    this.mainController.EventSortKeyChanged.Request(sortInfo.SortKeyIndex, false);
                }));
            }
        }

        /// <summary>
        /// 設定済みのソートを適用する
        /// </summary>
        /// <param name="applySort">ソートを適用するかどうか</param>
        private void ApplySort(bool applySort)
        {
            // With false, no sort and no enumeration stop happen.
            if (applySort)
            {
                this.ApplySort();
            }
        }

        /// <summary>
        /// 設定済みのソートを適用する
        /// </summary>
        private void ApplySort()
        {
            // Unlike ApplyFilter, this sets no wait cursor; it only stops and resumes thumbnail
            // enumeration around the sort.
            try
            {
                // サムネイル列挙中であれば中止する
                this.mainController.StopEnumThumbnail();

                // The sort uses the sort info already stored through EventSetSortInfo.
                this.mainController.EventSort.Request();
            }
            finally
            {
                this.mainController.ResumeEnumThumbnai();
            }
        }

        /// <summary>
        /// ソート変更通知
        /// </summary>
        /// <param name="sort">ソートのインデックス</param>
        /// <param name="apply">ソートを適用するかどうか</param>
        private void NotifyContextMenuSortKeyChanged(int sort, bool apply)
        {
            // Stores the key, optionally sorts, then sets both context menu checks from the stored
            // values.
            this.ReleaseSpecialCursorMode();
            this.ChangeSortKey(sort, apply);

            DSFSortInfo sortInfo = this.mainController.EventGetSortInfo.Request();
            // Invoke is synchronous, so the menu checks are updated before this handler returns.
            DAPMainWindow.Instance.Invoke((Action)(() =>
            {
                this.mainController.EventContextMenuSortOrderChecked.Request(sortInfo.SortOrderAscend);
                this.mainController.EventContextMenuSortKeyChecked.Request(sortInfo.SortKeyIndex);
            }));
        }

        /// <summary>
        /// ソート順情報通知
        /// </summary>
        /// <param name="order">ソート順かどうか</param>
        /// <param name="apply">ソートを適用するかどうか</param>
        private void NotifyContextMenuSortOrderChanged(bool order, bool apply)
        {
            // Same as the key handler, but only the order check is refreshed.
            this.ReleaseSpecialCursorMode();
            this.ChangeSortOrder(order, apply);

            DSFSortInfo sortInfo = this.mainController.EventGetSortInfo.Request();
            DAPMainWindow.Instance.Invoke((Action)(() =>
            {
                this.mainController.EventContextMenuSortOrderChecked.Request(sortInfo.SortOrderAscend);
            }));
        }

        /// <summary>
        /// ソートキー変更
        /// </summary>
        /// <param name="sort">ソートのインデックス</param>
        /// <param name="apply">ソートを適用するかどうか</param>
        private void ChangeSortKey(int sort, bool apply)
        {
            // Read-modify-write: only SortKeyIndex changes.
            DSFSortInfo info = this.mainController.EventGetSortInfo.Request();
            info.SortKeyIndex = sort;
            this.mainController.EventSetSortInfo.Request(info);

            this.ApplySort(apply);

            // The sorted data is saved even when apply is false.
            this.mainController.EventSaveSortedData.Request();

            // In SelectPreviewMulti, the same layout is set again so the multi preview picks up
            // the new order.
            if (this.mainController.EventGetPreviewLayout.Request() ==
                    DAPPreviewLayoutType.SelectPreviewMulti) // メイン詳細モードはソートを更新する
            {
                this.mainController.EventSetPreviewLayout.Request(DAPPreviewLayoutType.SelectPreviewMulti);
            }
        }

        /// <summary>
        /// ソート順変更
        /// </summary>
        /// <param name="order">ソート順かどうか</param>
        /// <param name="apply">ソートを適用するかどうか</param>
        private void ChangeSortOrder(bool order, bool apply)
        {
            // Read-modify-write on the ascending flag; the rest mirrors ChangeSortKey.
            DSFSortInfo info = this.mainController.EventGetSortInfo.Request();
            info.SortOrderAscend = order;
            this.mainController.EventSetSortInfo.Request(info);

            this.ApplySort(apply);

            // Saved regardless of apply, as in ChangeSortKey.
            this.mainController.EventSaveSortedData.Request();

            if (this.mainController.EventGetPreviewLayout.Request() ==
                    DAPPreviewLayoutType.SelectPreviewMulti) // メイン詳細モードはソートを更新する
            {
                this.mainController.EventSetPreviewLayout.Request(DAPPreviewLayoutType.SelectPreviewMulti);
            }
        }

        /// <summary>
        /// Handles a refresh from the context menu; edit and check modes refresh the selected list
        /// instead of refiltering.
        /// </summary>
        private void NotifyContextMenuRefresh()
        {
            // 選択編集・画像チェックモードは選択状態を保持する
            if (DAPLayoutManager.Instance.IsSelectEditMode || DAPLayoutManager.Instance.IsQuickCheckMode)
            {
                // Re-enumerates the selected thumbnails and returns before any filter pass, so the
                // selection is kept.
                this.mainController.EventEnumSelectedThumbnailList.Request();

                return;
            }

            // In every other mode the stored filter is applied again, with window redraw locked.
            this.ApplyFilter(true);
        }

        /// <summary>
        /// 特殊なカーソルモードを解除する
        /// </summary>
        private void ReleaseSpecialCursorMode()
        {
            // なんらかのカーソルになっていれば、解除
            this.mainController.EventClickWBRGBGammaModeChanged.Request(DSFClickType.EventNone);

            // Turns off the small-window mode.
            this.mainController.EventSmallWindowModeChanged.Request(false);

            // Puts the copy-stamp tool back into Scroll mode, the last of the three cursor-related
            // resets.
            this.mainController.EventCopyStampSetMode.Request(DAPCopyStampMode.Scroll);
        }

        /// <summary>
        /// サムネイルサイズボタンを有効にするかどうか
        /// </summary>
        /// <param name="enabled"> サイズボタンを有効にするかどうか </param>
        private void SetEnabledThumbnailSizeButton(bool enabled)
        {
            // All three size controls are switched together, so the trackbar and buttons never
            // disagree.
            this.thumbnailSizePlusButton.Enabled = enabled;
            this.thumbnailSizeMinusButton.Enabled = enabled;
            this.thumbnailSizeTrackBar.Enabled = enabled;
        }

        /// <summary> 左右キーを処理するかどうかを設定する </summary>
        /// <returns> 左右キーを処理するなら true, 処理しないなら flase </returns>
        protected override bool EffectiveKeyLeftRight()
        {
            // Always true, so this view handles the left and right keys.
            return true;
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-generated: disposes the components container only on explicit disposal,
            // then defers to the base class.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.thumbnailSizePanel = new Panel();
            this.thumbnailSizePlusButton = new DAPBitmapButton();
            this.thumbnailSizeTrackBar = new DAPTrackBar();
            this.thumbnailSizeMinusButton = new DAPBitmapButton();
            this.otherControlPanel = new Panel();
            this.fileBreakButton = new DAPBitmapButton();
            this.clearAllButton = new DAPBitmapButton();
            this.selectAllButton = new DAPBitmapButton();
            this.rawJpegStackButton = new DAPBitmapButton();
            this.thumbnailDrawPanel = new Panel();
            this.showThumbnailsByTableButton = new DAPBitmapButton();
            this.thumbnailDrawDetailMenuButton = new DAPBitmapButton();
            this.showThumbnailsWithInfoButton = new DAPBitmapButton();
            this.defaultThumbnailDisplayButton = new DAPBitmapButton();
            this.showThumbnailsWithoutFileNamesButton = new DAPBitmapButton();
            this.thumbnailSizePanel.SuspendLayout();
            ((ISupportInitialize)this.thumbnailSizeTrackBar).BeginInit();
            this.otherControlPanel.SuspendLayout();
            this.thumbnailDrawPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // thumbnailSizePanel
            //
            this.thumbnailSizePanel.Controls.Add(this.thumbnailSizePlusButton);
            this.thumbnailSizePanel.Controls.Add(this.thumbnailSizeTrackBar);
            this.thumbnailSizePanel.Controls.Add(this.thumbnailSizeMinusButton);
            this.thumbnailSizePanel.Location = new Point(1, 0);
            this.thumbnailSizePanel.Margin = new Padding(0);
            this.thumbnailSizePanel.Name = "thumbnailSizePanel";
            this.thumbnailSizePanel.Size = new Size(122, 40);
            this.thumbnailSizePanel.TabIndex = 0;
            //
            // thumbnailSizePlusButton
            //
            this.thumbnailSizePlusButton.BorderColor = Color.Empty;
            this.thumbnailSizePlusButton.Down = false;
            this.thumbnailSizePlusButton.DrawBorder = false;
            this.thumbnailSizePlusButton.IconDisable = null;
            this.thumbnailSizePlusButton.IconDown = null;
            this.thumbnailSizePlusButton.IconHover = null;
            this.thumbnailSizePlusButton.IconNormal = null;
            this.thumbnailSizePlusButton.IconOffest = -1;
            this.thumbnailSizePlusButton.IconTextMargin = 0;
            this.thumbnailSizePlusButton.IsChecked = false;
            this.thumbnailSizePlusButton.IsValiableWidth = false;
            this.thumbnailSizePlusButton.Location = new Point(95, 8);
            this.thumbnailSizePlusButton.Margin = new Padding(3, 8, 3, 8);
            this.thumbnailSizePlusButton.Name = "thumbnailSizePlusButton";
            this.thumbnailSizePlusButton.NormalDisableImage = AppResources.Thum_ZoomIn_D;
            this.thumbnailSizePlusButton.NormalDisableImageLeft = null;
            this.thumbnailSizePlusButton.NormalDisableImageRight = null;
            this.thumbnailSizePlusButton.NormalDownImage = AppResources.Thum_ZoomIn_C;
            this.thumbnailSizePlusButton.NormalDownImageLeft = null;
            this.thumbnailSizePlusButton.NormalDownImageRight = null;
            this.thumbnailSizePlusButton.NormalHoverImage = AppResources.Thum_ZoomIn_R;
            this.thumbnailSizePlusButton.NormalHoverImageLeft = null;
            this.thumbnailSizePlusButton.NormalHoverImageRight = null;
            this.thumbnailSizePlusButton.NormalImage = AppResources.Thum_ZoomIn_N;
            this.thumbnailSizePlusButton.NormalImageLeft = null;
            this.thumbnailSizePlusButton.NormalImageRight = null;
            this.thumbnailSizePlusButton.SelectDisableImage = null;
            this.thumbnailSizePlusButton.SelectDisableImageLeft = null;
            this.thumbnailSizePlusButton.SelectDisableImageRight = null;
            this.thumbnailSizePlusButton.SelectDownImage = null;
            this.thumbnailSizePlusButton.SelectDownImageLeft = null;
            this.thumbnailSizePlusButton.SelectDownImageRight = null;
            this.thumbnailSizePlusButton.Selected = false;
            this.thumbnailSizePlusButton.SelectHoverImage = null;
            this.thumbnailSizePlusButton.SelectHoverImageLeft = null;
            this.thumbnailSizePlusButton.SelectHoverImageRight = null;
            this.thumbnailSizePlusButton.SelectImage = null;
            this.thumbnailSizePlusButton.SelectImageLeft = null;
            this.thumbnailSizePlusButton.SelectImageRight = null;
            this.thumbnailSizePlusButton.Size = new Size(24, 24);
            this.thumbnailSizePlusButton.TabIndex = 2;
            this.thumbnailSizePlusButton.Text = "dapBitmapButton1";
            this.thumbnailSizePlusButton.Toggle = false;
            this.thumbnailSizePlusButton.UseVisualStyleBackColor = true;
            this.thumbnailSizePlusButton.VisibleText = false;
            this.thumbnailSizePlusButton.Click += new EventHandler(this.thumbnailSizePlusButton_Click);
            //
            // thumbnailSizeTrackBar
            //
            this.thumbnailSizeTrackBar.AutoSize = false;
            this.thumbnailSizeTrackBar.LargeChange = 2;
            this.thumbnailSizeTrackBar.Location = new Point(30, 11);
            this.thumbnailSizeTrackBar.Margin = new Padding(0, 11, 0, 11);
            this.thumbnailSizeTrackBar.Maximum = 5;
            this.thumbnailSizeTrackBar.Name = "thumbnailSizeTrackBar";
            this.thumbnailSizeTrackBar.Size = new Size(62, 18);
            this.thumbnailSizeTrackBar.TabIndex = 1;
            this.thumbnailSizeTrackBar.Tag = "サムネイルサイズ";
            this.thumbnailSizeTrackBar.TickStyle = TickStyle.None;
            this.thumbnailSizeTrackBar.Value = 2;
            this.thumbnailSizeTrackBar.KeyUp += new KeyEventHandler(this.thumbnailSizeTrackBar_KeyUp);
            this.thumbnailSizeTrackBar.MouseUp += new MouseEventHandler(this.thumbnailSizeTrackBar_MouseUp);
            //
            // thumbnailSizeMinusButton
            //
            this.thumbnailSizeMinusButton.BorderColor = Color.Empty;
            this.thumbnailSizeMinusButton.Down = false;
            this.thumbnailSizeMinusButton.DrawBorder = false;
            this.thumbnailSizeMinusButton.IconDisable = null;
            this.thumbnailSizeMinusButton.IconDown = null;
            this.thumbnailSizeMinusButton.IconHover = null;
            this.thumbnailSizeMinusButton.IconNormal = null;
            this.thumbnailSizeMinusButton.IconOffest = -1;
            this.thumbnailSizeMinusButton.IconTextMargin = 0;
            this.thumbnailSizeMinusButton.IsChecked = false;
            this.thumbnailSizeMinusButton.IsValiableWidth = false;
            this.thumbnailSizeMinusButton.Location = new Point(3, 8);
            this.thumbnailSizeMinusButton.Margin = new Padding(3, 8, 3, 8);
            this.thumbnailSizeMinusButton.Name = "thumbnailSizeMinusButton";
            this.thumbnailSizeMinusButton.NormalDisableImage = AppResources.Thum_ZoomOut_D;
            this.thumbnailSizeMinusButton.NormalDisableImageLeft = null;
            this.thumbnailSizeMinusButton.NormalDisableImageRight = null;
            this.thumbnailSizeMinusButton.NormalDownImage = AppResources.Thum_ZoomOut_C;
            this.thumbnailSizeMinusButton.NormalDownImageLeft = null;
            this.thumbnailSizeMinusButton.NormalDownImageRight = null;
            this.thumbnailSizeMinusButton.NormalHoverImage = AppResources.Thum_ZoomOut_R;
            this.thumbnailSizeMinusButton.NormalHoverImageLeft = null;
            this.thumbnailSizeMinusButton.NormalHoverImageRight = null;
            this.thumbnailSizeMinusButton.NormalImage = AppResources.Thum_ZoomOut_N;
            this.thumbnailSizeMinusButton.NormalImageLeft = null;
            this.thumbnailSizeMinusButton.NormalImageRight = null;
            this.thumbnailSizeMinusButton.SelectDisableImage = null;
            this.thumbnailSizeMinusButton.SelectDisableImageLeft = null;
            this.thumbnailSizeMinusButton.SelectDisableImageRight = null;
            this.thumbnailSizeMinusButton.SelectDownImage = null;
            this.thumbnailSizeMinusButton.SelectDownImageLeft = null;
            this.thumbnailSizeMinusButton.SelectDownImageRight = null;
            this.thumbnailSizeMinusButton.Selected = false;
            this.thumbnailSizeMinusButton.SelectHoverImage = null;
            this.thumbnailSizeMinusButton.SelectHoverImageLeft = null;
            this.thumbnailSizeMinusButton.SelectHoverImageRight = null;
            this.thumbnailSizeMinusButton.SelectImage = null;
            this.thumbnailSizeMinusButton.SelectImageLeft = null;
            this.thumbnailSizeMinusButton.SelectImageRight = null;
            this.thumbnailSizeMinusButton.Size = new Size(24, 24);
            this.thumbnailSizeMinusButton.TabIndex = 0;
            this.thumbnailSizeMinusButton.Text = "dapBitmapButton1";
            this.thumbnailSizeMinusButton.Toggle = false;
            this.thumbnailSizeMinusButton.UseVisualStyleBackColor = true;
            this.thumbnailSizeMinusButton.VisibleText = false;
            this.thumbnailSizeMinusButton.Click += new EventHandler(this.thumbnailSizeMinusButton_Click);
            //
            // otherControlPanel
            //
            this.otherControlPanel.Controls.Add(this.fileBreakButton);
            this.otherControlPanel.Controls.Add(this.clearAllButton);
            this.otherControlPanel.Controls.Add(this.selectAllButton);
            this.otherControlPanel.Controls.Add(this.rawJpegStackButton);
            this.otherControlPanel.Location = new Point(284, 0);
            this.otherControlPanel.Name = "otherControlPanel";
            this.otherControlPanel.Size = new Size(553, 40);
            this.otherControlPanel.TabIndex = 2;
            //
            // fileBreakButton
            //
            this.fileBreakButton.BorderColor = Color.Empty;
            this.fileBreakButton.Down = false;
            this.fileBreakButton.DrawBorder = false;
            this.fileBreakButton.IconDisable = null;
            this.fileBreakButton.IconDown = null;
            this.fileBreakButton.IconHover = null;
            this.fileBreakButton.IconNormal = null;
            this.fileBreakButton.IconOffest = -1;
            this.fileBreakButton.IconTextMargin = 0;
            this.fileBreakButton.IsChecked = false;
            this.fileBreakButton.IsValiableWidth = false;
            this.fileBreakButton.Location = new Point(41, 6);
            this.fileBreakButton.Margin = new Padding(3, 6, 3, 6);
            this.fileBreakButton.Name = "fileBreakButton";
            this.fileBreakButton.NormalDisableImage = AppResources.Thum_FileBreak_D;
            this.fileBreakButton.NormalDisableImageLeft = null;
            this.fileBreakButton.NormalDisableImageRight = null;
            this.fileBreakButton.NormalDownImage = AppResources.Thum_FileBreak_C;
            this.fileBreakButton.NormalDownImageLeft = null;
            this.fileBreakButton.NormalDownImageRight = null;
            this.fileBreakButton.NormalHoverImage = AppResources.Thum_FileBreak_R;
            this.fileBreakButton.NormalHoverImageLeft = null;
            this.fileBreakButton.NormalHoverImageRight = null;
            this.fileBreakButton.NormalImage = AppResources.Thum_FileBreak_N;
            this.fileBreakButton.NormalImageLeft = null;
            this.fileBreakButton.NormalImageRight = null;
            this.fileBreakButton.SelectDisableImage = AppResources.Thum_FileBreak_D;
            this.fileBreakButton.SelectDisableImageLeft = null;
            this.fileBreakButton.SelectDisableImageRight = null;
            this.fileBreakButton.SelectDownImage = AppResources.Thum_FileBreak_C;
            this.fileBreakButton.SelectDownImageLeft = null;
            this.fileBreakButton.SelectDownImageRight = null;
            this.fileBreakButton.Selected = false;
            this.fileBreakButton.SelectHoverImage = AppResources.Thum_FileBreak_S;
            this.fileBreakButton.SelectHoverImageLeft = null;
            this.fileBreakButton.SelectHoverImageRight = null;
            this.fileBreakButton.SelectImage = AppResources.Thum_FileBreak_S;
            this.fileBreakButton.SelectImageLeft = null;
            this.fileBreakButton.SelectImageRight = null;
            this.fileBreakButton.Size = new Size(32, 28);
            this.fileBreakButton.TabIndex = 1;
            this.fileBreakButton.Tag = "StackView";
            this.fileBreakButton.Toggle = false;
            this.fileBreakButton.UseVisualStyleBackColor = true;
            this.fileBreakButton.VisibleText = false;
            this.fileBreakButton.Click += new EventHandler(this.fileBreakButton_Click);
            //
            // clearAllButton
            //
            this.clearAllButton.BorderColor = Color.Empty;
            this.clearAllButton.Down = false;
            this.clearAllButton.DrawBorder = false;
            this.clearAllButton.ForeColor = SystemColors.HighlightText;
            this.clearAllButton.IconDisable = null;
            this.clearAllButton.IconDown = null;
            this.clearAllButton.IconHover = null;
            this.clearAllButton.IconNormal = null;
            this.clearAllButton.IconOffest = -1;
            this.clearAllButton.IconTextMargin = 0;
            this.clearAllButton.IsChecked = false;
            this.clearAllButton.IsValiableWidth = false;
            this.clearAllButton.Location = new Point(117, 6);
            this.clearAllButton.Margin = new Padding(3, 6, 3, 6);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.NormalDisableImage = AppResources.Thum_UnselectAll_D;
            this.clearAllButton.NormalDisableImageLeft = null;
            this.clearAllButton.NormalDisableImageRight = null;
            this.clearAllButton.NormalDownImage = AppResources.Thum_UnselectAll_C;
            this.clearAllButton.NormalDownImageLeft = null;
            this.clearAllButton.NormalDownImageRight = null;
            this.clearAllButton.NormalHoverImage = AppResources.Thum_UnselectAll_R;
            this.clearAllButton.NormalHoverImageLeft = null;
            this.clearAllButton.NormalHoverImageRight = null;
            this.clearAllButton.NormalImage = AppResources.Thum_UnselectAll_N;
            this.clearAllButton.NormalImageLeft = null;
            this.clearAllButton.NormalImageRight = null;
            this.clearAllButton.SelectDisableImage = AppResources.Thum_UnselectAll_D;
            this.clearAllButton.SelectDisableImageLeft = null;
            this.clearAllButton.SelectDisableImageRight = null;
            this.clearAllButton.SelectDownImage = AppResources.Thum_UnselectAll_C;
            this.clearAllButton.SelectDownImageLeft = null;
            this.clearAllButton.SelectDownImageRight = null;
            this.clearAllButton.Selected = false;
            this.clearAllButton.SelectHoverImage = AppResources.Thum_UnselectAll_S;
            this.clearAllButton.SelectHoverImageLeft = null;
            this.clearAllButton.SelectHoverImageRight = null;
            this.clearAllButton.SelectImage = AppResources.Thum_UnselectAll_S;
            this.clearAllButton.SelectImageLeft = null;
            this.clearAllButton.SelectImageRight = null;
            this.clearAllButton.Size = new Size(32, 28);
            this.clearAllButton.TabIndex = 3;
            this.clearAllButton.Tag = "";
            this.clearAllButton.Toggle = false;
            this.clearAllButton.UseVisualStyleBackColor = true;
            this.clearAllButton.VisibleText = false;
            this.clearAllButton.Click += new EventHandler(this.releaseAllButton_Click);
            //
            // selectAllButton
            //
            this.selectAllButton.BorderColor = Color.Empty;
            this.selectAllButton.Down = false;
            this.selectAllButton.DrawBorder = false;
            this.selectAllButton.ForeColor = SystemColors.HighlightText;
            this.selectAllButton.IconDisable = null;
            this.selectAllButton.IconDown = null;
            this.selectAllButton.IconHover = null;
            this.selectAllButton.IconNormal = null;
            this.selectAllButton.IconOffest = -1;
            this.selectAllButton.IconTextMargin = 0;
            this.selectAllButton.IsChecked = false;
            this.selectAllButton.IsValiableWidth = false;
            this.selectAllButton.Location = new Point(79, 6);
            this.selectAllButton.Margin = new Padding(3, 6, 3, 6);
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.NormalDisableImage = AppResources.Thum_SelectAll_D;
            this.selectAllButton.NormalDisableImageLeft = null;
            this.selectAllButton.NormalDisableImageRight = null;
            this.selectAllButton.NormalDownImage = AppResources.Thum_SelectAll_C;
            this.selectAllButton.NormalDownImageLeft = null;
            this.selectAllButton.NormalDownImageRight = null;
            this.selectAllButton.NormalHoverImage = AppResources.Thum_SelectAll_R;
            this.selectAllButton.NormalHoverImageLeft = null;
            this.selectAllButton.NormalHoverImageRight = null;
            this.selectAllButton.NormalImage = AppResources.Thum_SelectAll_N;
            this.selectAllButton.NormalImageLeft = null;
            this.selectAllButton.NormalImageRight = null;
            this.selectAllButton.SelectDisableImage = null;
            this.selectAllButton.SelectDisableImageLeft = null;
            this.selectAllButton.SelectDisableImageRight = null;
            this.selectAllButton.SelectDownImage = null;
            this.selectAllButton.SelectDownImageLeft = null;
            this.selectAllButton.SelectDownImageRight = null;
            this.selectAllButton.Selected = false;
            this.selectAllButton.SelectHoverImage = null;
            this.selectAllButton.SelectHoverImageLeft = null;
            this.selectAllButton.SelectHoverImageRight = null;
            this.selectAllButton.SelectImage = AppResources.Thum_SelectAll_S;
            this.selectAllButton.SelectImageLeft = null;
            this.selectAllButton.SelectImageRight = null;
            this.selectAllButton.Size = new Size(32, 28);
            this.selectAllButton.TabIndex = 2;
            this.selectAllButton.Tag = "";
            this.selectAllButton.Toggle = false;
            this.selectAllButton.UseVisualStyleBackColor = true;
            this.selectAllButton.VisibleText = false;
            this.selectAllButton.Click += new EventHandler(this.selectAllButton_Click);
            //
            // rawJpegStackButton
            //
            this.rawJpegStackButton.BorderColor = Color.Empty;
            this.rawJpegStackButton.Down = false;
            this.rawJpegStackButton.DrawBorder = false;
            this.rawJpegStackButton.IconDisable = null;
            this.rawJpegStackButton.IconDown = null;
            this.rawJpegStackButton.IconHover = null;
            this.rawJpegStackButton.IconNormal = null;
            this.rawJpegStackButton.IconOffest = -1;
            this.rawJpegStackButton.IconTextMargin = 0;
            this.rawJpegStackButton.IsChecked = false;
            this.rawJpegStackButton.IsValiableWidth = false;
            this.rawJpegStackButton.Location = new Point(3, 6);
            this.rawJpegStackButton.Margin = new Padding(3, 6, 3, 6);
            this.rawJpegStackButton.Name = "rawJpegStackButton";
            this.rawJpegStackButton.NormalDisableImage = AppResources.Thum_RJ_D;
            this.rawJpegStackButton.NormalDisableImageLeft = null;
            this.rawJpegStackButton.NormalDisableImageRight = null;
            this.rawJpegStackButton.NormalDownImage = AppResources.Thum_RJ_C;
            this.rawJpegStackButton.NormalDownImageLeft = null;
            this.rawJpegStackButton.NormalDownImageRight = null;
            this.rawJpegStackButton.NormalHoverImage = AppResources.Thum_RJ_R;
            this.rawJpegStackButton.NormalHoverImageLeft = null;
            this.rawJpegStackButton.NormalHoverImageRight = null;
            this.rawJpegStackButton.NormalImage = AppResources.Thum_RJ_N;
            this.rawJpegStackButton.NormalImageLeft = null;
            this.rawJpegStackButton.NormalImageRight = null;
            this.rawJpegStackButton.SelectDisableImage = AppResources.Thum_RJ_D;
            this.rawJpegStackButton.SelectDisableImageLeft = null;
            this.rawJpegStackButton.SelectDisableImageRight = null;
            this.rawJpegStackButton.SelectDownImage = AppResources.Thum_RJ_C;
            this.rawJpegStackButton.SelectDownImageLeft = null;
            this.rawJpegStackButton.SelectDownImageRight = null;
            this.rawJpegStackButton.Selected = false;
            this.rawJpegStackButton.SelectHoverImage = AppResources.Thum_RJ_S;
            this.rawJpegStackButton.SelectHoverImageLeft = null;
            this.rawJpegStackButton.SelectHoverImageRight = null;
            this.rawJpegStackButton.SelectImage = AppResources.Thum_RJ_S;
            this.rawJpegStackButton.SelectImageLeft = null;
            this.rawJpegStackButton.SelectImageRight = null;
            this.rawJpegStackButton.Size = new Size(32, 28);
            this.rawJpegStackButton.TabIndex = 0;
            this.rawJpegStackButton.Tag = "StackView";
            this.rawJpegStackButton.Toggle = false;
            this.rawJpegStackButton.UseVisualStyleBackColor = true;
            this.rawJpegStackButton.VisibleText = false;
            this.rawJpegStackButton.Click += new EventHandler(this.rawJpegStackButton_Click);
            //
            // thumbnailDrawPanel
            //
            this.thumbnailDrawPanel.Controls.Add(this.showThumbnailsByTableButton);
            this.thumbnailDrawPanel.Controls.Add(this.thumbnailDrawDetailMenuButton);
            this.thumbnailDrawPanel.Controls.Add(this.showThumbnailsWithInfoButton);
            this.thumbnailDrawPanel.Controls.Add(this.defaultThumbnailDisplayButton);
            this.thumbnailDrawPanel.Controls.Add(this.showThumbnailsWithoutFileNamesButton);
            this.thumbnailDrawPanel.Location = new Point(130, 0);
            this.thumbnailDrawPanel.Name = "thumbnailDrawPanel";
            this.thumbnailDrawPanel.Size = new Size(162, 40);
            this.thumbnailDrawPanel.TabIndex = 1;
            //
            // showThumbnailsByTableButton
            //
            this.showThumbnailsByTableButton.BorderColor = Color.Empty;
            this.showThumbnailsByTableButton.Down = false;
            this.showThumbnailsByTableButton.DrawBorder = false;
            this.showThumbnailsByTableButton.IconDisable = null;
            this.showThumbnailsByTableButton.IconDown = null;
            this.showThumbnailsByTableButton.IconHover = null;
            this.showThumbnailsByTableButton.IconNormal = null;
            this.showThumbnailsByTableButton.IconOffest = -1;
            this.showThumbnailsByTableButton.IconTextMargin = 0;
            this.showThumbnailsByTableButton.IsChecked = false;
            this.showThumbnailsByTableButton.IsValiableWidth = false;
            this.showThumbnailsByTableButton.Location = new Point(96, 6);
            this.showThumbnailsByTableButton.Margin = new Padding(0, 6, 0, 6);
            this.showThumbnailsByTableButton.Name = "showThumbnailsByTableButton";
            this.showThumbnailsByTableButton.NormalDisableImage = AppResources.Thum_Table_D;
            this.showThumbnailsByTableButton.NormalDisableImageLeft = null;
            this.showThumbnailsByTableButton.NormalDisableImageRight = null;
            this.showThumbnailsByTableButton.NormalDownImage = AppResources.Thum_Table_C;
            this.showThumbnailsByTableButton.NormalDownImageLeft = null;
            this.showThumbnailsByTableButton.NormalDownImageRight = null;
            this.showThumbnailsByTableButton.NormalHoverImage = AppResources.Thum_Table_R;
            this.showThumbnailsByTableButton.NormalHoverImageLeft = null;
            this.showThumbnailsByTableButton.NormalHoverImageRight = null;
            this.showThumbnailsByTableButton.NormalImage = AppResources.Thum_Table_N;
            this.showThumbnailsByTableButton.NormalImageLeft = null;
            this.showThumbnailsByTableButton.NormalImageRight = null;
            this.showThumbnailsByTableButton.SelectDisableImage = AppResources.Thum_Table_D;
            this.showThumbnailsByTableButton.SelectDisableImageLeft = null;
            this.showThumbnailsByTableButton.SelectDisableImageRight = null;
            this.showThumbnailsByTableButton.SelectDownImage = AppResources.Thum_Table_C;
            this.showThumbnailsByTableButton.SelectDownImageLeft = null;
            this.showThumbnailsByTableButton.SelectDownImageRight = null;
            this.showThumbnailsByTableButton.Selected = false;
            this.showThumbnailsByTableButton.SelectHoverImage = AppResources.Thum_Table_S;
            this.showThumbnailsByTableButton.SelectHoverImageLeft = null;
            this.showThumbnailsByTableButton.SelectHoverImageRight = null;
            this.showThumbnailsByTableButton.SelectImage = AppResources.Thum_Table_S;
            this.showThumbnailsByTableButton.SelectImageLeft = null;
            this.showThumbnailsByTableButton.SelectImageRight = null;
            this.showThumbnailsByTableButton.Size = new Size(32, 28);
            this.showThumbnailsByTableButton.TabIndex = 3;
            this.showThumbnailsByTableButton.Tag = "";
            this.showThumbnailsByTableButton.Toggle = true;
            this.showThumbnailsByTableButton.UseVisualStyleBackColor = false;
            this.showThumbnailsByTableButton.VisibleText = false;
            this.showThumbnailsByTableButton.Click += new EventHandler(this.thumbnailDrawTableButton_Click);
            //
            // thumbnailDrawDetailMenuButton
            //
            this.thumbnailDrawDetailMenuButton.BorderColor = Color.Empty;
            this.thumbnailDrawDetailMenuButton.Down = false;
            this.thumbnailDrawDetailMenuButton.DrawBorder = false;
            this.thumbnailDrawDetailMenuButton.IconDisable = null;
            this.thumbnailDrawDetailMenuButton.IconDown = null;
            this.thumbnailDrawDetailMenuButton.IconHover = null;
            this.thumbnailDrawDetailMenuButton.IconNormal = null;
            this.thumbnailDrawDetailMenuButton.IconOffest = -1;
            this.thumbnailDrawDetailMenuButton.IconTextMargin = 0;
            this.thumbnailDrawDetailMenuButton.IsChecked = false;
            this.thumbnailDrawDetailMenuButton.IsValiableWidth = false;
            this.thumbnailDrawDetailMenuButton.Location = new Point(132, 6);
            this.thumbnailDrawDetailMenuButton.Margin = new Padding(0, 6, 3, 6);
            this.thumbnailDrawDetailMenuButton.Name = "thumbnailDrawDetailMenuButton";
            this.thumbnailDrawDetailMenuButton.NormalDisableImage = AppResources.Thum_Option_D;
            this.thumbnailDrawDetailMenuButton.NormalDisableImageLeft = null;
            this.thumbnailDrawDetailMenuButton.NormalDisableImageRight = null;
            this.thumbnailDrawDetailMenuButton.NormalDownImage = AppResources.Thum_Option_C;
            this.thumbnailDrawDetailMenuButton.NormalDownImageLeft = null;
            this.thumbnailDrawDetailMenuButton.NormalDownImageRight = null;
            this.thumbnailDrawDetailMenuButton.NormalHoverImage = AppResources.Thum_Option_R;
            this.thumbnailDrawDetailMenuButton.NormalHoverImageLeft = null;
            this.thumbnailDrawDetailMenuButton.NormalHoverImageRight = null;
            this.thumbnailDrawDetailMenuButton.NormalImage = AppResources.Thum_Option_N;
            this.thumbnailDrawDetailMenuButton.NormalImageLeft = null;
            this.thumbnailDrawDetailMenuButton.NormalImageRight = null;
            this.thumbnailDrawDetailMenuButton.SelectDisableImage = AppResources.Thum_Option_D;
            this.thumbnailDrawDetailMenuButton.SelectDisableImageLeft = null;
            this.thumbnailDrawDetailMenuButton.SelectDisableImageRight = null;
            this.thumbnailDrawDetailMenuButton.SelectDownImage = AppResources.Thum_Option_C;
            this.thumbnailDrawDetailMenuButton.SelectDownImageLeft = null;
            this.thumbnailDrawDetailMenuButton.SelectDownImageRight = null;
            this.thumbnailDrawDetailMenuButton.Selected = false;
            this.thumbnailDrawDetailMenuButton.SelectHoverImage = AppResources.Thum_Option_S;
            this.thumbnailDrawDetailMenuButton.SelectHoverImageLeft = null;
            this.thumbnailDrawDetailMenuButton.SelectHoverImageRight = null;
            this.thumbnailDrawDetailMenuButton.SelectImage = AppResources.Thum_Option_S;
            this.thumbnailDrawDetailMenuButton.SelectImageLeft = null;
            this.thumbnailDrawDetailMenuButton.SelectImageRight = null;
            this.thumbnailDrawDetailMenuButton.Size = new Size(16, 28);
            this.thumbnailDrawDetailMenuButton.TabIndex = 4;
            this.thumbnailDrawDetailMenuButton.Tag = "BeforeAfterSelect";
            this.thumbnailDrawDetailMenuButton.Toggle = false;
            this.thumbnailDrawDetailMenuButton.UseVisualStyleBackColor = true;
            this.thumbnailDrawDetailMenuButton.VisibleText = false;
            this.thumbnailDrawDetailMenuButton.Click += new EventHandler(this.thumbnailDrawDetailMenuButton_Click);
            //
            // showThumbnailsWithInfoButton
            //
            this.showThumbnailsWithInfoButton.BorderColor = Color.Empty;
            this.showThumbnailsWithInfoButton.Down = false;
            this.showThumbnailsWithInfoButton.DrawBorder = false;
            this.showThumbnailsWithInfoButton.IconDisable = null;
            this.showThumbnailsWithInfoButton.IconDown = null;
            this.showThumbnailsWithInfoButton.IconHover = null;
            this.showThumbnailsWithInfoButton.IconNormal = null;
            this.showThumbnailsWithInfoButton.IconOffest = -1;
            this.showThumbnailsWithInfoButton.IconTextMargin = 0;
            this.showThumbnailsWithInfoButton.IsChecked = false;
            this.showThumbnailsWithInfoButton.IsValiableWidth = false;
            this.showThumbnailsWithInfoButton.Location = new Point(64, 6);
            this.showThumbnailsWithInfoButton.Margin = new Padding(0, 6, 0, 6);
            this.showThumbnailsWithInfoButton.Name = "showThumbnailsWithInfoButton";
            this.showThumbnailsWithInfoButton.NormalDisableImage = AppResources.Thum_Info_32_D;
            this.showThumbnailsWithInfoButton.NormalDisableImageLeft = null;
            this.showThumbnailsWithInfoButton.NormalDisableImageRight = null;
            this.showThumbnailsWithInfoButton.NormalDownImage = AppResources.Thum_Info_32_C;
            this.showThumbnailsWithInfoButton.NormalDownImageLeft = null;
            this.showThumbnailsWithInfoButton.NormalDownImageRight = null;
            this.showThumbnailsWithInfoButton.NormalHoverImage = AppResources.Thum_Info_32_R;
            this.showThumbnailsWithInfoButton.NormalHoverImageLeft = null;
            this.showThumbnailsWithInfoButton.NormalHoverImageRight = null;
            this.showThumbnailsWithInfoButton.NormalImage = AppResources.Thum_Info_32_N;
            this.showThumbnailsWithInfoButton.NormalImageLeft = null;
            this.showThumbnailsWithInfoButton.NormalImageRight = null;
            this.showThumbnailsWithInfoButton.SelectDisableImage = AppResources.Thum_Info_32_D;
            this.showThumbnailsWithInfoButton.SelectDisableImageLeft = null;
            this.showThumbnailsWithInfoButton.SelectDisableImageRight = null;
            this.showThumbnailsWithInfoButton.SelectDownImage = AppResources.Thum_Info_32_C;
            this.showThumbnailsWithInfoButton.SelectDownImageLeft = null;
            this.showThumbnailsWithInfoButton.SelectDownImageRight = null;
            this.showThumbnailsWithInfoButton.Selected = false;
            this.showThumbnailsWithInfoButton.SelectHoverImage = AppResources.Thum_Info_32_S;
            this.showThumbnailsWithInfoButton.SelectHoverImageLeft = null;
            this.showThumbnailsWithInfoButton.SelectHoverImageRight = null;
            this.showThumbnailsWithInfoButton.SelectImage = AppResources.Thum_Info_32_S;
            this.showThumbnailsWithInfoButton.SelectImageLeft = null;
            this.showThumbnailsWithInfoButton.SelectImageRight = null;
            this.showThumbnailsWithInfoButton.Size = new Size(32, 28);
            this.showThumbnailsWithInfoButton.TabIndex = 2;
            this.showThumbnailsWithInfoButton.Tag = "";
            this.showThumbnailsWithInfoButton.Toggle = true;
            this.showThumbnailsWithInfoButton.UseVisualStyleBackColor = false;
            this.showThumbnailsWithInfoButton.VisibleText = false;
            this.showThumbnailsWithInfoButton.Click += new EventHandler(this.thumbnailDrawDetailButton_Click);
            //
            // defaultThumbnailDisplayButton
            //
            this.defaultThumbnailDisplayButton.BorderColor = Color.Empty;
            this.defaultThumbnailDisplayButton.Down = false;
            this.defaultThumbnailDisplayButton.DrawBorder = false;
            this.defaultThumbnailDisplayButton.IconDisable = null;
            this.defaultThumbnailDisplayButton.IconDown = null;
            this.defaultThumbnailDisplayButton.IconHover = null;
            this.defaultThumbnailDisplayButton.IconNormal = null;
            this.defaultThumbnailDisplayButton.IconOffest = -1;
            this.defaultThumbnailDisplayButton.IconTextMargin = 0;
            this.defaultThumbnailDisplayButton.IsChecked = false;
            this.defaultThumbnailDisplayButton.IsValiableWidth = false;
            this.defaultThumbnailDisplayButton.Location = new Point(32, 6);
            this.defaultThumbnailDisplayButton.Margin = new Padding(0, 6, 0, 6);
            this.defaultThumbnailDisplayButton.Name = "defaultThumbnailDisplayButton";
            this.defaultThumbnailDisplayButton.NormalDisableImage = AppResources.Thum_Frame_D;
            this.defaultThumbnailDisplayButton.NormalDisableImageLeft = null;
            this.defaultThumbnailDisplayButton.NormalDisableImageRight = null;
            this.defaultThumbnailDisplayButton.NormalDownImage = AppResources.Thum_Frame_C;
            this.defaultThumbnailDisplayButton.NormalDownImageLeft = null;
            this.defaultThumbnailDisplayButton.NormalDownImageRight = null;
            this.defaultThumbnailDisplayButton.NormalHoverImage = AppResources.Thum_Frame_R;
            this.defaultThumbnailDisplayButton.NormalHoverImageLeft = null;
            this.defaultThumbnailDisplayButton.NormalHoverImageRight = null;
            this.defaultThumbnailDisplayButton.NormalImage = AppResources.Thum_Frame_N;
            this.defaultThumbnailDisplayButton.NormalImageLeft = null;
            this.defaultThumbnailDisplayButton.NormalImageRight = null;
            this.defaultThumbnailDisplayButton.SelectDisableImage = AppResources.Thum_Frame_D;
            this.defaultThumbnailDisplayButton.SelectDisableImageLeft = null;
            this.defaultThumbnailDisplayButton.SelectDisableImageRight = null;
            this.defaultThumbnailDisplayButton.SelectDownImage = AppResources.Thum_Frame_C;
            this.defaultThumbnailDisplayButton.SelectDownImageLeft = null;
            this.defaultThumbnailDisplayButton.SelectDownImageRight = null;
            this.defaultThumbnailDisplayButton.Selected = false;
            this.defaultThumbnailDisplayButton.SelectHoverImage = AppResources.Thum_Frame_S;
            this.defaultThumbnailDisplayButton.SelectHoverImageLeft = null;
            this.defaultThumbnailDisplayButton.SelectHoverImageRight = null;
            this.defaultThumbnailDisplayButton.SelectImage = AppResources.Thum_Frame_S;
            this.defaultThumbnailDisplayButton.SelectImageLeft = null;
            this.defaultThumbnailDisplayButton.SelectImageRight = null;
            this.defaultThumbnailDisplayButton.Size = new Size(32, 28);
            this.defaultThumbnailDisplayButton.TabIndex = 1;
            this.defaultThumbnailDisplayButton.Tag = "";
            this.defaultThumbnailDisplayButton.Toggle = true;
            this.defaultThumbnailDisplayButton.UseVisualStyleBackColor = false;
            this.defaultThumbnailDisplayButton.VisibleText = false;
            this.defaultThumbnailDisplayButton.Click += new EventHandler(this.thumbnailDrawMountButton_Click);
            //
            // showThumbnailsWithoutFileNamesButton
            //
            this.showThumbnailsWithoutFileNamesButton.BorderColor = Color.Empty;
            this.showThumbnailsWithoutFileNamesButton.Down = false;
            this.showThumbnailsWithoutFileNamesButton.DrawBorder = false;
            this.showThumbnailsWithoutFileNamesButton.IconDisable = null;
            this.showThumbnailsWithoutFileNamesButton.IconDown = null;
            this.showThumbnailsWithoutFileNamesButton.IconHover = null;
            this.showThumbnailsWithoutFileNamesButton.IconNormal = null;
            this.showThumbnailsWithoutFileNamesButton.IconOffest = -1;
            this.showThumbnailsWithoutFileNamesButton.IconTextMargin = 0;
            this.showThumbnailsWithoutFileNamesButton.IsChecked = false;
            this.showThumbnailsWithoutFileNamesButton.IsValiableWidth = false;
            this.showThumbnailsWithoutFileNamesButton.Location = new Point(0, 6);
            this.showThumbnailsWithoutFileNamesButton.Margin = new Padding(0, 6, 0, 6);
            this.showThumbnailsWithoutFileNamesButton.Name = "showThumbnailsWithoutFileNamesButton";
            this.showThumbnailsWithoutFileNamesButton.NormalDisableImage = AppResources.Thum_NoFrame_D;
            this.showThumbnailsWithoutFileNamesButton.NormalDisableImageLeft = null;
            this.showThumbnailsWithoutFileNamesButton.NormalDisableImageRight = null;
            this.showThumbnailsWithoutFileNamesButton.NormalDownImage = AppResources.Thum_NoFrame_C;
            this.showThumbnailsWithoutFileNamesButton.NormalDownImageLeft = null;
            this.showThumbnailsWithoutFileNamesButton.NormalDownImageRight = null;
            this.showThumbnailsWithoutFileNamesButton.NormalHoverImage = AppResources.Thum_NoFrame_R;
            this.showThumbnailsWithoutFileNamesButton.NormalHoverImageLeft = null;
            this.showThumbnailsWithoutFileNamesButton.NormalHoverImageRight = null;
            this.showThumbnailsWithoutFileNamesButton.NormalImage = AppResources.Thum_NoFrame_N;
            this.showThumbnailsWithoutFileNamesButton.NormalImageLeft = null;
            this.showThumbnailsWithoutFileNamesButton.NormalImageRight = null;
            this.showThumbnailsWithoutFileNamesButton.SelectDisableImage = AppResources.Thum_NoFrame_D;
            this.showThumbnailsWithoutFileNamesButton.SelectDisableImageLeft = null;
            this.showThumbnailsWithoutFileNamesButton.SelectDisableImageRight = null;
            this.showThumbnailsWithoutFileNamesButton.SelectDownImage = AppResources.Thum_NoFrame_C;
            this.showThumbnailsWithoutFileNamesButton.SelectDownImageLeft = null;
            this.showThumbnailsWithoutFileNamesButton.SelectDownImageRight = null;
            this.showThumbnailsWithoutFileNamesButton.Selected = false;
            this.showThumbnailsWithoutFileNamesButton.SelectHoverImage = AppResources.Thum_NoFrame_S;
            this.showThumbnailsWithoutFileNamesButton.SelectHoverImageLeft = null;
            this.showThumbnailsWithoutFileNamesButton.SelectHoverImageRight = null;
            this.showThumbnailsWithoutFileNamesButton.SelectImage = AppResources.Thum_NoFrame_S;
            this.showThumbnailsWithoutFileNamesButton.SelectImageLeft = null;
            this.showThumbnailsWithoutFileNamesButton.SelectImageRight = null;
            this.showThumbnailsWithoutFileNamesButton.Size = new Size(32, 28);
            this.showThumbnailsWithoutFileNamesButton.TabIndex = 0;
            this.showThumbnailsWithoutFileNamesButton.Tag = "";
            this.showThumbnailsWithoutFileNamesButton.Toggle = true;
            this.showThumbnailsWithoutFileNamesButton.UseVisualStyleBackColor = false;
            this.showThumbnailsWithoutFileNamesButton.VisibleText = false;
            this.showThumbnailsWithoutFileNamesButton.Click += new EventHandler(this.thumbnailDrawSimpleButton_Click);
            //
            // DAPThumbnailBarView
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.thumbnailSizePanel);
            this.Controls.Add(this.otherControlPanel);
            this.Controls.Add(this.thumbnailDrawPanel);
            this.MinimumSize = new Size(300, 30);
            this.Name = "DAPThumbnailBarView";
            this.Size = new Size(839, 40);
            this.Tag = "サムネイルバー";
            this.VisibleChanged += new EventHandler(this.DAPThumbnailBarView_VisibleChanged);
            this.thumbnailSizePanel.ResumeLayout(false);
            ((ISupportInitialize)this.thumbnailSizeTrackBar).EndInit();
            this.otherControlPanel.ResumeLayout(false);
            this.thumbnailDrawPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The designer gives the trackbar Maximum 5, LargeChange 2 and a starting Value of 2. Its
        /// value is the size index passed to the layout manager.
        /// </summary>
        private DAPTrackBar thumbnailSizeTrackBar;
        private DAPBitmapButton thumbnailSizeMinusButton;
        private DAPBitmapButton thumbnailSizePlusButton;
        private Panel thumbnailSizePanel;
        private DAPBitmapButton defaultThumbnailDisplayButton;
        private DAPBitmapButton showThumbnailsWithoutFileNamesButton;
        private DAPBitmapButton showThumbnailsWithInfoButton;
        private DAPBitmapButton thumbnailDrawDetailMenuButton;
        private Panel thumbnailDrawPanel;
        /// <summary>
        /// Its Selected state backs IsRawAndJpgStack.
        /// </summary>
        private DAPBitmapButton rawJpegStackButton;
        private DAPBitmapButton selectAllButton;
        private DAPBitmapButton clearAllButton;
        private Panel otherControlPanel;
        private DAPBitmapButton showThumbnailsByTableButton;
        /// <summary>
        /// Its Selected state backs IsFileBreakStack.
        /// </summary>
        private DAPBitmapButton fileBreakButton;

        #endregion
    }
}
