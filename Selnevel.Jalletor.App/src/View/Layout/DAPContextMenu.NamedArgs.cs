/*
 * Adds named-argument overloads to DAPContextMenu that fill in defaults and then forward to the
 * positional SetMenuItemInfo and SetSubMenuItemInfo. The tool tip is applied here after the
 * forwarded call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// 名前付き引数 (name:, text:, shortcutKeys:, toolTip:, eventHandler:, subMenuItems:) で呼ぶ形の共通情報設定
    /// </summary>
    public partial class DAPContextMenu
    {
        /// <summary>
        /// メニュー項目の共通情報設定 (名前付き引数版)。省略した名前・テキストは項目の今の値のまま。
        /// </summary>
        protected void SetMenuItemInfo(
            ToolStripMenuItem menuItem, string name = null, string text = null,
            Keys? shortcutKeys = null, string toolTip = null, EventHandler eventHandler = null,
            string shortcutKeyDisplayString = null)
        {
            // A null name or text falls back to the item's current Name or Text, so a caller can
            // change only a shortcut or handler. The positional call takes the display string
            // before the event handler.
            this.SetMenuItemInfo(menuItem, name ?? menuItem.Name, text ?? menuItem.Text, shortcutKeys, shortcutKeyDisplayString, eventHandler);
            // Null leaves any existing tool tip as it is, but an empty string does overwrite it.
            if (toolTip != null)
            {
                menuItem.ToolTipText = toolTip;
            }
        }

        /// <summary>
        /// サブメニュー項目の共通情報設定 (名前付き引数版)
        /// </summary>
        protected void SetSubMenuItemInfo(
            ToolStripMenuItem menuItem, string name, string text, IEnumerable<ToolStripMenuItem> subMenuItems)
        {
            // The sequence is copied into an array here, so a null sequence throws from ToArray.
            this.SetSubMenuItemInfo(menuItem, name, text, subMenuItems.ToArray());
        }
    }
}
