/*
 * Adds a single menu item to a parent menu item that asks the main controller to show version
 * information. Unlike the other menus, the parent must be a ToolStripMenuItem, and the item has no
 * disable registration, so it is never disabled by mode changes. Creation goes through Create,
 * which initializes the item and appends it to the parent's DropDownItems.
 */
using System;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニュー - バージョン情報
    /// </summary>
    public class DAPContextMenuVersion : DAPContextMenu
    {
        #region メンバー変数

        /// <summary>
        /// バージョン情報
        /// </summary>
        private ToolStripMenuItem menuItemVersion = new ToolStripMenuItem();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem"></param>
        private DAPContextMenuVersion(DAPController mainController, ToolStripMenuItem parentMenuItem)
            : base(mainController)
        {

            // メニュー情報の初期化
            InitContextMenu();

            // 親コントロールへ追加
            parentMenuItem.DropDownItems.Add(this.menuItemVersion);
        }

        #endregion

        #region Public

        /// <summary>
        /// コンテキストメニューの生成
        /// </summary>
        public static DAPContextMenuVersion Create(DAPController mainController, ToolStripMenuItem parentMenuItem)
        {
            // The constructor is private, so this factory is the only way to create the menu. The
            // item is added to parentMenuItem before the instance is returned.
            return new DAPContextMenuVersion(mainController, parentMenuItem);
        }

        #endregion

        #region イベント

        /// <summary>
        /// バージョン情報押下
        /// </summary>
        private void menuItemVersion_Click(object sender, EventArgs e)
        {
            // The request carries no arguments; the controller decides how the version information
            // is presented.
            this.mainController.EventContextMenuShowVersionInfo.Request();
        }

        #endregion

        #region メニュー初期化

        /// <summary>
        /// メニューの初期化
        /// </summary>
        private void InitContextMenu()
        {
            // コントロールにこのインスタンスを保持させる
            menuItemVersion.Tag = this;

            // "バージョン情報..."メニュー
            this.SetMenuItemInfo(this.menuItemVersion, "menuItemVersion", DAPStrings.Properties.Resources.LOCAL0189, null, null, this.menuItemVersion_Click);
        }

        #endregion
    }
}
