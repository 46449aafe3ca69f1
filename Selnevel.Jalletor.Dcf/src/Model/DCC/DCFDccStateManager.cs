/*
 * Tracks upload-and-develop jobs sent to an external DCC service and keeps the callers' view of
 * them current. Develop puts a .CIP copy of the source in the upload folder, picks a GUID-named
 * result path, records both in a DCFDccState and sends the service paths relative to the Pictures
 * folder. Receiver callbacks registered in Initialize find that entry by upload path, image ID or
 * result path, then update or remove it and raise ProcessingStateUpdated, AvailableUpdated or
 * ErrorResponsed. All access to stateList goes through one ReaderWriterLock. Instances come only
 * from Create, and Dispose (through Terminate) saves the counters and pending entries to a state
 * file that the next Initialize reloads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using DpdCommon;
using DpdCommon.Entity;
using DAPStrings.Properties;




namespace Selnevel.Jalletor.Dcf.Model.DCC
{
	public class DCFDccStateManager : IDisposable
	{
		#region Type Definition

		/// <summary>
		/// Request has the same value as Processing (1), so the two compare equal;
		/// GetProcessingState only ever returns Unknown or Processing.
		/// </summary>
		public enum State
		{
			Unknown = 0,
			Processing,
			Request = Processing
		}

		#endregion

		#region Public: property and event

		public static bool IsSupportedOS { get { return false; } }

		public bool WasDccInstalled { get; private set; } = false;

		/// <summary>
		/// Read live from the transmitter on every access, so the value can change after
		/// UninstallDCC calls SetupCanUseDcc.
		/// </summary>
		public bool CanUseDcc { get { return transmitter.CanUseDcc; } }

		public bool IsLoggedIn { get; private set; } = false;

		/// <summary>
		/// The three counters stay -1 until restored from the state file or reported by the
		/// receiver; Develop and the Finish* methods adjust Requested locally by one.
		/// </summary>
		public int Available { get; private set; } = -1;

		public int Requested { get; private set; } = -1;

		public int Downloaded { get; private set; } = -1;

		/// <summary>
		/// Holds the local short date and time of the last receiver report, or the value restored
		/// from the state file, and is null before either.
		/// </summary>
		public string LastUpdatedDateTime { get; private set; } = null;

		/// <summary>
		/// Measures the free space of the drive holding the upload folder, not the folder itself;
		/// returns 0 when the path or its root is unknown or the drive is not ready.
		/// </summary>
		public long AvailableDiskSpace
		{
			get
			{
				if (uploadFolderPath == null) return 0;

				string root = Path.GetPathRoot(uploadFolderPath);
				if (root == null) return 0;

				DriveInfo driveInfo = new DriveInfo(root);
				if (driveInfo == null) return 0;

				if (!driveInfo.IsReady) return 0;

				return driveInfo.AvailableFreeSpace;
			}
		}

		public string UploadFolderPath { get { return uploadFolderPath; } }

		public event EventHandler CanUseDccUpdated;

		public event EventHandler IsLoggedInUpdated;

		public event EventHandler AvailableUpdated;

		/// <summary>
		/// Carries the upload file path and its new state; Unknown means the entry has just been
		/// removed from stateList.
		/// </summary>
		public event EventHandler<JALLETOREventArgs<(string RequestDeviceFilePath, State ProcessingState)>> ProcessingStateUpdated;

		/// <summary>
		/// Raised both for errors the receiver reports (service codes such as "403-001") and for
		/// local failures, which are coded "XXX-" plus the hex error number.
		/// </summary>
		public event EventHandler<JALLETOREventArgs<(string Request, string ErrorCode, string Message)>> ErrorResponsed;

		#endregion


		#region Public: method
		/// <summary>
		/// The constructor is private, so this is the only way to get an instance; if Initialize
		/// fails, the half-built instance is disposed in the finally block and null is returned.
		/// </summary>
		public static DCFDccStateManager Create(string stateFolderPath, Func<string, string, uint> createUploadFile, Func<string, string, string, uint> createCipFile)
		{
			DCFDccStateManager instance = new DCFDccStateManager();
			if (instance == null) return null;

			System.UInt32 jalletorError = JALLETORError.SUCCESS;

			try
			{
				jalletorError = instance.Initialize(stateFolderPath, createUploadFile, createCipFile);
				if (DPPMWare.IsError(jalletorError)) return null;
			}
			finally
			{
				if (DPPMWare.IsError(jalletorError)) instance.Dispose();
			}

			return instance;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only an explicit Dispose does any work, and only while DCC is usable: the transmitter is
		/// stopped first, then Terminate stops the receiver and saves state; the finalizer path
		/// just marks the object disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposed) return;

			if (disposing)
			{
				if (CanUseDcc)
				{
					transmitter.Terminate();
					Terminate();
				}
			}

			disposed = true;
		}

		~DCFDccStateManager()
		{
			Dispose(false);
		}

		/// <summary>
		/// Checks the arguments and builds every path before looking at DCC, so the paths are set
		/// even when DCC cannot be used; only a usable DCC restores the saved state and wires
		/// receiver events.
		/// </summary>
		private uint Initialize(string stateFolderPath, Func<string, string, uint> createUploadFile, Func<string, string, string, uint> createCipFile)
		{
			if (stateFolderPath == null) return JALLETORError.ARGUMENT_ERROR;
			if (createUploadFile == null) return JALLETORError.ARGUMENT_ERROR;
			if (createCipFile == null) return JALLETORError.ARGUMENT_ERROR;

			if (DCFDccStateManager.IsSupportedOS)
			{
				transmitter.SetupCanUseDcc();
				WasDccInstalled = transmitter.CanUseDcc;
			}

			// The state file lives in the caller's folder, while upload and developed files live
			// under the user's Pictures folder.
			stateFilePath = Path.Combine(stateFolderPath, stateFileName);
			if (stateFilePath == null) return JALLETORError.MEMORY_ERROR;

			// Every path exchanged with the service is relative to this folder (see CreateSubPath
			// and CreateFullPath), so it must stay fixed for the instance's lifetime.
			baseFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
			if (baseFolderPath == null) return JALLETORError.MEMORY_ERROR;
			uploadFolderPath = Path.Combine(baseFolderPath, uploadFolderName);
			if (uploadFolderPath == null) return JALLETORError.MEMORY_ERROR;

			// A failure to create the folder is swallowed here; CreateUniqueUploadFilePath tries
			// again and reports FOLDER_CREATE_ERROR then.
			if (CanUseDcc && !Directory.Exists(uploadFolderPath))
			{
				try
				{
					Directory.CreateDirectory(uploadFolderPath);
				}
				catch { }
			}

			// uploadFolderName and developedFolderName are equal, so uploads and results share one
			// folder.
			developedFolderPath = Path.Combine(baseFolderPath, developedFolderName);
			if (developedFolderPath == null) return JALLETORError.MEMORY_ERROR;

			this.createUploadFile = createUploadFile;
			this.createCipFile = createCipFile;

			// Without DCC no state is loaded and no receiver events are wired, so counters stay -1
			// and no state events are ever raised.
			if (!CanUseDcc) return JALLETORError.SUCCESS;

			// Loading state file
			DCFDccStateFile stateFile = DCFDccStateFile.Load(stateFilePath);
			// Counters are restored as saved; the saved logged-in flag is always false because
			// Terminate writes it that way.
			if (stateFile != null)
			{
				IsLoggedIn = stateFile.IsLoggedIn;
				Available = stateFile.Available;
				Requested = stateFile.Requested;
				Downloaded = stateFile.Downloaded;
				LastUpdatedDateTime = stateFile.LastUpdatedDateTime;

				DCFDccState[] savedStateList = stateFile.States;
				if (savedStateList != null)
				{
					try
					{
						stateListLock.AcquireWriterLock(System.Threading.Timeout.Infinite);
						foreach (var state in savedStateList)
						{
							string uploadFilePath = state.UploadFilePath;
							if (uploadFilePath == null) continue;

							// Entries whose upload file has since been deleted are dropped, so
							// only jobs that can still be resumed by UpdateState come back.
							if (!File.Exists(uploadFilePath)) continue;

							stateList.Add(state);
						}
					}
					finally
					{
						stateListLock.ReleaseWriterLock();
					}

				}
			}

			// Registering event handler
			DCFDccReceiver receiver = DCFDccReceiver.Instance;
			// Handlers are all attached before receiver.Initialize runs, and the receiver's port
			// number is read only after that call.
			if (receiver == null) return JALLETORError.FILE_ERROR;
			// Replaces all three counters with the service's values and stamps the time, undoing
			// any local +1/-1 adjustments.
			receiver.AvailableUpdated += (object sender, JALLETOREventArgs<(int Available, int Requested, int Downloaded)> e) =>
			{
				Available = e.Value.Available;
				Requested = e.Value.Requested;
				Downloaded = e.Value.Downloaded;
				DateTime now = DateTime.Now;
				string date = now.ToShortDateString(); string time = now.ToShortTimeString();     // Get localized date and time string.
				LastUpdatedDateTime = date + " " + time;														 // "7/14/2020 09:53" etc.
				AvailableUpdated?.Invoke(this, EventArgs.Empty);
			};
			// The path comes from the service as a sub-path; FinishUpload turns it into a full
			// path and records the image ID.
			receiver.Uploaded += (object sender, JALLETOREventArgs<(string UploadFilePathForDevice, string ImageID)> e) =>
			{
				var jalletorError = FinishUpload(e.Value.UploadFilePathForDevice, e.Value.ImageID);
				if (DPPMWare.IsError(jalletorError))
				{
					var request = "upload";
					var errorCode = GetErrorCodeForJalletorError(jalletorError);
					var message = GetMessageForErrorCode(request, errorCode);
					ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string Request, string ErrorCode, string Message)>((request, errorCode, message)));
				}
			};
			// A null combined path is reported as a "develop" error with FILE_ERROR rather than
			// passed on to FinishDevelop.
			receiver.Developed += (object sender, JALLETOREventArgs<string> e) =>
			{
				uint jalletorError = JALLETORError.SUCCESS;
				string developedFilePath = CreateFullPath(e.Value);
				if (developedFilePath == null) jalletorError = JALLETORError.FILE_ERROR;

				if (!DPPMWare.IsError(jalletorError))
				{
					jalletorError = FinishDevelop(developedFilePath);
				}

				if (DPPMWare.IsError(jalletorError))
				{
					var request = "develop";
					var errorCode = GetErrorCodeForJalletorError(jalletorError);
					var message = GetMessageForErrorCode(request, errorCode);
					ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string Request, string ErrorCode, string Message)>((request, errorCode, message)));
				}
			};
			// The cancel is confirmed by image ID, so it only matches entries whose upload already
			// finished.
			receiver.DevelopCanceled += (object sender, JALLETOREventArgs<string> e) =>
			{
				System.UInt32 jalletorError = FinishDevelopCancel(e.Value);
				if (DPPMWare.IsError(jalletorError))
				{
					var request = "develop_cancel";
					var errorCode = GetErrorCodeForJalletorError(jalletorError);
					var message = GetMessageForErrorCode(request, errorCode);
					ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string Request, string ErrorCode, string Message)>((request, errorCode, message)));
				}
			};
			// IsLoggedInUpdated fires only on a real change, but the available counts are
			// requested on every login notice.
			receiver.LoggedIn += (object sender, EventArgs e) =>
			{
				if (!IsLoggedIn)
				{
					IsLoggedIn = true;
					IsLoggedInUpdated?.Invoke(this, EventArgs.Empty);
				}

				uint jalletorError = transmitter.RequestAvailable();
				if (DPPMWare.IsError(jalletorError))
				{
					var request = "login";
					var errorCode = GetErrorCodeForJalletorError(jalletorError);
					var message = GetMessageForErrorCode(request, errorCode);
					ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string Request, string ErrorCode, string Message)>((request, errorCode, message)));
				}
			};
			// Ignored when already logged off, so subscribers see one event per change.
			receiver.LoggedOff += (object sender, EventArgs e) =>
			{
				if (!IsLoggedIn) return;

				IsLoggedIn = false;
				IsLoggedInUpdated?.Invoke(this, EventArgs.Empty);
			};
			receiver.ErrorResponsed += (object sender, JALLETOREventArgs<(string Request, string ErrorCode, string Message)> e) =>
			{
				string request = e.Value.Request;
				if (request == null) return;

				string errorCode = e.Value.ErrorCode;
				if (errorCode == null) return;

				// This code is never forwarded to subscribers, whatever the request.
				if (errorCode == "906-002") return;

				// A "401-002" answer to a cancel request is dropped, but the same code for other
				// requests is forwarded.
				if(request == "develop_cancel" && errorCode == "401-002") return;

				string message = GetMessageForErrorCode(request, errorCode);
				ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string Request, string ErrorCode, string Message)>((request, errorCode, message)));

				// For these two codes the error is forwarded first, then the logged-in state is
				// cleared if it was set.
				if (errorCode == "403-001" || errorCode == "902-001")
				{
					if (!IsLoggedIn) return;

					IsLoggedIn = false;
					IsLoggedInUpdated?.Invoke(this, EventArgs.Empty);
				}
			};
			receiver.Initialize();

			// Registering DCC port number
			transmitter.Initialize(receiver.PortNumber);

			return JALLETORError.SUCCESS;
		}

		/// <summary>
		/// Stops the receiver and saves state; also called from UninstallDCC, so it checks
		/// CanUseDcc itself.
		/// </summary>
		private void Terminate()
		{
			if (!CanUseDcc) return;

			DCFDccReceiver receiver = DCFDccReceiver.Instance;
			receiver.Terminate();

			DCFDccState[] stateArray;
			// The list is copied under a reader lock so the file is written without holding the
			// lock.
			try
			{
				stateListLock.AcquireReaderLock(System.Threading.Timeout.Infinite);
				stateArray = stateList.ToArray();
			}
			finally
			{
				stateListLock.ReleaseReaderLock();
			}

			DCFDccStateFile stateFile = new DCFDccStateFile();
			if (stateFile == null) return;
			// Always set isLoggedIn to false
			stateFile.IsLoggedIn = false;
			stateFile.Available = Available;
			stateFile.Requested = Requested;
			stateFile.Downloaded = Downloaded;
			stateFile.LastUpdatedDateTime = LastUpdatedDateTime;

			// The pending state list is saved, so Initialize restores entries whose upload file
			// still exists.
			stateFile.States = stateArray;

			// 保存
			DCFDccStateFile.Save(stateFile, stateFilePath);
		}


		/// <summary>
		/// Returns success without doing anything when DCC cannot be used.
		/// </summary>
		public uint EnableLoopbackOnDcc(IntPtr hwnd)
		{
			if (!CanUseDcc) return JALLETORError.SUCCESS;
			return DCFDccReceiver.Instance.EnableLoopbackOnDcc(hwnd);
		}

		/// <summary>
		/// Resumes jobs whose upload has finished, for example those restored from the state file:
		/// a result already on disk is finished, otherwise the develop request is sent again.
		/// </summary>
		public void UpdateState()
		{
			if (!CanUseDcc) return;

			try
			{
				stateListLock.AcquireWriterLock(System.Threading.Timeout.Infinite);

				// Checking stateList
				foreach (var state in stateList)
				{
					uint jalletorError = JALLETORError.SUCCESS;

					string uploadFilePath = state.UploadFilePath;
					if (uploadFilePath == null) continue;

					string developedFilePath = state.DevelopedFilePath;
					if (developedFilePath == null) continue;

					string imageID = state.ImageID;
					// Entries without an image ID have not finished uploading, so there is nothing
					// to resume for them yet.
					if (imageID == null) continue;

					if (File.Exists(developedFilePath))
					{
						// FinishDevelop takes the writer lock on another thread, so it waits until
						// this loop releases the lock; its removal from stateList therefore cannot
						// happen while the foreach is enumerating.
						Task.Run(() =>
						{
							jalletorError = FinishDevelop(developedFilePath);
							if (DPPMWare.IsError(jalletorError))
							{
								var request = "develop";
								var errorCode = GetErrorCodeForJalletorError(jalletorError);
								var message = GetMessageForErrorCode(request, errorCode);
								ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string Request, string ErrorCode, string Message)>((request, errorCode, message)));
							}
						});
					}
					else
					{
						string developedFileSubPath = CreateSubPath(developedFilePath);
						if (developedFileSubPath == null) continue;

						// The stored image ID and the result's sub-path are sent again; on success
						// subscribers are told the file is Processing.
						jalletorError = transmitter.RequestDevelop(imageID, developedFileSubPath);
						if (DPPMWare.IsError(jalletorError))
						{
							var request = "develop";
							var errorCode = GetErrorCodeForJalletorError(jalletorError);
							var message = GetMessageForErrorCode(request, errorCode);
							ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string Request, string ErrorCode, string Message)>((request, errorCode, message)));
						}
						else
						{
							ProcessingStateUpdated?.Invoke(this, new JALLETOREventArgs<(string RequestDeviceFilePath, State ProcessingState)>((uploadFilePath, State.Processing)));
						}
					}
				}
			}
			finally
			{
				stateListLock.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// Only sends the request; the counts arrive later through the receiver's AvailableUpdated
		/// handler.
		/// </summary>
		public uint UpdateAvailable()
		{
			if (!CanUseDcc) return JALLETORError.COMM_SUSPENDED;
			return transmitter.RequestAvailable();
		}

		/// <summary>
		/// Returns COMM_SUSPENDED both when DCC is unusable and when the same upload path is
		/// already pending, so callers cannot tell the two apart by code.
		/// </summary>
		public uint Develop(string srcFilePath)
		{
			if (!CanUseDcc) return JALLETORError.COMM_SUSPENDED;

			if (srcFilePath == null) return JALLETORError.FILE_ERROR;

			try
			{
				stateListLock.AcquireWriterLock(System.Threading.Timeout.Infinite);
				uint jalletorError = JALLETORError.SUCCESS;

				// 同じファイルの文字列がアップロード処理中または現像処理中ならないこと確認
				if (stateList.FindIndex(x => x.UploadFilePath == srcFilePath) != -1)
				{
					// Duplicates are matched by exact string on the upload path, so a second
					// Develop of one file is refused while the first is pending.
					return JALLETORError.COMM_SUSPENDED;
				}

				string dirPath = Path.GetDirectoryName(srcFilePath);
				if (dirPath == null) return JALLETORError.FILE_ERROR;

				// 拡張子
				string ext = Path.GetExtension(srcFilePath);
				if (ext == null) return JALLETORError.FILE_ERROR;

				// Create uploadFilePath (unique path in upload folder)
				string uploadFilePath = null;
				// A .cip file already in the upload folder is sent in place; the check compares
				// directory strings exactly, so a differing case or trailing separator takes the
				// copy path instead.
				if(dirPath == uploadFolderPath && ext.Equals(".cip", StringComparison.OrdinalIgnoreCase))
				{
					uploadFilePath = srcFilePath;
				}
				else
				{
					// createUploadFile is given the source and the new unique path and must write
					// the upload file there.
					jalletorError = CreateUniqueUploadFilePath(srcFilePath, out uploadFilePath);
					if (DPPMWare.IsError(jalletorError)) return jalletorError;
					if (uploadFilePath == null) return JALLETORError.FILE_ERROR;
					jalletorError = createUploadFile(srcFilePath, uploadFilePath);
					if (DPPMWare.IsError(jalletorError)) return jalletorError;
				}

				string developedFilePath = null;
				// Runs under the writer lock, so its check against stateList sees a stable list.
				jalletorError = CreateUniqueDevelopedFilePath(out developedFilePath);
				if (DPPMWare.IsError(jalletorError)) return jalletorError;
				if (developedFilePath == null) return JALLETORError.FILE_ERROR;

				DCFDccState newState = new DCFDccState(uploadFilePath, developedFilePath);
				if (newState == null) return JALLETORError.MEMORY_ERROR;

				// Both paths must lie under baseFolderPath; otherwise CreateSubPath returns null
				// and this becomes MEMORY_ERROR.
				string uploadFileSubPath = CreateSubPath(uploadFilePath);
				if (uploadFileSubPath == null) return JALLETORError.MEMORY_ERROR;
				string developedFileSubPath = CreateSubPath(developedFilePath);
				if (developedFileSubPath == null) return JALLETORError.MEMORY_ERROR;

				// The entry is added before the request and removed again if the request fails, so
				// stateList only keeps requests the transmitter accepted; subscribers to the
				// events below run while the writer lock is still held.
				stateList.Add(newState);
				jalletorError = transmitter.RequestUploadAndDevelop(uploadFileSubPath, developedFileSubPath);
				if (DPPMWare.IsError(jalletorError))
				{
					stateList.Remove(newState);
					return jalletorError;
				}

				// Requested is raised locally at once; FinishUpload, FinishDevelop and
				// FinishDevelopCancel lower it when a job ends without a result.
				Requested += 1;
				AvailableUpdated?.Invoke(this, EventArgs.Empty);
				ProcessingStateUpdated?.Invoke(this, new JALLETOREventArgs<(string RequestDeviceFilePath, State ProcessingState)>((uploadFilePath, State.Processing)));
			}
			finally
			{
				stateListLock.ReleaseWriterLock();
			}

			return JALLETORError.SUCCESS;
		}

		/// <summary>
		/// Marks the entry canceled and sends the cancel only when an image ID exists; repeated
		/// calls return SUCCESS without sending again.
		/// </summary>
		public uint DevelopCancel(string uploadFilePath)
		{
			if (!CanUseDcc) return JALLETORError.COMM_SUSPENDED;

			if (uploadFilePath == null) return JALLETORError.FILE_ERROR;

			try
			{
				stateListLock.AcquireWriterLock(System.Threading.Timeout.Infinite);

				DCFDccState state = stateList.Find(x => x.UploadFilePath == uploadFilePath);
				if (state == null) return JALLETORError.COMM_FILE_NOTFOUND;

				if (state.IsCanceled) return JALLETORError.SUCCESS;

				state.IsCanceled = true;

				string imageID = state.ImageID;
				// The upload has not finished yet; FinishUpload sees IsCanceled when the image ID
				// arrives and sends the cancel then.
				if (imageID == null)
				{
					return JALLETORError.SUCCESS;
				}

				uint jalletorError = transmitter.RequestDevelopCancel(imageID);
				if (DPPMWare.IsError(jalletorError)) return jalletorError;
			}
			finally
			{
				stateListLock.ReleaseWriterLock();
			}

			return JALLETORError.SUCCESS;
		}

		/// <summary>
		/// Only sends the request; IsLoggedIn changes when the receiver raises LoggedIn.
		/// </summary>
		public uint Login()
		{
			if (!CanUseDcc) return JALLETORError.COMM_SUSPENDED;

			return transmitter.RequestLogin();
		}

		public uint Logoff()
		{
			if (!CanUseDcc) return JALLETORError.COMM_SUSPENDED;

			return transmitter.RequestLogoff();
		}

		/// <summary>
		/// Works only while DCC is not usable, and refuses an existing destination folder so no
		/// files are overwritten; CanUseDcc is not re-checked afterwards.
		/// </summary>
		public uint InstallDCC(string zipFilePath, string dstFolderPath)
		{
			if (zipFilePath == null) return JALLETORError.ARGUMENT_ERROR;
			if (dstFolderPath == null) return JALLETORError.ARGUMENT_ERROR;

			if (CanUseDcc) return JALLETORError.COMM_SUSPENDED;

			if (!File.Exists(zipFilePath)) return 34u;

			if (Directory.Exists(dstFolderPath)) return JALLETORError.INSTALLER_ALREADY_EXISTED;

			try
			{
				// After extraction the folder is opened in Explorer; any exception from either
				// step becomes FILE_ERROR.
				ZipFile.ExtractToDirectory(zipFilePath, dstFolderPath);
				Process.Start("EXPLORER.EXE", dstFolderPath);
			}
			catch
			{
				return JALLETORError.FILE_ERROR;
			}

			return JALLETORError.SUCCESS;
		}

		/// <summary>
		/// Removes the DCC app package through PowerShell, waits for it to end, then clears login,
		/// saves state and re-reads CanUseDcc before raising CanUseDccUpdated.
		/// </summary>
		public uint UninstallDCC(IntPtr hwnd)
		{
			if (!CanUseDcc) return JALLETORError.COMM_SUSPENDED;

			ProcessStartInfo psInfo = new ProcessStartInfo();
			if (psInfo == null) return JALLETORError.MEMORY_ERROR;
			psInfo.FileName = "PowerShell.exe";
			// The package name is placed straight into the PowerShell command line.
			psInfo.Arguments = $"Get-AppxPackage -Name {packageNameForDcc} | Remove-AppxPackage";
			psInfo.WindowStyle = ProcessWindowStyle.Hidden;
			// With a window handle, a failure to start shows an error dialog owned by that window.
			if (hwnd != IntPtr.Zero)
			{
				psInfo.ErrorDialog = true;
				psInfo.ErrorDialogParentHandle = hwnd;
			}

			try
			{
				Process proc = Process.Start(psInfo);
				if (proc == null) return JALLETORError.FILE_ERROR;

				proc.WaitForExit();
				if (IsLoggedIn)
				{
					IsLoggedIn = false;
					IsLoggedInUpdated?.Invoke(this, EventArgs.Empty);
				}

				// State is saved before SetupCanUseDcc runs, while CanUseDcc still holds its
				// earlier value, since Terminate returns at once when DCC is unusable.
				Terminate();
				transmitter.SetupCanUseDcc();
				CanUseDccUpdated?.Invoke(this, EventArgs.Empty);
			}
			catch(System.ComponentModel.Win32Exception)
			{
				// User clicked CANCEL button in the shown dialog
				return JALLETORError.FILE_ERROR;
			}

			return JALLETORError.SUCCESS;
		}

		/// <summary>
		/// Any entry for the path counts as Processing, including one already marked canceled.
		/// </summary>
		public State GetProcessingState(string uploadFilePath)
		{
			if (uploadFilePath == null) return State.Unknown;

			try
			{
				stateListLock.AcquireReaderLock(System.Threading.Timeout.Infinite);

				DCFDccState state = stateList.Find(x => x.UploadFilePath == uploadFilePath);
				if (state == null) return State.Unknown;
			}
			finally
			{
				stateListLock.ReleaseReaderLock();
			}

			return State.Processing;
		}

		/// <summary>
		/// Gives a rough size as three times the source file's length, for example 10 MB gives 30
		/// MB; FileInfo.Length throws for a missing file.
		/// </summary>
		public long EstimateFileSize(string srcFilePath)
		{
			if (srcFilePath == null) return 0;

			FileInfo fileInfo = new FileInfo(srcFilePath);
			if (fileInfo == null) return 0;

			return fileInfo.Length * 3;
		}

		#endregion

		#region Private: method

		/// <summary>
		/// Passed to Get-AppxPackage in UninstallDCC.
		/// </summary>
		static readonly string packageNameForDcc = "8f9d39af-6e66-47f1-b3e0-31ce64aa49ce";
		static readonly string stateFileName = "dcc.txt";
		static readonly string uploadFolderName = "JALLETOR_CLOUD_BOX";
		static readonly string developedFolderName = "JALLETOR_CLOUD_BOX";

		private string stateFilePath;
		private string baseFolderPath;
		private string uploadFolderPath;
		private string developedFolderPath;
		private Func<string, string, uint> createUploadFile;
		private Func<string, string, string, uint> createCipFile;
		private bool disposed;

		/// <summary>
		/// Holds one entry per pending job; every read or write goes through stateListLock.
		/// </summary>
		private List<DCFDccState> stateList = new List<DCFDccState>();
		private ReaderWriterLock stateListLock = new ReaderWriterLock();

		/// <summary>
		/// Sends requests to the service; answers come back through DCFDccReceiver events.
		/// </summary>
		private DCFDccTransmitter transmitter = new DCFDccTransmitter();

		private DCFDccStateManager()
		{
		}

		/// <summary>
		/// Maps the service's sub-path to the pending entry; a null image ID means the upload
		/// produced nothing, so the entry is dropped and Requested goes down by one.
		/// </summary>
		private uint FinishUpload(string uploadFileSubPath, string imageID)
		{
			if (uploadFileSubPath == null) return JALLETORError.ARGUMENT_ERROR;

			string uploadFilePath = CreateFullPath(uploadFileSubPath);
			if (uploadFilePath == null) return JALLETORError.MEMORY_ERROR;

			try
			{
				stateListLock.AcquireWriterLock(System.Threading.Timeout.Infinite);

				DCFDccState state = stateList.Find(x => x.UploadFilePath == uploadFilePath);
				if (state == null)
				{
					// not found
					return JALLETORError.COMM_FILE_NOTFOUND;
				}

				if (imageID == null)
				{
					stateList.Remove(state);
					ProcessingStateUpdated?.Invoke(this, new JALLETOREventArgs<(string RequestDeviceFilePath, State ProcessingState)>((uploadFilePath, State.Unknown)));
					Requested -= 1;
					AvailableUpdated?.Invoke(this, EventArgs.Empty);
					return JALLETORError.SUCCESS;
				}

				state.ImageID = imageID;
				ProcessingStateUpdated?.Invoke(this, new JALLETOREventArgs<(string RequestDeviceFilePath, State ProcessingState)>((uploadFilePath, State.Processing)));

				// A cancel asked for before the image ID was known is sent now.
				if (!state.IsCanceled) return JALLETORError.SUCCESS;

				return transmitter.RequestDevelopCancel(imageID);
			}
			finally
			{
				stateListLock.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// Turns a finished result into the final file through createCipFile, then removes the
		/// entry; a missing result file instead removes the entry as failed.
		/// </summary>
		private uint FinishDevelop(string developedFilePath)
		{
			if (developedFilePath == null) return JALLETORError.ARGUMENT_ERROR;

			string uploadFilePath = null;

			try
			{
				// Existence is checked before taking the lock, so the file check never runs while
				// the lock is held.
				bool developedFileExists = File.Exists(developedFilePath);

				stateListLock.AcquireWriterLock(System.Threading.Timeout.Infinite);

				DCFDccState state = stateList.Find(x => x.DevelopedFilePath == developedFilePath);
				if (state == null)
				{
					// With no pending entry and no file there is nothing to do, so SUCCESS; a file
					// without an entry gives COMM_FILE_NOTFOUND.
					if (!developedFileExists) return JALLETORError.SUCCESS;

					return JALLETORError.COMM_FILE_NOTFOUND;
				}

				uploadFilePath = state.UploadFilePath;
				if (uploadFilePath == null) return JALLETORError.FILE_ERROR;

				if (!developedFileExists)
				{
					stateList.Remove(state);
					ProcessingStateUpdated?.Invoke(this, new JALLETOREventArgs<(string RequestDeviceFilePath, State ProcessingState)>((uploadFilePath, State.Unknown)));
					Requested -= 1;
					AvailableUpdated?.Invoke(this, EventArgs.Empty);
					return JALLETORError.SUCCESS;
				}
			}
			finally
			{
				stateListLock.ReleaseWriterLock();
			}

			// Called outside the lock, with the upload path as both first and third argument; on
			// failure the entry and result file stay, so a later UpdateState finds the file and
			// tries again.
			uint jalletorError = createCipFile(uploadFilePath, developedFilePath, uploadFilePath);
			if (DPPMWare.IsError(jalletorError)) return jalletorError;

			try
			{
				// Deletion errors are ignored; the entry is removed either way.
				File.Delete(developedFilePath);
			}
			catch { }

			try
			{
				stateListLock.AcquireWriterLock(System.Threading.Timeout.Infinite);

				// The entry is looked up again because the list may have changed while the lock
				// was released, for example by a confirmed cancel.
				DCFDccState state = stateList.Find(x => x.DevelopedFilePath == developedFilePath);
				if (state == null) return JALLETORError.COMM_FILE_NOTFOUND;

				stateList.Remove(state);
			}
			finally
			{
				stateListLock.ReleaseWriterLock();
			}

			return JALLETORError.SUCCESS;
		}

		/// <summary>
		/// Removes the canceled job found by image ID, tells subscribers Unknown and lowers
		/// Requested by one.
		/// </summary>
		private uint FinishDevelopCancel(string imageID)
		{
			if (imageID == null) return JALLETORError.ARGUMENT_ERROR;

			try
			{
				stateListLock.AcquireWriterLock(System.Threading.Timeout.Infinite);
				DCFDccState state = stateList.Find(x => x.ImageID == imageID);
				if (state == null) return JALLETORError.COMM_FILE_NOTFOUND;

				string uploadFilePath = state.UploadFilePath;
				if (uploadFilePath == null) return JALLETORError.FILE_ERROR;

				stateList.Remove(state);
				ProcessingStateUpdated?.Invoke(this, new JALLETOREventArgs<(string RequestDeviceFilePath, State ProcessingState)>((uploadFilePath, State.Unknown)));
				Requested -= 1;
				AvailableUpdated?.Invoke(this, EventArgs.Empty);
			}
			finally
			{
				stateListLock.ReleaseWriterLock();
			}

			return JALLETORError.SUCCESS;
		}

		/// <summary>
		/// Example: "D:\x\photo.jpg" gives "photo.CIP" in the upload folder, then "photo_2.CIP",
		/// "photo_3.CIP" and so on while a file with that name exists; only the disk is checked,
		/// not stateList.
		/// </summary>
		private uint CreateUniqueUploadFilePath(string srcFilePath, out string uploadFilePath)
		{
			uploadFilePath = null;
			if (srcFilePath == null) return JALLETORError.FILE_ERROR;

			// 作業フォルダ作成
			if (!Directory.Exists(uploadFolderPath))
			{
				try
				{
					Directory.CreateDirectory(uploadFolderPath);
				}
				catch
				{
					return JALLETORError.FOLDER_CREATE_ERROR;
				}
			}

			// 元ファイルを基に一意なファイル名生成
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(srcFilePath);
			if (fileNameWithoutExtension == null) return JALLETORError.MEMORY_ERROR;

			// The source extension is always replaced by ".CIP", whatever it was.
			string extension = ".CIP";
			string fileName = fileNameWithoutExtension + extension;
			string checkPath = Path.Combine(uploadFolderPath, fileName);
			if (checkPath == null) return JALLETORError.MEMORY_ERROR;

			// Starts at 1 so the first numbered name is "_2", the unnumbered name counting as the
			// first.
			int count = 1;
			while (File.Exists(checkPath))
			{
				++count;
				fileName = string.Format("{0}_{1}{2}", fileNameWithoutExtension, count, extension);
				if (fileName == null) return JALLETORError.MEMORY_ERROR;
				checkPath = Path.Combine(uploadFolderPath, fileName);
				if (checkPath == null) return JALLETORError.MEMORY_ERROR;
			}

			// ファイルが無いことが確認できたので生成したパスを返す
			uploadFilePath = checkPath;
			return JALLETORError.SUCCESS;
		}

		/// <summary>
		/// The name is a bare GUID with no extension, placed in the shared work folder.
		/// </summary>
		private uint CreateUniqueDevelopedFilePath(out string developedFilePath)
		{
			developedFilePath = null;

			// 作業フォルダ作成
			if (!Directory.Exists(developedFolderPath))
			{
				try
				{
					Directory.CreateDirectory(developedFolderPath);
				}
				catch
				{
					return JALLETORError.FOLDER_CREATE_ERROR;
				}
			}

			// Loops until the GUID path is not on disk.
			string checkPath = null;
			do
			{
				// GUIDをもとに一意なファイル名生成
				Guid guid = Guid.NewGuid();
				string guidString = guid.ToString();
				if (guidString == null) return JALLETORError.MEMORY_ERROR;

				// ファイルパス生成
				checkPath = Path.Combine(developedFolderPath, guidString);
				if (checkPath == null) return JALLETORError.MEMORY_ERROR;

				// すでにContextされているファイルパスでないことを確認
				if (stateList.FindIndex(x => x.DevelopedFilePath == checkPath) != -1) continue;
			} while (File.Exists(checkPath));

			// 生成したパスを返す
			developedFilePath = checkPath;
			return JALLETORError.SUCCESS;
		}

		/// <summary>
		/// Path.Combine returns subPath unchanged when it is already rooted.
		/// </summary>
		private string CreateFullPath(string subPath)
		{
			return Path.Combine(baseFolderPath, subPath);
		}

		// fullPathが指すパスのうち、baseFolderPathより後の部分だけを返す
		// fullPathがbaseFolderPathを含まない場合は戻り値としてnullを返す
		private string CreateSubPath(string fullPath)
		{
			// IndexOf finds baseFolderPath anywhere in the string, not just at the start; a null
			// result makes callers skip the entry or return MEMORY_ERROR.
			if (fullPath.IndexOf(baseFolderPath) == -1)
			{
				return null;
			}

			// Assumes fullPath starts with baseFolderPath; the +1 skips the separator. Example:
			// base "C:\Pics" and "C:\Pics\JALLETOR_CLOUD_BOX\a.CIP" give "JALLETOR_CLOUD_BOX\a.CIP".
			return fullPath.Substring(baseFolderPath.Length + 1);
		}

		// JALLETOR err returns "dcc" error format.
		// This method changes "dcc" error format to JALLETOR format.
		private string GetErrorCodeForJalletorError(uint jalletorError)
		{
			// Formats the number in at least three upper-case hex digits, for example 5 gives
			// "XXX-005" and 0x1234 gives "XXX-1234".
			return ("XXX-" + jalletorError.ToString("X3"));
		}

		/// <summary>
		/// Unlisted codes, and "401-001" and "401-002", get the general LOCAL0707 message; several
		/// codes share one message.
		/// </summary>
		private string GetMessageForErrorCode(string request, string errorCode)
		{
			var message = Resources.LOCAL0707;
			switch(errorCode)
			{
				case "401-003":
					message = Resources.LOCAL1618;
					break;
				case "403-001":
					message = Resources.LOCAL1619;
					break;
				case "900-001":
					message = Resources.LOCAL1622;
					break;
				case "900-002":
					message = Resources.LOCAL1623;
					break;
				case "900-003":
					message = Resources.LOCAL1624;
					break;
				case "902-001":
					message = Resources.LOCAL1619;
					break;
				case "903-001":
					message = Resources.LOCAL1013;
					break;
				case "904-001":
					message = Resources.LOCAL1625;
					break;
				case "905-001":
					message = Resources.LOCAL1618;
					break;
				case "XXX-0E1":
					message = Resources.LOCAL1625;
					break;
				case "401-001":
				case "401-002":
					break;
			}
			return message;
		}
		#endregion
	}
}
