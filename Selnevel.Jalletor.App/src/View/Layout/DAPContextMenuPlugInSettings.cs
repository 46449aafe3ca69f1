/*
 * Adds one item under a parent drop-down that opens the plug-in settings by requesting
 * EventShowPlugInSettings from the controller. No disable conditions are registered for it.
 */
using Selnevel.Jalletor.App.Controller;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// [調整用ソフトの追加／削除] コンテキストメニュー
    /// </summary>
    public class DAPContextMenuPlugInSettings : DAPContextMenu
    {
        private readonly ToolStripMenuItem menuItemPlugInSettings = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        private DAPContextMenuPlugInSettings(DAPController mainController, ToolStripMenuItem parentMenuItem) : base(mainController)
        {
            this.InitContextMenu();
            parentMenuItem.DropDownItems.Add(this.menuItemPlugInSettings);
        }

        /// <summary>
        /// 自身のインスタンスを生成し返します。
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        /// <param name="parentMenuItem">親にあたるメニューアイテム</param>
        /// <returns>DAPContextMenuPlugInSettingsクラスのインスタンス</returns>
        public static DAPContextMenuPlugInSettings Create(DAPController mainController, ToolStripMenuItem parentMenuItem)
        {
            return new DAPContextMenuPlugInSettings(mainController, parentMenuItem);
        }

        /// <summary>
        /// メニュークリック時の処理です。
        /// </summary>
        private void menuItem_Click(object sender, System.EventArgs e)
        {
            // The request carries no arguments.
            this.mainController.EventShowPlugInSettings.Request();
        }

        /// <summary>
        /// コンテキストメニューを初期化します。
        /// </summary>
        private void InitContextMenu()
        {
            // The Tag refers back to this wrapper.
            this.menuItemPlugInSettings.Tag = this;
            // The label is a literal string here, not an entry read from DAPStrings resources as
            // in the other menu classes.
            this.SetMenuItemInfo(this.menuItemPlugInSettings, "menuItemPlugInSettings", "プラグインの追加/削除", null, null, this.menuItem_Click);
        }
    }
}
