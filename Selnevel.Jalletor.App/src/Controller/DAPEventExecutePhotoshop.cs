/*
 * Opens the current target image in Photoshop by first converting it, with its in-memory recipe,
 * to a TIFF in a Photoshop temp folder. Request finds the Photoshop executable through the
 * registry and then runs a batch conversion inside a wait-message dialog thread. The worker
 * delegate and the caller share err, forwardImageFilePath and batchProcess. Once the dialog
 * returns, Request disposes the batch process and reports any error. It starts Photoshop on the
 * converted file only if both the executable and that file exist.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf.Common;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Source;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;
using Microsoft.Win32;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
	public class DAPEventExecutePhotoshop : IDAPRequest
	{
		private DAPController _ctrl;

		public DAPEventExecutePhotoshop(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		public void Request()
		{
			DSFImage dSFImage = _ctrl.EventGetApplyTargetImage.Request(false);
			// In a 32-bit process, an image flagged IsExceededImage is treated as if no image were
			// available and gets the same message.
			if (JALLETORUtility.Is32BitProcess() && dSFImage != null && dSFImage.IsExceededImage)
			{
				dSFImage = null;
			}
			if (dSFImage == null)
			{
				DAPMessageBox.Show(Resources.LOCAL0703, MessageBoxIcon.Exclamation);
				return;
			}
			string photoShopExePath = GetPhotoShopExePath();
			if (photoShopExePath.IsNullOrEmpty())
			{
				DAPMessageBox.Show(Resources.LOCAL0877, MessageBoxIcon.Exclamation);
				return;
			}
			uint err = 2u;
			string forwardImageFilePath = string.Empty;
			DSFBatchProcess batchProcess = null;
			// The delegate's argument is cast to the action that closes the wait dialog; it is
			// invoked either from the batch completion handler or from the finally block when err
			// holds an error.
			Action<object> processFunc = delegate (object action)
			{
				Action closeAction = action as Action;
				try
				{
					JalletorImageType imageType = JalletorImageType.TiffFile;
					string fullName = dSFImage.FullName;
					// The temp file name is used only to get a unique script name in the JALLETOR4 temp
					// folder.
					string path = Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), Path.GetFileName(Path.GetTempFileName()));
					// The output keeps the source's base name with the TIFF extension, so two
					// sources with the same base name map to the same forwarded path.
					string fileName = Path.GetFileNameWithoutExtension(fullName) + DSFUtility.GetFileExtension(imageType);
					forwardImageFilePath = Path.Combine(DSFUtility.GetPhotoshopTempFolderPath(), fileName);
					DSFBatchScript dSFBatchScript = null;
					try
					{
						err = DSFBatchScript.Create(out dSFBatchScript);
						if (DPPMWare.IsError(err))
						{
							return;
						}
						err = dSFImage.GetMemoryRecipe(out var recipe);
						if (DPPMWare.IsError(err))
						{
							return;
						}
						err = dSFBatchScript.AddFile(fullName, forwardImageFilePath, imageType, recipe);
						if (DPPMWare.IsError(err))
						{
							return;
						}
						// SetImageResolution is called only when the saved OutputDpi parses as a
						// uint; otherwise it is skipped without error.
						if (uint.TryParse(DAPLayoutManager.Instance.SaveDlgSettings.OutputDpi, out var resolution))
						{
							err = dSFBatchScript.SetImageResolution(resolution);
							if (DPPMWare.IsError(err))
							{
								return;
							}
						}
						err = dSFBatchScript.SetICCProfile(1);
						if (DPPMWare.IsError(err))
						{
							return;
						}
						err = dSFBatchScript.SaveScriptFile(path, JalletorFileCreateDisposition.CreateAlways);
						if (DPPMWare.IsError(err))
						{
							return;
						}
					}
					finally
					{
						if (dSFBatchScript != null)
						{
							dSFBatchScript.Dispose();
							dSFBatchScript = null;
						}
					}
					err = DSFBatchProcess.Create(path, out batchProcess);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					// The completion handler turns a batch error into code 34 and an out-of-memory
					// failure while reading it into code 3, then closes the dialog. Because err is
					// captured, the caller sees these codes.
					batchProcess.NotifyBatchCompleted += delegate
					{
						try
						{
							if (DPPMWare.IsError(batchProcess.Error))
							{
								err = 34u;
							}
						}
						catch (OutOfMemoryException)
						{
							err = 3u;
						}
						if (closeAction != null)
						{
							closeAction();
						}
					};
					err = batchProcess.Execute(false);
					DPPMWare.IsError(err);
				}
				finally
				{
					// When err holds an error at this point, including an early return during
					// script setup, the dialog is closed here instead of by the completion
					// handler.
					if (DPPMWare.IsError(err) && closeAction != null)
					{
						closeAction();
					}
				}
			};
			using (DAPWaitMessageDlgThread dAPWaitMessageDlgThread = new DAPWaitMessageDlgThread(_ctrl, processFunc))
			{
				dAPWaitMessageDlgThread.Execute();
				// batchProcess is assigned inside the delegate, so it is disposed only after the
				// dialog thread's Execute has returned.
				if (batchProcess != null)
				{
					batchProcess.Dispose();
					batchProcess = null;
				}
				if (DPPMWare.IsError(err))
				{
					DAPMessageBox.ShowWarningSaveFileOrScript(err);
					return;
				}
			}
			if (!JALLETORUtility.FileExists(photoShopExePath) || !JALLETORUtility.FileExists(forwardImageFilePath))
			{
				DAPMessageBox.Show(Resources.LOCAL0877, MessageBoxIcon.Exclamation);
			}
			else
			{
				// Quoting keeps a path that contains spaces as a single argument.
				Process.Start(photoShopExePath, forwardImageFilePath.Quote());
			}
		}

		/// <summary>
		/// Picks the subkey whose name is the highest number, parsed with the invariant culture, so
		/// "13.0" beats "9.0" even though it sorts lower as text. Any exception, such as a missing
		/// key or a non-numeric subkey name, yields an empty string. With no subkeys, latestVersion
		/// stays empty, Path.Combine returns the Photoshop key itself, and the install path value
		/// is read from that key.
		/// </summary>
		private string GetPhotoShopExePath()
		{
			string result = string.Empty;
			try
			{
				RegistryKey localMachineSubKey;
				using (RegistryKey registryKey = OpenLocalMachineSubKey(JALLETORConst.PhotoshopKeyName))
				{
					string[] subKeyNames = registryKey.GetSubKeyNames();
					string latestVersion = string.Empty;
					string[] keyNames = subKeyNames;
					foreach (string subKeyName in keyNames)
					{
						if (latestVersion.IsNullOrEmpty() || Convert.ToDouble(subKeyName, CultureInfo.InvariantCulture) > Convert.ToDouble(latestVersion, CultureInfo.InvariantCulture))
						{
							latestVersion = subKeyName;
						}
					}
					localMachineSubKey = OpenLocalMachineSubKey(Path.Combine(JALLETORConst.PhotoshopKeyName, latestVersion));
				}
				using (localMachineSubKey)
				{
					string installPath = (string)localMachineSubKey.GetValue(JALLETORConst.PhotoshopValueInstallPathName);
					if (installPath != null)
					{
						result = Path.Combine(installPath, JALLETORConst.PhotoshopExeName);
					}
				}
			}
			catch
			{
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// The default registry view is tried first and the 32-bit view only when the key is absent
		/// there; if neither view has it, null is returned.
		/// </summary>
		private RegistryKey OpenLocalMachineSubKey(string keyName)
		{
			RegistryKey registryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default).OpenSubKey(keyName);
			if (registryKey == null)
			{
				registryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(keyName);
			}
			return registryKey;
		}
	}
}
