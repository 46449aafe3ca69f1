/*
 * Runs a file copy, move or recycle operation from inside an invisible modal dialog and hands back
 * the operation's integer result. DoCopy, DoMove and DoRecycle store their arguments in fields and
 * call ShowDialog, which blocks the caller. When WndProc sees WM_SHOWWINDOW it posts a private
 * message to itself. The first time that message arrives, it dispatches on mode to one of the
 * static forwarders into dsf.Dsf, stores ResultCode and sets DialogResult, which ends the modal
 * loop. The static methods can also be called directly without showing the dialog.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Common.Win32;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// SHファイルオペレートダイアログクラス
    /// </summary>
    public class DAPSHFileOperationDlg : DAPDialog
    {
        /// <summary>
        /// WM_SYSCOMMAND メッセージ
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;

        /// <summary>
        /// SC_CLOSE コマンド
        /// </summary>
        private const int SC_CLOSE = 0xF060;

        /// <summary>
        /// WM_SHOWWINDOW メッセージ
        /// </summary>
        private const int WM_SHOWWINDOW = 0x0018;

        /// <summary>
        /// ファイル処理呼び出し用ユーザーメッセージ
        /// </summary>
        private const int CALL_API_USER_MSG = 0x8001;

        /// <summary>
        /// ダイアログを表示したかする
        /// WndProcを使用しているため２回目以降の表示は発生しない
        /// </summary>
        private bool postMessageOnce;

        /// <summary>
        /// 呼び出しモード
        /// </summary>
        private DAPSHFileOperationDlgMode mode;

        /// <summary>
        /// テクニカルサービス
        /// </summary>
        private DAPJalletorServiceFramework dsf;

        /// <summary>
        /// 呼び出しWindowハンドル
        /// </summary>
        private IntPtr hWnd;

        /// <summary>
        /// 処理対象@ファイルパス
        /// </summary>
        private string[] srcPaths;

        /// <summary>
        /// 処理対象Aファイルパス
        /// </summary>
        private string dstDir;

        /// <summary>
        /// 画像リスト管理クラス
        /// </summary>
        private DSFImageListManager imageListManager;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        //##############################################################################################
        // プロパティ定義
        //##############################################################################################
        /// <summary>
        /// ファイル処理結果
        /// </summary>
        public int ResultCode { get; private set; }

        //##############################################################################################
        // メソッド定義
        //
        // ・コンストラクタ、デストラクタ
        //   ・コンストラクタ
        //
        // ・public メソッド
        //   ・DoCopy
        //   ・DoMove
        //   ・DoRecycle
        //
        // ・static メソッド
        //   ・CopyFiles
        //   ・MoveFiles
        //   ・RenameFile
        //   ・RecycleFiles
        //
        // ・protected メソッド
        //   ・WndProc
        //   ・Dispose
        // 
        // ・private メソッド
        //   ・InitializeComponent
        //
        //##############################################################################################
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        public DAPSHFileOperationDlg(DAPController mainController)
        {
            this.mainController = mainController;
            // The layout set here makes the dialog effectively invisible: zero opacity, no border
            // or control box, placed at (-200, -200) and kept out of the taskbar.
            InitializeComponent();
        }

        /// <summary>
        /// ファイルのコピー処理呼び出し
        /// </summary>
        /// <param name="dsf">テクニカルサービス</param>
        /// <param name="hWnd">呼び出し WindowsHandle</param>
        /// <param name="srcPaths">処理対象ファイルパス群</param>
        /// <param name="dstDir">処理対象ディレクトリパス</param>
        /// <param name="imageListManager">画像リスト管理クラス</param>
        public void DoCopy(DAPJalletorServiceFramework dsf, IntPtr hWnd, string[] srcPaths, string dstDir, DSFImageListManager imageListManager)
        {
            // These fields are the only channel to WndProc, so they must be assigned before
            // ShowDialog triggers the posted message that reads them.
            this.mode = DAPSHFileOperationDlgMode.Copy;
            this.dsf = dsf;
            this.hWnd = hWnd;
            this.srcPaths = srcPaths;
            this.dstDir = dstDir;
            this.imageListManager = imageListManager;

            // Blocks until WndProc has run the copy and set DialogResult; ResultCode is readable
            // once this returns.
            this.ShowDialog();
        }

        /// <summary>
        /// ファイルの移動処理呼び出し
        /// </summary>
        /// <param name="dsf">テクニカルサービス</param>
        /// <param name="hWnd">呼び出し WindowsHandle</param>
        /// <param name="srcPaths">処理対象ファイルパス群</param>
        /// <param name="dstDir">処理対象ディレクトリパス</param>
        /// <param name="imageListManager">画像リスト管理クラス</param>
        public void DoMove(DAPJalletorServiceFramework dsf, IntPtr hWnd, string[] srcPaths, string dstDir,
            DSFImageListManager imageListManager)
        {
            // Same field hand-off as DoCopy, but selects the move branch in WndProc.
            this.mode = DAPSHFileOperationDlgMode.Move;
            this.dsf = dsf;
            this.hWnd = hWnd;
            this.srcPaths = srcPaths;
            this.dstDir = dstDir;
            this.imageListManager = imageListManager;

            this.ShowDialog();
        }

        /// <summary>
        /// ファイルの削除処理呼び出し
        /// </summary>
        /// <param name="dsf">テクニカルサービス</param>
        /// <param name="hWnd">呼び出し WindowsHandle</param>
        /// <param name="srcPaths">処理対象ファイルパス群</param>
        /// <param name="imageListManager">画像リスト管理クラス</param>
        public void DoRecycle(DAPJalletorServiceFramework dsf, IntPtr hWnd, string[] srcPaths, DSFImageListManager imageListManager)
        {
            // dstDir is not assigned here and keeps any earlier value; the recycle branch in
            // WndProc never reads it.
            this.mode = DAPSHFileOperationDlgMode.Recycle;
            this.dsf = dsf;
            this.hWnd = hWnd;
            this.srcPaths = srcPaths;
            this.imageListManager = imageListManager;

            // Returns after the recycle call completes and DialogResult closes the dialog.
            this.ShowDialog();
        }

        /// <summary>
        /// ファイルのコピー
        /// </summary>
        /// <param name="dsf">テクニカルサービス</param>
        /// <param name="hWnd">WindowsHandle</param>
        /// <param name="srcPaths">処理対象ファイルパス群</param>
        /// <param name="dstDir">処理対象ディレクトリパス</param>
        /// <param name="imageListManager">画像リスト管理クラス</param>
        /// <returns>ファイル処理結果</returns>
        public static int CopyFiles(DAPJalletorServiceFramework dsf, IntPtr hWnd, string[] srcPaths, string dstDir,
            DSFImageListManager imageListManager)
        {
            // Returns whatever dsf.Dsf reports, unchanged; WndProc stores it as ResultCode.
            return dsf.Dsf.CopyFiles(hWnd, srcPaths, dstDir, imageListManager);
        }

        /// <summary>
        /// ファイルの移動
        /// </summary>
        /// <param name="dsf">テクニカルサービス</param>
        /// <param name="hWnd">WindowsHandle</param>
        /// <param name="srcPaths">処理対象ファイルパス群</param>
        /// <param name="dstDir">処理対象ディレクトリパス</param>
        /// <param name="imageListManager">画像リスト管理クラス</param>
        /// <returns>ファイル処理結果</returns>
        public static int MoveFiles(DAPJalletorServiceFramework dsf, IntPtr hWnd, string[] srcPaths, string dstDir,
            DSFImageListManager imageListManager)
        {
            // Thin forwarder like CopyFiles; the dialog uses it for the Move mode.
            return dsf.Dsf.MoveFiles(hWnd, srcPaths, dstDir, imageListManager);
        }

        /// <summary>
        /// ファイルの保存ファイル名変更
        /// </summary>
        /// <param name="dsf">テクニカルサービス</param>
        /// <param name="hWnd">WindowsHandle</param>
        /// <param name="srcPath">処理対象ファイルパス群</param>
        /// <param name="dstPath">処理対象ディレクトリパス</param>
        /// <param name="imageListManager">画像リスト管理クラス</param>
        /// <returns>ファイル処理結果</returns>
        public static int RenameFile(DAPJalletorServiceFramework dsf, IntPtr hWnd, string srcPath, string dstPath,
            DSFImageListManager imageListManager)
        {
            // Not reached from WndProc; only callers that use the static method directly get a
            // rename.
            return dsf.Dsf.RenameFile(hWnd, srcPath, dstPath, imageListManager);
        }

        /// <summary>
        /// ファイルの削除
        /// </summary>
        /// <param name="dsf">テクニカルサービス</param>
        /// <param name="hWnd">WindowsHandle</param>
        /// <param name="paths">処理対象ファイルパス群</param>
        /// <param name="imageListManager">画像リスト管理クラス</param>
        /// <returns>ファイル処理結果</returns>
        public static int RecycleFiles(DAPJalletorServiceFramework dsf, IntPtr hWnd, string[] paths,
            DSFImageListManager imageListManager)
        {
            // Takes no destination directory, which is why DoRecycle has no dstDir parameter.
            return dsf.Dsf.RecycleFiles(hWnd, paths, imageListManager);
        }

        /// <summary>
        /// Windowsメッセージをプロシージャを取る
        /// </summary>
        /// <param name="m">メッセージ参照</param>
        protected override void WndProc(ref Message m)
        {
            // Three messages are intercepted; every other message falls through to base.WndProc at
            // the end.
            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // Returning without calling base swallows the system close command, so the
                    // user cannot dismiss the dialog while the operation is pending or running.
                    if (m.WParam.ToInt32() == SC_CLOSE)
                    {
                        // 閉じる操作の場合は何もしない
                        return;
                    }
                    break;

                case WM_SHOWWINDOW:
                    // Posting instead of running the operation here queues it behind the show
                    // processing, so it starts from the dialog's own message loop after
                    // WM_SHOWWINDOW has returned.
                    NativeMethods.PostMessage(this.Handle, (uint)CALL_API_USER_MSG, IntPtr.Zero, IntPtr.Zero);
                    break;

                case CALL_API_USER_MSG:
                    // WM_SHOWWINDOW is also sent when the dialog hides on close, which posts this
                    // message a second time. The flag makes that repeat, and any later one, a
                    // no-op instead of running the operation twice.
                    if (!postMessageOnce)
                    {
                        postMessageOnce = true;

                        // For example, after DoMove the mode is Move, so MoveFiles runs with the
                        // stored srcPaths and dstDir and its return value becomes ResultCode.
                        switch (mode)
                        {
                            case DAPSHFileOperationDlgMode.Copy:
                                ResultCode = CopyFiles(dsf, hWnd, srcPaths, dstDir, imageListManager);
                                break;

                            case DAPSHFileOperationDlgMode.Move:
                                ResultCode = MoveFiles(dsf, hWnd, srcPaths, dstDir, imageListManager);
                                break;

                            case DAPSHFileOperationDlgMode.Recycle:
                                ResultCode = RecycleFiles(dsf, hWnd, srcPaths, imageListManager);
                                break;

                            default:
                                // Any mode value other than the three handled above yields -1
                                // without touching any files.
                                ResultCode = -1;
                                break;
                        }
                        // Setting DialogResult on a modal form closes it, which lets the
                        // ShowDialog call in DoCopy, DoMove or DoRecycle return.
                        DialogResult = DialogResult.OK;
                    }
                    // The private message is consumed here and never passed to the default window
                    // procedure.
                    return;
            }
            // SYSCOMMANDs other than close, and WM_SHOWWINDOW after its post, still get normal
            // default handling.
            base.WndProc(ref m);
        }

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        /// <param name="disposing">管理対象リソースを破棄するかどうかを示す値。破棄する場合は true、破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal; base.Dispose always
            // runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナコードを直編集
        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(127, 26);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(-200, -200);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPSHFileOperationDlg";
            this.Opacity = 0;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DAPSHFileOperationDlg";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
