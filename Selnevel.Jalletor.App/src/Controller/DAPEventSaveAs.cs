/*
 * Runs Save As for every image in the SaveAs target list, all inside one start/end file-operation
 * bracket. Each non-null image gets its own save dialog, whose type filter and default extension
 * follow the source's file type. The dialog reopens after a blank path or a failed save and closes
 * after a success. A chosen path equal to the source is saved by committing the recipe in place
 * instead of writing a copy, and that case decides how the bracket closes. When the DAPSaveAs
 * helper reports cancel-all, the remaining images are skipped.
 */
using System;
using System.IO;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.View.SaveFile;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using Resources = DAPStrings.Properties.Resources;
namespace Selnevel.Jalletor.App.Controller
{
	public class DAPEventSaveAs : IDAPRequest
	{
		private DAPController _ctrl;

		public DAPEventSaveAs(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		public void Request()
		{
			DSFImage[] array = _ctrl.EventGetSaveTargetImageList.Request(DAPSaveOperationType.SaveAs);
			bool execs = false;
			_ctrl.EventStartFileOperation.Request();
			DSFImage[] array2 = array;
			foreach (DSFImage dSFImage in array2)
			{
				if (dSFImage == null)
				{
					continue;
				}
				string text = dSFImage.FullName;
				// The starting folder comes from the B setting when a collection is selected, and
				// otherwise from the J setting seeded with the selected folder path. After each
				// chosen path the matching setter records it.
				string initialDirectory = ((!_ctrl.IsCollectionSelected) ? DAPExtension.GetOpenSaveFileDialogInitialDirectoryJ(Settings.Default, _ctrl.EventGetSelectedFolderPath.Request(null, false)) : DAPExtension.GetOpenSaveFileDialogInitialDirectoryB(Settings.Default));
				string text2 = string.Empty;
				string text3 = string.Empty;
				DSFFileType fileType = dSFImage.FileType;
				if (fileType != DSFFileType.UNKNOWN)
				{
					text2 = JALLETORConst.FileTypeList[(int)fileType].Item1;
					text3 = JALLETORConst.FileTypeList[(int)fileType].Item2;
					// These overrides keep the dialog on the source's own suffix: a HEIF file
					// named .HEIC offers HEIC, and a CR2 file named .CIP or .CRN offers that
					// suffix.
					if (fileType == DSFFileType.HEIF && Path.GetExtension(dSFImage.FullName).Equals(".HEIC", StringComparison.OrdinalIgnoreCase))
					{
						text2 = "HEIC";
					}
					if (fileType == DSFFileType.CR2)
					{
						string extension = Path.GetExtension(dSFImage.FullName);
						if (extension.Equals(".CIP", StringComparison.OrdinalIgnoreCase))
						{
							text2 = "CIP";
						}
						if (extension.Equals(".CRN", StringComparison.OrdinalIgnoreCase))
						{
							text2 = "CRN";
						}
					}
				}
				using (DAPSaveAs dAPSaveAs = new DAPSaveAs(_ctrl, "SaveAs"))
				{
					// The filter string is a description/pattern pair separated by nulls and
					// ending in a double null, e.g. with text2 HEIC and description D it becomes
					// "D (*.HEIC)\0*.HEIC\0\0".
					using (DAPSaveFileDialog dAPSaveFileDialog = new DAPSaveFileDialog(_ctrl, Resources.LOCAL0455, initialDirectory, text2, dSFImage.Name, useMovieCutName: true, text3 + " (*." + text2 + ")\0*." + text2 + "\0\0", 0, dAPSaveAs))
					{
						dAPSaveAs.SaveFileDialog = dAPSaveFileDialog;
						while (dAPSaveFileDialog.ShowDialog(DAPMainWindow.Instance) == System.Windows.Forms.DialogResult.OK)
						{
							string selectedFilePath = dAPSaveFileDialog.GetSelectedFilePath();
							if (selectedFilePath.IsNullOrEmpty())
							{
								continue;
							}
							// A missing or different extension is appended, not replaced: photo
							// becomes photo.HEIC and photo.jpg becomes photo.jpg.HEIC.
							string text4 = "." + text2;
							string extension2 = Path.GetExtension(selectedFilePath);
							if (extension2.IsNullOrEmpty() || !extension2.Equals(text4, StringComparison.OrdinalIgnoreCase))
							{
								selectedFilePath += text4;
							}
							if (_ctrl.IsCollectionSelected)
							{
								DAPExtension.SetOpenSaveFileDialogInitialDirectoryB(Settings.Default, selectedFilePath);
							}
							else
							{
								DAPExtension.SetOpenSaveFileDialogInitialDirectoryJ(Settings.Default, selectedFilePath);
							}
							bool saveOverwrite = false;
							bool flag = SaveAs(dSFImage, text, selectedFilePath, out saveOverwrite);
							// execs records that some chosen path matched its source, and it is
							// set even when that save then fails.
							if (!execs && saveOverwrite)
							{
								execs = true;
							}
							if (flag)
							{
								break;
							}
						}
						if (dAPSaveAs.IsCancelAll())
						{
							break;
						}
					}
				}
			}
			// When execs is true the bracket closes with false and overwrite completion is sent
			// for the focused thumbnail; otherwise it closes with true.
			_ctrl.EventEndFileOperation.Request(!execs);
			if (execs)
			{
				_ctrl.EventSaveOverwriteComplete.Request(_ctrl.FocusThumbnail);
			}
		}

		private bool SaveAs(DSFImage image, string srcFilePath, string dstFilePath, out bool saveOverwrite)
		{
			// Lower-casing both paths makes the overwrite test case-insensitive, but it compares
			// strings only, so two differently written paths to one file count as distinct.
			saveOverwrite = srcFilePath.ToLower().CompareTo(dstFilePath.ToLower()) == 0;
			if (!JALLETORUtility.CanWriteFile(JALLETORUtility.GetParentDirectoryPath(dstFilePath)))
			{
				DAPMessageBox.Show(Resources.LOCAL0706, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return false;
			}
			// Only a real copy is checked against existing files, using the batch script file. An
			// error code or an existing target returns false, so the dialog reopens.
			if (!saveOverwrite)
			{
				string[] destFilePath = new string[1] { dstFilePath };
				uint index = DSFUtility.ExistBatchDestFilePath(srcFilePath, destFilePath, DSFUtility.GetExistBatchScriptFile(), out var exist);
				if (DPPMWare.IsError(index))
				{
					DAPMessageBox.ShowWarningSaveFileOrScript(index);
					return false;
				}
				if (exist)
				{
					DAPMessageBox.Show(Resources.LOCAL0700, System.Windows.Forms.MessageBoxIcon.Exclamation);
					return false;
				}
			}
			uint num = (saveOverwrite ? ExecuteSaveOverwrite(image) : ExecuteSaveAs(image, dstFilePath));
			if (DPPMWare.IsError(num))
			{
				DAPMessageBox.ShowWarningSaveFileOrScript(num);
				return false;
			}
			return true;
		}

		private uint ExecuteSaveOverwrite(DSFImage image)
		{
			return DAPRecipeUtility.CommitRecipeToFile(image);
		}

		private uint ExecuteSaveAs(DSFImage image, string selectedPath)
		{
			if (image == null)
			{
				// A null image yields 2u without touching thumbnail processing.
				return 2u;
			}
			// Thumbnail processing for the destination is stopped before writing. After a
			// successful write, a THM file beside the source is copied next to the copy with the
			// THM extension, overwriting any existing one.
			_ctrl.EventStopThumbnailProcessing.Request(selectedPath);
			uint num = image.SaveAs(selectedPath);
			if (DPPMWare.IsError(num))
			{
				return num;
			}
			string thmFullName = image.ThmFullName;
			if (JALLETORUtility.FileExists(thmFullName))
			{
				string destFileName = Path.ChangeExtension(selectedPath, JALLETORConst.ThmExtension);
				JALLETORUtility.FileCopy(thmFullName, destFileName, overwrite: true);
			}
			return 0u;
		}
	}
}
