/*
 * Provides one checkable menu item, shortcut Ctrl+Alt+N, for the Thumbnail control panel, added to
 * either a drop-down item or a context menu strip. Unlike the Preview item, a click does not flip
 * the check mark itself. It asks the controller to change the Thumbnail panel, then raises the
 * notification that this instance subscribes to. The handler for that notification reads the
 * panel's visibility back from the controller and sets the check mark. No settings are written
 * here.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using System;
using System.Windows.Forms;


namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// Thumbnail枠表示チェックボックス
    /// </summary>
    public class DAPContextMenuVisibleThumbnailControlPanel : DAPContextMenu
    {
        #region フィールド
        /// <summary>
        /// Its Checked value is written only by UpdateThumbnailControlPanelChecked.
        /// </summary>
        ToolStripMenuItem menuItemVisibleThumbnailControlPanel = new ToolStripMenuItem();
        #endregion フィールド

        #region プライベートメソッド

        /// <summary>
        /// Thumbnail枠表示チェックボックスコンストラクタ(toolStripDropDownItem)
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="parentMenuItem">編集メニュー</param>
        private DAPContextMenuVisibleThumbnailControlPanel(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            //初期化
            InitContextMenu();
            //イベントハンドラ追加
            AddNotifyEventHandler();
            //アイテム追加
            parentMenuItem.DropDownItems.Add(menuItemVisibleThumbnailControlPanel);
        }
        /// <summary>
        /// Thumbnail枠表示チェックボックスコンストラクタ(contextMenuStrip)
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="parentMenuItem">編集メニュー</param>
        private DAPContextMenuVisibleThumbnailControlPanel( DAPController mainController, ContextMenuStrip parentMenuItem ) : base( mainController )
        {
            //初期化
            InitContextMenu();
            //イベントハンドラ追加
            AddNotifyEventHandler();
            //アイテム追加
            parentMenuItem.Items.Add( menuItemVisibleThumbnailControlPanel );
        }

        #endregion プライベートメソッド

        #region publicメソッド
        /// <summary>
        /// Thumbnail枠表示チェックボックス作成
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="parentMenuItem">メニューアイテム</param>
        /// <returns></returns>
        public static DAPContextMenuVisibleThumbnailControlPanel Create( DAPController mainController, ToolStripDropDownItem parentMenuItem )
        {
            // The private constructors make Create the only entry point. Each overload differs
            // only in which collection of the parent receives the item.
            return new DAPContextMenuVisibleThumbnailControlPanel( mainController, parentMenuItem );
        }

        /// <summary>
        /// Thumbnail枠表示チェックボックス作成
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="parentMenuItem">メニューアイテム</param>
        /// <returns></returns>
        public static DAPContextMenuVisibleThumbnailControlPanel Create( DAPController mainController, ContextMenuStrip parentMenuItem )
        {
            // The ContextMenuStrip overload adds the single item to Items.
            return new DAPContextMenuVisibleThumbnailControlPanel( mainController, parentMenuItem ); 
        }

        /// <summary>
        /// Sender付のThumbnail枠表示チェックボックス操作[Click]
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        void menuItemVisibleThumbnailControlPanel_Click( object sender, EventArgs e )
        {
            //ThumbnailパネルをTopMost設定
            mainController.EventContextMenuControlPanelVisibleChanged.Request( DAPControlPanelType.Thumbnail );
            //Thumbnails枠表示チェックボックスチェック切替
            mainController.EventContextMenuThumbnailControlPanelVisibleChecked.Request();
        }

        /// <summary>
        /// Thumbnail枠表示チェックボックスコンテキストメニュー初期化
        /// </summary>
        void InitContextMenu()
        {
            // Tag points back to this instance. The item is disabled when the active window is not
            // the main one, and in select edit mode, quick check mode or full screen.
            menuItemVisibleThumbnailControlPanel.Tag = this;
            SetMenuItemInfo( menuItemVisibleThumbnailControlPanel ,
                             "menuItemVisibleThumbnailControlPanel" ,
                             DAPStrings.Properties.Resources.LOCAL0084/*Thumbnail枠を表示する(&N)*/ ,
                             Keys.N | Keys.Control | Keys.Alt ,
                             string.Empty ,
                             menuItemVisibleThumbnailControlPanel_Click );

            //非活性条件登録
            RegisterDisableMenuItem( DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow | DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.FullScreen ,
                                     menuItemVisibleThumbnailControlPanel );
        }

        /// <summary>
        /// NotifyEventHandlerの追加
        /// </summary>
        void AddNotifyEventHandler()
        {
            //メニューサムネイルコントロールパネル可視表示
            mainController.EventContextMenuThumbnailControlPanelVisibleChecked.Notify += UpdateThumbnailControlPanelChecked;
        }

        /// <summary>
        ///Thumbnail枠表示メニュー表示・非表示制御
        /// </summary>
        void UpdateThumbnailControlPanelChecked()
        {
            // The check mark is read from the controller's reported visibility instead of being
            // toggled. This keeps it in line with the panel even when the notification is raised
            // from elsewhere.
            menuItemVisibleThumbnailControlPanel.Checked = mainController.EventContextMenuGetControlPanelVisible.Request( DAPControlPanelType.Thumbnail );
        }

        #endregion publicメソッド
    }
    /*********************************<<< END OF FILE >>>*********************************/
}
