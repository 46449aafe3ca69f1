/*
 * Adds one item to a parent menu's drop-down list, and clicking it asks the controller to run
 * EventContextMenuCheckActivation. Instances come only from Create. Create runs InitContextMenu
 * before the item is added to the parent, so the item already has its text and click handler when
 * it joins the list.
 */
using Selnevel.Jalletor.App.Controller;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// [表示] > [フィルタ] > [アクティブ化]コンテキストメニュー
    /// </summary>
    public class DAPContextMenuActivation : DAPContextMenu
    {
        /// <summary>
        /// This instance owns the item. The parent's DropDownItems only receives a reference to it
        /// in the constructor.
        /// </summary>
        private readonly ToolStripMenuItem menuItemCheckActivation = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        private DAPContextMenuActivation(DAPController mainController, ToolStripMenuItem parentMenuItem) : base(mainController)
        {
            this.InitContextMenu();

            parentMenuItem.DropDownItems.Add(this.menuItemCheckActivation);
        }

        /// <summary>
        /// 自身のインスタンスを生成し返します。
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        /// <param name="parentMenuItem">親にあたるメニューアイテム</param>
        /// <returns>DAPContextMenuActivationクラスのインスタンス</returns>
        public static DAPContextMenuActivation Create(DAPController mainController, ToolStripMenuItem parentMenuItem)
        {
            return new DAPContextMenuActivation(mainController, parentMenuItem);
        }

        /// <summary>
        /// アクティブチェックメニュークリック時の処理
        /// </summary>
        private void menuItemCheckActivation_Click(object sender, System.EventArgs e)
        {
            // The request carries no arguments, so the controller decides everything about the
            // check from its own state.
            this.mainController.EventContextMenuCheckActivation.Request();
        }

        /// <summary>
        /// コンテキストメニューを初期化します。
        /// </summary>
        private void InitContextMenu()
        {
            // Stores this wrapper in the item's Tag, so code that holds only the ToolStripMenuItem
            // can get back to the object that configured it.
            this.menuItemCheckActivation.Tag = this;
            this.SetMenuItemInfo(this.menuItemCheckActivation, "menuItemCheckActivation", DAPStrings.Properties.Resources.LOCAL1553, null, null, this.menuItemCheckActivation_Click);
        }
    }
}
