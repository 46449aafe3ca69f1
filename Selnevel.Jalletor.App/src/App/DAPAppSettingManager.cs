/*
 * Restores the main window's placement and remembered folders from Settings.Default at startup,
 * and writes them back at shutdown. Load takes one of two paths: a centered default window when
 * the stored state is Minimized, or the stored rectangle after correction. It then picks the
 * primary and secondary folder paths and finally loads the select-mode layout. Save records window
 * state, bounds, DPI and the selected folder, asks DAPLayoutManager to save its parts, and
 * persists Settings.Default as the last step. Both methods work on the DAPMainWindow singleton.
 */
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Properties;

namespace Selnevel.Jalletor.App.App
{
    /// <summary>
    /// Dpp設定フォルダ内にある設定ファイルに設定を保存するクラスです
    /// </summary>
    public class DAPAppSettingManager
    {
        /// <summary>
        /// 単一(Singleton)インスタンス
        /// </summary>
        static DAPAppSettingManager instance;

        /// <summary>
        /// singleton プロパティ
        /// </summary>
        public static DAPAppSettingManager Instance
        {
            // Creates the instance on first access and returns that same object on every later
            // access.
            get
            {
                if (instance == null)
                {
                    instance = new DAPAppSettingManager();
                }

                return (instance);
            }
        }

        /// <summary>
        /// staticではない以上にインスタンスを作らないようにデフォルトコンストラクタを定義
        /// </summary>
        DAPAppSettingManager()
        {
        }

        /// <summary>
        /// OS 起動時に保存した設定をロードする
        /// </summary>
        public void Load(string startFolderPath)
        {
            // A Minimized state is not restored; the window opens in Normal state at the default
            // size, centered in the primary screen's work area.
            if (Settings.Default.LastWindowState == FormWindowState.Minimized)
            {
                // 最小化時の場合、ワークエリアを参照した場所にウィンドウを配置する
                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                // The default size goes through JALLETORUtility.Scale with DefaultDPI as the
                // reference DPI.
                Size defaultSize = JALLETORUtility.Scale(JALLETORConst.DefaultMainWindowSize, false, JALLETORConst.DefaultDPI);
                Point center = JALLETORExtension.CenterPosition(workingArea.Size, defaultSize);
                // The centering offset is relative to the work area, so the work area's location
                // is added to get screen coordinates.
                Point defaultPoint = JALLETORExtension.Addition(workingArea.Location, center);

                // クランプ処理
                defaultPoint.X = JALLETORUtility.ClampMin(defaultPoint.X, workingArea.X);
                defaultPoint.Y = JALLETORUtility.ClampMin(defaultPoint.Y, workingArea.Y);

                DAPMainWindow.Instance.Bounds = new Rectangle(defaultPoint, defaultSize);
                // Without this the window would keep the Minimized state it was restored with.
                DAPMainWindow.Instance.WindowState = FormWindowState.Normal;
            }
            else
            {
                // 最小化状態以外の場合、メインウィンドウに設定を反映する
                Rectangle windowRect = Settings.Default.WindowRectangleMainWindow;
                // The stored rectangle is adjusted in place before use, because it may not fit the
                // current screens.
                JALLETORUtility.CorrectWindowRectangle(ref windowRect);  // サイズ補正
                DAPMainWindow.Instance.Bounds = windowRect;
                // Bounds are set before the state, so a Maximized window still has the stored
                // normal rectangle to return to.
                DAPMainWindow.Instance.WindowState = Settings.Default.LastWindowState;
            }

            // An existing start folder becomes the primary path and the remembered folder the
            // secondary one; otherwise the remembered folder is primary and the secondary path is
            // empty.
            if (JALLETORUtility.DirectoryExists(startFolderPath))
            {
                DAPMainWindow.Instance.LastSelectedFolderNodePrimaryPath = startFolderPath;
                // A SettingDlgDefaultFolder of 0 selects the last selected folder; any other value
                // uses GetOpenSaveFileDialogInitialDirectoryG.
                DAPMainWindow.Instance.LastSelectedFolderNodeSecondaryPath = Settings.Default.SettingDlgDefaultFolder == 0 ? Settings.Default.LastSelectedFolderNodePath : Settings.Default.GetOpenSaveFileDialogInitialDirectoryG();
            }
            else
            {
                DAPMainWindow.Instance.LastSelectedFolderNodePrimaryPath = Settings.Default.SettingDlgDefaultFolder == 0 ? Settings.Default.LastSelectedFolderNodePath : Settings.Default.GetOpenSaveFileDialogInitialDirectoryG();
                DAPMainWindow.Instance.LastSelectedFolderNodeSecondaryPath = string.Empty;
            }

            DAPLayoutManager.Instance.LoadSelectModeLayout();
        }

        /// <summary>
        /// 終了時の設定をセーブする
        /// </summary>
        public void Save()
        {
            // A minimized window is stored as Normal, so the next Load takes the stored-rectangle
            // path.
            Settings.Default.LastWindowState = (DAPMainWindow.Instance.WindowState == FormWindowState.Minimized) ? FormWindowState.Normal : DAPMainWindow.Instance.WindowState;

            // 通常時をの座標などを保存
            if (DAPMainWindow.Instance.WindowState == FormWindowState.Normal)
            {
                Settings.Default.WindowRectangleMainWindow = DAPMainWindow.Instance.Bounds;
                Settings.Default.DisplayDpi = JALLETORUtility.GetDisplayDPI();
            }

            // A null path leaves the previously stored folder untouched.
            if (DAPMainWindow.Instance.SelectedFolderNodePath != null)
            {
                Settings.Default.LastSelectedFolderNodePath = DAPMainWindow.Instance.SelectedFolderNodePath;
            }

            DAPLayoutManager.Instance.SaveLayout();
            DAPLayoutManager.Instance.SaveImageBarInfo();
            DAPLayoutManager.Instance.SaveSettingDialog();

            // Called after the layout saves, so anything they place in Settings.Default is
            // persisted in the same write.
            Settings.Default.Save();
        }
    }
}
