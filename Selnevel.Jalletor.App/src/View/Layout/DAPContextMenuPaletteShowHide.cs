/*
 * Adds six commands to a drop-down that show or hide the palettes: tool, navigator, histogram,
 * QCT, camera control and filter. Every item shares one click handler. That handler identifies the
 * item by reference and sends EventChangePaletteShowHide with the palette's name string and false.
 * Each item has a Ctrl-letter shortcut, and four of them are registered to be disabled in
 * particular modes. While the controller reports isMultiLayoutFullScreen, clicks on the filter
 * item are swallowed.
 */
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;

using DAPStrings;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// パレット表示切り替えメニュー
    /// </summary>
    public class DAPContextMenuPaletteShowHide : DAPContextMenu
    {

        /// <summary>ツールパレット</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemToolPalette = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>ナビゲータパレット</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemNavigatorPalette = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>ヒストグラムパレット</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemHistogramPalette = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>QCTパレット</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemQctPalette = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>カメラコントロールパレット</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemCameraControlPalette = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>フィルターパレット</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemFilterPalette = new System.Windows.Forms.ToolStripMenuItem();


        #region [Create]

        /// <summary>コンストラクタ</summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        private DAPContextMenuPaletteShowHide(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            // 各メニュー初期化
            this.InitContextMenu();

            // 自メニューはDDメニューのItemに追加する
            parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItems());
        }

        /// <summary>コントロールの作成</summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        public static DAPContextMenuPaletteShowHide Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuPaletteShowHide(mainController, parentMenuItem);
        }

        #endregion

        #region [Event Handler]

        /// <summary>パレットを開くメニュー押下</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void menuItemPalette_Click(object sender, System.EventArgs e)
        {
            // フルスクリーン起動中は、

            // フィルターパレットは切り替えなしで抜ける
            if (mainController.isMultiLayoutFullScreen)
            {
                // In multi-layout full screen only the filter palette is blocked; the other
                // palettes continue to their requests.
                if (sender == this.menuItemFilterPalette)
                {
                    return;
                }
            }

            // 操作されたパレットに応じたイベントを発行する
            if (sender == this.menuItemToolPalette)
            {
                // Each branch returns immediately, so exactly one request is sent per click.
                this.mainController.EventChangePaletteShowHide.Request("ToolPalette", false);
                return;
            }
            if (sender == this.menuItemNavigatorPalette)
            {
                this.mainController.EventChangePaletteShowHide.Request("NavigatorPalette", false);
                return;
            }
            if (sender == this.menuItemFilterPalette)
            {
                this.mainController.EventChangePaletteShowHide.Request("FilterPalette", false);
                return;
            }
            if (sender == this.menuItemQctPalette)
            {
                // Example: Ctrl+Q is bound to the QCT item and ends here, sending QctPalette.
                this.mainController.EventChangePaletteShowHide.Request("QctPalette", false);
                return;
            }
            if (sender == this.menuItemCameraControlPalette)
            {
                this.mainController.EventChangePaletteShowHide.Request("CameraControlPalette", false);
                return;
            }

            // Any sender not matched above falls through to here; of the six items, only the
            // histogram item reaches this line.
            this.mainController.EventChangePaletteShowHide.Request("HistogramPalette", false);
        }

        #endregion

        #region[ 各種メニュー生成 ]

        /// <summary>
        /// メニュー初期化
        /// </summary>
        private void InitContextMenu()
        {
            // Each item's Tag refers back to this menu object, matching the convention used by the
            // collection selection menu.
            this.menuItemToolPalette.Tag = this;
            this.menuItemNavigatorPalette.Tag = this;
            this.menuItemHistogramPalette.Tag = this;
            this.menuItemQctPalette.Tag = this;
            this.menuItemCameraControlPalette.Tag = this;
            this.menuItemFilterPalette.Tag = this;

            // 各メニューにテキストをセットする
            this.SetMenuItemInfo(this.menuItemToolPalette, "menuItemToolPalette", global::DAPStrings.Properties.Resources.LOCAL0074, Keys.T | Keys.Control, null, new System.EventHandler(this.menuItemPalette_Click));
            // Shortcut letters follow the tool palette's Ctrl+T: N navigator, H histogram, Q QCT,
            // M camera control and F filter, each combined with Ctrl.
            this.SetMenuItemInfo(this.menuItemNavigatorPalette, "menuItemNavigatorPalette", global::DAPStrings.Properties.Resources.LOCAL0072, Keys.N | Keys.Control, null, new System.EventHandler(this.menuItemPalette_Click));
            this.SetMenuItemInfo(this.menuItemHistogramPalette, "menuItemHistogramPalette", global::DAPStrings.Properties.Resources.LOCAL0073, Keys.H | Keys.Control, null, new System.EventHandler(this.menuItemPalette_Click));
            this.SetMenuItemInfo(this.menuItemQctPalette, "menuItemQctPalette", global::DAPStrings.Properties.Resources.LOCAL0075, Keys.Q | Keys.Control, null, new System.EventHandler(this.menuItemPalette_Click));
            this.SetMenuItemInfo(this.menuItemCameraControlPalette, "menuItemCameraControlPalette", global::DAPStrings.Properties.Resources.LOCAL0076, Keys.M | Keys.Control, null, new System.EventHandler(this.menuItemPalette_Click));
            this.SetMenuItemInfo(this.menuItemFilterPalette, "menuItemFilterPalette", global::DAPStrings.Properties.Resources.LOCAL1353, Keys.F | Keys.Control, null, new System.EventHandler(this.menuItemPalette_Click));

            // 無効状態を登録する
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode, this.menuItemToolPalette);
            // QCT is disabled in main edit, select edit and tether modes; the tool palette above
            // is disabled only in quick-check mode.
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.MainEditMode | DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.TetherMode, this.menuItemQctPalette);
            // Camera control shares the two edit modes with QCT but has quick-check in place of
            // tether.
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.MainEditMode | DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode, this.menuItemCameraControlPalette);
            // The filter palette is disabled in select edit and quick-check modes. Navigator and
            // histogram are given no conditions here.
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode, this.menuItemFilterPalette);
        }


        /// <summary>
        /// トップメニューの作成
        /// </summary>
        private ToolStripItem[] CreateToolStripItems()
        {
            // The array order is the order in which the items appear in the parent drop-down.
            ToolStripItem[] itemArray = {
                this.menuItemToolPalette ,
                this.menuItemNavigatorPalette ,
                this.menuItemHistogramPalette ,
                this.menuItemQctPalette ,
                this.menuItemCameraControlPalette ,
                this.menuItemFilterPalette
            };
            return itemArray;
        }

        #endregion
    }
}
