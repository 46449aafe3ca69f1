using System;
using System.Globalization;
using System.IO;
using System.Security.AccessControl;
using System.Threading;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Helpers shared by the App and its tools.
	/// </summary>
	public static partial class JALLETORUtility
	{
		/// <summary>
		/// Sets the UI culture of the current thread (and the default of new threads). Null takes
		/// the culture of the operating system.
		/// </summary>
		public static void SetJALLETORCulture(string cultureName = null)
		{
			CultureInfo culture = string.IsNullOrEmpty(cultureName) ? CultureInfo.InstalledUICulture : new CultureInfo(cultureName);
			Thread.CurrentThread.CurrentUICulture = culture;
			CultureInfo.DefaultThreadCurrentUICulture = culture;
		}

		/// <summary>
		/// Deletes a file if it exists. Null, empty or missing paths and failures are ignored.
		/// </summary>
		public static void FileDelete(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
			{
				return;
			}
			try
			{
				if (File.Exists(filePath))
				{
					File.SetAttributes(filePath, FileAttributes.Normal);
					File.Delete(filePath);
				}
			}
			catch (Exception)
			{
			}
		}

		public static bool FileExists(string filePath)
		{
			return !string.IsNullOrEmpty(filePath) && File.Exists(filePath);
		}

		/// <summary>
		/// The folder that holds the path ("C:\a\b.jpg" gives "C:\a"). A root gives itself.
		/// </summary>
		public static string GetParentDirectoryPath(string path)
		{
			string parent = Path.GetDirectoryName(path);
			return parent ?? Path.GetPathRoot(path);
		}

		/// <summary>
		/// Whether a file can be created in the folder: it must exist and take a test file.
		/// </summary>
		public static bool CanWriteFile(string folderPath)
		{
			if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
			{
				return false;
			}
			string testPath = Path.Combine(folderPath, Guid.NewGuid().ToString("N") + ".tmp");
			try
			{
				using (new FileStream(testPath, FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose))
				{
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Runs the action on the control's UI thread without waiting; at once when already there
		/// or when the control has no window handle yet.
		/// </summary>
		public static void BeginInvokeIfRequired(Control control, Action action)
		{
			if (control != null && control.IsHandleCreated && control.InvokeRequired)
			{
				control.BeginInvoke(action);
				return;
			}
			action();
		}

		public static int Clamp(int value, int min, int max)
		{
			return Math.Max(min, Math.Min(max, value));
		}

		public static uint Clamp(uint value, uint min, uint max)
		{
			return Math.Max(min, Math.Min(max, value));
		}
	}
}
