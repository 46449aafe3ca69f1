/*
 * Adds an image-information toggle item, shown with Ctrl+I, under a drop-down item or directly to
 * a ContextMenuStrip. Its initial check state comes from the caller. A click asks the controller,
 * through EventContextMenuShowImageInfoWindow, for the opposite of the saved
 * ImageInfoWindowVisible setting. The same event's Notify then sets the check mark to the
 * visibility that was reported. The click itself never changes Checked, so the mark follows each
 * notification, including notifications triggered by other instances of this part. The item is not
 * registered with the disable manager.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニュー画像情報部分
    /// </summary>
    public class DAPContextMenuImageInfo : DAPContextMenu
    {
        // 画像情報メニュー項目
        private ToolStripMenuItem menuItemImageInfo = new ToolStripMenuItem();

        /// <summary>
        /// 親メニュー項目の作成(引数がEditMenuItemの方が適切)ビューのみで使用するのでインターフェースは見せない
        /// つまりビューの実装に依存する(基本的にはUIの親ビューのみが生成する形)
        /// 引数でボタンのチェック状態を渡してあげる
        /// </summary>
        /// <param name="parentMenuItem"></param>
        private DAPContextMenuImageInfo(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isChecked)
            : base(mainController)
        {
            // プロパティ値の初期化設定
            InitContextMenu(isChecked);

            // イベント設定
            AddNotifyEventHandler();

            // InitContextMenu and AddNotifyEventHandler run before this point, so the item already
            // has its check state and its subscription when it is attached.
            parentMenuItem.DropDownItems.Add(menuItemImageInfo);
        }

        // プレビュー画面から呼ぶやつだあああ
        private DAPContextMenuImageInfo(DAPController mainController, ContextMenuStrip parentMenuItem, bool isChecked)
            : base(mainController)
        {
            // プロパティ値の初期化設定
            InitContextMenu(isChecked);

            // イベント設定
            AddNotifyEventHandler();

            // This overload attaches the item at the top level of the ContextMenuStrip.
            parentMenuItem.Items.Add(menuItemImageInfo);
        }

        #region 公開メソッド

        /// <summary>
        /// 使用箇所が限定的なので引数で外部から値を設定出来るようにする
        /// </summary>
        /// <param name="parentMenuItem"></param>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public static DAPContextMenuImageInfo Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isChecked)
        {
            // isChecked should reflect the window's current visibility, because the item changes
            // only when a later notification arrives.
            return new DAPContextMenuImageInfo(mainController, parentMenuItem, isChecked);
        }

        // プレビュー画面から呼ぶやつだあああ
        public static DAPContextMenuImageInfo Create(DAPController mainController, ContextMenuStrip parentMenuItem, bool isChecked)
        {
            // This overload does the same as the drop-down version but targets a ContextMenuStrip.
            return new DAPContextMenuImageInfo(mainController, parentMenuItem, isChecked);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 該当クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemImageInfo_Click(object sender, System.EventArgs e)
        {
            // 画像情報ウィンドウの表示/非表示通知を行う
            mainController.EventContextMenuShowImageInfoWindow.Request(!Properties.Settings.Default.ImageInfoWindowVisible);
        }

        #endregion

        #region コンテキストメニュー生成/クリックイベントハンドラ

        /// <summary>
        /// メンバ変数の値を初期化して、メニュー項目にイベントハンドラを紐づける
        /// </summary>
        /// <param name="isChecked">表示状態がオンか</param>
        private void InitContextMenu(bool isChecked)
        {
            // 表示文字列/名前/文字列/イベントハンドラ/ショートカットキー/その他大雑把なパラメータ設定
            menuItemImageInfo.Tag = this;
            // Checked is set before SetMenuItemInfo runs; that call does not change Checked.
            menuItemImageInfo.Checked = isChecked;
            SetMenuItemInfo(menuItemImageInfo, "menuItemImageInfo",
                Resources.LOCAL0079 ,// 画像情報
                Keys.Control | Keys.I, null ,this.menuItemImageInfo_Click);
        }

        /// <summary>
        /// 通知イベントハンドラ追加
        /// </summary>
        private void AddNotifyEventHandler()
        {
            // Every instance subscribes to the same controller event. One request therefore
            // updates the check mark in every menu that contains this part.
            this.mainController.EventContextMenuShowImageInfoWindow.Notify += NotifyContextMenuShowImageInfoWindow;
        }

        /// <summary>
        /// 画像情報ウィンドウの表示/非表示通知
        /// WinFormnのビュー部分との紐づけの可視性を上げる為にインターフェースという名の公開はしない
        /// </summary>
        /// <param name="visible"></param>
        private void NotifyContextMenuShowImageInfoWindow(bool visible)
        {
            // The check mark takes the visibility from the notification. For example, a request
            // made with true leads to Checked being true once Notify delivers true.
            this.menuItemImageInfo.Checked = visible;
        }

        #endregion
    }
}
