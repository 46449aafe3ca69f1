// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) folder tree: tree nodes for the desktop, the drives
// and their folders (each node's Tag a DSFFolder, its Name the path), expanded on demand, with bookmarks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Folder
{
	public partial class DSFFolderTreeManager
	{
		/// <summary>A child that marks a node not expanded yet.</summary>
		private const string PlaceholderName = "\0";

		private readonly List<string> bookmarks = new List<string>();

		/// <summary>RefreshTreeNode is reading an expanded node's sub-folders again.</summary>
		private bool refreshing;
		private readonly Dictionary<string, TreeNode> bookmarkNodes = new Dictionary<string, TreeNode>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The root: the desktop, with the drives under it.</summary>
		public TreeNode DesktopNode { get; private set; }

		public TreeNode SelectedFolderNode { get; private set; }

		public string SelectedFolderNodePath
		{
			get { return GetFolderNodePath(SelectedFolderNode); }
		}

		/// <summary>System icon lists: the stand-in has none (the tree draws without icons).</summary>
		public IntPtr SmallImageListHandle
		{
			get { return IntPtr.Zero; }
		}

		public IntPtr LargeImageListHandle
		{
			get { return IntPtr.Zero; }
		}

		public uint Initialize()
		{
			string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			DesktopNode = CreateNode(string.IsNullOrEmpty(desktop) ? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) : desktop);
			DesktopNode.Nodes.Clear();
			foreach (DriveInfo drive in DriveInfo.GetDrives().Where(d => d.IsReady))
			{
				DesktopNode.Nodes.Add(CreateNode(drive.RootDirectory.FullName));
			}
			SelectedFolderNode = DesktopNode;
			LoadBookmarks();
			return DPPMWareErrorCode.NoError;
		}

		public uint Terminate()
		{
			notifyWindow = null;
			WatchSelectedFolder();
			DesktopNode = null;
			SelectedFolderNode = null;
			return DPPMWareErrorCode.NoError;
		}

		private static TreeNode CreateNode(string path)
		{
			string name = System.IO.Path.GetFileName(path.TrimEnd(System.IO.Path.DirectorySeparatorChar));
			var node = new TreeNode(string.IsNullOrEmpty(name) ? path : name) { Name = path, Tag = new DSFFolder(path) };
			node.Nodes.Add(new TreeNode(string.Empty) { Name = PlaceholderName });
			return node;
		}

		public string GetFolderNodePath(TreeNode node)
		{
			return (node?.Tag as DSFFolder)?.Path ?? string.Empty;
		}

		/// <summary>Fills the node's sub-folders (when expanding); false when the folder cannot be read.</summary>
		public bool ExpandTreeNode(TreeNode node, bool includeFiles)
		{
			var folder = node?.Tag as DSFFolder;
			if (folder == null)
			{
				return false;
			}
			if (node == DesktopNode)
			{
				return true;
			}
			if (!Directory.Exists(folder.Path))
			{
				return false;
			}
			// Already filled (no placeholder child): keep the nodes, so a node the tree holds selected stays in the tree.
			if (!(node.Nodes.Count == 1 && node.Nodes[0].Name == PlaceholderName) && !refreshing)
			{
				return true;
			}
			node.Nodes.Clear();
			foreach (string sub in folder.GetSubFolders())
			{
				TreeNode child = CreateNode(sub);
				if (new DSFFolder(sub).GetSubFolders().Length == 0)
				{
					child.Nodes.Clear();
				}
				node.Nodes.Add(child);
			}
			return true;
		}

		public void RefreshTreeNode(TreeNode node)
		{
			if (node != null && node.IsExpanded)
			{
				refreshing = true;
				try
				{
					ExpandTreeNode(node, false);
				}
				finally
				{
					refreshing = false;
				}
			}
		}

		/// <summary>
		/// Reads the sub-folders of every filled node again, keeping the nodes that stay (the tree the view holds is
		/// this one); returns the node of the selected folder, or of its nearest existing parent when it is gone.
		/// </summary>
		public TreeNode RefreshAllTreeNode()
		{
			foreach (TreeNode drive in DesktopNode.Nodes)
			{
				RefreshFilledNodes(drive);
			}
			return GetSelectedOrParentFolderNode();
		}

		/// <summary>Brings the node's sub-folders, and those of its filled children, up to date.</summary>
		private void RefreshFilledNodes(TreeNode node)
		{
			if (node.Nodes.Count == 1 && node.Nodes[0].Name == PlaceholderName)
			{
				return;
			}
			UpdateChildNodes(node);
			foreach (TreeNode child in node.Nodes)
			{
				RefreshFilledNodes(child);
			}
		}

		/// <summary>Finds (expanding on the way) the node of a folder path, or null.</summary>
		public TreeNode GetFolderNode(string path)
		{
			if (DesktopNode == null || string.IsNullOrEmpty(path) || !Directory.Exists(path))
			{
				return null;
			}
			char sep = System.IO.Path.DirectorySeparatorChar;
			string full = System.IO.Path.GetFullPath(path);
			if (string.Equals(GetFolderNodePath(DesktopNode), full, StringComparison.OrdinalIgnoreCase))
			{
				return DesktopNode;
			}
			TreeNode node = null;
			foreach (TreeNode drive in DesktopNode.Nodes)
			{
				if (full.StartsWith(GetFolderNodePath(drive), StringComparison.OrdinalIgnoreCase))
				{
					node = drive;
				}
			}
			while (node != null && !string.Equals(GetFolderNodePath(node).TrimEnd(sep), full.TrimEnd(sep), StringComparison.OrdinalIgnoreCase))
			{
				if (node.Nodes.Count == 1 && node.Nodes[0].Name == PlaceholderName)
				{
					ExpandTreeNode(node, false);
				}
				TreeNode next = null;
				foreach (TreeNode child in node.Nodes)
				{
					string childPath = GetFolderNodePath(child).TrimEnd(sep);
					if (childPath.Length > 0 && (string.Equals(childPath, full.TrimEnd(sep), StringComparison.OrdinalIgnoreCase) || full.StartsWith(childPath + sep, StringComparison.OrdinalIgnoreCase)))
					{
						next = child;
					}
				}
				node = next;
			}
			return node;
		}

		public bool IsNetworkNode(string path)
		{
			return !string.IsNullOrEmpty(path) && path.StartsWith(@"\\", StringComparison.Ordinal);
		}

		public bool IsDesktopNode(TreeNode node)
		{
			return node != null && node == DesktopNode;
		}

		public bool IsDriveNode(TreeNode node)
		{
			string path = GetFolderNodePath(node);
			return path.Length > 0 && node != DesktopNode && string.Equals(System.IO.Path.GetPathRoot(path), path, StringComparison.OrdinalIgnoreCase);
		}

		public void SetCurrentTreeNode(TreeNode node)
		{
			SelectedFolderNode = node;
			WatchSelectedFolder();
		}

		/// <summary>The selected folder's path (the given node's, or the current one's when null).</summary>
		public string GetSelectedFolderPath(TreeNode node, bool isBookmark)
		{
			return GetFolderNodePath(node ?? SelectedFolderNode);
		}

		/// <summary>The node of the last folder selected, or of the default folder when that is gone.</summary>
		public TreeNode GetLastSelectedFolderNode(string lastPath, string defaultPath)
		{
			return GetFolderNode(lastPath) ?? GetFolderNode(defaultPath) ?? DesktopNode;
		}

		public bool CanCreateFolder(TreeNode node)
		{
			return node != null && node != DesktopNode && Directory.Exists(GetFolderNodePath(node));
		}

		public bool CanRename(TreeNode node)
		{
			return CanCreateFolder(node) && !IsDriveNode(node);
		}

		/// <summary>Renames the folder; 0 when done.</summary>
		public int RenameFolder(TreeNode node, IntPtr ownerWindow, string newName)
		{
			string path = GetFolderNodePath(node);
			if (!CanRename(node) || string.IsNullOrEmpty(newName) || newName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
			{
				return -1;
			}
			string dst = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), newName);
			try
			{
				Directory.Move(path, dst);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return -1;
			}
			node.Name = dst;
			node.Text = newName;
			node.Tag = new DSFFolder(dst);
			return 0;
		}

		// ---- bookmarks ----

		public bool CanBookmark(TreeNode node)
		{
			string path = GetFolderNodePath(node);
			return path.Length > 0 && !bookmarks.Contains(path, StringComparer.OrdinalIgnoreCase);
		}

		public uint AddBookmark(TreeNode node, out string path)
		{
			path = GetFolderNodePath(node);
			if (!CanBookmark(node))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			bookmarks.Add(path);
			bookmarkNodes[path] = CreateNode(path);
			return SaveBookmarks();
		}

		public uint RemoveBookmark(TreeNode node)
		{
			string path = GetFolderNodePath(node);
			bookmarkNodes.Remove(path);
			return bookmarks.RemoveAll(p => string.Equals(p, path, StringComparison.OrdinalIgnoreCase)) > 0 ? SaveBookmarks() : DPPMWareErrorCode.InvalidParameter;
		}

		public uint GetBookmarkPathList(out string[] paths)
		{
			paths = bookmarks.ToArray();
			return DPPMWareErrorCode.NoError;
		}

		public TreeNode GetBookmarkNode(string path)
		{
			TreeNode node;
			return bookmarkNodes.TryGetValue(path ?? string.Empty, out node) ? node : null;
		}

		// ---- shell ----

		/// <summary>The shell's context menu of a folder: the stand-in has none (no view asks for it).</summary>
		public IntPtr GetFolderContextMenu(TreeNode node)
		{
			return IntPtr.Zero;
		}
	}
}
