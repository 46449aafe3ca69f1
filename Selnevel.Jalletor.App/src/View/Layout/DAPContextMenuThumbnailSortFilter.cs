/*
 * Builds the thumbnail sort and filter menu items and adds them to either a drop-down menu item or
 * a context menu strip. Each constructor first sets up every item and its disable conditions, then
 * subscribes to controller notifications, and only then adds the items to the parent. Clicks on
 * the filter, sort order and sort key items only send requests to the controller. Their check
 * marks change later, when the controller raises the matching notification or reports a new
 * thumbnail list order. The RAW&JPG and file-break toggles send a request and then set their own
 * check mark, and their Checked state can also be data-bound.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout.ContextMenu;
using Selnevel.Jalletor.Dsf.Image;
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// サムネイルソートフィルタコンテキストメニュークラス
    /// </summary>
    public class DAPContextMenuThumbnailSortFilter : DAPContextMenu
    {
        #region フィールド
        /// <summary>
        /// Top-level toggle for the metadata filter. In this class its Checked value is written
        /// only by NotifyContextMenuFilterChanged, so the click handler works from the state last
        /// pushed by the controller.
        /// </summary>
        ToolStripMenuItem menuItemFilter = new ToolStripMenuItem();
        /// <summary>
        /// Parent item whose submenu holds the sort order pair and the sort key items. It has no
        /// click handler of its own.
        /// </summary>
        ToolStripMenuItem menuItemSort = new ToolStripMenuItem();
        /// <summary>
        /// Ascending and descending form a pair. UpdateSortOrderChecked always leaves exactly one
        /// of the two checked.
        /// </summary>
        ToolStripMenuItem menuItemAscending = new ToolStripMenuItem();
        ToolStripMenuItem menuItemDescending = new ToolStripMenuItem();
        /// <summary>
        /// Start of the fifteen sort key items, down to menuItemPSFScore. Each one maps to one
        /// SortKeyType value, both in menuItemSortKey_Click and in UpdateSortKeyChecked, and the
        /// two mappings must be kept in step.
        /// </summary>
        ToolStripMenuItem menuItemFile = new ToolStripMenuItem();
        ToolStripMenuItem menuItemExtension = new ToolStripMenuItem();
        ToolStripMenuItem menuItemShootingDate = new ToolStripMenuItem();
        ToolStripMenuItem menuItemCheckmark = new ToolStripMenuItem();
        ToolStripMenuItem menuItemRating = new ToolStripMenuItem();
        ToolStripMenuItem menuItemModelName = new ToolStripMenuItem();
        ToolStripMenuItem menuItemLensName = new ToolStripMenuItem();
        ToolStripMenuItem menuItemISOSpeedRatings = new ToolStripMenuItem();
        ToolStripMenuItem menuItemShutterSpeedValue = new ToolStripMenuItem();
        ToolStripMenuItem menuItemApertureValue = new ToolStripMenuItem();
        ToolStripMenuItem menuItemFocalLength = new ToolStripMenuItem();
        ToolStripMenuItem menuItemImageSize = new ToolStripMenuItem();
        ToolStripMenuItem menuItemRAWType = new ToolStripMenuItem();
        ToolStripMenuItem menuItemRecipeModified = new ToolStripMenuItem();
        ToolStripMenuItem menuItemPSFScore = new ToolStripMenuItem();
        /// <summary>
        /// DAPToolStripMenuItem is used for these two toggles because SetRawAndJpgBinding and
        /// SetFileBreakBinding call SetBinding on them.
        /// </summary>
        DAPToolStripMenuItem menuItemRawAndJpg = new DAPToolStripMenuItem();
        DAPToolStripMenuItem menuItemFileBreak = new DAPToolStripMenuItem();
        #endregion フィールド


        #region プライベートメソッド
        /// <summary>
        /// サムネイルソートフィルタコンテキストメニューコンストラクタ(toolStripDropDownItem)
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="parentMenuItem">編集メニュー</param>
        private DAPContextMenuThumbnailSortFilter(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            //初期化
            InitContextMenu();
            //イベントハンドラ追加
            AddNotifyEventHandler();
            //アイテム追加
            parentMenuItem.DropDownItems.AddRange(CreateToolStripItems());
        }
        /// <summary>
        /// サムネイルソートフィルタコンテキストメニューコンストラクタ(contextMenuStrip)
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="parentMenuItem">編集メニュー</param>
        private DAPContextMenuThumbnailSortFilter( DAPController mainController, ContextMenuStrip parentMenuItem ) : base( mainController )
        {
            //初期化
            InitContextMenu();
            //イベントハンドラ追加
            AddNotifyEventHandler();
            //アイテム追加
            parentMenuItem.Items.AddRange( CreateToolStripItems() );
        }

        /// <summary>
        /// Sender付のフィルターメニュー項目操作[Click(フィルター)]
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        void menuItemEnableFilter_Click( object sender, EventArgs e )
        {
            //フィルター状態切り替えを要求
            mainController.EventFilterChanged.Request( !menuItemFilter.Checked, true );
        }

        /// <summary>
        /// Sender付きのソート順項目操作[Click(ソート)]
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        void menuItemSortOrder_Click( object sender, EventArgs e )
        {
            //送信元情報取得
            ToolStripMenuItem senderMenuItem = sender as ToolStripMenuItem;
            // Senders that are not ToolStripMenuItem are ignored. Clicking the order that is
            // already checked is also ignored, so no repeat request is sent. Any sender other than
            // the two order items falls back to ascending (true). For example, clicking Descending
            // while Ascending is checked sends Request(false, true).
            if( senderMenuItem == null || senderMenuItem.Checked == true )
            {
                return;
            }
            //ソートしないのメニュー項目は実していなため昇順／降順のみとする
            bool order = ( senderMenuItem == menuItemAscending ) ? true :
                         ( senderMenuItem == menuItemDescending ) ? false : true;
            //ソート順変更を通知
            mainController.EventSortOrderChanged.Request( order, true );
        }

        /// <summary>
        /// Sender付きのソートキー項目操作[Click(ソート)]
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        void menuItemSortKey_Click( object sender, EventArgs e )
        {
            //送信元情報取得
            ToolStripItem senderMenuItem = sender as ToolStripItem;
            // Unlike the sort order handler, this one has no already-checked test, so clicking the
            // current key sends the request again. A sender that matches none of the fifteen key
            // items falls back to SortKeyType.FileName.
            if (senderMenuItem == null)
            {
                return;
            }
            //ソートキー取得
            int sortKeyIncdex = Convert.ToInt32
            ( 
                ( senderMenuItem == menuItemFile ) ? (int)SortKeyType.FileName : 
                ( senderMenuItem == menuItemExtension ) ? (int)SortKeyType.Extension : 
                ( senderMenuItem == menuItemShootingDate ) ? (int)SortKeyType.ShootingDate : 
                ( senderMenuItem == menuItemCheckmark ) ? (int)SortKeyType.Check : 
                ( senderMenuItem == menuItemRating ) ? (int)SortKeyType.Rating : 
                ( senderMenuItem == menuItemModelName ) ? (int)SortKeyType.ModelName : 
                ( senderMenuItem == menuItemLensName ) ? (int)SortKeyType.LensName : 
                ( senderMenuItem == menuItemISOSpeedRatings ) ? (int)SortKeyType.ISOSpeedRatings : 
                ( senderMenuItem == menuItemShutterSpeedValue ) ? (int)SortKeyType.ShutterSpeedValue : 
                ( senderMenuItem == menuItemApertureValue ) ? (int)SortKeyType.ApertureValue : 
                ( senderMenuItem == menuItemFocalLength ) ? (int)SortKeyType.FocalLength :

                ( senderMenuItem == menuItemImageSize ) ? (int)SortKeyType.ImageSize :
                ( senderMenuItem == menuItemRAWType ) ? (int)SortKeyType.RAWType :
                ( senderMenuItem == menuItemRecipeModified ) ? (int)SortKeyType.RecipeModified :
                ( senderMenuItem == menuItemPSFScore ) ? (int)SortKeyType.PSFScore :
                (int)SortKeyType.FileName );
            
            //ソート情報変更を通知
            mainController.EventSortKeyChanged.Request( sortKeyIncdex, true );
            // Only a sort key change is followed by a request to save the sorted data. The sort
            // order handler sends no such request.
            mainController.EventSaveSortedData.Request();
        }

        /// <summary>
        /// Sender付きのRaw&Jpgメニュー項目操作[Click(RAW&JPG)]
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        void menuItemRawAndJpg_Click( object sender, EventArgs e )
        {
            //チェック反転
            bool stack = !menuItemRawAndJpg.Checked;
            //変更を通知
            mainController.EventChangeRawAndJpgStackFilter.Request( stack );
            //表示更新
            UpdateRawAndJpgChecked( stack );
        }
        /// <summary>
        /// Sender付きのファイル分割メニュー項目操作[Click(分割)]
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        void menuItemFileBreak_Click( object sender, EventArgs e )
        {
            //チェック反転
            bool fileBreak = !menuItemFileBreak.Checked;
            //変更を通知
            mainController.EventChangeFileBreakStackFilter.Request( fileBreak );
            //表示更新
            UpdateFileBreakChecked( fileBreak );
            //ThumbnailBarViewを更新
            DAPLayoutManager.Instance.ThumbnailBarView.UpdateMovieBarView();
        }
        #endregion プライベートメソッド

        #region publicメソッド
        /// <summary>
        /// サムネイルソートフィルタコンテキストメニュー作成
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="parentMenuItem">編集メニュー</param>
        /// <returns></returns>       
        public static DAPContextMenuThumbnailSortFilter Create( DAPController mainController, ToolStripDropDownItem parentMenuItem )
        {
            // The constructors are private, so these Create overloads are the only way to build
            // the menu. They return the instance so the caller can later call the binding methods
            // on it.
            return new DAPContextMenuThumbnailSortFilter( mainController, parentMenuItem );
        }
        /// <summary>
        /// サムネイルソートフィルタコンテキストメニュー作成
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="parentMenuItem">編集メニュー</param>
        /// <returns></returns>
        public static DAPContextMenuThumbnailSortFilter Create( DAPController mainController, ContextMenuStrip parentMenuItem )
        {
            // Same as the other overload, except that the items are added to a ContextMenuStrip's
            // Items instead of a drop-down's DropDownItems.
            return new DAPContextMenuThumbnailSortFilter( mainController, parentMenuItem );
        }
        /// <summary>
        /// 初期化
        /// </summary>
        void InitContextMenu()
        {
            //コンテキストメニューアイテム作成
            menuItemFilter.Tag = this;
            // Every item, including the submenu parent and the two DAPToolStripMenuItem toggles,
            // gets its Tag pointed back to this instance.
            menuItemSort.Tag = this;
            menuItemAscending.Tag = this;
            menuItemDescending.Tag = this;
            menuItemFile.Tag = this;
            menuItemExtension.Tag = this;
            menuItemShootingDate.Tag = this;
            menuItemCheckmark.Tag = this;
            menuItemRating.Tag = this;
            menuItemModelName.Tag = this;
            menuItemLensName.Tag = this;
            menuItemISOSpeedRatings.Tag = this;
            menuItemShutterSpeedValue.Tag = this;
            menuItemApertureValue.Tag = this;
            menuItemFocalLength.Tag = this;
            menuItemImageSize.Tag = this;
            menuItemRAWType.Tag = this;
            menuItemRecipeModified.Tag = this;
            menuItemPSFScore.Tag = this;
            menuItemRawAndJpg.Tag = this;
            menuItemFileBreak.Tag = this;
            //メニュー項目初期化
            SetMenuItemInfo( menuItemFilter, "menuItemEnableFilter", DAPStrings.Properties.Resources.LOCAL0086/*メタデータフィルターを使用する(&E)*/ , null, string.Empty /*下層メニュー項目あり*/ , menuItemEnableFilter_Click );
            // menuItemSort is set up in three steps: first the ascending and descending items,
            // then a separator created on menuItemSort, then the key items. The order of these
            // calls is what puts the separator between the two groups.
            SetSubMenuItemInfo( menuItemSort, "menuItemSort", DAPStrings.Properties.Resources.LOCAL0087/*サムネイル並び替え(&S)*/ ,
                                       new ToolStripMenuItem[]{ menuItemAscending, menuItemDescending } );
            // メニューアイテム追加
            DAPContextMenuToolStripSeparator.Create( menuItemSort );
            // The same name and caption are passed again. This second call supplies the fifteen
            // key items that follow the separator.
            SetSubMenuItemInfo( menuItemSort, "menuItemSort", DAPStrings.Properties.Resources.LOCAL0087/*サムネイル並び替え(&S)*/,
                                       new ToolStripMenuItem[]{ menuItemFile, menuItemExtension, menuItemShootingDate,menuItemCheckmark, menuItemRating, menuItemModelName, menuItemLensName,
                                                                menuItemISOSpeedRatings, menuItemShutterSpeedValue, menuItemApertureValue, menuItemFocalLength,
                                                                menuItemImageSize, menuItemRAWType, menuItemRecipeModified, menuItemPSFScore} );

            // Ascending and descending share menuItemSortOrder_Click. The handler tells them apart
            // by comparing the sender reference with the fields.
            SetMenuItemInfo( menuItemAscending, "menuItemAscending", DAPStrings.Properties.Resources.LOCAL0088/* 昇順(&A)*/ , null, string.Empty, menuItemSortOrder_Click );
            SetMenuItemInfo( menuItemDescending, "menuItemDescending", DAPStrings.Properties.Resources.LOCAL0089/*降順(&D)*/ , null, string.Empty, menuItemSortOrder_Click );
            // All fifteen key items share menuItemSortKey_Click. The handler finds the key by
            // comparing the sender reference with each field.
            SetMenuItemInfo( menuItemFile, "menuItemFile", DAPStrings.Properties.Resources.LOCAL0090/*ファイル名(&F)*/ , null, string.Empty , menuItemSortKey_Click );
            SetMenuItemInfo( menuItemExtension, "menuItemExtension", DAPStrings.Properties.Resources.LOCAL0091/*拡張子(&X)*/ , null, string.Empty, menuItemSortKey_Click );
            SetMenuItemInfo( menuItemShootingDate, "menuItemShootingDate", DAPStrings.Properties.Resources.LOCAL0092/*撮影日時(&T)*/ , null, string.Empty, menuItemSortKey_Click );
            SetMenuItemInfo( menuItemCheckmark, "menuItemCheckmark", DAPStrings.Properties.Resources.LOCAL0093/*チェックマーク(&CH)*/ , null, string.Empty, menuItemSortKey_Click );
            SetMenuItemInfo( menuItemRating, "menuItemRating", DAPStrings.Properties.Resources.LOCAL0094/*ランク(&G)*/ , null, string.Empty, menuItemSortKey_Click );
            SetMenuItemInfo( menuItemModelName, "menuItemModelName", DAPStrings.Properties.Resources.LOCAL0095/*カメラ名(&C)*/ , null, string.Empty, menuItemSortKey_Click );
            SetMenuItemInfo( menuItemLensName, "menuItemLensName", DAPStrings.Properties.Resources.LOCAL0096/* レンズ名(&L)*/ , null, string.Empty, menuItemSortKey_Click );
            SetMenuItemInfo( menuItemISOSpeedRatings, "menuItemISOSpeedRatings", DAPStrings.Properties.Resources.LOCAL0097/*ISO感度(&I)*/ , null, string.Empty, menuItemSortKey_Click );
            SetMenuItemInfo( menuItemShutterSpeedValue, "menuItemShutterSpeedValue", DAPStrings.Properties.Resources.LOCAL0098/*シャッタースピード(&X)*/ , null, string.Empty, menuItemSortKey_Click );
            SetMenuItemInfo( menuItemApertureValue, "menuItemApertureValue", DAPStrings.Properties.Resources.LOCAL0099/*絞り値(&A)*/ , null, string.Empty, menuItemSortKey_Click );
            SetMenuItemInfo( menuItemFocalLength, "menuItemFocalLength", DAPStrings.Properties.Resources.LOCAL0100/*焦点距離(&F)*/ , null, string.Empty, menuItemSortKey_Click );
            SetMenuItemInfo( this.menuItemImageSize, "menuItemImageSize", DAPStrings.Properties.Resources.LOCAL1357/*画像サイズ(&S)*/, null, string.Empty, this.menuItemSortKey_Click );
            SetMenuItemInfo( this.menuItemRAWType, "menuItemRAWType", DAPStrings.Properties.Resources.LOCAL1356/*RAWの種類(&R)*/, null, string.Empty, this.menuItemSortKey_Click );
            SetMenuItemInfo( this.menuItemRecipeModified, "menuItemRecipeModified", DAPStrings.Properties.Resources.LOCAL1358/*レシピ編集日時(&M)*/, null, string.Empty, this.menuItemSortKey_Click );
            SetMenuItemInfo( this.menuItemPSFScore, "menuItemPSFScore", DAPStrings.Properties.Resources.LOCAL1742/*性能劣化補正データ可否(&P)*/, null, string.Empty, this.menuItemSortKey_Click );

            // The two stacking toggles each have their own handler. Each handler inverts the
            // current Checked value, sends the request, and then sets the check.
            SetMenuItemInfo( menuItemRawAndJpg, "menuItemRawAndJpg", DAPStrings.Properties.Resources.LOCAL0102/*RAW&JPGを同時表示(&W)*/ , null, string.Empty, menuItemRawAndJpg_Click );
            SetMenuItemInfo( menuItemFileBreak, "menuItemFileBreak", DAPStrings.Properties.Resources.LOCAL1383/*多カット記録した画像を連写画像としてまとめて表示(&M)*/, null, string.Empty, this.menuItemFileBreak_Click );

            // All three registrations use the same three conditions: select edit mode, quick check
            // mode, and an active window other than the main one. menuItemSort itself is not in
            // the list; only its child items are registered.
            RegisterDisableMenuItem( DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow,
                                     new ToolStripMenuItem[] { menuItemFilter, menuItemAscending, menuItemDescending, menuItemFile, menuItemExtension, menuItemShootingDate,
                                                               menuItemCheckmark, menuItemRating, menuItemModelName, menuItemLensName, menuItemISOSpeedRatings,
                                                               menuItemShutterSpeedValue, menuItemApertureValue, menuItemFocalLength ,
                                                               menuItemImageSize, menuItemRAWType, menuItemRecipeModified, menuItemPSFScore} );
            // The RAW&JPG toggle is registered on its own, with the same condition flags as the
            // sort items.
            RegisterDisableMenuItem( DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow,
                                     new ToolStripMenuItem[] { menuItemRawAndJpg } );
            // The file-break toggle is also registered on its own, again with the same flags.
            RegisterDisableMenuItem( DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow,
                                     new ToolStripMenuItem[] { menuItemFileBreak } );
        }
        /// <summary>
        /// ToolStripItem配列を作成する
        /// </summary>
        /// <returns></returns>
        ToolStripItem[] CreateToolStripItems()
        {
            // Only the four top-level items are returned. The order and key items reach the menu
            // through menuItemSort's submenu, so they must not be added here as well.
            return new ToolStripMenuItem[] { menuItemFilter, menuItemSort, menuItemRawAndJpg, menuItemFileBreak };
        }
        /// <summary>
        /// NotifyEventHandlerの追加
        /// </summary>
        void AddNotifyEventHandler()
        {
            //フィルター状態変更
            mainController.EventContextMenuFilterChanged.Notify += NotifyContextMenuFilterChanged;

            //ソート種類変更
            mainController.EventContextMenuSortKeyChecked.Notify += UpdateSortKeyChecked;

            //ソート順状態変更
            mainController.EventContextMenuSortOrderChecked.Notify += UpdateSortOrderChecked;

            //サムネイルリスト順序変更
            mainController.EventChangeThumbnailListOrder.Notify += NotifyChangeThumbnailListOrder;
        }

        /// <summary>
        /// サムネイルフィルター状態変更通知
        /// <param name="enable">フィルター状態</param>       
        /// </summary>
        void NotifyContextMenuFilterChanged( bool enable )
        {
            // Mirrors the filter state reported by the controller. This is what
            // menuItemEnableFilter_Click inverts on the next click.
            menuItemFilter.Checked = enable;
        }

        /// <summary>
        ///サムネイルリスト順序変更通知
        /// </summary>
        /// <param name="thumbnailIDList">サムネイルリストID</param>
        void NotifyChangeThumbnailListOrder( ulong[] thumbnailIDList )
        {
            // When the thumbnail list is reordered, the current sort info is read back from the
            // controller. Both groups of check marks are then refreshed from it, so they match the
            // actual sort no matter where the change came from.
            DSFSortInfo info = mainController.EventGetSortInfo.Request();
            UpdateSortOrderChecked( info.SortOrderAscend );
            UpdateSortKeyChecked( info.SortKeyIndex );
        }

        /// <summary>
        /// メニューコントロールのデータバインド
        /// </summary>
        /// <param name="dataSource">データソース</param>
        /// <param name="dataMember">プロパティ名</param>
        public void SetRawAndJpgBinding( object dataSource, string dataMember )
        {
            // The bound property name is taken from a lambda over Checked, so the Checked state of
            // the toggle follows dataMember on dataSource.
            menuItemRawAndJpg.SetBinding( menuItemRawAndJpg.GetMemberName( x => x.Checked ), dataSource, dataMember );
        }
        /// <summary>
        /// メニューコントロールのデータバインド
        /// </summary>
        /// <param name="dataSource">データソース</param>
        /// <param name="dataMember">プロパティ名</param>
        public void SetFileBreakBinding( object dataSource, string dataMember )
        {
            // Same binding as for RAW&JPG, applied to the file-break toggle's Checked property.
            menuItemFileBreak.SetBinding( menuItemFileBreak.GetMemberName( x => x.Checked ), dataSource, dataMember );
        }
        /// <summary>
        /// プロパティが設定されたバインディングのクリア
        /// </summary>
        public void ClearControlBindings()
        {
            // Removes the bindings set by both binding methods. After this the toggles keep only
            // the values set by their click handlers.
            menuItemRawAndJpg.ClearBindings();
            menuItemFileBreak.ClearBindings();
        }


        /// <summary>
        /// レイアウト更新
        /// </summary>
        /// <param name="order">ソート順(true=昇順)</param>
        void UpdateSortOrderChecked( bool order )
        {
            // For example, order false gives Ascending Unchecked and Descending Checked. No input
            // leaves both items checked or both unchecked.
            menuItemAscending.CheckState = order ? CheckState.Checked : CheckState.Unchecked;
            menuItemDescending.CheckState = !order ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>
        /// レイアウト更新
        /// </summary>
        /// <param name="KeyIndex">ソートキー</param>
        void UpdateSortKeyChecked( int KeyIndex )
        {
            // Each key item is checked only when KeyIndex equals its own SortKeyType value. For
            // example, KeyIndex equal to (int)SortKeyType.Rating checks only menuItemRating. A
            // value matching none of the fifteen leaves all of them unchecked.
            menuItemFile.CheckState = ( KeyIndex == (int)SortKeyType.FileName ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemExtension.CheckState = ( KeyIndex == (int)SortKeyType.Extension ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemShootingDate.CheckState = ( KeyIndex == (int)SortKeyType.ShootingDate ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemCheckmark.CheckState = ( KeyIndex == (int)SortKeyType.Check ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemRating.CheckState = ( KeyIndex == (int)SortKeyType.Rating ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemModelName.CheckState = ( KeyIndex == (int)SortKeyType.ModelName ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemLensName.CheckState = ( KeyIndex == (int)SortKeyType.LensName ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemISOSpeedRatings.CheckState = ( KeyIndex == (int)SortKeyType.ISOSpeedRatings ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemShutterSpeedValue.CheckState = ( KeyIndex == (int)SortKeyType.ShutterSpeedValue ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemApertureValue.CheckState = ( KeyIndex == (int)SortKeyType.ApertureValue ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemFocalLength.CheckState = ( KeyIndex == (int)SortKeyType.FocalLength ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemImageSize.CheckState = ( KeyIndex == (int)SortKeyType.ImageSize ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemRAWType.CheckState = ( KeyIndex == (int)SortKeyType.RAWType ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemRecipeModified.CheckState = ( KeyIndex == (int)SortKeyType.RecipeModified ) ? CheckState.Checked : CheckState.Unchecked;
            menuItemPSFScore.CheckState = ( KeyIndex == (int)SortKeyType.PSFScore ) ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>
        /// RawAndJpgチェック状態の更新
        /// </summary>
        /// <param name="isRawAndJpg">Raw&Jpgチェック状態</param>
        void UpdateRawAndJpgChecked( bool isRawAndJpg )
        {
            // Called from menuItemRawAndJpg_Click after the request has been sent, with the
            // inverted value.
            menuItemRawAndJpg.Checked = isRawAndJpg;
        }
        /// <summary>
        /// ファイル分割チェック状態の更新
        /// </summary>
        /// <param name="isFileBreak">ファイル分割チェック状態</param>
        void UpdateFileBreakChecked( bool isFileBreak )
        {
            // Called from menuItemFileBreak_Click after the request, and before the movie bar view
            // is refreshed.
            menuItemFileBreak.Checked = isFileBreak;
        }
        #endregion publicメソッド
    }
    /*********************************<<< END OF FILE >>>*********************************/
}
