/*
 * Hosts the folder tree pane. It fills the tree with the controller's root node, restores the last
 * selected folder, and forwards selection changes, renames and right-click menus to the
 * controller. Each completed selection passes through SelectTreeNode, which connects network
 * folders, notifies the controller, updates menus and saves the path to settings. Renaming is
 * checked by canLabelEdit and EventCanRename before the edit starts, and by name, dot,
 * path-length, recipe-save and rename-result checks after it. Controller notifications and the
 * WM_REFRESH_FILEFOLDER message make the tree reselect a node, setting the forceSelectNode flag
 * before the selection is made.
 */
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.Win32;
using Selnevel.Jalletor.Dsf.Folder;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View.Folder
{
    /// <summary>
    /// フォルダビュー クラス
    /// </summary>
    public class DAPFolderView : DAPFolderViewBase
    {
        /// <summary>
        /// Custom window message whose WParam and LParam are handed to EventReceiveChangeNotify in
        /// WndProc.
        /// </summary>
        private const int WM_REFRESH_FILEFOLDER = 0x0401;

        DAPFolderContextMenuWindow contextMenuWindow;

        /// <summary>
        /// The node for which a context menu was last opened. IsEditing uses it to detect a label
        /// edit started from that menu.
        /// </summary>
        TreeNode lastContextMenuNode;
        /// <summary>
        /// True only from an allowed BeforeLabelEdit until the end of AfterLabelEdit. While it is
        /// set, WndProc ignores refresh messages.
        /// </summary>
        bool isLabelEditing;
        /// <summary>
        /// Cleared when the view loses focus. Set again when another node is selected, when a
        /// context menu opens, or after a refused or cancelled edit. While false, the next
        /// BeforeLabelEdit is refused and sets it back to true.
        /// </summary>
        bool canLabelEdit = true;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// DAPTreeView インスタンスを取得します。
        /// </summary>
        public DAPFolderTreeView FolderTreeView { get { return this.folderTreeView; } }

        protected override bool IsEditing
        {
            get
            {
                bool isEditing = false;

                // A null context-menu node counts as not editing. Editing is reported if either
                // the tree has an open edit box or that node is in edit mode.
                bool isAfterContextMenu = this.lastContextMenuNode is null ? false : this.lastContextMenuNode.IsEditing;
                if ((this.FolderTreeView.GetEditControl() != IntPtr.Zero) || isAfterContextMenu)
                {
                    isEditing = true;
                }

                return isEditing;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        public DAPFolderView(Controller.DAPController mainController, string viewName) : base(mainController, viewName)
        {
            // Hooks the rename, Load and Leave handlers before the tree is filled.
            InitializeComponent();

            // テキスト登録
            SetText();

            isFolderView = true;

            // バックカラー設定
            this.folderTreeView.BackColor = DAPConst.ControlBackColor;

            // ノードアイコン用にイメージリストを与えておく
            this.folderTreeView.ImageListHandle = mainController.FolderSmallIconListHandle;

            // ラベル編集を有効にする
            this.folderTreeView.LabelEdit = true;

            // コンテキストメニュー用のウィンドウ初期化
            this.contextMenuWindow = new DAPFolderContextMenuWindow(this, mainController);

            // ルートノード取得
            TreeNode rootNode = mainController.EventGetRootFolderNode.Request();
            // A null root leaves the tree empty, and the rest of the constructor still runs.
            if (rootNode != null)
            {
                this.folderTreeView.Nodes.Add(rootNode);
            }

            // The main window is hidden while the last selected node is looked up and shown again
            // in finally, so it reappears even if the lookup throws.
            try
            {
                DAPMainWindow.Instance.Hide();
                // Uses the primary and secondary paths stored on the controller. The node found is
                // kept in BeforeSelectedNode and applied in the Load handler.
                this.BeforeSelectedNode = mainController.EventGetLastSelectedFolderNode.Request(mainController.LastSelectedFolderNodePrimaryPath, mainController.LastSelectedFolderNodeSecondaryPath);
            }
            finally
            {
                DAPMainWindow.Instance.Show();
            }

            // Notifyイベント登録
            mainController.EventRegisterChangeNotify.Request(this.Handle);

            // The handle registered just above is this view's window, whose WndProc handles
            // WM_REFRESH_FILEFOLDER. These handlers then subscribe to the controller events for
            // moving, selection changes, forced selection, refresh completion and focus return.
            AddNotifyEventHandler();
        }

        /// <summary>
        /// フォルダビューのload
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DAPFolderView_Load(object sender, EventArgs e)
        {
            // Falls back to the node restored in the constructor only when nothing has been
            // selected yet.
            if (this.CurrentSelectedNode is null)
            {
                this.CurrentSelectedNode = this.BeforeSelectedNode;
            }

            if (!(this.CurrentSelectedNode is null))
            {
                // Selection is deferred until the main window is shown. The lambda reads
                // CurrentSelectedNode when it runs, not when it is subscribed, so a later
                // selection wins.
                mainController.EventMainWindowShown.Notify += () =>
                {
                    this.folderTreeView.Select();

                    // Set before SetSelectedNode so that the selection made next is flagged as
                    // forced. ChangeTab reads the same flag.
                    forceSelectNode = true;
                    this.folderTreeView.SetSelectedNode(this.CurrentSelectedNode);
                    // Checked again because the handler runs later, when the node may already have
                    // been cleared.
                    if (!(this.CurrentSelectedNode is null))
                    {
                        this.CurrentSelectedNode.Expand();
                    }
                };
            }
        }

        /// <summary>
        /// ラベル編集開始イベントハンドラ
        /// </summary>
        private void folderTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            //リネーム可能かどうかをチェック　DG2105_0139対応
            if ((canLabelEdit == false) || (mainController.EventCanRename.Request(e.Node) == false)) //DG2111_0039対応
            {
                // Refusing the edit also re-arms canLabelEdit. A first attempt blocked after the
                // view regained focus therefore lets the next attempt through, provided
                // EventCanRename allows it.
                e.CancelEdit = true;
                this.canLabelEdit = true;
                return;
            }
            isLabelEditing = true;
        }

        /// <summary>
        /// ラベル編集完了イベントハンドラ
        /// </summary>
        private void folderTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // A null label means no new text was committed. Drive nodes get their Text
                // restored from Name, and other nodes keep their current text.
                if (e.Label is null)
                {
                    if (mainController.EventIsDriveNode.Request(e.Node))
                    {
                        e.Node.Text = e.Node.Name;
                    }
                    return;
                }

                // Surrounding spaces are removed before the same-name check and before the rename.
                // For example, " Photos " is compared and renamed as "Photos".
                string label = e.Label.Trim();

                //同じ名前の場合は何もしない DG2105_0139対応
                if (label == e.Node.Text)
                {
                    e.CancelEdit = true;
                    return;
                }

                //ドット文字列始まりのフォルダを作成しようとした場合はエラー
                if ((e.Label != null) && (e.Label.StartsWithDot()))
                {
                    DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1048, MessageBoxIcon.Exclamation);
                    e.CancelEdit = true;
                    return;
                }

                // The path length is checked only for nodes whose Tag is a DSFFolder. Other nodes
                // go straight to the recipe-save and rename steps.
                if (e.Node.Tag is DSFFolder folder)
                {
                    try
                    {
                        // Joins the parent directory of the current folder with the new name. For
                        // example, renaming C:\A\Old to New gives C:\A\New, which is 8 characters
                        // and accepted. Any result over 248 characters is reported as too long.
                        if (Path.Combine(Path.GetDirectoryName(folder.Path), label).Length > 248){
                            throw new PathTooLongException();
                        }
                    }
                    catch (PathTooLongException)
                    {
                        DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0875, MessageBoxIcon.Exclamation); //パスが長すぎて処理ができない
                        e.CancelEdit = true;
                        return;
                    }
                    catch // 想定されている例外以外の場合は、エラー内容を詳しく表示しない
                    {
                        e.CancelEdit = true;
                        return;
                    }
                }

                // The recipe save dialog is offered only when the renamed node is the selected
                // one. A false result cancels the rename.
                if (e.Node.Equals(this.folderTreeView.SelectedNode))
                {
                    if (mainController.EventShowRecipeSaveDialog.Request(e.Node) == false)
                    {
                        e.CancelEdit = true;
                        return;
                    }
                }

                // Any non-zero return from EventRenameFolder is treated as failure, and the label
                // reverts.
                if (mainController.EventRenameFolder.Request(e.Node, label) != 0)
                {
                    e.CancelEdit = true;
                }
            }
            finally
            {
                // Runs on every return path above, so isLabelEditing is always cleared and each
                // cancellation re-arms canLabelEdit.
                isLabelEditing = false;

                if (e.CancelEdit)
                {
                    this.canLabelEdit = true;
                }
            }
        }

        /// <summary>
        /// Leaveイベントハンドラ
        /// </summary>
        private void DAPFolderView_Leave(object sender, EventArgs e)
        {
            // Losing focus blocks the next label-edit attempt once. See canLabelEdit.
            this.canLabelEdit = false;
        }

        /// <summary>
        /// NotifyイベントハンドラのAdd
        /// </summary>
        private void AddNotifyEventHandler()
        {
            this.mainController.EventCanMoveFileOrFolder.Notify += this.CanMoveFileOrFolder;
            this.mainController.EventChangeSelectedFolderNode.Notify += this.NotifyChangeSelectedFolderNode;
            this.mainController.EventForceSelectNode.Notify += this.ForceSelectNode;
            this.mainController.EventRefreshFolderTreeComplete.Notify += this.NotifyRefreshTreeNodeComplate;
            this.mainController.EventBringBackFocusView.Notify += this.NotifyBringBackFocusView;
            // The lambda returns IsSelectedTab at call time, so whoever raises the event gets the
            // current tab state.
            this.mainController.EventFolderViewIsSlectedTab.Notify += () => { return this.IsSelectedTab; };
        }

        /// <summary>
        /// テキスト登録
        /// </summary>
        private void SetText()
        {
            // The Tag holds the resource text for the tab name and replaces the literal that
            // InitializeComponent set.
            this.Tag = DAPStrings.Properties.Resources.LOCAL0226; // フォルダ
        }

        /// <summary>
        /// 渡されたノードをノードを強制的に選択する
        /// </summary>
        /// <param name="targetNode">対象ノード</param>
        /// <param name="sameCheck">強制選択した判定を行うか</param>
        private void ForceSelectNode(TreeNode targetNode, bool sameCheck = true)
        {
            // Null targets are ignored. Both the refresh notification and WndProc can pass null
            // here.
            if (targetNode is null)
            {
                return;
            }

            // With sameCheck, nothing happens when the selected node's FullPath already equals the
            // target's. FullPath is compared, not the reference, so an equivalent node rebuilt by
            // a refresh counts as the same.
            if (sameCheck == true)
            {
                //現在の選択ノードと指定ノードが違うかを見る。
                if ((this.folderTreeView.SelectedNode == null) ||
                    (this.folderTreeView.SelectedNode.FullPath != targetNode.FullPath))
                {
                    forceSelectNode = true;
                    this.folderTreeView.SetSelectedNode(targetNode);
                    this.folderTreeView.Focus();
                }
            }
            else
            {
                forceSelectNode = true;
                // Without sameCheck, SelectTreeNode runs directly, so the controller is notified
                // even when the tree already shows this node.
                this.SelectTreeNode(targetNode, true);
                this.folderTreeView.Focus();
            }
        }

        /// <summary>
        /// ノードの選択
        /// </summary>
        /// <param name="node">ノード</param>
        protected override void SelectTreeNode(TreeNode node)
        {
            // Re-arms renaming only when the node actually changes, so reselecting the same node
            // keeps a pending block in place.
            if (!(this.CurrentSelectedNode == node))
            {
                this.canLabelEdit = true; //DG2105_0139対応
            }

            // Always passes true, so these selections save sorted data and use the
            // FolderTreeSelect reason.
            this.SelectTreeNode(node, true);
        }

        /// <summary>
        /// ノードの選択
        /// </summary>
        /// <param name="node">ノード</param>
        /// <param name="folderTreeNodeSelected">フォルダビューのノードを選択した場合はtrue</param>
        private void SelectTreeNode(TreeNode node, bool folderTreeNodeSelected)
        {
            // ノードが未選択の場合は処理を抜ける
            if (node is null)
            {
                return;
            }

            // 内部で現在選択中ノードを参照できるように保存しておく
            this.CurrentSelectedNode = node;

            // ネットワークフォルダへの接続に成功した場合のみ処理する
            string selectedNodeRealPath = node.GetRealPath();
            // Stops when the node has no real path or the network connection attempt fails.
            // CurrentSelectedNode has already been updated, but the controller is not notified and
            // settings are not saved.
            if ((JALLETORExtension.IsNullOrEmpty(selectedNodeRealPath)) || (JALLETORUtility.ConnectNetworkFolder(DAPMainWindow.Instance.Handle, selectedNodeRealPath) == false))  //遅いネットワーク対応
            {
                return;
            }

            DAPReasonForChangedTreeNode reason = DAPReasonForChangedTreeNode.FolderTreeSelect;

            // The reason becomes SynchronizedBookmarkTree only for selections that did not come
            // from the folder tree, and only while the bookmark view is selected.
            if ((!folderTreeNodeSelected) && (mainController.IsBookmarkSelected))
            {
                reason = DAPReasonForChangedTreeNode.SynchronizedBookmarkTree;
            }

            if (folderTreeNodeSelected)
            {
                // Sorted data is saved only for folder-tree selections, before the controller is
                // told the node changed.
                mainController.EventSaveSortedData.Request();
            }

            // 選択ノード変更を通知
            this.mainController.EventSelectedTreeNodeChanged.Request(node, reason);

            // 画面の状態に合うようメニューの状態を調整
            this.mainController.EventUpdateMenuEnable.Request(node, reason);
            // The real path is saved to user settings on every completed selection, so settings
            // are written each time the folder changes.
            Properties.Settings.Default.LastSelectedFolderNodePath = selectedNodeRealPath;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// ContextMenuの表示
        /// </summary>
        /// <param name="node">ノード</param>
        /// <param name="mousePos">表示位置</param>
        protected override void ShowContextMenu(TreeNode node, Point mousePos)
        {
            // Opening a menu re-arms renaming, so a rename chosen from the menu is not refused by
            // an earlier Leave.
            this.canLabelEdit = true; //DG2105_0139対応
            this.lastContextMenuNode = node;

            this.contextMenuWindow.ShowContextMenu(node, mousePos);
        }

        /// <summary>
        /// タブ切り替え
        /// </summary>
        public override void ChangeTab()
        {
            // Nothing happens unless this tab is selected and a node has been chosen.
            if (this.IsSelectedTab == false)
            {
                return;
            }

            if (this.CurrentSelectedNode is null)
            {
                return;
            }

            // ノードを選択状態にする
            if (this.forceSelectNode)
            {
                // A pending forced selection uses the plain overload. Otherwise the overload with
                // two false arguments is used, and DAPTreeView decides what those flags change.
                this.folderTreeView.SetSelectedNode(this.CurrentSelectedNode);
            }
            else
            {
                this.folderTreeView.SetSelectedNode(this.CurrentSelectedNode, false, false);
            }

            // 画面の状態に合うようメニューの状態を調整
            mainController.EventUpdateMenuEnable.Request(this.CurrentSelectedNode, DAPReasonForChangedTreeNode.FolderTreeSelect);
        }

        /// <summary>
        /// ノード選択変更通知
        /// </summary>
        /// <param name="node">ノード</param>
        private void NotifyChangeSelectedFolderNode(TreeNode node)
        {
            // Matches by real path rather than by reference, so the incoming node maps to this
            // tree's own node. An unknown path is ignored.
            TreeNode findNode = mainController.EventGetFolderNode.Request(node.GetRealPath());
            if (findNode is null)
            {
                return;
            }

            // When the tab is visible, the tree selection itself changes. When it is hidden, the
            // node is stored and SelectTreeNode runs with false, which skips saving sorted data
            // and may use the bookmark reason.
            if (this.IsSelectedTab)
            {
                this.forceSelectNode = true;
                this.folderTreeView.SetSelectedNode(findNode);
            }
            else
            {
                this.BeforeSelectedNode = findNode;
                this.SelectTreeNode(findNode, false);
            }
        }

        /// <summary>
        /// ツリーノードのリフレッシュ完了
        /// </summary>
        /// <param name="targetNode">リフレッシュしたノード</param>
        private void NotifyRefreshTreeNodeComplate(TreeNode targetNode)
        {
            this.ForceSelectNode(targetNode, true);
        }

        /// <summary>
        /// Focusを元のビューに戻す
        /// </summary>
        private void NotifyBringBackFocusView()
        {
            // Focus returns here only when the controller reports the folder view as the selected
            // one.
            if (mainController.IsFolderSelected)
            {
                this.Focus(); // フォルダViewにFocusを戻す
            }
        }

        /// <summary>
        /// Windows メッセージ処理
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            int message = m.Msg;

            switch (message)
            {
                case WM_REFRESH_FILEFOLDER: //外部から変更を受け取りたいときに利用する
                    // Refresh messages that arrive during a rename or a folder change are dropped,
                    // not queued for later.
                    if ((isLabelEditing == false) && (isFolderChanging == false))
                    {
                        // ノード更新とプロパティ情報更新を行う
                        TreeNode receiveNode = this.mainController.EventReceiveChangeNotify.Request(m.WParam, m.LParam);
                        this.ForceSelectNode(receiveNode, true);
                    }
                    break;
            }

            // base.WndProc still runs for every message, including the refresh message.
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// フォルダ View のレイアウトを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // folderTreeView
            // 
            this.folderTreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.folderTreeView_BeforeLabelEdit);
            this.folderTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.folderTreeView_AfterLabelEdit);
            // 
            // DAPFolderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "DAPFolderView";
            this.Tag = "フォルダ";
            this.Load += new System.EventHandler(DAPFolderView_Load);
            this.Leave += new EventHandler(this.DAPFolderView_Leave);
            this.ResumeLayout(false);
        }
    }
}
