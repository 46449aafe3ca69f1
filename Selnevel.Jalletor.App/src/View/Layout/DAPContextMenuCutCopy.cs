/*
 * Builds the Cut and Copy menu items and puts the paths of the current selection on the clipboard
 * as a move or a copy. Two controller subscriptions keep the selected folder path and the focused
 * view current, and GetFiles reads both at click time to choose between the folder path and the
 * targeted image files. Instances come only from the Create factories. Their constructors set up
 * the items, subscribe to the controller events and then attach the items to the given parent.
 * Items built for a preview window are disabled outright rather than given disabling conditions.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Framework;
using System.Collections.Specialized;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    public class DAPContextMenuCutCopy : DAPContextMenu
    {
        private ToolStripMenuItem menuItemCut = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCopy = new ToolStripMenuItem();
        /// <summary>
        /// Real path of the tree node last reported as selected; a null node resets it to empty.
        /// </summary>
        private string selectedFolderPath = string.Empty;
        /// <summary>
        /// Last view reported as focused by the controller; until the first notification arrives it
        /// holds the enum's default value.
        /// </summary>
        private DAPFocusView focusView;

        private DAPContextMenuCutCopy(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow) : base(mainController)
        {
            this.InitContextMenu(isPreviewWindow);
            this.AddNotifyEventHandler();
            parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItems());
        }

        private DAPContextMenuCutCopy(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
        {
            this.InitContextMenu(false);
            this.AddNotifyEventHandler();
            parentMenuItem.Items.AddRange(this.CreateToolStripItems());
        }

        public static DAPContextMenuCutCopy Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
        {
            return new DAPContextMenuCutCopy(mainController, parentMenuItem, isPreviewWindow);
        }

        public static DAPContextMenuCutCopy Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuCutCopy(mainController, parentMenuItem);
        }

        private void menuItemCut_Click(object sender, EventArgs e)
        {
            // An empty list leaves the clipboard untouched, so a click with nothing targeted has
            // no effect.
            List<string> pathList = this.GetFiles();
            if (pathList.Count > 0)
            {
                // The paths are flagged as a move; the paste handler moves files and then clears
                // the clipboard when it reads a Move effect.
                DAPFileUtility.SetMoveFileOnClipboard(pathList.ToArray());
            }
        }

        private void menuItemCopy_Click(object sender, EventArgs e)
        {
            List<string> pathList = this.GetFiles();
            if (pathList.Count > 0)
            {
                DAPFileUtility.SetCopyFileOnClipboard(pathList.ToArray());
            }
        }

        private void InitContextMenu(bool isPreviewWindow)
        {
            this.menuItemCut.Tag = this;
            this.menuItemCopy.Tag = this;

            this.SetMenuItemInfo(this.menuItemCut, "menuItemCut", Resources.LOCAL0041, Keys.X | Keys.Control, string.Empty, this.menuItemCut_Click);
            this.SetMenuItemInfo(this.menuItemCopy, "menuItemCopy", Resources.LOCAL0042, Keys.C | Keys.Control, string.Empty, this.menuItemCopy_Click);

            // In a preview window both items are disabled once and no conditions are registered,
            // so nothing in this class enables them again.
            if (isPreviewWindow)
            {
                this.menuItemCut.Enabled = false;
                this.menuItemCopy.Enabled = false;
            }
            else
            {
                // Cut carries two more conditions than Copy (select-edit and quick-check modes),
                // so Copy can stay available in those modes while Cut cannot.
                this.RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.ThumbnailListCollection | DAPTargetDisableConditions.IsBookmarkOperationalObject, this.menuItemCut);
                this.RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.ThumbnailListCollection | DAPTargetDisableConditions.IsBookmarkOperationalObject, this.menuItemCopy);
            }
        }

        private ToolStripItem[] CreateToolStripItems()
        {
            return new ToolStripItem[]
            {
                this.menuItemCut,
                this.menuItemCopy,
            };
        }

        private void AddNotifyEventHandler()
        {
            this.mainController.EventSelectedTreeNodeChanged.Notify += NotifySelectedTreeNodeChanged;
            this.mainController.EventChangeViewFocusOrClipBoardData.Notify += this.NotifyChangeViewFocusOrClipBoardData;
        }

        private void NotifySelectedTreeNodeChanged(TreeNode node, DAPReasonForChangedTreeNode reasonForChanged, bool folderChanged)
        {
            this.selectedFolderPath = node != null ? node.GetRealPath() : string.Empty;
        }

        private void NotifyChangeViewFocusOrClipBoardData(DAPFocusView focusView, StringCollection stringCollection)
        {
            this.focusView = focusView;
        }

        private List<string> GetFiles()
        {
            List<string> files = new List<string>();
            // When the folder tree has focus, the selected folder path is the whole payload and
            // the image selection is ignored.
            if (this.focusView == DAPFocusView.FolderView)
            {
                files.Add(this.selectedFolderPath);
            }
            else
            {
                // Otherwise the controller is asked for the target images, and null entries in the
                // returned array are skipped.
                Array.ForEach(this.mainController.EventGetApplyTargetImageList.Request(true, true, true), i =>
                {
                    if (i != null)
                    {
                        // A movie is a chain linked through NextMovie, and each link adds its own
                        // path plus its ThmFullName file when that file exists; for example, two
                        // linked parts with one existing ThmFullName file yield three paths.
                        if (i.IsMovieFile)
                        {
                            DSFImage pos = i;
                            while (pos != null)
                            {
                                files.Add(pos.GetFullName());
                                string movieThm = pos.ThmFullName;
                                if (movieThm.FileExists())
                                {
                                    files.Add(movieThm);
                                }
                                pos = pos.NextMovie;
                            }
                        }
                        else
                        {
                            // A still image adds its own path, its Child's path when there is one,
                            // and its ThmFullName file when that file exists; for example, an
                            // image with a child and an existing ThmFullName file yields three
                            // paths.
                            files.Add(i.FullName);
                            DSFImage child = i.Child;
                            if (child != null)
                            {
                                files.Add(child.FullName);
                            }
                            string thm = i.ThmFullName;
                            if (thm.FileExists())
                            {
                                files.Add(thm);
                            }
                        }
                    }
                });
            }
            return files;
        }
    }
}
