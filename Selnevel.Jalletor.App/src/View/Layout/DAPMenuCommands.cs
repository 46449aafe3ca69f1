/*
 * Answers the commands that the main window's menu bar raises through controller events. Register
 * creates one instance bound to the owner form and the list of menu parts, and subscribes its
 * handlers to the controller's events. Some handlers show a message box or dialog owned by that
 * form. Others start the updater executable that sits beside the app, or turn a request into
 * another controller request or into check-mark updates on parts in the list. Register also hooks
 * the cut, copy and paste items so that the clipboard's file list is reported when they are
 * clicked.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Activation;
using Resources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// メインウィンドウのメニューバーから要求されるコマンドに答える
    /// (バージョン情報、アップデートの確認、アクティベーション、プラグインの設定、
    /// フィルタパレット、コントロールパネル/プレビューウィンドウ設定のチェック、カメラユーティリティ用の配置)
    /// </summary>
    internal sealed class DAPMenuCommands
    {
        /// <summary>アップデートを確認・ダウンロードするツール (App の実行ファイルと同じフォルダ)</summary>
        private const string UpdaterDownloaderName = "UpdaterDownloader.exe";

        private readonly DAPController mainController;

        private readonly Form ownerForm;

        /// <summary>
        /// Only DAPContextMenuVisiblePreviewControlPanel and DAPContextMenuPreviewWindowSetting
        /// entries in this list are acted on.
        /// </summary>
        private readonly List<DAPContextMenu> windowMenuList;

        private DAPMenuCommands(DAPController mainController, Form ownerForm, List<DAPContextMenu> windowMenuList)
        {
            this.mainController = mainController;
            this.ownerForm = ownerForm;
            this.windowMenuList = windowMenuList;
        }

        /// <summary>
        /// メニューのコマンドの要求を受けるようにする
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="ownerForm">メニューバーを持つウィンドウ</param>
        /// <param name="windowMenuList">ウィンドウメニュー一覧</param>
        /// <param name="menuStrip">メニューバー</param>
        public static void Register(DAPController mainController, Form ownerForm, List<DAPContextMenu> windowMenuList, MenuStrip menuStrip)
        {
            // No field keeps this instance. It stays alive through the click closures and the
            // controller's event subscriptions below.
            var commands = new DAPMenuCommands(mainController, ownerForm, windowMenuList);
            // 切り取り・コピー・貼り付けでクリップボードが変わったら、貼り付けの有効状態に知らせる
            foreach (ToolStripMenuItem topMenuItem in menuStrip.Items)
            {
                foreach (ToolStripItem item in topMenuItem.DropDownItems)
                {
                    if (item.Name == "menuItemCut" || item.Name == "menuItemCopy" || item.Name == "menuItemPaste")
                    {
                        item.Click += (sender, e) => commands.NotifyClipBoardChanged();
                    }
                }
            }
            mainController.EventContextMenuShowVersionInfo.Notify += commands.NotifyShowVersionInfo;
            mainController.EventContextMenuCheckUpdates.Notify += commands.NotifyCheckUpdates;
            // Download shares the check handler, so both start the updater with the same name and
            // version arguments.
            mainController.EventContextMenuDownloadUpdates.Notify += commands.NotifyCheckUpdates;
            mainController.EventDownLoadExtensionDLTool.Notify += commands.NotifyDownLoadExtensionDLTool;
            mainController.EventContextMenuCheckActivation.Notify += commands.NotifyCheckActivation;
            mainController.EventShowPlugInSettings.Notify += commands.NotifyShowPlugInSettings;
            mainController.EventContextMenuFilterPopup.Notify += commands.NotifyFilterPopup;
            mainController.EventContextMenuControlPanelVisibleChecked.Notify += commands.NotifyControlPanelVisibleChecked;
            mainController.EventPreviewWindowSettingUpdate.Notify += commands.NotifyPreviewWindowSettingUpdate;
            mainController.EventContextMenuRearrangeLayoutWithEU.Notify += commands.NotifyRearrangeLayoutWithEU;
        }

        /// <summary>App の名前 (表示名)</summary>
        private static string AppName
        {
            get { return Resources.LOCAL0001; }
        }

        /// <summary>App のバージョン</summary>
        private static string AppVersion
        {
            get { return Application.ProductVersion; }
        }

        /// <summary>
        /// クリップボードのファイル一覧を知らせる (Mono の Clipboard.GetFileDropList は例外になるので FileDrop の形式で読む)
        /// </summary>
        private void NotifyClipBoardChanged()
        {
            var fileList = new StringCollection();
            IDataObject data = Clipboard.GetDataObject();
            // A null data object and data that is not a string array both lead to an empty list,
            // and the empty list is still sent.
            string[] files = data == null ? null : data.GetData(DataFormats.FileDrop) as string[];
            if (files != null)
            {
                fileList.AddRange(files);
            }
            this.mainController.EventChangeViewFocusOrClipBoardData.Request(fileList);
        }

        /// <summary>
        /// バージョン情報: App の名前とバージョン
        /// </summary>
        private void NotifyShowVersionInfo()
        {
            DAPMessageBox.Show(this.ownerForm, string.Format(Resources.LOCAL0188, AppName, AppVersion), MessageBoxIcon.Information);
        }

        /// <summary>
        /// アップデートの確認: App の名前とバージョンでアップデートツールを起動する
        /// </summary>
        private void NotifyCheckUpdates()
        {
            // Each value is wrapped in double quotes so that a name with spaces arrives as one
            // argument.
            StartUpdaterDownloader(string.Format("\"{0}\" \"{1}\"", AppName, AppVersion));
        }

        /// <summary>
        /// 拡張機能 (ニューラルネットワーク画像処理ツール) のアップデート: ツールの名前と対応する世代でアップデートツールを起動する
        /// </summary>
        private void NotifyDownLoadExtensionDLTool()
        {
            // The first argument is the DL tool's file name without its extension. --gen carries
            // the supported generation and --name the localized display name.
            StartUpdaterDownloader(string.Format("\"{0}\" \"{1}\" --gen {2} --name \"{3}\"",
                Path.GetFileNameWithoutExtension(JALLETORConst.DLToolName), AppVersion,
                JALLETORUtility.GetSupportedDLToolGenVersion(), Resources.LOCAL1691));
        }

        /// <summary>
        /// アップデートツールを起動する (WPF のツールなので、Mono ではすぐに終わる)
        /// </summary>
        /// <param name="arguments">起動引数 (名前 バージョン [オプション])</param>
        private static void StartUpdaterDownloader(string arguments)
        {
            // The path is built from the app's base directory, and UseShellExecute is false, so
            // the file is started directly rather than through the shell.
            var startInfo = new ProcessStartInfo
            {
                UseShellExecute = false,
                FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UpdaterDownloaderName),
                Arguments = arguments,
            };
            try
            {
                // The Process object is disposed at once, which releases only the handle. The
                // updater keeps running on its own.
                using (Process.Start(startInfo))
                {
                }
            }
            catch (Win32Exception)
            {
                // 起動できないときは何もしない (他のツールの起動と同じ)
            }
        }

        /// <summary>
        /// アクティベーションの確認: アクティベーションサービスの答えを表示する
        /// </summary>
        private void NotifyCheckActivation()
        {
            // The activation result selects both the message and the icon: Information when
            // activated, Exclamation when not.
            bool isActivated = DSFActivationService.IsActivated(AppName, AppVersion);
            DAPMessageBox.Show(this.ownerForm, string.Format(isActivated ? Resources.LOCAL1555 : Resources.LOCAL1554, AppName),
                isActivated ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// プラグインの追加/削除ダイアログを表示する
        /// </summary>
        private void NotifyShowPlugInSettings()
        {
            // The dialog is modal to the owner form and is disposed when it closes.
            using (var dlg = new DAPPlugInSettingsDlg(this.mainController))
            {
                dlg.ShowDialog(this.ownerForm);
            }
        }

        /// <summary>
        /// フィルタパレットを開く (ソート/フィルタバーのフィルタ欄と同じ)
        /// </summary>
        private void NotifyFilterPopup()
        {
            // The string must match the name the layout uses for the filter palette, and true asks
            // for it to be shown.
            this.mainController.EventChangePaletteShowHide.Request("FilterPalette", true);
        }

        /// <summary>
        /// コントロールパネル表示メニューのチェックを更新する
        /// </summary>
        /// <param name="controlPanelType">サムネイル or プレビュー</param>
        /// <param name="visible">表示しているとき true</param>
        private void NotifyControlPanelVisibleChecked(DAPControlPanelType controlPanelType, bool visible)
        {
            // A thumbnail panel is handled by another controller request, and the visible flag is
            // not used. A preview panel updates the matching parts in this window's list directly
            // with that flag.
            if (controlPanelType == DAPControlPanelType.Thumbnail)
            {
                this.mainController.EventContextMenuThumbnailControlPanelVisibleChecked.Request();
                return;
            }
            foreach (var contextMenu in this.windowMenuList)
            {
                if (contextMenu is DAPContextMenuVisiblePreviewControlPanel)
                    (contextMenu as DAPContextMenuVisiblePreviewControlPanel).UpdatePreviewControlPanelChecked(visible);
            }
        }

        /// <summary>
        /// プレビューウィンドウ設定メニューのチェックを今のレイアウトに合わせる
        /// </summary>
        private void NotifyPreviewWindowSettingUpdate()
        {
            foreach (var contextMenu in this.windowMenuList)
            {
                if (contextMenu is DAPContextMenuPreviewWindowSetting)
                    (contextMenu as DAPContextMenuPreviewWindowSetting).SetPreviewType(DAPLayoutManager.Instance.IsSinglePreviewThumbnailLayout);
            }
        }

        /// <summary>
        /// カメラユーティリティと並べる配置: メインウィンドウを作業領域の左半分に置き、右半分をカメラユーティリティに空ける
        /// </summary>
        private void NotifyRearrangeLayoutWithEU()
        {
            // The state is set to Normal first, so the new bounds apply to the restored window.
            // Example: a 1920x1040 working area at (0,0) gives bounds of (0,0,960,1040). An odd
            // width rounds down in the integer division.
            var workingArea = Screen.GetWorkingArea(this.ownerForm);
            this.ownerForm.WindowState = FormWindowState.Normal;
            this.ownerForm.Bounds = new System.Drawing.Rectangle(workingArea.Left, workingArea.Top, workingArea.Width / 2, workingArea.Height);
        }
    }
}
