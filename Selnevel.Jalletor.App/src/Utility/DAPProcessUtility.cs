/*
 * Launches separate batch processes, talks to them, and empties their work folders. A process
 * counts as running if its named mutex can be opened or a process with its file name is found;
 * cleanup deletes what it can and leaves locked items. A save is built in stages: CreateScript
 * holds the output settings, a CreateBatchScript method adds source and destination pairs, and
 * SaveScript writes the script as a uniquely named XML file in the SaveBatch work folder.
 * ExecuteBatchSave then passes that path to the save tool, starting the tool and polling if
 * needed. One lazily created connection, guarded by a lock, carries every message until
 * CloseBatchConnection disposes it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.Utility
{
	/// <summary>
	/// 別プロセスのバッチ (変換保存ツール、合焦ブラケット合成バッチ、HDR PQ 合成バッチ、RAW 動画バッチ) の
	/// 起動確認・作業用フォルダーの後片付け・バッチスクリプトの作成と実行。
	/// </summary>
	public static class DAPProcessUtility
	{
		#region variable

		/// <summary>変換保存ツールのサーバーのポート名 (起動時に /PORTNAME で渡す。メインウィンドウも同じ名前で送る)</summary>
		public const string BatchServerPortName = "JalletorSaveBatchServer";

		/// <summary>変換保存ツールの作業用フォルダー名 (アプリの一時フォルダーの下)</summary>
		private const string SaveBatchTempFolderName = "SaveBatch";

		/// <summary>RAW 動画バッチの作業用フォルダー名 (アプリの一時フォルダーの下)</summary>
		private const string RawMovieBatchTempFolderName = "RawMovieBatch";

		/// <summary>起動した変換保存ツールが受け付けを始めるまで待つ時間 (ミリ秒)</summary>
		private const int BatchServerWaitMilliseconds = 15000;

		/// <summary>受け付けを確かめる間隔 (ミリ秒)</summary>
		private const int BatchServerRetryMilliseconds = 200;

		/// <summary>変換保存ツールへの接続 (初めて送るときに作る)</summary>
		private static DSFRemoteConnection<DSFBatchEventArg, DSFBatchDataObject> batchConnection;

		/// <summary>接続の排他</summary>
		private static readonly object batchConnectionLock = new object();

		#endregion

		#region 起動確認

		/// <summary>
		/// 変換保存ツールが起動中か
		/// </summary>
		public static bool IsBatchProcessRunning()
		{
			// Returns true if either the server mutex opens or a process with the save tool's name
			// is found.
			return ExistsMutex(JALLETORConst.ServerMutexName) || IsProcessRunning(JALLETORConst.SaveBatchName);
		}

		/// <summary>
		/// 合焦ブラケット合成 (バッチ) が起動中か
		/// </summary>
		public static bool IsFocusStackingBatchProcessRunning()
		{
			return IsProcessRunning(JALLETORConst.FocusStackingBatchName);
		}

		/// <summary>
		/// HDR PQ 合成 (バッチ) が起動中か
		/// </summary>
		public static bool IsHDRPQCompositeBatchProcessRunning()
		{
			return IsProcessRunning(JALLETORConst.HDRPQCompositeBatchName);
		}

		/// <summary>
		/// RAW 動画バッチが起動中か
		/// </summary>
		public static bool IsRawMovieBatchProcessRunning()
		{
			return ExistsMutex(JALLETORConst.RawMovieBatchMutexName) || IsProcessRunning(JALLETORConst.RawMovieBatchName);
		}

		#endregion

		#region 作業用フォルダー

		/// <summary>
		/// 変換保存ツールの作業用フォルダーを空にする (起動中のツールがないときに呼ぶ)
		/// </summary>
		public static void CleanupBatchTempFolder()
		{
			// GetSaveBatchTempFolderPath creates the folder first, so this path always exists when
			// CleanupFolder runs.
			CleanupFolder(GetSaveBatchTempFolderPath());
		}

		/// <summary>
		/// 合焦ブラケット合成 (バッチ) の作業用フォルダーを空にする
		/// </summary>
		public static void CleanupFocusStackingBatchTempFolder()
		{
			CleanupFolder(DSFUtility.GetJALLETOR4FocusStackingBatchTempFolderPath());
		}

		/// <summary>
		/// RAW 動画バッチの作業用フォルダーを空にする
		/// </summary>
		public static void CleanupRawMovieBatchTempFolder()
		{
			// This folder is not created; if it does not exist, CleanupFolder returns without
			// doing anything.
			CleanupFolder(Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), RawMovieBatchTempFolderName));
		}

		#endregion

		#region バッチスクリプト

		/// <summary>
		/// 変換後のファイル名 (主の種類、副の種類があればその順)
		/// </summary>
		/// <param name="srcFilePath">変換元ファイル</param>
		/// <param name="sequenceNumber">連番 (連番で名前を付けるとき)</param>
		/// <param name="param">保存設定</param>
		/// <returns>ファイル名の配列 (名前が作れないときは空)</returns>
		public static string[] CreateConvertedFileNames(string srcFilePath, int sequenceNumber, DSFBatchSaveParameter param)
		{
			// A null setting or an empty source gives an empty array. CreateBatchScriptSaveBatch
			// treats that as ERROR_PARAMETER.
			if (param == null || string.IsNullOrEmpty(srcFilePath))
			{
				return new string[0];
			}

			string baseName;
			// A fixed save-as name takes priority over prefix, sequence number and suffix. Only
			// its name part is kept, so any folder or extension in it is dropped.
			if (param.IsSaveConvert && !string.IsNullOrEmpty(param.SaveConvertFileName))
			{
				// 名前を付けて保存: 指定の名前
				baseName = Path.GetFileNameWithoutExtension(param.SaveConvertFileName);
			}
			else
			{
				// 先頭文字列 + (連番 または 元の名前) + 追加文字列
				string body = string.IsNullOrEmpty(param.SequenceNumberString)
					? Path.GetFileNameWithoutExtension(srcFilePath)
					: sequenceNumber.ToString("D" + param.SequenceNumberString.Length, CultureInfo.InvariantCulture);
				// Example: SequenceNumberString "0001" (length 4), sequenceNumber 7, prefix "IMG_"
				// and suffix "_a" give "IMG_0007_a". A null prefix or suffix adds nothing.
				baseName = (param.PrefixString ?? string.Empty) + body + (param.AddtionalString ?? string.Empty);
			}
			// The name can still be empty, for example when the save-as name is only ".jpg".
			if (string.IsNullOrEmpty(baseName))
			{
				return new string[0];
			}

			// The main type's name always comes first. A second name is added only when the main
			// type is JPEG and the sub type is a TIFF, so the array holds one or two names.
			var names = new List<string> { baseName + DSFUtility.GetFileExtension(param.ImageType) };
			if (HasSubImageType(param))
			{
				names.Add(baseName + DSFUtility.GetFileExtension(param.ImageTypeSub));
			}
			return names.ToArray();
		}

		/// <summary>
		/// 一括保存のバッチスクリプトを作る
		/// </summary>
		/// <param name="param">保存設定</param>
		/// <param name="batchScriptPath">作ったスクリプトのパス</param>
		/// <param name="containSameName">出力先に同じパスが 2 つ以上あるとき true</param>
		/// <returns>結果</returns>
		public static uint CreateBatchScriptSaveBatch(DSFBatchSaveParameter param, out string batchScriptPath, out bool containSameName)
		{
			// Both outputs are cleared first, so every early error return reports no script and no
			// duplicates.
			batchScriptPath = string.Empty;
			containSameName = false;
			if (param == null || param.SaveImageInfos == null)
			{
				return DPPMWare.ERROR_PARAMETER;
			}

			DSFBatchScriptFile script;
			// Unsupported image types fail here, before any source file is looked at.
			uint result = CreateScript(param, out script);
			if (DPPMWare.IsError(result))
			{
				return result;
			}

			int sequenceNumber = 0;
			// The numbering starts at the numeric value of the sequence text, so "0010" starts at
			// 10. If the text is empty or does not parse, TryParse leaves 0.
			int.TryParse(param.SequenceNumberString, out sequenceNumber);
			// Paths that differ only in letter case count as the same output.
			var destinations = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (var saveImageInfo in param.SaveImageInfos)
			{
				// 保存対象のないものは連番を使わない
				if (saveImageInfo == null || saveImageInfo.Item2 == null)
				{
					continue;
				}
				string srcFilePath = saveImageInfo.Item2.FilePath;
				// 呼び出し元の追加処理があればそれで追加する (RAW 動画の静止画保存: 範囲の各フレーム)
				if (param.AddFileToBatchScriptDelegate != null)
				{
					// When a delegate is set, it adds this item's entries itself. The counter,
					// name building and duplicate check are skipped, and the delegate's first
					// error ends the whole script.
					result = param.AddFileToBatchScriptDelegate(new DSFBatchScript(script), param, srcFilePath);
					if (DPPMWare.IsError(result))
					{
						return result;
					}
					continue;
				}
				// The counter advances only for items that reach this point, so skipped entries
				// leave no gaps in the numbering.
				string[] fileNames = CreateConvertedFileNames(srcFilePath, sequenceNumber++, param);
				if (fileNames.Length == 0)
				{
					// One item that cannot be named fails the whole script. Nothing has been
					// written to disk at this point.
					return DPPMWare.ERROR_PARAMETER;
				}
				string folderPath = param.SelectOutputFolder ? param.OutputFolderPath : JALLETORUtility.GetParentDirectoryPath(srcFilePath);
				// The destination is the chosen output folder or the source's parent folder, then
				// the per-type subfolder, then the main type's file name.
				string destination = Path.Combine(folderPath, param.ImageTypeFolderName(), fileNames[0]);
				// Add returns false on a repeat. The file is still added to the script, and the
				// caller learns of the collision only through containSameName.
				if (!destinations.Add(destination))
				{
					containSameName = true;
				}
				script.AddFile(srcFilePath, destination);
			}

			// The path is returned through batchScriptPath only when the write succeeds.
			return SaveScript(script, out batchScriptPath);
		}

		/// <summary>
		/// 名前を付けて保存 (1 枚) のバッチスクリプトを作る
		/// </summary>
		/// <param name="param">保存設定</param>
		/// <param name="srcFilePath">変換元ファイル</param>
		/// <param name="dstFilePathArray">保存先 (主の種類、副の種類の順)</param>
		/// <param name="batchScriptPath">作ったスクリプトのパス</param>
		/// <param name="isOverFileCount">保存先が種類の数より多いとき true</param>
		/// <returns>結果</returns>
		public static uint CreateBatchScriptSaveConvert(DSFBatchSaveParameter param, string srcFilePath, string[] dstFilePathArray,
			out string batchScriptPath, out bool isOverFileCount)
		{
			batchScriptPath = string.Empty;
			isOverFileCount = false;
			if (param == null || string.IsNullOrEmpty(srcFilePath) || dstFilePathArray == null || dstFilePathArray.Length == 0)
			{
				return DPPMWare.ERROR_PARAMETER;
			}

			// 1 つのスクリプトが書けるのは主と副の 2 種類まで
			int fileTypeCount = HasSubImageType(param) ? 2 : 1;
			// Too many destinations is not treated as an error. OK is returned with
			// isOverFileCount set and no script written, so callers must check the flag before
			// using batchScriptPath.
			if (dstFilePathArray.Length > fileTypeCount)
			{
				isOverFileCount = true;
				return DPPMWare.OK;
			}

			DSFBatchScriptFile script;
			uint result = CreateScript(param, out script);
			if (DPPMWare.IsError(result))
			{
				return result;
			}
			script.AddFile(srcFilePath, dstFilePathArray[0]);

			return SaveScript(script, out batchScriptPath);
		}

		/// <summary>
		/// バッチスクリプトを変換保存ツールで実行する (起動していなければ起動する)
		/// </summary>
		/// <param name="param">保存設定</param>
		/// <param name="batchScriptPath">バッチスクリプト</param>
		/// <returns>変換保存ツールが受け取ったとき true (受け取ったツールがスクリプトを消す)</returns>
		public static bool ExecuteBatchSave(DSFBatchSaveParameter param, string batchScriptPath)
		{
			// File.Exists returns false for a null or empty path, which covers the path left empty
			// by a failed SaveScript.
			if (param == null || !File.Exists(batchScriptPath))
			{
				return false;
			}

			// An empty forwarding program path is sent as null, not as an empty string.
			var message = new DSFBatchDataObject
			{
				ObjectType = DSFBatchDataObjectType.BatchStart,
				BatchScriptPath = batchScriptPath,
				ShowProgress = true,
				TransferAppPath = string.IsNullOrEmpty(param.ForwardSoftwareFilePath) ? null : param.ForwardSoftwareFilePath,
			};

			// 起動中ならすぐ渡す
			if (IsBatchProcessRunning() && SendToBatchProcess(message))
			{
				return true;
			}

			// This point is reached when no tool was found or a running tool did not accept the
			// message; in both cases a new process is launched.
			if (!StartBatchProcess())
			{
				return false;
			}

			// 起動したツールが受け付けを始めるまで待って渡す
			var stopwatch = Stopwatch.StartNew();
			// Retries every 200 ms until 15,000 ms have passed, about 75 attempts, blocking the
			// calling thread throughout. False here means the tool started but never accepted the
			// message.
			while (stopwatch.ElapsedMilliseconds < BatchServerWaitMilliseconds)
			{
				if (SendToBatchProcess(message))
				{
					return true;
				}
				Thread.Sleep(BatchServerRetryMilliseconds);
			}
			return false;
		}

		/// <summary>
		/// 起動中の変換保存ツールへメッセージを送る
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <returns>受け取られたとき true</returns>
		internal static bool SendToBatchProcess(DSFBatchDataObject message)
		{
			// The lock makes creating and using the single shared connection one step, so two
			// threads cannot both create it or send while it is being closed.
			lock (batchConnectionLock)
			{
				if (batchConnection == null)
				{
					// アプリ側がバッチのイベントを受け、変換保存ツールのサーバーへ送る
					batchConnection = new DSFRemoteConnection<DSFBatchEventArg, DSFBatchDataObject>(
						DSFUtility.RemoteConnectionAppPortName,
						DSFUtility.RemoteConnectionAppUrl,
						BatchServerPortName,
						DSFUtility.RemoteConnectionBatchUrl);
				}
				// The connection stays open after sending and is reused by later calls.
				return batchConnection.SendMessage(message);
			}
		}

		/// <summary>
		/// 変換保存ツールへの接続を閉じる (アプリの終了時)
		/// </summary>
		internal static void CloseBatchConnection()
		{
			lock (batchConnectionLock)
			{
				if (batchConnection != null)
				{
					// Setting the field to null after Dispose lets the next SendToBatchProcess
					// build a fresh connection instead of using a disposed one.
					batchConnection.Dispose();
					batchConnection = null;
				}
			}
		}

		#endregion

		#region private

		/// <summary>
		/// 名前付き Mutex があるか (そのプロセスが起動中)
		/// </summary>
		private static bool ExistsMutex(string name)
		{
			Mutex mutex;
			// This only opens an existing mutex and never creates one, so the check cannot make
			// the process look running. The handle is released at once because only its existence
			// matters.
			if (Mutex.TryOpenExisting(name, out mutex))
			{
				mutex.Dispose();
				return true;
			}
			return false;
		}

		/// <summary>
		/// 実行ファイル名のプロセスが起動中か
		/// </summary>
		private static bool IsProcessRunning(string exeName)
		{
			// Process names have no extension, so the extension is stripped from the configured
			// file name before the lookup.
			Process[] processes = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exeName));
			bool running = processes.Length > 0;
			// Every returned Process holds a handle, so all of them are disposed even though only
			// the count is used.
			Array.ForEach(processes, p => p.Dispose());
			return running;
		}

		/// <summary>
		/// フォルダーの中のファイルとフォルダーを消す (消せないものは残す)
		/// </summary>
		private static void CleanupFolder(string folderPath)
		{
			if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
			{
				return;
			}
			// Files are deleted first, then subfolders with their contents. Items that are locked
			// or denied are left behind; other exception types still propagate.
			foreach (string file in Directory.GetFiles(folderPath))
			{
				try
				{
					File.Delete(file);
				}
				catch (IOException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
			}
			foreach (string folder in Directory.GetDirectories(folderPath))
			{
				try
				{
					Directory.Delete(folder, true);
				}
				catch (IOException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
			}
		}

		/// <summary>
		/// 変換保存ツールの作業用フォルダー (なければ作る)
		/// </summary>
		private static string GetSaveBatchTempFolderPath()
		{
			string path = Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), SaveBatchTempFolderName);
			// CreateDirectory does nothing if the folder already exists, so every caller gets an
			// existing folder.
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// 副の種類 (Exif JPEG と同時に保存する TIFF) があるか
		/// </summary>
		private static bool HasSubImageType(DSFBatchSaveParameter param)
		{
			// Only a JPEG main type can have a second output, and only when the sub type is 8-bit
			// or 16-bit TIFF; any other sub type is ignored.
			return param.ImageType == JalletorImageType.kJalletorDImageJPG &&
				(param.ImageTypeSub == JalletorImageType.kJalletorTiff || param.ImageTypeSub == JalletorImageType.kJalletorTiff16bit);
		}

		/// <summary>
		/// 保存設定のスクリプト (ファイルはまだない)
		/// </summary>
		private static uint CreateScript(DSFBatchSaveParameter param, out DSFBatchScriptFile script)
		{
			// script is null on every error return, so callers must check the result before using
			// it.
			script = null;
			string fileType;
			switch (param.ImageType)
			{
				case JalletorImageType.kJalletorDImageJPG:
					fileType = "JPEG";
					break;
				case JalletorImageType.kJalletorTiff:
					fileType = "TIFF";
					break;
				case JalletorImageType.kJalletorTiff16bit:
					fileType = "TIFF16";
					break;
				default:
					// スクリプトに書けない種類 (HEIF など)
					return DPPMWare.ERROR_FILE_FORMAT;
			}

			script = new DSFBatchScriptFile
			{
				OutputFolder = param.OutputFolderPath ?? string.Empty,
				FileType = fileType,
				JpegQuality = (int)param.JPEGQuality * 10, // 画質 1-10 をスクリプトの 10-100 に
				Resolution = (int)param.ImageResolution,
				FixedAspect = param.FixedAspect,
			};
			// Width and Height are set only when resizing is turned on.
			if (param.IsChangeImageSize)
			{
				Size size = param.OutputImageSize;
				script.Width = size.Width;
				script.Height = size.Height;
			}
			return DPPMWare.OK;
		}

		/// <summary>
		/// スクリプトを作業用フォルダーへ書く
		/// </summary>
		private static uint SaveScript(DSFBatchScriptFile script, out string batchScriptPath)
		{
			// The "N" GUID form is 32 hex digits with no hyphens. It gives each script its own
			// file name, so scripts written one after another do not overwrite each other.
			batchScriptPath = Path.Combine(GetSaveBatchTempFolderPath(), Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				script.Save(batchScriptPath);
			}
			catch (IOException)
			{
				// Clearing the path on a write error makes ExecuteBatchSave refuse it, because
				// File.Exists is false for an empty path.
				batchScriptPath = string.Empty;
				return DPPMWare.ERROR_FILE_IO;
			}
			catch (UnauthorizedAccessException)
			{
				batchScriptPath = string.Empty;
				return DPPMWare.ERROR_FILE_IO;
			}
			return DPPMWare.OK;
		}

		/// <summary>
		/// 変換保存ツールを起動する (/PORTNAME /FONTFAMILY /FONTSIZE)
		/// </summary>
		private static bool StartBatchProcess()
		{
			// DAPMainWindow.Instance must exist here. The font family name is quoted because it
			// may contain spaces, and the point size is formatted in the current culture.
			Font font = DAPMainWindow.Instance.Font;
			var startInfo = new ProcessStartInfo
			{
				UseShellExecute = false,
				FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, JALLETORConst.SaveBatchName),
				Arguments = string.Format(CultureInfo.CurrentCulture, "{0} {1} {2} \"{3}\" {4} {5}",
					JALLETORConst.ServerPortNameOption, BatchServerPortName,
					JALLETORConst.FontFamilyOption, font.FontFamily.Name,
					JALLETORConst.FontSizeOption, font.SizeInPoints),
			};
			try
			{
				// Disposing only releases the Process handle; the tool keeps running. True means
				// the tool launched, not that it is ready to accept messages.
				using (Process.Start(startInfo))
				{
				}
				return true;
			}
			catch (Exception e) when (e is System.ComponentModel.Win32Exception || e is InvalidOperationException || e is FileNotFoundException)
			{
				// Only launch failures return false; any other exception propagates to the caller.
				return false;
			}
		}

		#endregion
	}
}
