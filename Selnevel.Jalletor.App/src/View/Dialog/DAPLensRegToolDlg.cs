/*
 * Runs an external lens registration tool as if it were a modal child of the main window, using an
 * invisible, borderless dialog that covers the parent's bounds. LensProcStart asks the controller
 * to turn the selected thumbnail IDs into an argument string, stores it, then shows the dialog
 * modally. OnShown launches the tool with a fixed argument plus that string. If an instance is
 * already running, a second launch serves as a check and the dialog blocks until the running one
 * exits. Otherwise the new tool's window is made owned by this dialog, and the tool's exit closes
 * the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.IO;

using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Common.Win32;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;

using DAPStrings.Properties;


namespace Selnevel.Jalletor.App.View.Dialog
{
    public class DAPLensRegToolDlg : DAPDialog
    {
        #region フィールド

        /// <summary>
        /// Set only when OnShown starts a new tool process. If it is still null when OnShown
        /// finishes, nothing is left to wait for, so the dialog closes itself.
        /// </summary>
        private Process lensProcAsync = null;
        private Rectangle parentBounds = Rectangle.Empty;

        /// <summary>
        /// LensID一覧。呼び出し時に外部から決定されればいいので初期値は空文字列。
        /// </summary>
        private string lensIDListArgs = string.Empty;

        #endregion


        #region コンストラクタ・デストラクタ

        public DAPLensRegToolDlg( DAPController mainController, Rectangle parentBounds) 
        {
            this.mainController = mainController;
            this.parentBounds = parentBounds;
            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.None;
            // With zero opacity and no border the dialog cannot be seen, but it still has a window
            // handle that can own the tool's window and keep the main window disabled while
            // ShowDialog runs.
            this.Opacity = 0;
        }

        /// <summary>
        /// サイズを設定する
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );
            this.Bounds = this.parentBounds;
        }

        /// <summary>
        /// ダイアログが開いた時点では外部プロセスはウェイト状態であることが期待される
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown( EventArgs e )
        {
            base.OnShown( e );

            string exePath = DSFUtility.GetEOSLensRegToolExePath();
            if ( exePath.IsNullOrEmpty() )
            {
                DAPMessageBox.Show( Resources.LOCAL1178 + Resources.LOCAL1179, MessageBoxIcon.Exclamation );
                Close();
                return;
            }
            
            // GetProcessesByName matches names without the extension, so the extension is dropped
            // from the file path.
            string processName = Path.GetFileNameWithoutExtension( exePath);

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.UseShellExecute = false;
            startInfo.FileName = exePath;
            // If the dialog was shown without LensProcStart, lensIDListArgs is still empty and
            // only the fixed argument is passed.
            startInfo.Arguments = JALLETORConst.EOSLensRegToolArgument + this.lensIDListArgs;

            //プロセスが存在するか
            Process[] processes = Process.GetProcessesByName( processName );
            
            try
            {

                if ( processes.Length != 0 )
                {
                    // プロセスが使用可能か確認する
                    if ( CanUseProcess( startInfo ) )
                    {
                        // This blocks the UI thread until the running instance ends. lensProcAsync
                        // stays null, so the finally block then closes the dialog.
                        processes[0].WaitForExit();
                    }
                    else
                    {
                        //Lensツール使えない
                        DAPMessageBox.Show( Resources.LOCAL1178 + Resources.LOCAL1180, MessageBoxIcon.Exclamation );
                    }
                }
                else
                {
                    // プロセス開始
                    lensProcAsync = new System.Diagnostics.Process();
                    // Makes Exited fire on this form's thread, so Process_Exited can call Close
                    // directly.
                    lensProcAsync.SynchronizingObject = this;
                    lensProcAsync.Exited += new EventHandler( Process_Exited );
                    lensProcAsync.EnableRaisingEvents = true;
                    lensProcAsync.StartInfo = startInfo;
                    lensProcAsync.Start();
                    lensProcAsync.WaitForInputIdle();

                    // ハンドルが作成されるまで待つ
                    while ( ( lensProcAsync.MainWindowHandle == IntPtr.Zero ) && !lensProcAsync.HasExited )
                    {
                        Thread.Sleep( 1 );
                    }
                    // The parent handle is passed as Int32 to SetWindowLong in a 32-bit process
                    // and as a full IntPtr to SetWindowLongPtr otherwise. Setting GWL_HWNDPARENT
                    // makes this dialog the owner of the tool's window.
                    if ( JALLETORUtility.Is32BitProcess() )
                    {
                        NativeMethods.SetWindowLong( lensProcAsync.MainWindowHandle, NativeDefinitions.GWL.GWL_HWNDPARENT, this.Handle.ToInt32() );
                    }
                    else
                    {
                        NativeMethods.SetWindowLongPtr( lensProcAsync.MainWindowHandle, NativeDefinitions.GWL.GWL_HWNDPARENT, this.Handle );
                    }
                }
            }
            catch ( Exception )
            {
                DAPMessageBox.Show( Resources.LOCAL1178 + Resources.LOCAL1181, MessageBoxIcon.Exclamation );
                // Dispose also disposes lensProcAsync and sets it to null.
                if ( lensProcAsync != null )
                {
                    lensProcAsync.Close();
                    Dispose();
                }
            }
            finally
            {            
                if ( lensProcAsync == null )
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// 使用可能な状態か
        /// </summary>
        /// <param name="startInfo"></param>
        /// <returns></returns>
        private bool CanUseProcess( ProcessStartInfo startInfo )
        {
            if ( startInfo == null ) return false;

            bool ret = false;

            using ( Process proc = new System.Diagnostics.Process() )
            {
                proc.StartInfo = startInfo;
                proc.Start();
                proc.WaitForInputIdle();
                // True only if the check process had already exited with code 0 when
                // WaitForInputIdle returned. Otherwise the running instance is treated as
                // unusable.
                ret = proc.HasExited && proc.ExitCode == 0 ? true : false;
            }
            return ret;
        }


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( this.lensProcAsync != null )
            {
                lensProcAsync.Dispose();
                lensProcAsync = null;
            }

            base.Dispose( disposing );
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// プロセス終了を受けて閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Process_Exited( object sender, EventArgs e )
        {
            // Called on the UI thread through SynchronizingObject. Closing the form ends the
            // ShowDialog call in LensProcStart.
            lensProcAsync.Close();
            Close();
        }

        #endregion


        #region パブリックメソッド

        public void LensProcStart()
        {
            // 選択レンズのIDをコンマで繋いだものを入れておく
            List<ulong> targetIDs = new List<ulong>();
            targetIDs.AddRange( mainController.EventGetSelectedThumbnailIDList.Request() );
            // The controller writes the argument string straight into lensIDListArgs through the
            // out parameter, ready for OnShown to read.
            mainController.EventGetLensDownloadID.Request( targetIDs, out this.lensIDListArgs );

            // OnShown, and with it the tool launch, runs inside this modal call. The call returns
            // once the dialog closes.
            ShowDialog( DAPMainWindow.Instance );
        }

        #endregion

    }
}
