using System;
using System.Linq.Expressions;
using Selnevel.Jalletor.App.View.Layout.ContextMenu;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// メニュー項目の拡張メソッド (バインドするプロパティ名を式で書く)
    /// </summary>
    public static class DAPToolStripMenuItemExtension
    {
        /// <summary>
        /// 式で指したメニュー項目のメンバー名 (x => x.Checked なら "Checked")
        /// </summary>
        public static string GetMemberName<TResult>(this DAPToolStripMenuItem menuItem, Expression<Func<DAPToolStripMenuItem, TResult>> selector)
        {
            return JALLETORExtension.GetMemberName(menuItem, selector);
        }
    }
}
