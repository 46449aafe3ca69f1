/*
 * Bundles one DSF instance with image list, folder tree, collection list and tether managers, and
 * drives their shared lifecycle. The constructor only creates the objects; Initialize must run
 * before use. It starts DSF, exits the process if that fails, writes platform capability flags
 * into DSF system properties, initializes each manager, and applies the default filter keys.
 * Terminate stops the tether, collection, folder and image list managers, then HDR view, and
 * finally DSF. Dispose releases only the tether manager, and the two profile setters forward to
 * DSF together with the image list manager.
 */
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Folder;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.HDR;
using Selnevel.Jalletor.Dsf.Tether;
using Selnevel.Jalletor.Common.Utility;
using Resources = DAPStrings.Properties.Resources;

using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Model
{
    /// <summary>
    /// DAP用のDPPをコントロールするクラス
    /// </summary>
    public class DAPJalletorServiceFramework : IDisposable
    {
        /// <summary>
        /// DSFのプロパティ
        /// </summary>
        public DSF Dsf { get; private set; }

        /// <summary>
        /// 画像ファイルを管理するクラスのプロパティ
        /// </summary>
        public DSFImageListManager ImageListManager { get; private set; }

        /// <summary>
        /// 操作対象ルートボリュームパスを管理するクラスのプロパティ
        /// </summary>
        public DSFFolderTreeManager FolderTreeManager { get; private set; }

        /// <summary>
        /// コレクションを管理するクラスのプロパティ
        /// </summary>
        public DSFCollectionListManager CollectionManager { get; private set; }

        /// <summary>
        /// テザー撮影を管理するクラスのプロパティ
        /// </summary>
        public DSFTetherManager TetherManager { get; private set; }

        // Dispose 状態を追跡します
        private bool disposed = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DAPJalletorServiceFramework()
        {
            // Construction does no setup work; calling any manager before Initialize uses it
            // uninitialized.
            this.Dsf = new DSF();
            this.ImageListManager = new DSFImageListManager();
            this.FolderTreeManager = new DSFFolderTreeManager();
            this.CollectionManager = new DSFCollectionListManager();
            this.TetherManager = new DSFTetherManager();
        }

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Standard dispose pattern: disposing is true from Dispose and false from the finalizer,
        /// and the disposed flag turns every later call into a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                // Only the tether manager is released here; DSF and the other managers are left to
                // Terminate.
                if (this.TetherManager != null)
                {
                    this.TetherManager.Dispose();
                    // After this, TetherManager is null, so Terminate must be called before
                    // Dispose or its first line will throw a NullReferenceException.
                    this.TetherManager = null;
                }
            }

            this.disposed = true;
        }

        ~DAPJalletorServiceFramework()
        {
            // With disposing false, the branch above is skipped, so finalization only sets the
            // flag and never touches the tether manager.
            this.Dispose(false);
        }

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        public void Initialize()
        {
            // DSFの初期化を行う
            if (this.Dsf.Initialize() != 0u)
            {
                // 初期化の失敗の場合はエラーダイアログを表示しAPを終了する
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0707, MessageBoxIcon.Warning);
                // The process ends with exit code 0 once the warning dialog closes, so none of the
                // later setup steps run.
                Environment.Exit(0);
            }

            // Capabilities are passed to DSF as integers, 1 when supported and 0 otherwise.
            int supportedFDOS = 0;
            // FDOS対応プラットフォームかを設定する
            if (JALLETORUtility.IsSupportedFDOS())
            {
                supportedFDOS = 1;
            }
            // The flags are written before the managers are initialized, so they are already set
            // during manager setup.
            this.Dsf.SetSystemPropertyData(JalletorSystemPropertyID.kEdsPropID_SupportedFDOS, supportedFDOS);

            int supportedDLTool = 0;
            // DLTool対応プラットフォームかを設定する
            if (JALLETORUtility.IsSupportedDLToolOS())
            {
                supportedDLTool = 1;
            }
            this.Dsf.SetSystemPropertyData(JalletorSystemPropertyID.kEdsPropID_SupportedDLTool, supportedDLTool);
            // The HDR flag reuses the DLTool result, so both properties are always set to the same
            // value.
            this.Dsf.SetSystemPropertyData(JalletorSystemPropertyID.kEdsPropID_SupportedHDRma, supportedDLTool);

            // 画像リストマネージャの初期化を行う。
            ImageListManager.Initialize();

            // フォルダツリーマネージャの初期化を行う。
            FolderTreeManager.Initialize();

            // コレクションリストマネージャの初期化をする
            CollectionManager.Initialize();

            // テザーマネージャの初期化をする
            TetherManager.Initialize();

            // 以下のキー情報をフィルタに設定する
            this.ImageListManager.SetFilterKeyInfo(Settings.Default.DefaultFilterKey0,
                                                   Settings.Default.DefaultFilterKey1,
                                                   Settings.Default.DefaultFilterKey2);
            // HDRviewの初期化
            DSFHDRViewManager.Instance?.Initialize();
        }

        /// <summary>
        /// 終端処理を行う
        /// </summary>
        public void Terminate()
        {
            // テザーの終了を行う
            this.TetherManager.Terminate();
            // コレクションマネージャの終了を行う
            CollectionManager.Terminate();
            // フォルダマネージャの終了を行う
            FolderTreeManager.Terminate();
            // 画像リストの終了を行う
            ImageListManager.Terminate();

            // HDRviewの終了を行う
            DSFHDRViewManager.Instance?.Terminate();

            // DSFの終了を行う 
            Dsf.Terminate();
        }

        /// <summary>
        /// カラープロファイル情報を DSF に設定する
        /// </summary>
        /// <param name="info">カラープロファイル情報</param>
        public void SetColorProfileInfo(DSFPreviewColorProfileInfo info)
        {
            // The image list manager is passed along so DSF can apply the new color profile to the
            // managed image list.
            this.Dsf.SetColorProfileInfo(info, this.ImageListManager);
        }

        /// <summary>
        /// 画像リストサムネイル表示に使用するモニタプロファイルを変更して、再表示する
        /// </summary>
        /// <param name="monitorProfilePath">モニタプロファイルパス</param>
        public void SetThumbnailMonitorProfile(string monitorProfilePath)
        {
            // Same forwarding as above; DSF receives the image list manager so it can redraw the
            // thumbnails with the new monitor profile.
            this.Dsf.ChangeThumbnailMonitorProfile(monitorProfilePath, this.ImageListManager);
        }
    }
}
