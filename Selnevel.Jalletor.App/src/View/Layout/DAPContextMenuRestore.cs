/*
 * Builds two menu items that revert the recipes of the images chosen by the current selection: one
 * returns them to the last saved state and one returns them to the captured state. The items are
 * then appended to a parent drop-down that the caller supplies. The private constructor runs
 * InitContextMenu before CreateToolStripItems, so the items are fully set up before the parent
 * receives them. Both click handlers ask the controller's EventGetApplyTargetImageList for the
 * target images and act on each non-null entry.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// 復元メニューパーツ
    /// </summary>
    public class DAPContextMenuRestore : DAPContextMenu
    {
        /// <summary>
        /// These two instances are created with the object, configured in InitContextMenu and
        /// handed to the parent by CreateToolStripItems, so the parent holds the same objects this
        /// class configured.
        /// </summary>
        private ToolStripMenuItem menuItemLastSaveRestore = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemShootingRestore = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">mainController</param>
        /// <param name="parentMenuItem">親メニュー</param>
        private DAPContextMenuRestore(Controller.DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            // Shortcuts are always requested here, so the items get Ctrl+Alt+Z and Ctrl+Shift+Z.
            InitContextMenu(true);
            parentMenuItem.DropDownItems.AddRange(CreateToolStripItems());
        }

        /// <summary>
        /// 復元メニュー作成
        /// </summary>
        /// <param name="mainController">mainController</param>
        /// <param name="parentMenuItem">親メニュー</param>
        public static DAPContextMenuRestore Create(Controller.DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            // The constructor is private, so this factory is the only way to build the part and
            // attach its items in one step.
            return new DAPContextMenuRestore(mainController, parentMenuItem);
        }

        /// <summary>
        /// 選択した画像を前回保存時に戻す
        /// </summary>
        private void menuItemLastSave_Click(Object sender, EventArgs e)
        {
            // Array.ForEach throws if Request returns null, so this handler depends on getting an
            // array; entries inside it may be null and are skipped.
            Array.ForEach(mainController.EventGetApplyTargetImageList.Request(true, true, true), i =>
            {
                if (i != null)
                {
                    i.RevertRecipeToLastSaved();
                }
            });
        }

        /// <summary>
        /// 選択した画像を撮影時設定に戻す
        /// </summary>
        private void menuItemShooting_Click(Object sender, EventArgs e)
        {
            Array.ForEach(mainController.EventGetApplyTargetImageList.Request(true, true, true), i =>
            {
                if (i != null)
                {
                    // Reverting to captured settings also reinitialises the movie controller, once
                    // per reverted image and only when one exists; the last-saved revert leaves it
                    // untouched.
                    i.RevertRecipeToCaptured();

                    if (null != mainController.movieController)
                    {
                        mainController.movieController.InitVppControler();
                    }
                }
            });
        }
        #region 共通部品
        /// <summary>
        /// コンテキストメニューの初期化
        /// </summary>
        /// <param name="enableShortcut">ショートカットを有効にするかどうかを指定するフラグ</param>
        private void InitContextMenu(bool enableShortcut)
        {
            // Each item's Tag refers back to this menu part.
            menuItemLastSaveRestore.Tag = this;
            menuItemShootingRestore.Tag = this;
            // Both stay null when enableShortcut is false, so SetMenuItemInfo then receives no key
            // combination.
            Keys? LastSaveKeys = null;
            Keys? CapturedKeys = null;
            if (enableShortcut)
            {
                LastSaveKeys = Keys.Control | Keys.Alt | Keys.Z;
                CapturedKeys = Keys.Control | Keys.Shift | Keys.Z;
            }

            SetMenuItemInfo(menuItemLastSaveRestore, "menuItemLastSave", Resources.LOCAL0164, LastSaveKeys, String.Empty, new System.EventHandler(menuItemLastSave_Click));
            SetMenuItemInfo(menuItemShootingRestore, "menuItemShooting", Resources.LOCAL0165, CapturedKeys, String.Empty, new System.EventHandler(menuItemShooting_Click));

            // Both items are registered together under one combined set of five conditions: quick
            // check mode, no focused thumbnail, and the crop/rotate, partial adjustment and copy
            // stamp special modes.
            RegisterDisableMenuItem(
            DAPTargetDisableConditions.QuickCheckMode      |
            DAPTargetDisableConditions.NoThumbnailFocus    |
            DAPTargetDisableConditions.SpecialModeIsCropRotate     |
            DAPTargetDisableConditions.SpecialModeIsPartAdjustment |
            DAPTargetDisableConditions.SpecialModeIsCopyStamp, 
            new ToolStripMenuItem[] { menuItemLastSaveRestore, menuItemShootingRestore });
        }
        /// <summary>
        /// Returns the items in display order, last-saved first. The array is created as
        /// ToolStripMenuItem[] and used through array covariance, so storing any other
        /// ToolStripItem type in it would throw ArrayTypeMismatchException.
        /// </summary>
        private ToolStripItem[] CreateToolStripItems()
        {
            ToolStripItem[] items = new ToolStripMenuItem[]{
                this.menuItemLastSaveRestore,
                this.menuItemShootingRestore
            };
            return items;
        }
        #endregion // 共通部品
    }
}
