/*
 * Hosts one tree view that serves as either a folder view or a bookmark view, depending on
 * isFolderView, and handles selection, expand and collapse, context menus and file drag and drop
 * by passing each action to the main controller. Each selection change goes through BeforeSelect,
 * which filters clicks by where they landed. AfterSelect then asks the controller's recipe save
 * dialog and either calls the SelectTreeNode hook or goes back to BeforeSelectedNode. The
 * forceSelectNode flag lets one programmatic reselect pass BeforeSelect with no checks. Drag and
 * drop chooses copy or move in GetDropEffects, highlights the node under the pointer, and leaves
 * the actual transfer to the controller.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View.View.Folder
{
    // フォルダビュー/ブックマークビューの基底クラス
    public class DAPFolderViewBase : DAPPaletteView
    {
        //  フィールド

        // フォルダビューか？
        protected bool isFolderView;
        // 強制的に指定ノードを選択するか
        protected bool forceSelectNode;
        // フォルダビューで一覧を変更中か
        protected bool isFolderChanging;

        // プロパティ
        public TreeNode CurrentSelectedNode
        {
            get { return currentSelectedNode; }
            protected set { currentSelectedNode = value; }
        }
        /// <summary>
        /// In the folder view a null assignment is ignored, so the last real node stays available
        /// for AfterSelect to go back to after a cancelled dialog. The bookmark view may clear it.
        /// </summary>
        public TreeNode BeforeSelectedNode
        {
            get { return beforeSelectedNode; }
            protected set
            {
                if (isFolderView && value == null)
                {
                    return;
                }
                beforeSelectedNode = value;
            }
        }

        // ドラッグ中にハイライトを表示するノード
        private TreeNode dragOverNode;
        // ドラッグ中にハイライトを表示するノードの元の色（未記憶の場合はEmpty）
        private Color dragOverNodeForeColor = Color.Empty;
        /// <summary>
        /// Both colors are Empty while no node is highlighted. DragOver stores a node's colors and
        /// ResetDragOverNode restores them and empties them again.
        /// </summary>
        private Color dragOverNodeBackColor = Color.Empty;

        // 現在選択中のノード
        private TreeNode currentSelectedNode;

        // 変更前のノード
        private TreeNode beforeSelectedNode;


        // サブコントロール

        #region コンポーネントデザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created in InitializeComponent, which also wires every tree event this class handles.
        /// </summary>
        protected DAPFolderTreeView folderTreeView;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.folderTreeView = new DAPFolderTreeView();
            this.SuspendLayout();
            // 
            // folderTreeView
            // 
            this.folderTreeView.AllowDrop = true;
            this.folderTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.folderTreeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.folderTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.folderTreeView.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.folderTreeView.ForeColor = System.Drawing.SystemColors.Window;
            this.folderTreeView.HideSelection = false;
            this.folderTreeView.LineColor = System.Drawing.Color.White;
            this.folderTreeView.Location = new System.Drawing.Point(2, 2);
            this.folderTreeView.Name = "folderTreeView";
            this.folderTreeView.ShowNodeToolTips = true;
            this.folderTreeView.Size = new System.Drawing.Size(296, 296);
            this.folderTreeView.TabIndex = 0;
            this.folderTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.folderTreeView_BeforeSelect);
            this.folderTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.folderTreeView_AfterSelect);
            this.folderTreeView.BeforeCollapse += new TreeViewCancelEventHandler(folderTreeView_BeforeCollapse);
            this.folderTreeView.AfterCollapse += new TreeViewEventHandler(folderTreeView_AfterCollapse);
            this.folderTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.folderTreeView_BeforeExpand);
            this.folderTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.folderTreeView_ItemDrag);
            this.folderTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.folderTreeView_NodeMouseClick);
            this.folderTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.folderTreeView_DragDrop);
            this.folderTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.folderTreeView_DragOver);
            this.folderTreeView.DragLeave += new System.EventHandler(this.folderTreeView_DragLeave);
            this.folderTreeView.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.folderTreeView_QueryContinueDrag);
            this.folderTreeView.Enter += new EventHandler(folderTreeView_Enter);
            this.folderTreeView.Leave += new EventHandler(folderTreeView_Leave);
            this.folderTreeView.MouseUp += new MouseEventHandler(folderTreeView_MouseUp);
            // 
            // DAPFolderViewBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.folderTreeView);
            this.Name = "DAPFolderViewBase";
            this.Size = new System.Drawing.Size(300, 300);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-only constructor. It does not call InitializeComponent, so no tree view is
        /// created.
        /// </summary>
        internal DAPFolderViewBase() : base() {return;} //デザイナー用

        // コンストラクタ
        public DAPFolderViewBase(DAPController mainController, string viewName) : base(mainController, viewName)
        {
            // Must run before anything else touches folderTreeView, since the tree and its
            // handlers are created here.
            InitializeComponent();

            // ダブルバッファリングを行う
            DoubleBuffered = true;

            BackColor = DAPConst.ControlBackColor;
        }

        // ツリーノードの選択状態を変更する直前
        private void folderTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Callers set this flag just before a programmatic reselect. It is cleared here, so
            // only the next selection skips every check, including the update of
            // BeforeSelectedNode.
            if (forceSelectNode)
            {
                forceSelectNode = false;
                return;
            }

            // 選択前のノードを保持しておく
            BeforeSelectedNode = folderTreeView.SelectedNode;
            // Keyboard selection is always allowed once the previous node is stored. Mouse and
            // other actions go through the hit test below.
            if (e.Action == TreeViewAction.ByKeyboard)
            {
                return;
            }

            // ツリーノードのラベル、イメージ領域をクリックした場合のみ選択状態を変更できるようにする
            TreeViewHitTestInfo info = folderTreeView.HitTest(folderTreeView.PointToClient(new Point(
                                                        Cursor.Position.X, Cursor.Position.Y)));
            // The live cursor position is used because the cancel event carries no point. A click
            // on the indent, the plus/minus button or the blank part of a row fails this test.
            bool isLabelImageArea =
                (info.Location == TreeViewHitTestLocations.Label) ||
                (info.Location == TreeViewHitTestLocations.Image);

            // 選択ノードをもう一度クリックした時は何もしない
            bool isAlreadySelected = folderTreeView.SelectedNode != null && folderTreeView.SelectedNode == info.Node;

            // もう一度クリックしたノードが既に選択中の種類と同じ情報ならば何もしない
            bool isSelectedSameDevice = (isFolderView && mainController.IsFolderSelected) || (!isFolderView && mainController.IsBookmarkSelected);

            // マウス操作以外でブックマークが未選択の場合は選択しない
            bool isNotSelected = !isFolderView && folderTreeView.SelectedNode == null;
            // Cancels when the click missed the label or icon, when the already selected node is
            // hit again while this kind of view is already the active source, or when a non-mouse
            // action would select into an empty bookmark view.
            if (!isLabelImageArea || (isAlreadySelected && isSelectedSameDevice) ||
                (e.Action != TreeViewAction.ByMouse && isNotSelected))
            {
                e.Cancel = true;
            }
        }

        // ツリーノードの選択状態が変更された後
        private void folderTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // While this palette tab is not the selected one, selection changes skip both the save
            // dialog and SelectTreeNode.
            if (IsSelectedTab == false)
            {
                return;
            }

            // ツリービューのノードをクリックする前に表示していた画像が
            // レシピ編集済みだったら、保存ダイアログを表示する
            if (ShowRecipeSaveDialog(BeforeSelectedNode, e.Node) == true)
            {
                // The derived view acts on the new node only after the save dialog returns true.
                SelectTreeNode(e.Node);
            }
            else
            {
                // キャンセルされた場合は変更前のノードを選択状態に戻す
                try
                {
                    // Set before reselecting, so the BeforeSelect raised by SetSelectedNode
                    // returns early and neither cancels the reselect nor overwrites
                    // BeforeSelectedNode. The finally clears the flag if no BeforeSelect was
                    // raised.
                    forceSelectNode = true;
                    folderTreeView.SetSelectedNode(BeforeSelectedNode, false, false);
                    folderTreeView.Focus();
                }
                finally
                {
                    forceSelectNode = false;
                }
            }
        }

        // ツリービューのノードを展開する前
        private void folderTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // A wait cursor and suspended layout cover the controller's expand request. The second
            // argument is true in the bookmark view, and a false reply cancels the expansion.
            Cursor.Current = Cursors.WaitCursor;
            SuspendLayout();

            // 展開できない場合はFALSEが返され、開かない
            e.Cancel = !mainController.EventExpandTreeNode.Request(e.Node, !isFolderView);

            ResumeLayout(false);
            Cursor.Current = Cursors.Default;
        }

        // ツリービューノードを折りたたむ前
        private void folderTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // 折りたたむのがデスクトップならレシピ編集保存ダイアログを表示する
            if (mainController.EventIsDesktopNode.Request(e.Node) == true)
            {
                // Collapsing a desktop node always asks the general save dialog, whatever is
                // selected. A false answer keeps the node expanded.
                if (ShowRecipeSaveDialog() == false) e.Cancel = true;
                return;
            }

            // 選択中のノードの親が折り畳まれる場合はレシピ編集保存確認をする
            TreeNode current = CurrentSelectedNode != null ? CurrentSelectedNode.Parent : null;
            // Walks up from the selected node's parent. Collapsing the selected node itself or an
            // unrelated branch asks nothing; only collapsing an ancestor asks, passing the
            // collapsed node.
            while (current != null)
            {
                if (e.Node == current)
                {
                    bool isShowRecipeSaveDialog = mainController.EventShowRecipeSaveDialog.Request(e.Node);
                    if (isShowRecipeSaveDialog == false) e.Cancel = true;
                    break;
                }
                current = current.Parent;
            }
        }

        // ツリービューのノードを折りたたんだ後
        private void folderTreeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // With nothing selected, no hidden selection can need moving.
            if (CurrentSelectedNode == null)
            {
                return;
            }

            // 画像の変更通知を抑止する
            mainController.SortedTotalThumbnailList.ForEach(i => i.IsModificationStopped = true);

            // Thumbnail modification notices stay suppressed while this runs. If the collapse
            // hides the selected node, selection moves to the collapsed ancestor. Example: with C
            // selected under A\B, collapsing A walks from B to A, matches A, and selects A.
            TreeNode node = e.Node;
            TreeNode parentNode = CurrentSelectedNode.Parent;

            while (parentNode != null)
            {
                if (parentNode == node)
                {
                    // Lets the BeforeSelect raised by this SetSelectedNode through with no checks.
                    forceSelectNode = true;
                    folderTreeView.SetSelectedNode(node);
                    break;
                }
                parentNode = parentNode.Parent;
            }

            // 画像の変更通知を再開する
            mainController.SortedTotalThumbnailList.ForEach(i => i.IsModificationStopped = false);
        }

        // ツリーノードのどこかでクリックした時
        private void folderTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // ツリーノードのラベル、イメージ領域以外でクリックされた時は選択状態を変更しない
            TreeViewHitTestInfo info = folderTreeView.HitTest(folderTreeView.PointToClient(new Point(
                                                        Cursor.Position.X, Cursor.Position.Y)));

            // Clicking the node that is already selected raises no selection change. This handler
            // therefore decides, for left clicks on a label or icon only, whether to run
            // AfterSelect anyway.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if ((info.Location == TreeViewHitTestLocations.Label) ||
                    (info.Location == TreeViewHitTestLocations.Image))
                {
                    TreeNode node = info.Node;

                    // 未選択状態または選択中のノードを再度クリックしたか
                    bool isSameOrNoSelection =
                        folderTreeView.SelectedNode == null || folderTreeView.SelectedNode == node;

                    // コレクション選択中であれば、レシピ編集保存ダイアログでOKされた場合に選択し直す
                    bool isNeedRecipeSaveDialog =
                        mainController.IsCollectionSelected && (isSameOrNoSelection && ShowRecipeSaveDialog());

                    // With a collection active, clicking the selected node, or any node when
                    // nothing is selected, reselects once the save dialog returns true. If this
                    // stays false, including after a declined dialog, the cross-view checks below
                    // decide.
                    if (isNeedRecipeSaveDialog == false)
                    {
                        // isSelected is true when the other kind of view currently provides the
                        // selection. This view's path comes from the clicked node and the other
                        // view's path from the controller.
                        bool isSelected =
                            (isFolderView && mainController.IsBookmarkSelected) ||
                            (!isFolderView && mainController.IsFolderSelected);
                        string folderPath = isFolderView ? node.GetRealPath() : mainController.EventGetSelectedFolderPath.Request(null, false);
                        string bookmarkPath = isFolderView ? mainController.EventGetSelectedBookmarkPath.Request() : node.GetRealPath();

                        // 異なる種類のビューが選択中の場合のみ選択し直す
                        isNeedRecipeSaveDialog =
                            isSelected &&
                            (
                              // フォルダとブックマークで同じパスが選択されている場合
                              (folderPath == bookmarkPath) ||
                              // 選択中のノードを再度クリックし、レシピ編集保存ダイアログでOKされた場合
                              (isSameOrNoSelection && ShowRecipeSaveDialog())
                            );

                        // ブックマークビューで同じパスが選択されている場合は変更前のノードとして保持する
                        if (!isFolderView && (folderPath == bookmarkPath))
                        {
                            // In the bookmark view, a clicked bookmark whose path matches the
                            // selected folder becomes BeforeSelectedNode, so a later cancel in
                            // AfterSelect goes back to it.
                            BeforeSelectedNode = node;
                        }
                    }

                    // AfterSelect is called directly with a mouse action, so the save dialog and
                    // SelectTreeNode run even when the clicked node was already selected.
                    if (isNeedRecipeSaveDialog == true)
                    {
                        // クリックしたノードを選択状態にして選択後の処理を行う
                        if (folderTreeView.SelectedNode != node)
                        {
                            folderTreeView.SetSelectedNode(node, false, false);
                        }
                        folderTreeView_AfterSelect(folderTreeView, new TreeViewEventArgs(folderTreeView.SelectedNode, TreeViewAction.ByMouse));
                    }
                }
            }
        }

        // ツリービューでマウスのボタンをはなしたとき
        private void folderTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            // Uses the event's own client coordinates. A right-button release over an icon, label
            // or state image passes that node to ShowContextMenu, which does nothing in this
            // class.
            TreeViewHitTestInfo info = folderTreeView.HitTest(e.Location);

            // 右クリックの場合にコンテキストメニュー表示
            if (e.Button == MouseButtons.Right)
            {
                if (info.Location == TreeViewHitTestLocations.Image || info.Location == TreeViewHitTestLocations.Label ||
                    info.Location == TreeViewHitTestLocations.StateImage)
                {
                    ShowContextMenu(info.Node, e.Location);
                }
            }
        }

        /// <summary>
        /// Tells the controller which view has focus. Leaving the tree reports a view that is
        /// neither the folder view nor the thumbnail view.
        /// </summary>
        private void folderTreeView_Enter(object sender, EventArgs e)
        {
            mainController.EventChangeViewFocusOrClipBoardData.Request(DAPFocusView.FolderView);
        }

        private void folderTreeView_Leave(object sender, EventArgs e)
        {
            mainController.EventChangeViewFocusOrClipBoardData.Request(DAPFocusView.NotFolderOrThumbnailView);
        }

        // ドラッグ時にドラッグ情報をセットする
        private void folderTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The drag carries the node's real path as a one-item FileDrop, a flag set when the
            // bookmark view is the source, and the node text. GetDropEffects reads the bookmark
            // flag back.
            TreeNode node = e.Item as TreeNode;

            DataObject data = new DataObject();
            data.SetData(DataFormats.FileDrop, new string[] { node.GetRealPath() });

            // ドラッグ元がブックマークであればその情報を設定する
            data.SetData(JALLETORConst.IsDragFromBookmark, !isFolderView);

            // ドラッグ元のノード名を設定する
            data.SetData(JALLETORConst.IsDragFromFolderBookmark, node.Text);

            // A folder is offered for any effect, a bookmark only for copy. DoDragDrop returns
            // only when the drag ends.
            folderTreeView.DoDragDrop(data, isFolderView ? DragDropEffects.All : DragDropEffects.Copy);
        }

        // ドラッグ中のドラッグ効果情報をセットする
        private void folderTreeView_DragOver(object sender, DragEventArgs e)
        {
            // The effect is recomputed on every DragOver, so modifier keys and the hovered node
            // take effect as the pointer moves.
            e.Effect = GetDropEffects(e);

            // ドラッグ中のノードをハイライト表示
            TreeNode node = folderTreeView.HitTest(PointToClient(new Point(e.X, e.Y))).Node;

            // The highlight changes only when the pointer enters a different node. Moving within
            // the same node or over blank space keeps the current highlight.
            if (node != null && node != dragOverNode)
            {
                // 他にハイライト表示されているノードがあれば解除しておく
                ResetDragOverNode();

                // 選択状態と同じノードの場合は先に選択状態を解除しておく
                if (node == CurrentSelectedNode)
                {
                    // The selected node is deselected while highlighted. ResetDragOverNode selects
                    // it again when the highlight is removed.
                    folderTreeView.SetSelectedNode(null, false, false);
                }

                // 強調表示のためのノードの色を記憶しておく
                dragOverNodeForeColor = node.ForeColor;
                // The stored colors may be Empty when the node uses the tree's default colors.
                // Restoring Empty returns it to those defaults.
                dragOverNodeBackColor = node.BackColor;

                // ノードをハイライト表示する
                node.ForeColor = SystemColors.HighlightText;
                node.BackColor = SystemColors.Highlight;

                // ハイライト状態を記憶しておく
                dragOverNode = node;
            }

            // ドラッグスクロールを行う
            folderTreeView.DragScroll();
        }

        private void folderTreeView_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // [Esc]キーの場合はドラッグを中止する
            if (e.EscapePressed == true)
            {
                // Esc cancels the drag. On a drop, the layout manager's drag flag is cleared here,
                // and DragDrop's finally clears it as well.
                e.Action = DragAction.Cancel;
                return;
            }

            if (e.Action == DragAction.Drop)
            {
                DAPLayoutManager.Instance.DragDropFlag = false;
            }
        }

        // ドロップした時にファイルを移動またはコピーする
        private void folderTreeView_DragDrop(object sender, DragEventArgs e)
        {

            try
            {

                // Anything other than a file list is ignored. Every early return still runs the
                // finally block.
                if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == false)
                {
                    return;
                }

                // ドラッグデータからドロップファイル群を取得する
                string[] dropFiles = e.Data.GetData(DataFormats.FileDrop, false) as string[];
                if (dropFiles == null || dropFiles.Length == 0)
                {
                    return;
                }

                // ヒットテストでドロップ位置のフォルダを取得する
                TreeNode dropDst = folderTreeView.HitTest(PointToClient(new Point(e.X, e.Y))).Node;
                if (dropDst == null)
                {
                    return;
                }

                // ノードからドロップされるフォルダパスを取得する
                String dropDstFolderPath = dropDst.GetRealPath();
                if (dropDstFolderPath.IsNullOrEmpty())
                {
                    return;
                }

                // A move first checks the recipe save state of the affected images and stops on a
                // false answer. A copy skips this check.
                if (e.Effect == DragDropEffects.Move)
                {
                    if (CanMoveFileOrFolder(dropFiles, dropDstFolderPath) == false)
                    {
                        return;
                    }
                }

                // 画像処理のスレッドを停止する
                mainController.EventStopThumbnailProcessing.Request(dropDstFolderPath, dropFiles);

                // ドロップ効果に応じた処理を行う
                switch (e.Effect)
                {
                    // All is handled as a copy. GetDropEffects itself returns only None, Copy or
                    // Move.
                    case DragDropEffects.Copy:
                    case DragDropEffects.All:
                        mainController.EventCopyFiles.Request(DAPMainWindow.Instance.Handle, dropFiles, dropDstFolderPath, false);
                        break;

                    case DragDropEffects.Move:
                        mainController.EventMoveFiles.Request(DAPMainWindow.Instance.Handle, dropFiles, dropDstFolderPath, false);
                        break;
                }
            }
            catch (Exception)
            {
                // Any exception ends the drop without a message.
                return;
            }
            finally
            {
                // Always runs, clearing the drag flag and restoring the highlighted node.
                DAPLayoutManager.Instance.DragDropFlag = false;

                // ドラッグに使ったノードのハイライト表示状態を戻しておく
                ResetDragOverNode();
            }
        }

        // ツリーノードからポインターが離れたとき
        private void folderTreeView_DragLeave(object sender, EventArgs e)
        {
            // ドラッグ中にハイライト表示していたノードを戻しておく
            ResetDragOverNode();
        }

        /// <summary>
        /// Hook for derived views, called from AfterSelect once the save dialog allows the change.
        /// It is empty here.
        /// </summary>
        protected virtual void SelectTreeNode(TreeNode node){}

        // コンテキストメニューを表示する
        protected virtual void ShowContextMenu(TreeNode node, Point mousePos){}

        // レシピ変更タブの状態によってフォルダビュー切り替え前処理を行う
        protected bool ShowRecipeSaveDialog()
        {
            // Requests the general save dialog, without source or destination nodes.
            return ShowRecipeSaveDialog(null,null);
        }

        private bool ShowRecipeSaveDialog(TreeNode sourceNode,TreeNode destNode)
        {
            bool ret = false;
            try
            {
                // isFolderChanging is true only while the controller request runs. The finally
                // resets it even if the request throws.
                isFolderChanging = true;
                // The node-specific request is used only when both nodes are known. A null
                // BeforeSelectedNode falls back to the general request.
                if (sourceNode != null && destNode != null)
                {
                    ret = mainController.EventShowRecipeSaveDialog.Request(sourceNode, destNode);
                }
                else
                {
                    ret = mainController.EventShowRecipeSaveDialog.Request();
                }
            }
            finally
            {
                isFolderChanging = false;
            }

            // ダイアログでcancelされた場合は
            // 残っているキーダウンイベントがツリーに渡ってしまうことを防ぐため
            // ここでフォーカスを遅延して元に戻す
            if (ret == false)
            {
                // Posted through this control's message queue, so it runs after the current
                // handler returns, while false is returned at once.
                this.BeginInvoke(new Action(() =>
                                                {
                                                    mainController.EventBringBackFocusView.Request();
                                                }));
            }

            return ret;
        }

        // ドロップ効果フラグを得る
        DragDropEffects GetDropEffects(DragEventArgs e)
        {
            // Checks run in order and the first failure returns None. Control.MouseButtons reads
            // the live button state, so drags with any other button are refused.
            if (Control.MouseButtons != MouseButtons.Left)
            {
                // 左ボタン以外のドラッグは許可しない
                return DragDropEffects.None;
            }

            // ブックマーク、コレクションからのドロップは禁止する
            if (
                (isFolderView == false && DAPDragDropUtility.GetDropFormatFlag(e, JALLETORConst.IsDragFromBookmark)) ||
                (DAPDragDropUtility.GetDropFormatFlag(e, JALLETORConst.IsDragFromCollectionThumbnail))
               )
            {
                return DragDropEffects.None;
            }

            // ファイルドロップ以外は全て禁止する
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == false)
            {
                return DragDropEffects.None;
            }

            // ヒットテストでドロップ位置のフォルダを取得する
            TreeNode node = folderTreeView.HitTest(PointToClient(new Point(e.X, e.Y))).Node;
            if (node == null)
            {
                return DragDropEffects.None;
            }

            // ドラッグデータからドロップファイル群、ドロップ先フォルダを取得する
            string[] dropFiles = e.Data.GetData(DataFormats.FileDrop) as string[];

            if (dropFiles == null || dropFiles.Length == 0)
            {
                return DragDropEffects.None;
            }

            // ドロップ元ルートディレクトリ
            string dropSrcRootDir = Path.GetPathRoot(dropFiles[0]);
            if (dropSrcRootDir.IsNullOrEmpty())
            {
                return DragDropEffects.None;
            }

            if (DAPDragDropUtility.IsDropFileFromRecycleBin(dropFiles[0]))
            {
                return DragDropEffects.None;
            }

            // ドロップ先フォルダが取得できないときは
            // ドロップを許可しない
            string dropDstFolderPath = node.GetRealPath();
            // The node must map to an existing directory. A node with no real folder refuses
            // drops.
            if (!JALLETORUtility.DirectoryExists(dropDstFolderPath))
            {
                return DragDropEffects.None;
            }

            // ドロップ先ルートディレクトリ
            string dropDstRootDir = Path.GetPathRoot(dropDstFolderPath);
            // ドロップ先ディレクトリが取得できないときはドロップを許可しない
            if (dropDstRootDir.IsNullOrEmpty())
            {
                return DragDropEffects.None;
            }

            // ドロップ先フォルダがドラッグ元の子フォルダならドロップを許可しない
            if (IsSubFolder(dropDstFolderPath, dropFiles) == true)
            {
                return DragDropEffects.None;
            }

            // Mono's X11 drag hands the drop target no key state (always 0): Ctrl/Shift are read live, as the button above
            int keyState = (Type.GetType("Mono.Runtime") != null) ? (((Control.ModifierKeys & Keys.Control) != 0 ? 8 : 0) | ((Control.ModifierKeys & Keys.Shift) != 0 ? 4 : 0)) : e.KeyState;
            // In the drag key state, bit 8 is Ctrl and bit 4 is Shift. Ctrl is tested first, so
            // Ctrl+Shift copies.
            if ((keyState & 8) == 8)
            {
                // ctrlキーが押されていたらコピー
                return DragDropEffects.Copy;
            }

            if ((keyState & 4) == 4)
            {
                // shiftキーが押されていたら移動
                return DragDropEffects.Move;
            }

            // Without modifiers, a drop onto another root copies and a drop on the same root
            // moves, comparing roots case-insensitively. Example: dragging from C:\Photos to
            // D:\Backup gives roots C:\ and D:\, so Copy. Dragging to c:\Archive gives Move.
            if (String.Compare(dropDstRootDir, dropSrcRootDir, true) != 0)
            {
                return DragDropEffects.Copy;
            }

            return DragDropEffects.Move;
        }

        /// <summary>
        /// ドロップ先フォルダがドラッグ元の子フォルダであるかをチェックする。
        /// </summary>
        /// <param name="dropDstFolderPath">ドロップ先フォルダパス。</param>
        /// <param name="dropFiles">ドラッグ元パスリスト。</param>
        /// <returns>ドロップ先フォルダがドラッグ元の子フォルダである場合：true、子フォルダでない場合：false。</returns>
        private bool IsSubFolder(string dropDstFolderPath, string[] dropFiles)
        {
            bool ret = false;

            // Paths are trimmed of outer separators and split into segments, so whole folder names
            // are compared, not string prefixes.
            string[] dstPath = dropDstFolderPath.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);

            foreach (string srcFilePath in dropFiles)
            {
                // Entries that exist as files are skipped. Any other non-empty entry is treated as
                // a folder.
                if ((!srcFilePath.IsNullOrEmpty()) && !JALLETORUtility.FileExists(srcFilePath))
                {
                    string[] srcPath = srcFilePath.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
                    // The destination is inside the source, or is the source itself, when every
                    // source segment matches the destination's leading segments
                    // case-insensitively. Example: C:\A\B\C gives [C:, A, B, C] and source C:\A\B
                    // gives [C:, A, B]; all match, so true. A source of C:\A\X fails at X.
                    if (dstPath.Length >= srcPath.Length)
                    {
                        ret = true;
                        for (int n = 0; n < srcPath.Length; n++)
                        {
                            if (String.Compare(dstPath[n],srcPath[n],true) != 0)
                            {
                                ret = false;
                                break;
                            }
                        }
                        if (ret == true)
                        {
                            // The first matching source ends the search.
                            break;
                        }
                    }
                }
            }

            return ret;
        }

        // ハイライト状態のノードを戻す
        private void ResetDragOverNode()
        {
            // Restores the saved colors and, if the highlighted node was the selected one, selects
            // it again. With no highlight, it only empties the stored colors.
            if (dragOverNode != null)
            {
                // 選択状態と同じノードの場合はハイライト解除時に
                // 選択状態を再度設定する
                if (dragOverNode == CurrentSelectedNode)
                {
                    folderTreeView.SetSelectedNode(CurrentSelectedNode, false, false);
                }

                // ノードを元の色に戻す
                dragOverNode.ForeColor = dragOverNodeForeColor;
                dragOverNode.BackColor = dragOverNodeBackColor;

                // 記憶していたノードもリセット
                dragOverNode = null;
            }

            // 記憶していた色情報をEmptyにリセット
            if (dragOverNodeForeColor != Color.Empty)
            {
                dragOverNodeForeColor = Color.Empty;
            }
            if (dragOverNodeBackColor != Color.Empty)
            {
                dragOverNodeBackColor = Color.Empty;
            }
        }

        protected bool CanMoveFileOrFolder(String[] moveFiles, String dstFolderPath)
        {
            bool ret = true;
            // Returns true without asking when the selected folder has no real path or is itself
            // the drop destination.
            String currentFolder = CurrentSelectedNode.GetRealPath();
            if (currentFolder.IsNullOrEmpty() || (currentFolder == dstFolderPath))
            {
                return ret;
            }

            // If the selected folder is a moved folder or lies inside one, the general save dialog
            // decides. Otherwise only moved paths that match loaded thumbnails are checked.
            if (FolderWillMove(currentFolder, moveFiles))
            {
                ret = ShowRecipeSaveDialog();
            }
            else
            {
                List<DSFImage> orgImageList = new List<DSFImage>();
                foreach (String path in moveFiles)
                {
                    // Matches by exact FullName, so a path that differs in case or separators
                    // finds no image. If nothing matches, the move is allowed.
                    DSFImage image = mainController.TotalThumbnailList.Find(i=>i.FullName == path);
                    if (image != null)
                    {
                        orgImageList.Add(image);
                    }
                }
                if (orgImageList.Count > 0)
                {
                    ret = mainController.EventShowRecipeSaveDialog.Request(orgImageList.ToArray(), false, null, true, false);
                }
            }

            return ret;
        }

        /// <summary>
        /// Applies IsSubFolder's segment-prefix test to the selected folder. It returns true as
        /// soon as one moved folder equals or contains that folder.
        /// </summary>
        private bool FolderWillMove(String targetFolder, String[] moveFiles)
        {
            if (targetFolder.IsNullOrEmpty())
            {
                return false;
            }

            String[] targetFolderPath = targetFolder.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);

            foreach (String srcFilePath in moveFiles)
            {
                if ((!srcFilePath.IsNullOrEmpty()) && !JALLETORUtility.FileExists(srcFilePath))
                {
                    String[] srcPath = srcFilePath.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
                    if (targetFolderPath.Length >= srcPath.Length)
                    {
                        bool ret = true;
                        for (int n = 0; n < srcPath.Length; n++)
                        {
                            if (String.Compare(targetFolderPath[n], srcPath[n], true) != 0)
                            {
                                ret = false;
                            }
                        }
                        if (ret == true)
                        {
                            return ret;
                        }
                    }
                }
            }
            return false;

        }
    }
}
