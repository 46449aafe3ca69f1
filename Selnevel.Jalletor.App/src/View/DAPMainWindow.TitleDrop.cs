/*
 * Handles the main window's title and file drops. The title shows the application name and, when a
 * folder is selected, its path. A drop of files or folders ends in selecting a folder node through
 * the controller. DragEnter accepts only external file drops. DragDrop records the valid files and
 * whether a folder was dropped. For a file in the folder already shown it focuses that file
 * directly; otherwise it stores the file to focus once the folder's thumbnails are built.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View
{
	public partial class DAPMainWindow
	{
		/// <summary>タイトルの書式 (アプリ名 - [ フォルダ ])</summary>
		private const string WindowTitleFormat = "{0} - [ {1} ]";

		/// <summary>
		/// 起動時は選択プレビューではないことを知らせる
		/// (ステータスバーの画像移動ボタン・Home/End・Alt+矢印キーはこの状態を待って有効になる)
		/// </summary>
		private void NotifyMainWindowShownSelectPreview()
		{
			// false reports that no preview is selected yet; the navigation controls wait for this
			// state.
			this.mainController.EventChangePreviewImageSelectPreview.Request(false);
		}

		/// <summary>
		/// 選択したフォルダをタイトルに表示する
		/// </summary>
		/// <param name="node">選択したノード (なしは null)</param>
		private void NotifySetWindowTitle(TreeNode node)
		{
			string path = node == null ? string.Empty : this.mainController.EventGetSelectedFolderPath.Request(node);
			// A null node or an empty path shows only the application name.
			this.Text = string.IsNullOrEmpty(path) ? DAPStrings.Properties.Resources.LOCAL0001 : string.Format(WindowTitleFormat, DAPStrings.Properties.Resources.LOCAL0001, path);
		}

		/// <summary>
		/// ファイルのドロップを受け付ける (サムネイルからのドラッグは除く)
		/// </summary>
		private void DAPMainWindow_DragEnter(object sender, DragEventArgs e)
		{
			// Drags that carry the thumbnail flag are refused even when they contain file data, so
			// thumbnails cannot be dropped back onto the window.
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) && !DAPDragDropUtility.GetDropFormatFlag(e, JALLETORConst.IsDragFromThumbnail)
				? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// ドロップされたファイル・フォルダを起動時に渡されたときと同じく開く:
		/// フォルダは先頭のフォルダを選び (その中のファイルが選択編集の対象)、
		/// ファイルはそのフォルダを選んで先頭のファイルにフォーカスする (ファイルが選択編集の対象)
		/// </summary>
		private void DAPMainWindow_DragDrop(object sender, DragEventArgs e)
		{
			string[] files;
			string[] directories;
			DAPDragDropUtility.GetDropFileDirectoryList(e, out files, out directories);

			// A dropped folder takes priority over dropped files: only the first folder is used
			// and the dropped files are ignored.
			this.IsFolderDroped = directories.Length > 0;
			// Directory.GetFiles lists only the folder's top level, and files that fail
			// DSFUtility.IsValidFile are dropped from the list.
			this.DropFileList = (this.IsFolderDroped ? Directory.GetFiles(directories[0]) : files).Where(DSFUtility.IsValidFile).ToList();
			string folderPath = this.IsFolderDroped ? directories[0] : this.DropFileList.Select(Path.GetDirectoryName).FirstOrDefault();
			// This happens only for a file drop with no valid file, because a folder drop always
			// has a path; nothing is selected then.
			if (folderPath == null)
			{
				return;
			}

			if (!this.IsFolderDroped)
			{
				// 表示中のフォルダならすぐにフォーカスし、ほかのフォルダならサムネイル一覧ができたところでフォーカスする
				if (string.Equals(folderPath.TrimEnd(Path.DirectorySeparatorChar), this.SelectedFolderNodePath?.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
				{
					this.ChangeFocusImage(DAPClickedGo.FileTo, this.DropFileList[0], false, true);
					return;
				}
				// Stored before the node is selected, so the file can be focused once that
				// folder's thumbnail list is ready.
				this.ReceiveFilePath = this.DropFileList[0];
			}

			var node = this.mainController.EventGetFolderNode.Request(folderPath);
			// Selection is forced for both folder and file drops, after IsFolderDroped and
			// DropFileList have been set for the later steps to read.
			this.mainController.EventForceSelectNode.Request(node, true);
		}
	}
}
