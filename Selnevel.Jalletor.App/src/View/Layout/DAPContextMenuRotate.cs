/*
 * Builds left and right 90-degree rotation menu items. Depending on the Create overload, they are
 * attached either to a drop-down item or directly to a ContextMenuStrip. Both constructors run
 * InitContextMenu first and then add the same two items. A click asks the controller to change the
 * orientation, with false for left and true for right. When a movie controller exists, the click
 * also rotates the movie in the same direction and repaints its view. The write-only LeftClick and
 * RightClick properties store an extra callback for each item in clickCallbackDic, with the
 * direction already bound.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// 90度回転メニューパーツ
    /// </summary>
    public class DAPContextMenuRotate : DAPContextMenu
    {
        private ToolStripMenuItem menuItemLeft = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemRight = new ToolStripMenuItem();

        /// <summary>
        /// 左回転ClickEventハンドラー登録
        /// </summary>
        public Action<bool> LeftClick
        {
            // Setting the property stores a parameterless wrapper keyed by menuItemLeft, so
            // whoever invokes it from clickCallbackDic does not need to know the direction; there
            // is no getter.
            set
            {
                this.clickCallbackDic.Add(this.menuItemLeft, () =>
                {
                    // false means left, matching the value menuItemLeft_Click sends to
                    // EventSetPropertyDataOrientation.
                    value(false);
                });
            }
        }

        /// <summary>
        /// 右回転ClickEventハンドラー登録
        /// </summary>
        public Action<bool> RightClick
        {
            set
            {
                this.clickCallbackDic.Add(this.menuItemRight, () =>
                {
                    // true means right, matching menuItemRight_Click.
                    value(true);
                });
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">mainController</param>
        /// <param name="parentMenuItem">親メニュー</param>
        private DAPContextMenuRotate(Controller.DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isTrimmingContextMenu) : base(mainController)
        {
            // Shortcuts are always enabled from both constructors, so Ctrl+L and Ctrl+R are always
            // requested.
            InitContextMenu(true, isTrimmingContextMenu);
            parentMenuItem.DropDownItems.AddRange(CreateToolStripItems());
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">mainController</param>
        /// <param name="parentMenuItem">親メニュー</param>
        private DAPContextMenuRotate(Controller.DAPController mainController, ContextMenuStrip parentMenuItem, bool isTrimmingContextMenu) : base(mainController)
        {
            InitContextMenu(true, isTrimmingContextMenu);
            // A ContextMenuStrip exposes its children through Items rather than DropDownItems,
            // which is why this constructor has its own overload.
            parentMenuItem.Items.AddRange(CreateToolStripItems());
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">mainController</param>
        /// <param name="parentMenuItem">親メニュー</param>
        public static DAPContextMenuRotate Create(Controller.DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isTrimmingContextMenu = false)
        {
            // isTrimmingContextMenu defaults to false, so callers that omit it get only the
            // NoThumbnailFocus disable condition.
            return new DAPContextMenuRotate(mainController, parentMenuItem, isTrimmingContextMenu);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">mainController</param>
        /// <param name="parentMenuItem">親メニュー</param>
        public static DAPContextMenuRotate Create(Controller.DAPController mainController, ContextMenuStrip parentMenuItem,  bool isTrimmingContextMenu = false)
        {
            return new DAPContextMenuRotate(mainController, parentMenuItem, isTrimmingContextMenu);
        }

        /// <summary>
        /// 左回転 選択 Click時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemLeft_Click(Object sender, EventArgs e)
        {
            // The orientation request comes first and the movie is then rotated with the same
            // flag, false here, so still-image and movie orientation change in the same direction.
            mainController.EventSetPropertyDataOrientation.Request(false);
            if (null != mainController.movieController)
            {
                mainController.movieController.SetRotateMovie(false);
                // The repaint is requested only when a movie view exists, so the rotated frame is
                // redrawn without needing another event.
                if (null != mainController.movieController.MovieView)
                {
                    mainController.movieController.MovieView.Invalidate();
                }
            }
        }

        /// <summary>
        /// 右回転 選択 Click時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemRight_Click(Object sender, EventArgs e)
        {
            // Mirrors menuItemLeft_Click with true for a clockwise rotation.
            mainController.EventSetPropertyDataOrientation.Request(true);
            if (null != mainController.movieController)
            {
                mainController.movieController.SetRotateMovie(true);
                if (null != mainController.movieController.MovieView)
                {
                    mainController.movieController.MovieView.Invalidate();
                }
            }
        }

        #region 共通部品
        /// <summary>
        /// コンテキストメニューの初期化
        /// </summary>
        /// <param name="enableShortcut">ショートカットを有効にするかどうかを指定するフラグ</param>
        private void InitContextMenu(bool enableShortcut, bool isTrimmingContextMenu)
        {
            menuItemLeft.Tag = this;
            menuItemRight.Tag = this;
            // These stay null when enableShortcut is false, so no key combination is passed to
            // SetMenuItemInfo.
            Keys? LeftKeys = null;
            Keys? RightKeys = null;
            if (enableShortcut)
            {
                LeftKeys = Keys.Control | Keys.L;
                RightKeys = Keys.Control | Keys.R;
            }

            SetMenuItemInfo(menuItemLeft, "menuItemLeft", Resources.LOCAL0155, LeftKeys, null, new System.EventHandler(menuItemLeft_Click));
            SetMenuItemInfo(menuItemRight, "menuItemRight", Resources.LOCAL0156, RightKeys, null, new System.EventHandler(menuItemRight_Click));

            // Worked case: from an ordinary menu the items are disabled only on NoThumbnailFocus;
            // from the trimming context menu the condition becomes NoThumbnailFocus |
            // SettingPreviewSetup.
            JALLETORFlag condition = DAPTargetDisableConditions.NoThumbnailFocus;
            if(isTrimmingContextMenu == true)
            {
                condition |= DAPTargetDisableConditions.SettingPreviewSetup;
            }
            RegisterDisableMenuItem(condition, new ToolStripMenuItem[] { menuItemLeft, menuItemRight });
        }
        /// <summary>
        /// Returns the items in display order, left before right.
        /// </summary>
        private ToolStripItem[] CreateToolStripItems()
        {
            ToolStripItem[] items = new ToolStripMenuItem[]{
                this.menuItemLeft,
                this.menuItemRight
            };
            return items;
        }
        #endregion // 共通部品

    }
}
