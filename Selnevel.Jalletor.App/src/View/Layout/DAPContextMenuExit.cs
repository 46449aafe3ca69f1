/*
 * Adds an exit item (shown with Alt+F4) under a drop-down item; clicking it closes the main
 * window.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニューExit部分
    /// </summary>
    public class DAPContextMenuExit : DAPContextMenu
    {
        /// <summary>
        /// 親メニュー項目の作成(引数がEditMenuItemの方が適切)
        /// </summary>
        /// <param name="parentMenuItem"></param>
        private DAPContextMenuExit(DAPController mainController, ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            // プロパティ値の初期化設定
            InitContextMenu();

            // コンテキストメニューアイテムの追加
            parentMenuItem.DropDownItems.Add(this.menuItemExit);
        }

        // メニュー項目定義
        private ToolStripMenuItem menuItemExit = new ToolStripMenuItem();

        #region 公開メソッド

        /// <summary>
        /// The constructor is private, so this factory is the only way to create the part and
        /// attach it.
        /// </summary>
        public static DAPContextMenuExit Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuExit(mainController, parentMenuItem);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// The item is never registered with the disable manager, so it keeps its default enabled
        /// state. The click closes the singleton main window.
        /// </summary>
        private void menuItemExit_Click(object sender, EventArgs e)
        {
            // DPPメインウィンドウのクローズイベントを呼び出せば終わることができる
            DAPMainWindow.Instance.Close();
        }

        #endregion

        #region コンテキストメニュー生成/クリックイベントハンドラ

        /// <summary>
        /// メンバ変数の値を初期化して、メニュー項目にイベントハンドラを紐づける
        /// 項目を追加した場合はここで設定する
        /// </summary>
        private void InitContextMenu()
        {
            // 表示文字列/名前/文字列/イベントハンドラ/ショートカットキー/その他大雑把なパラメータ設定
            this.menuItemExit.Tag = this;

            // 表示文字列/名前/文字列/イベントハンドラ/ショートカットキー/その他大雑把なパラメータ設定
            SetMenuItemInfo(this.menuItemExit, "menuItemExit",
                Resources.LOCAL0037 ,// 終了
                Keys.Alt | Keys.F4, null, this.menuItemExit_Click);
        }

        #endregion
    }
}
