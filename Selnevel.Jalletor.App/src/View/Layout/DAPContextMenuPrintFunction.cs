/*
 * Builds a print-method submenu with three fixed print types, followed by one item per print
 * plugin reported by the controller. Plugins that DAPLPrinterUtility identifies as LPrinter are
 * skipped. Each submenu item's Tag holds its print type: 0, 1 and 2 for the fixed items, and the
 * plugin ID (Item1) for plugin items. A click stores that Tag in the SelectPrintType setting and
 * saves the settings at once. The click does not update the check marks. Instead they are
 * recomputed each time the parent item paints, by comparing every Tag with the value
 * SelectPrintTypeEx derives from the saved setting and the plugin list.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Resources = DAPStrings.Properties.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// プリント方法を指定するコンテキストメニュークラス
    /// </summary>
    public class DAPContextMenuPrintFunction : DAPContextMenu
    {
        /// <summary>
        /// プリント方法の親メニューアイテム
        /// </summary>
        private ToolStripMenuItem menuItemPrintFunction = new ToolStripMenuItem();

        /// <summary>
        /// プリント方法の親メニューのアイテム配列
        /// </summary>
        private ToolStripMenuItem[] menuItemArray = null;

        /// <summary>
        /// 通常プリント(3.1.4プリント)
        /// </summary>
        private ToolStripMenuItem menuItemNormalPrint = new ToolStripMenuItem();

        /// <summary>
        /// 3.2.4プリント
        /// </summary>
        private ToolStripMenuItem menuItemDetailedSettingPrint = new ToolStripMenuItem();

        /// <summary>
        /// コンタクトシートプリント
        /// </summary>
        private ToolStripMenuItem menuItemContactSheetsPrint = new ToolStripMenuItem();

        /// <summary>
        /// プリント方法のプラグイン分のメニューリスト
        /// </summary>
        private List<ToolStripMenuItem> menuItemPlugins = new List<ToolStripMenuItem>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        private DAPContextMenuPrintFunction(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            InitContextMenu();
            parentMenuItem.DropDownItems.Add(menuItemPrintFunction);
        }

        /// <summary>
        /// DAPContextMenuPrintFunction クラスのインスタンスを作成します
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        public static DAPContextMenuPrintFunction Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuPrintFunction(mainController, parentMenuItem);
        }

        /// <summary>
        /// プリント方法の選択メニュークリック
        /// </summary>
        /// <param name="sender">クリックイベント発生クラス</param>
        /// <param name="e">クリックイベントアイテム</param>
        void menuItemPrintFunction_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem senderMenuItem = sender as ToolStripMenuItem;
            // Convert.ToUInt32 turns the boxed Tag into the stored print type. The setting
            // receives 0, 1 or 2 for the fixed items and the plugin ID for plugin items.
            Settings.Default.SelectPrintType = Convert.ToUInt32(senderMenuItem.Tag);
            Settings.Default.Save();
        }

        /// <summary>
        /// メニューアイテムを定義します
        /// </summary>
        private void InitContextMenu()
        {
            // Tagの設定
            menuItemPrintFunction.Tag = this;

            // 各メニューアイテム初期化
            SetMenuItemInfo(menuItemNormalPrint, "menuItemNormalPrint", DAPStrings.Properties.Resources.LOCAL0219, null, null, menuItemPrintFunction_Click);
            SetMenuItemInfo(menuItemDetailedSettingPrint, "menuItemDetailedSettingPrint", DAPStrings.Properties.Resources.LOCAL0225, null, null, menuItemPrintFunction_Click);
            SetMenuItemInfo(menuItemContactSheetsPrint, "menuItemContactSheetsPrint", DAPStrings.Properties.Resources.LOCAL1170, null, null, menuItemPrintFunction_Click);

            // Tagの設定
            menuItemNormalPrint.Tag = 0u;
            // These fixed values are what the paint handler compares against, so changing one also
            // changes which item a stored setting of 0, 1 or 2 checks.
            menuItemDetailedSettingPrint.Tag = 1u;
            menuItemContactSheetsPrint.Tag = 2u;

            // 取得したプラグインのメニューリストを作成
            foreach (var pluginInfo in mainController.PlugInPrintIDNameList.Select((pluginInfo, index) => new { pluginInfo, index }))
            {
                // LPrinterならコンテキストメニューに静的メニューとして作る必要なし
                if (DAPLPrinterUtility.IsLPrinter(pluginInfo.pluginInfo.Item1))
                {
                    // LPrinter plugins get no item and no slot in menuItemArray.
                    continue;
                }

                ToolStripMenuItem item = new ToolStripMenuItem();
                menuItemPlugins.Add(item);
                // The plugin ID in Tag is used both when saving on click and when comparing on
                // paint. The paint handler unboxes it as uint, so it must be stored as a uint.
                item.Tag = pluginInfo.pluginInfo.Item1;

                // 各メニューアイテム初期化
                SetMenuItemInfo(item, "menuItemAdd", string.Format(DAPTextUtility.GetPluginPrintStringFormat(pluginInfo.pluginInfo.Item1), pluginInfo.pluginInfo.Item2), null, null, menuItemPrintFunction_Click);
            }

            // 各格納先の配列の作成
            menuItemArray = new ToolStripMenuItem[3 + menuItemPlugins.Count];

            // 各メニュー配列に格納
            menuItemArray[0] = menuItemNormalPrint;
            menuItemArray[1] = menuItemDetailedSettingPrint;
            menuItemArray[2] = menuItemContactSheetsPrint;
            for (int i = 0; i < menuItemPlugins.Count; i++)
            {
                menuItemArray[3 + i] = menuItemPlugins[i];
            }

            // サブメニューアイテム初期化
            SetSubMenuItemInfo(menuItemPrintFunction, "menuItemPrintFunction", DAPStrings.Properties.Resources.LOCAL0180, menuItemArray);
            // Checks are refreshed in the parent item's Paint handler, so they follow the saved
            // setting whenever the item is drawn, even if the setting was changed elsewhere.
            menuItemPrintFunction.Paint += new System.Windows.Forms.PaintEventHandler(this.reloadSelectedItem);

            // 選択編集モードではメニューを選択不可
            RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode, menuItemPrintFunction);
        }

        /// <summary>
        /// 選択されているメニューを更新
        /// </summary>
        private void reloadSelectedItem(object sender, PaintEventArgs e)
        {
            for (int i = 0; i < menuItemArray.Length; i++)
            {

				// 選択状態はPrintTypeで比較する。Pluginは先頭3パターンの後に後続するため[SelectedType]
				// ただし、PluginのもともとのTagは[PrintType]
				// Settingに保存された[SelectedType]及び、各メニューのTagに入っている[PrintType]を比較する
				menuItemArray[i].Checked = (uint)menuItemArray[i].Tag == Settings.Default.SelectPrintTypeEx(mainController.PlugInPrintIDNameList);
            }
        }
    }
}
