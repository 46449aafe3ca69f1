/*
 * Carries out layout mode changes and tells listeners about them through Notify. Request blocks
 * thumbnail focus changes while RequestPrivate does the work. Going from MainEdit to Tether runs a
 * startup sequence: check that EOS Utility is installed, start it, wait for its wake-up signal,
 * exchange protocol commands, wait for the file-name rule text, then start tether mode. Any
 * failure shows a message and returns false before Notify. For other changes, the selected image
 * list is prepared before Notify, and mode-specific steps follow it. The two ManualResetEvents
 * link controller event handlers to the waiting code and are released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Tether.Interface;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// Notifyイベント(レイアウト変更)
    /// </summary>
    public class DAPEventContextMenuModeChanged : IDisposable, IDAPRequestWithResult<DAPLayoutMode, bool>, IDAPNotify<DAPLayoutMode>
    {
        #region 宣言
        /// <summary>コントローラ</summary>
        private DAPController _ctrl;
        /// <summary>DPP共通サービスフレームワーク</summary>
        private DAPJalletorServiceFramework _dsf;

        /// <summary>通知機能用のデリゲート</summary>
        public event Action<DAPLayoutMode> Notify = delegate(DAPLayoutMode a) { };
        #endregion

        #region 生成と破棄
        /// <summary>
        /// シンプルクラスを生成する コンストラクタです
        /// </summary>
        public DAPEventContextMenuModeChanged(DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }
        #endregion

        #region 実装

        /// <summary>
        /// レイアウト変更要求
        /// </summary>
        public bool Request(DAPLayoutMode arg)
        {
            var isRequest = true;

            // The finally block restores focus changes even when RequestPrivate returns early or
            // throws.
            try
            {
                //サムネイルの選択フォーカスを変えられなくする
                DAPLayoutManager.Instance.CanChangeFocusImage = false;

                isRequest = RequestPrivate(arg);
            }
            finally
            {
                //サムネイルの選択フォーカスを変えられるようにする
                DAPLayoutManager.Instance.CanChangeFocusImage = true;
            }

            return isRequest;
        }
        /// <summary>
        /// レイアウト変更要求
        /// </summary>
        private bool RequestPrivate(DAPLayoutMode arg)
        {
            // Reaching the end returns isId; every failure leaves earlier through a return false.
            bool isId = true;
            DAPLayoutMode oldMode = DAPLayoutManager.Instance.CurrentLayoutMode;


            // Tetherモードなら
            if (arg == DAPLayoutMode.Tether)
            {
                //「メインウィンドウ」から「テザーモード」に移行する場合
                if (oldMode == DAPLayoutMode.MainEdit)
                {
                    //テザー通信開始前のチェック
                    if (!DSFUtility.ConfirmEOSUtilityInstalled())
                    {
                        DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0878, MessageBoxIcon.Exclamation);
                        return false;
                    }

                    // Removing before adding keeps repeated requests from registering WakeUpEU
                    // twice.
                    _ctrl.EventTetherWakeUp.Notify -= WakeUpEU;
                    _ctrl.EventTetherWakeUp.Notify += WakeUpEU;
                    // Reset before starting EOS Utility, so a signal left from an earlier attempt
                    // is not taken as this start's wake-up.
                    euWakeUpEvent.Reset();

                    //EUを起動
                    if (!DSFUtility.StartEOSUtility(DAPMainWindow.Instance.Handle))
                    {
                        DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0878, MessageBoxIcon.Exclamation);
                        return false;
                    }

                    //起動したかどうかを確認するための情報
                    var isEUWakeUp = true;

                    //EU 起動チェック
                    Action<object> checkWakeUp = delegate(object action)
                    {
                        // The delegate waits up to EuWakeUpTimeout for WakeUpEU and clears the
                        // captured isEUWakeUp on timeout; if its argument is an Action, that
                        // Action is invoked in finally in every case.
                        Action act = action as Action;
                        try
                        {
                            if (!euWakeUpEvent.WaitOne(Common.Utility.JALLETORConst.EuWakeUpTimeout)) isEUWakeUp = false;
                        }
                        finally
                        {
                            if (act != null) act.Invoke();
                        }
                    };
                    // The wait runs inside the wait-message dialog, and isEUWakeUp is read only
                    // after Execute returns and the dialog is disposed.
                    using (var waitMsgDlg = new DAPWaitMessageDlgThread(_ctrl, checkWakeUp))
                    {
                        waitMsgDlg.Execute();
                    }

                    if (!isEUWakeUp)
                    {
                        //エラーメッセージ
                        DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0685, MessageBoxIcon.Exclamation);
                        return false;
                    }

                    //EUの起動が終わった時点で(通信経路が確立できた時点で)、
                    //ファイル名変更プロトコルを送信し、EUの対応を確認する。
                    if (Common.Utility.JALLETORConst.SendMessageOK != _ctrl.EventTetherSendCommand.Request(JalletorEuCommandID.TFER_CheckCopyImageMsgFunc, Common.Utility.JALLETORConst.EOSUtilityProtocolVersion1_0))
                    {
                        DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0878, MessageBoxIcon.Exclamation);
                        return false;
                    }

                    //Tetherモード開始シーケンスを開始
                    //EU情報要求プロトコル送信
                    if (Common.Utility.JALLETORConst.SendMessageOK != _ctrl.EventTetherSendCommand.Request(JalletorEuCommandID.CTLG_InformationReq))
                    {
                        DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0685, MessageBoxIcon.Exclamation);
                        return false;
                    }

                    //リセットしておく
                    euRecvSendFileNameRuleTextEvent.Reset();
                    //プロトコルをここで受け取る
                    euFileNameRuleText = string.Empty;
                    // Removing before adding keeps DataReceived registered once however many times
                    // tether mode is entered.
                    _ctrl.EventTetherDataReceived.Notify -= DataReceived;
                    _ctrl.EventTetherDataReceived.Notify += DataReceived;

                    //ファイル名変更プロトコル送信
                    if (Common.Utility.JALLETORConst.SendMessageOK != _ctrl.EventTetherSendCommand.Request(JalletorEuCommandID.TFER_SendCopyImageMsg))
                    {
                        DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0685, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    // Blocks the calling thread until DataReceived stores the rule text or
                    // EuRecvSendNameRuleText runs out.
                    if (!euRecvSendFileNameRuleTextEvent.WaitOne(Common.Utility.JALLETORConst.EuRecvSendNameRuleText))
                    {
                        DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0685, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    //テザーモードを開始する。
                    if (!_ctrl.EventTetherModeStart.Request(euFileNameRuleText))
                    {
                        return false;
                    }
                }

                // Reached directly when switching to Tether from a mode other than MainEdit, since
                // the startup sequence runs only from MainEdit.
                if (isId)
                {
                    Notify(arg);
                }
            }
            else
            {
                // Leaving MainEdit for SelectEdit or QuickCheck carries the thumbnail selection
                // over before listeners are notified.
                if (oldMode == DAPLayoutMode.MainEdit)
                {
                    if (arg == DAPLayoutMode.SelectEdit || arg == DAPLayoutMode.QuickCheck)
                    {
                        // サムネイル ビューで選択している DSFImage オブジェクトのリストを取得する
                        var selectedItemArray = _ctrl.EventGetSelectedThumbnailList.Request();
                        // A null or empty selection sets an empty selected image list instead.
                        if (selectedItemArray != null && selectedItemArray.Length != 0)
                        {
                            // 前回のフォーカス画像
                            var focusThumbID = _ctrl.FocusThumbnailID;

                            // 今回のフォーカスを設定する（Main->Selectに引き渡す時のみ有効）
                            _ctrl.EventThumbnailSelectChanged.Request(selectedItemArray[0], 0, selectedItemArray);
                            List<DSFImage> selectedImageList = new List<DSFImage>();
                            foreach (var item in selectedItemArray)
                            {
                                selectedImageList.Add(item);
                            }
                            _dsf.ImageListManager.SetSelectedImageList(selectedImageList);
                            
                            // 今回のフォーカス画像
                            var newFocusThumbID = _ctrl.FocusThumbnailID;

                            // Comparing the focus ID before and after records whether this mode
                            // change moved the focus.
                            if (focusThumbID == newFocusThumbID)
                            {
                                _ctrl.isFocusChangedByModeChange = false;
                            }
                            else
                            {
                                _ctrl.isFocusChangedByModeChange = true;
                            }
                        }
                        else
                        {
                            List<DSFImage> selectedImageList = new List<DSFImage>();
                            _dsf.ImageListManager.SetSelectedImageList(selectedImageList);
                        }
                    }
                }

                // Every switch that does not target Tether notifies listeners here, before the
                // mode-specific follow-up below.
                Notify(arg);

                //テザーモードからメインウィンドウへ遷移
                if (oldMode == DAPLayoutMode.Tether && arg == DAPLayoutMode.MainEdit)
                {
                    // Only when tether communication has started: EOS Utility is sent back to its
                    // catalog and told to cancel the shutter, then the image list is re-sorted.
                    if (_ctrl.EventIsTetherStarted.Request())
                    {
                         _ctrl.EventTetherSendCommand.Request(JalletorEuCommandID.CTLG_BackToCatalog);
                         _ctrl.EventTetherSendCommand.Request(JalletorEuCommandID.OBJEV_CancelShutterButtonHasPushed);
                        //リストを更新
                        _dsf.ImageListManager.RequestSortedThumbnailList();
                    }
                }
                else if (oldMode == DAPLayoutMode.MainEdit)
                {
                    if (arg == DAPLayoutMode.SelectEdit || arg == DAPLayoutMode.QuickCheck)
                    {
                        if (arg == DAPLayoutMode.SelectEdit)
                        {
                            // Originals whose FullName appears in DropFileList are marked selected
                            // and become the selected image list.
                            if (DAPMainWindow.Instance.DropFileList.Count > 0 && _dsf.ImageListManager.OriginalImageList.Count > 0)
                            {
                                List<DSFImage> selectList = new List<DSFImage>();
                                _dsf.ImageListManager.OriginalImageList.ForEach((item)=>{
                                    if (DAPMainWindow.Instance.DropFileList.Contains(item.FullName))
                                    {
                                        selectList.Add(item);
                                        item.Selected = true;
                                    }
                                });
                                _dsf.ImageListManager.SetSelectedImageList(selectList);
                            }
                            // OriginalImageListの順序を変えず、SelectedImageListに reflectFilePathListにある画像だけを新規追加する
                            _dsf.ImageListManager.ChangeSelectedImageListForSelectEdit(DAPMainWindow.Instance.DropFileList);
                            if (DAPMainWindow.Instance.DropFileList.Count > 0)
                            {
                                DAPMainWindow.Instance.DropFileList.Clear();
                            }
                        }
                        else
                        {
                            _dsf.ImageListManager.ChangeSelectedImageListForQuickCheck();
                        }
                        DAPLayoutManager.Instance.ThumbnailView.Focus();
                        
                        // Goes to the focused thumbnail's file when there is one, otherwise to the
                        // first image.
                        var clicked = DAPClickedGo.First;
                        var tempFilePath = string.Empty;
                        var item2 = _ctrl.FocusThumbnail;
                        if (item2 != null)
                        {
                            clicked = DAPClickedGo.FileTo;
                            tempFilePath = item2.FullName;
                        }
                        _ctrl.EventClickedGo.Request(clicked, tempFilePath, false);
                    }
                }
                else if (oldMode == DAPLayoutMode.SelectEdit || oldMode == DAPLayoutMode.QuickCheck)
                {
                    if (arg == DAPLayoutMode.MainEdit)
                    {
                        // The flag tells ChangeImageListToSortedImageList whether the mode being
                        // left is QuickCheck.
                        _dsf.ImageListManager.ChangeImageListToSortedImageList(oldMode == DAPLayoutMode.QuickCheck);
                        var item = _ctrl.EventGetSelectedThumbnailList.Request();
                        if (item != null)
                        {
                            _ctrl.EventThumbnailSelectChanged.Request(item);
                        }
                    }
                }
            }
            // Runs for every path that gets this far; the early returns in the tether sequence
            // skip the menu update and the refresh.
            _ctrl.EventContextMenuModeChecked.Request(arg);
            // BeginInvoke queues the refresh on the window's thread instead of running it inside
            // this call.
            DAPMainWindow.Instance.BeginInvoke(new Action(() => 
            { 
                DAPMainWindow.Instance.Refresh();
                return;
            }));

            return isId;
        }

        #region テザー専用
        //EUからのシグナルを待つイベント
        private ManualResetEvent euWakeUpEvent = new ManualResetEvent(false);

        //ファイル名変更プロトコルの受信
        private ManualResetEvent euRecvSendFileNameRuleTextEvent = new ManualResetEvent(false);
        //受け取ったファイル名変更ルール
        private string euFileNameRuleText = string.Empty;

        //EUが起動したことを知るハンドラ
        private void WakeUpEU()
        {
            euWakeUpEvent.Set();
        }

        /// <summary>
        /// 受信した情報を受け取るためのイベントハンドラ
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">引数</param>
        private void DataReceived(object sender, DSFTetherEventArgs e)
        {
            // Only the copy-image reply is handled; all other received commands are ignored.
            if (e.CommandID == JalletorEuCommandID.TFER_RecvCopyImageMsg)
            {
                // The text is stored before Set, so the waiting code reads the new value once the
                // wait ends.
                euFileNameRuleText = e.Message;
                euRecvSendFileNameRuleTextEvent.Set();
            }
        }
        #endregion

        #endregion

        #region IDisposable メンバ
        
        /// <summary>破棄済みかどうか</summary>
        bool disposed;

        /// <summary>
        /// リソースの開放を行なう
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposeパターン
        /// </summary>
        /// <param name="disposing">マネージオブジェクトの破棄か</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second call does nothing.
            if (this.disposed) 
                return;

            // The finalizer passes false, so the events are disposed only through Dispose(); the
            // fields are set to null afterwards.
            if (disposing)
            {
                if (this.euWakeUpEvent != null)
                {
                    this.euWakeUpEvent.Dispose();
                    this.euWakeUpEvent = null;
                }
                if (this.euRecvSendFileNameRuleTextEvent != null)
                {
                    this.euRecvSendFileNameRuleTextEvent.Dispose();
                    this.euRecvSendFileNameRuleTextEvent = null;
                }
            }

            this.disposed = true;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DAPEventContextMenuModeChanged()
        {
            // Passing false here leaves the two events undisposed when the object is finalized.
            this.Dispose(false);
        }
        
        #endregion

    }
}
