/*
 * Connects the main controller's plug-in request events to a DCFPlugInManager. Create builds the
 * manager from a system plug-in folder under the startup path and a user list file, and returns
 * null when there is no main controller or the manager cannot be created; only then does it
 * subscribe the handlers. Adding or removing a user plug-in saves the list and raises
 * UserPlugInsUpdated only when the manager reports a change. Launching passes the target images as
 * quoted arguments, and Dispose unsubscribes the handlers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Dcf.Model.PlugIns;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// メインコントローラのプラグイン関連イベントをDCFPlugInManagerにつなぐクラス。
	/// インスタンスはCreateからのみ作られ、準備に失敗したときはnullが返る。
	/// </summary>
	public class DAPPlugInController : IDisposable
	{
		/// <summary>
		/// システムプラグインのフォルダ名（実行ファイルのフォルダの下）
		/// </summary>
		private const string SystemPlugInFolderName = "PlugIns";

		/// <summary>
		/// ユーザープラグインの一覧ファイル名
		/// </summary>
		private const string UserPlugInFileName = "UserPlugIns.txt";

		private DAPController mainController;

		private DCFPlugInManager plugInManager;

		/// <summary>
		/// ユーザープラグインの一覧が変わったときに発生する
		/// </summary>
		public event EventHandler UserPlugInsUpdated;

		/// <summary>
		/// Private, so every instance comes from Create with both fields set and handlers attached.
		/// </summary>
		private DAPPlugInController()
		{
		}

		/// <summary>
		/// インスタンスを作る
		/// </summary>
		/// <param name="mainController">アプリケーションコントローラ</param>
		/// <returns>プラグインが使えないときはnull</returns>
		public static DAPPlugInController Create(DAPController mainController)
		{
			if (mainController == null) { return null; }
			DCFPlugInManager manager = DCFPlugInManager.Create(SystemPlugInFolderPath, UserPlugInFilePath);
			if (manager == null) { return null; }
			DAPPlugInController controller = new DAPPlugInController();
			controller.mainController = mainController;
			controller.plugInManager = manager;
			// Subscribed only after both fields are set, because every handler dereferences them.
			controller.AddNotifyEventHandler();
			return controller;
		}

		private static string SystemPlugInFolderPath
		{
			get { return Path.Combine(Application.StartupPath, SystemPlugInFolderName); }
		}

		private static string UserPlugInFilePath
		{
			// Takes the parent of Application.LocalUserAppDataPath, one level above its
			// version-specific folder.
			get { return Path.Combine(Path.GetDirectoryName(Application.LocalUserAppDataPath), UserPlugInFileName); }
		}

		public void Dispose()
		{
			// Only the first call unsubscribes; mainController is then null, so later calls do
			// nothing.
			if (mainController != null)
			{
				RemoveNotifyEventHandler();
				mainController = null;
			}
		}

		private void AddNotifyEventHandler()
		{
			mainController.EventCanUseSystemPlugIns.Notify += NotifyCanUseSystemPlugIns;
			mainController.EventGetSystemPlugIns.Notify += NotifyGetSystemPlugIns;
			mainController.EventGetUserPlugIns.Notify += NotifyGetUserPlugIns;
			mainController.EventAddUserPlugIn.Notify += NotifyAddUserPlugIn;
			mainController.EventRemoveUserPlugIn.Notify += NotifyRemoveUserPlugIn;
			mainController.EventLaunchPlugIn.Notify += NotifyLaunchPlugIn;
			mainController.EventUpdatePlugInMenuItems.Notify += NotifyUpdatePlugInMenuItems;
		}

		private void RemoveNotifyEventHandler()
		{
			mainController.EventCanUseSystemPlugIns.Notify -= NotifyCanUseSystemPlugIns;
			mainController.EventGetSystemPlugIns.Notify -= NotifyGetSystemPlugIns;
			mainController.EventGetUserPlugIns.Notify -= NotifyGetUserPlugIns;
			mainController.EventAddUserPlugIn.Notify -= NotifyAddUserPlugIn;
			mainController.EventRemoveUserPlugIn.Notify -= NotifyRemoveUserPlugIn;
			mainController.EventLaunchPlugIn.Notify -= NotifyLaunchPlugIn;
			mainController.EventUpdatePlugInMenuItems.Notify -= NotifyUpdatePlugInMenuItems;
		}

		private bool NotifyCanUseSystemPlugIns()
		{
			return plugInManager.CanUseSystemPlugIns;
		}

		private DCFPlugIn[] NotifyGetSystemPlugIns()
		{
			return plugInManager.SystemPlugIns;
		}

		private DCFPlugIn[] NotifyGetUserPlugIns()
		{
			return plugInManager.UserPlugIns;
		}

		private DCFPlugIn NotifyAddUserPlugIn(string title, string path)
		{
			DCFPlugIn plugIn = plugInManager.AddUserPlugIn(title, path);
			// Saves only when the manager actually added a plug-in; a null result leaves the file
			// and listeners untouched.
			if (plugIn != null)
			{
				SaveUserPlugIns();
			}
			return plugIn;
		}

		private bool NotifyRemoveUserPlugIn(DCFPlugIn plugIn)
		{
			bool removed = plugInManager.RemoveUserPlugIn(plugIn);
			if (removed)
			{
				SaveUserPlugIns();
			}
			return removed;
		}

		private void SaveUserPlugIns()
		{
			plugInManager.SaveUserPlugIns(UserPlugInFilePath);
			// Listeners are told after the file is written.
			UserPlugInsUpdated?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// プラグインを起動し、操作対象の画像ファイルを渡す
		/// </summary>
		private void NotifyLaunchPlugIn(DCFPlugIn plugIn)
		{
			// Does nothing when the plug-in is null or its executable file no longer exists.
			if (plugIn == null || !File.Exists(plugIn.Path)) { return; }
			DSFImage[] images = mainController.EventGetApplyTargetImageList.Request(true, true, true);
			// Each FullName is quoted and the results are joined by spaces. For example, C:\a.jpg
			// and C:\b c.jpg become "C:\a.jpg" "C:\b c.jpg", so a path containing a space stays
			// one argument.
			string arguments = string.Join(" ", images.Select(i => "\"" + i.FullName + "\""));
			try
			{
				// With UseShellExecute false, the path is started directly as an executable rather
				// than through the shell.
				Process.Start(new ProcessStartInfo(plugIn.Path, arguments) { UseShellExecute = false });
			}
			catch (Win32Exception)
			{
				// A plug-in that cannot start is left out; nothing else depends on it.
			}
		}

		/// <summary>
		/// プラグインメニューの項目をプラグインの一覧から作り直す
		/// </summary>
		private void NotifyUpdatePlugInMenuItems(ToolStripMenuItem parentMenuItem)
		{
			if (parentMenuItem == null) { return; }
			// The old items are cleared first, so repeated updates never duplicate entries; system
			// plug-ins are listed before user plug-ins.
			parentMenuItem.DropDownItems.Clear();
			foreach (DCFPlugIn plugIn in plugInManager.SystemPlugIns.Concat(plugInManager.UserPlugIns))
			{
				DAPContextMenuLaunchPlugIn.Create(mainController, parentMenuItem, plugIn);
			}
		}
	}
}
