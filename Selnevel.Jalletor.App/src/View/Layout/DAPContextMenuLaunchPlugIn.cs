/*
 * Represents one plug-in as a menu item. The item's text is the plug-in's Title, and a click
 * passes the stored DCFPlugIn to EventLaunchPlugIn. One instance is made per plug-in. Create
 * returns null for a null plug-in, and in that case no item is built or added to the parent.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Dcf.Model.PlugIns;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// [調整用ソフト メニューに表示されているソフト名] コンテキストメニュー
    /// </summary>
    public class DAPContextMenuLaunchPlugIn : DAPContextMenu
    {
        /// <summary>
        /// Assigned in the constructor before InitContextMenu, which reads its Title. Moving the
        /// assignment after that call would dereference a null field.
        /// </summary>
        private readonly DCFPlugIn plugIn;
        private readonly ToolStripMenuItem menuItemLaunchPlugIn = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        /// <param name="plugIn">プラグイン情報</param>
        private DAPContextMenuLaunchPlugIn(DAPController mainController, ToolStripMenuItem parentMenuItem, DCFPlugIn plugIn) : base(mainController)
        {
            this.plugIn = plugIn;
            this.InitContextMenu();
            parentMenuItem.DropDownItems.Add(this.menuItemLaunchPlugIn);
        }

        /// <summary>
        /// 自身のインスタンスを生成し返します。
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        /// <param name="parentMenuItem">親にあたるメニューアイテム</param>
        /// <param name="plugIn">プラグイン情報</param>
        /// <returns>DAPContextMenuLaunchPlugInクラスのインスタンス</returns>
        public static DAPContextMenuLaunchPlugIn Create(DAPController mainController, ToolStripMenuItem parentMenuItem, DCFPlugIn plugIn)
        {
            // Callers must expect a null result. With a null plug-in, nothing is constructed and
            // parentMenuItem is left unchanged.
            if (plugIn is null) { return null; }
            return new DAPContextMenuLaunchPlugIn(mainController, parentMenuItem, plugIn);
        }

        /// <summary>
        /// メニュークリック時の処理です。
        /// </summary>
        private void menuItem_Click(object sender, System.EventArgs e)
        {
            // Every click sends the same DCFPlugIn object that was captured at creation.
            this.mainController.EventLaunchPlugIn.Request(this.plugIn);
        }

        /// <summary>
        /// コンテキストメニューを初期化します。
        /// </summary>
        private void InitContextMenu()
        {
            this.menuItemLaunchPlugIn.Tag = this;
            // The label is taken from Title once. A later change to the plug-in's Title is not
            // reflected in the item.
            this.SetMenuItemInfo(this.menuItemLaunchPlugIn, "menuItemLaunchPlugIn", this.plugIn.Title, null, null, this.menuItem_Click);
        }
    }
}
