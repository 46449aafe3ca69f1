// Stands in for the engine's folder tree manager (DSF): the shell's change notification. A FileSystemWatcher on
// the selected folder and on its parent tells the registered window (the folder view, message WM_USER + 1) that
// folders were added, removed or renamed there; the view then asks which node to show.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dsf.Folder
{
	public partial class DSFFolderTreeManager
	{
		/// <summary>The message the folder view takes as "folders changed outside" (WM_USER + 1).</summary>
		private const int ChangeNotifyMessage = 0x0401;

		private readonly object changeLock = new object();
		private readonly HashSet<string> changedFolders = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		private readonly List<FileSystemWatcher> watchers = new List<FileSystemWatcher>();
		private Control notifyWindow;
		private bool notifyPosted;

		/// <summary>Registers the window told of folder changes beside and under the selected folder.</summary>
		public void RegisterChangeNotify(IntPtr windowHandle)
		{
			notifyWindow = Control.FromHandle(windowHandle);
			WatchSelectedFolder();
		}

		/// <summary>
		/// Brings the loaded nodes of the changed folders up to date; returns the node to show: the selected
		/// folder's, or its nearest existing parent's when it is gone.
		/// </summary>
		public TreeNode ReceiveChangeNotify(IntPtr wParam, IntPtr lParam)
		{
			string[] changed;
			lock (changeLock)
			{
				changed = changedFolders.ToArray();
				changedFolders.Clear();
				notifyPosted = false;
			}
			foreach (string path in changed)
			{
				TreeNode[] found = (DesktopNode == null) ? new TreeNode[0] : DesktopNode.Nodes.Find(path, true);
				if (found.Length > 0)
				{
					UpdateChildNodes(found[0]);
				}
			}
			return GetSelectedOrParentFolderNode();
		}

		/// <summary>The node of the selected folder, or of its nearest existing parent when it is gone.</summary>
		private TreeNode GetSelectedOrParentFolderNode()
		{
			string selected = SelectedFolderNodePath;
			while (!string.IsNullOrEmpty(selected) && !Directory.Exists(selected))
			{
				selected = Path.GetDirectoryName(selected);
			}
			return GetFolderNode(selected);
		}

		/// <summary>Adds and removes the sub-folder nodes of a node already filled, keeping the nodes that stay.</summary>
		private void UpdateChildNodes(TreeNode node)
		{
			if (node.Nodes.Count == 1 && node.Nodes[0].Name == PlaceholderName)
			{
				return;
			}
			string[] subs = new DSFFolder(GetFolderNodePath(node)).GetSubFolders();
			foreach (TreeNode child in node.Nodes.Cast<TreeNode>().Where(c => !subs.Contains(c.Name, StringComparer.OrdinalIgnoreCase)).ToArray())
			{
				node.Nodes.Remove(child);
			}
			for (int i = 0; i < subs.Length; i++)
			{
				if (!node.Nodes.ContainsKey(subs[i]))
				{
					TreeNode child = CreateNode(subs[i]);
					if (new DSFFolder(subs[i]).GetSubFolders().Length == 0)
					{
						child.Nodes.Clear();
					}
					node.Nodes.Insert(i, child);
				}
			}
		}

		/// <summary>Watches the selected folder and its parent for folders made, removed or renamed (UI thread).</summary>
		private void WatchSelectedFolder()
		{
			watchers.ForEach(w => w.Dispose());
			watchers.Clear();
			string selected = SelectedFolderNodePath;
			if (notifyWindow == null || !Directory.Exists(selected))
			{
				return;
			}
			foreach (string folder in new[] { selected, Path.GetDirectoryName(selected) }.Where(Directory.Exists))
			{
				var watcher = new FileSystemWatcher(folder) { NotifyFilter = NotifyFilters.DirectoryName };
				watcher.Created += OnFolderChanged;
				watcher.Deleted += OnFolderChanged;
				watcher.Renamed += OnFolderChanged;
				watcher.EnableRaisingEvents = true;
				watchers.Add(watcher);
			}
		}

		/// <summary>Notes the folder that changed and tells the window once until it has asked.</summary>
		private void OnFolderChanged(object sender, FileSystemEventArgs e)
		{
			Control window = notifyWindow;
			lock (changeLock)
			{
				changedFolders.Add(Path.GetDirectoryName(e.FullPath));
				if (notifyPosted || window == null || window.IsDisposed || !window.IsHandleCreated)
				{
					return;
				}
				notifyPosted = true;
			}
			try
			{
				window.BeginInvoke((Action)(() =>
				{
					var m = System.Windows.Forms.Message.Create(window.Handle, ChangeNotifyMessage, IntPtr.Zero, IntPtr.Zero);
					window.WindowTarget.OnMessage(ref m);
				}));
			}
			catch (InvalidOperationException)
			{
				// the window closed meanwhile
			}
		}
	}
}
