/*
 * Sets the application culture and reads the optional /OWNERWND window handle and /PATH start path
 * from the command line. It then initialises the Dsf library, shows MainWindow modally over that
 * owner, and shuts the library down afterwards.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool
{
    /// <summary>
    /// アプリケーション
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのエントリポイントです。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            JALLETORUtility.SetJALLETORCulture(null);

            // 引数の解析
            JALLETORDummyOwnerWindow ownerWnd = null;
            string initPath = null;
            string[] args = Environment.GetCommandLineArgs();
            // Index 0 is the executable path; each switch consumes the argument after it, and a
            // switch given as the last argument is ignored.
            for (int i = 1; i < args.Length; ++i)
            {
                string arg = args[i];
                if( arg.Equals("/OWNERWND") && i + 1 < args.Length )
                {
                    // OWNERWND のハンドル値を取得
                    string ownerwndHandle = args[i + 1];
                    // The handle is parsed as a decimal number; a non-numeric value throws, and 0
                    // leaves the window without an owner.
                    IntPtr handle = new IntPtr( Convert.ToInt64(ownerwndHandle) );
                    if( IntPtr.Zero != handle )
                    {
                        ownerWnd = new JALLETORDummyOwnerWindow( handle );
                    }
                    i++;
                }
                else if(arg.Equals("/PATH") && i + 1 < args.Length)
                {
                    initPath = args[i + 1];
                    i++;
                }
            }

            Dsf.DSF dsf = new Dsf.DSF();
            if (null != dsf)
            {
                // MWareの初期化
                uint res = dsf.Initialize();
                // Only a zero result counts as success; on any other value no window is shown and
                // Terminate is not called.
                if( 0 == res )
                {
                    // MWareシェル使用フラグを TRUEに設定
                    int flgMWare = 1;
                    dsf.SetSystemPropertyData(Dsf.DPPMWare.JalletorSystemPropertyID.DPPID_MWARE_INITIALIZE_FLAG, flgMWare);

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // ハンドルを引数にしてMainFormをインスタンス化
                    var mf = new MainWindow(dsf, initPath);
                    // ShowDialog blocks until the main window closes, so Terminate runs only after
                    // that.
                    mf?.ShowDialog(ownerWnd);

                    // MWareの終了
                    dsf.Terminate();
                }
            }
        }
    }
}
