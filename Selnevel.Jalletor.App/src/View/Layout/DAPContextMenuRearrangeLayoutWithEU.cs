/*
 * Adds one item under a parent drop-down that asks the controller, through
 * EventContextMenuRearrangeLayoutWithEU, to rearrange the window layout. The item is registered
 * with the base class for the main edit, select edit and quick check modes.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// [ウィンドウ] > [レイアウト] > [EOSユーティリティと並列配置をする]コンテキストメニュー（以前の「EOSユーティリティと並列配置をする」）
    /// </summary>
    public class DAPContextMenuRearrangeLayoutWithEU : DAPContextMenu
    {
        private readonly ToolStripMenuItem menuItemRearrangeLayoutWithEU = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        private DAPContextMenuRearrangeLayoutWithEU(DAPController mainController, ToolStripMenuItem parentMenuItem) : base(mainController)
        {
            this.InitContextMenu();

            parentMenuItem.DropDownItems.Add(this.menuItemRearrangeLayoutWithEU);
        }

        /// <summary>
        /// 自身のインスタンスを生成し返します。
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        /// <param name="parentMenuItem">親にあたるメニューアイテム</param>
        /// <returns>DAPContextMenuRearrangeLayoutWithEUクラスのインスタンス</returns>
        public static DAPContextMenuRearrangeLayoutWithEU Create(DAPController mainController, ToolStripMenuItem parentMenuItem)
        {
            return new DAPContextMenuRearrangeLayoutWithEU(mainController, parentMenuItem);
        }

        /// <summary>
        /// 並列配置メニュークリック時の処理です。
        /// </summary>
        private void menuItemRearrangeLayoutWithEU_Click(object sender, System.EventArgs e)
        {
            // No layout data is passed. The controller decides the arrangement.
            this.mainController.EventContextMenuRearrangeLayoutWithEU.Request();
        }

        /// <summary>
        /// コンテキストメニューを初期化します。
        /// </summary>
        private void InitContextMenu()
        {
            // The Tag refers back to this wrapper.
            this.menuItemRearrangeLayoutWithEU.Tag = this;
            this.SetMenuItemInfo(this.menuItemRearrangeLayoutWithEU, "menuItemCheckUpdates", DAPStrings.Properties.Resources.LOCAL1372, null, null, this.menuItemRearrangeLayoutWithEU_Click);

            // The three mode flags are OR-ed into a single value, so one registration covers all
            // three editing modes.
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.MainEditMode | DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode,
                this.menuItemRearrangeLayoutWithEU);
        }
    }
}
