/*
 * Provides one checkable menu item, shortcut Ctrl+Alt+L, that shows or hides the Preview control
 * panel, added to either a drop-down item or a context menu strip. A click flips the check mark
 * and asks the controller to change the Preview panel. It then stores the new check state in one
 * of three settings, chosen by layout and by whether the focused thumbnail is a movie. Controller
 * notifications, or direct calls to either UpdatePreviewControlPanelChecked overload, set the
 * check mark again.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// Preview枠表示チェックボックス
    /// </summary>
    public class DAPContextMenuVisiblePreviewControlPanel : DAPContextMenu
    {
        #region フィールド
        /// <summary>
        /// The check mark is the only state this class keeps. The click handler saves it to
        /// settings right after flipping it.
        /// </summary>
        ToolStripMenuItem menuItemVisiblePreviewControlPanel = new ToolStripMenuItem();
        #endregion フィールド


        #region プライベートメソッド
        /// <summary>
        /// Preview枠表示チェックボックスコンストラクタ(toolStripDropDownItem)
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="parentMenuItem">編集メニュー</param>
        private DAPContextMenuVisiblePreviewControlPanel(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            //初期化
            InitContextMenu();
            //イベントハンドラ追加
            AddNotifyEventHandler();
            //アイテム追加
            parentMenuItem.DropDownItems.Add(menuItemVisiblePreviewControlPanel);
        }

        /// <summary>
        /// Preview枠表示チェックボックスコンストラクタ(contextMenuStrip)
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="parentMenuItem">編集メニュー</param>
        private DAPContextMenuVisiblePreviewControlPanel(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
        {
            //初期化
            InitContextMenu();
            //イベントハンドラ追加
            AddNotifyEventHandler();
            //アイテム追加
            parentMenuItem.Items.Add(menuItemVisiblePreviewControlPanel);
        }
        /// <summary>
        /// Sender付のPreview枠表示チェックボックス操作[Click]
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        void menuItemVisiblePreviewControlPanel_Click( object sender, EventArgs e )
        {
            //Preview枠表示チェックボックスチェック切替
            menuItemVisiblePreviewControlPanel.Checked = !menuItemVisiblePreviewControlPanel.Checked;

            //PreviewパネルをTopMost設定
            mainController.EventContextMenuControlPanelVisibleChanged.Request( DAPControlPanelType.Preview );

            // The check is flipped before this point, so the saved value is the new state. In a
            // non-single layout it goes to PreviewControlPanelVisible. In a single layout it goes
            // to MoviePreviewControlPanelVisible when the focused thumbnail is a movie, and
            // otherwise to PreviewSingleControlPanelVisible. The cast requires FocusThumbnail to
            // be a DSFProcessObject whenever the single layout is active.
            if( DAPLayoutManager.Instance.IsSinglePreviewLayout == false )
            {
                Properties.Settings.Default.PreviewControlPanelVisible = this.menuItemVisiblePreviewControlPanel.Checked;
            }
            else
            {
                // Preview枠表示チェックボックス(Singleレイアウトかつ動画の場合)
                if( ((DSFProcessObject)this.mainController.FocusThumbnail).IsMovieFile == true )
                {
                    Properties.Settings.Default.MoviePreviewControlPanelVisible = this.menuItemVisiblePreviewControlPanel.Checked;
                }
                else
                {
                    Properties.Settings.Default.PreviewSingleControlPanelVisible = this.menuItemVisiblePreviewControlPanel.Checked;
                }
            }
        }
        #endregion プライベートメソッド


        #region publicメソッド
        /// <summary>
        /// Preview枠表示チェックボックス作成
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="parentMenuItem">メニューアイテム</param>
        /// <returns></returns>
        public static DAPContextMenuVisiblePreviewControlPanel Create( DAPController mainController, ToolStripDropDownItem parentMenuItem )
        {
            return new DAPContextMenuVisiblePreviewControlPanel( mainController, parentMenuItem );
        }

        /// <summary>
        /// Preview枠表示チェックボックス作成
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="parentMenuItem">メニューアイテム</param>
        /// <returns></returns>
        public static DAPContextMenuVisiblePreviewControlPanel Create( DAPController mainController, ContextMenuStrip parentMenuItem )
        {
            return new DAPContextMenuVisiblePreviewControlPanel( mainController, parentMenuItem );
        }

        /// <summary>
        /// 初期化
        /// </summary>
        void InitContextMenu()
        {
            //Preview枠表示チェックボックスコンテキストメニュー初期化
            menuItemVisiblePreviewControlPanel.Tag = this;
            // No handler wiring other than this click handler is set up here. The Ctrl+Alt+L
            // shortcut is passed along with it.
            SetMenuItemInfo( menuItemVisiblePreviewControlPanel ,
                             "menuItemVisiblePreviewControlPanel" ,
                             DAPStrings.Properties.Resources.LOCAL0114/*" Preview枠を表示する(&L)"*/ ,
                             Keys.L | Keys.Control | Keys.Alt,
                             null,
                             menuItemVisiblePreviewControlPanel_Click );

            //非活性条件登録
            RegisterDisableMenuItem( DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout | DAPTargetDisableConditions.FullScreen,
                                     menuItemVisiblePreviewControlPanel );

        }

        /// <summary>
        /// NotifyEventHandlerの追加
        /// </summary>
        void AddNotifyEventHandler()
        {
            //コントロールパネル可視変更
            mainController.EventContextMenuPreviewControlPanelVisibleChecked.Notify += UpdatePreviewControlPanelChecked;
        }

        /// <summary>
        ///Preview枠表示メニューのチェック状態更新
        /// </summary>
        public void UpdatePreviewControlPanelChecked()
        {
            // This overload is the one subscribed to the controller notification. It asks the
            // controller for the Preview panel's actual visibility instead of taking a value.
            menuItemVisiblePreviewControlPanel.Checked = mainController.EventContextMenuGetControlPanelVisible.Request( DAPControlPanelType.Preview );
        }

        /// <summary>
        /// Preview枠表示メニューのチェック状態更新
        /// </summary>
        /// <param name="visible">true=Prieviewコントロールパネルが見えている false=以外</param>
        public void UpdatePreviewControlPanelChecked( bool visible )
        {
            // Sets the check mark directly from the caller's value without asking the controller.
            menuItemVisiblePreviewControlPanel.Checked = visible;
        }
        #endregion publicメソッド
    }
    /*********************************<<< END OF FILE >>>*********************************/
}
