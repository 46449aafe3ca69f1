/*
 * Builds the selection submenu: select all, clear all, invert, RAW only, JPEG only, and two nested
 * submenus that select by checkmark (1 to 5) or by rating (1 and over through 5 and over, plus
 * rejected only). Every leaf item shares menuItem_Click, which turns the clicked item into a
 * DAPThumbnailSpecialSelectType through a reference comparison chain. It then sends that type to
 * the controller's EventChangeSpecialSelectThumbnail request. Five more checkmark items are added
 * hidden; they carry Ctrl+Alt+numeric-keypad shortcuts beside the visible items' number-row ones.
 * In the preview window the selecting items are disabled directly; elsewhere they are registered
 * with the select-edit and quick-check disable conditions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using JALLETORCommon = Selnevel.Jalletor.Common;

namespace Selnevel.Jalletor.App.View.Layout
{
    using DAPStrings = DAPStrings.Properties;
    /// <summary>
    /// DAPコンテキストメニュー───選択状態
    /// </summary>
    public class DAPContextMenuSelect : DAPContextMenu
    {
        #region メニュー

        /// <summary>
        /// メニュー項目───[選択]───[すべて選択]
        /// </summary>
        private ToolStripMenuItem menuItemSelectAll = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[選択]───[すべて選択解除]
        /// </summary>
        private ToolStripMenuItem menuItemClearAll = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[選択]───[選択反転]
        /// </summary>
        private ToolStripMenuItem menuItemInvertSelection = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[選択]───[RAWのみ]
        /// </summary>
        private ToolStripMenuItem menuItemRawOnly = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[選択]───[JPEGのみ]
        /// </summary>
        private ToolStripMenuItem menuItemJpegOnly = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[チェックマークで選択]
        /// </summary>
        private ToolStripMenuItem menuItemCheckmark = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[チェックマークで選択]───[チェック1のみ]
        /// </summary>
        private ToolStripMenuItem menuItemCheckmark1Only = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[チェックマークで選択]───[チェック2のみ]
        /// </summary>
        private ToolStripMenuItem menuItemCheckmark2Only = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[チェックマークで選択]───[チェック3のみ]
        /// </summary>
        private ToolStripMenuItem menuItemCheckmark3Only = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[チェックマークで選択]───[チェック4のみ]
        /// </summary>
        private ToolStripMenuItem menuItemCheckmark4Only = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[チェックマークで選択]───[チェック5のみ]
        /// </summary>
        private ToolStripMenuItem menuItemCheckmark5Only = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[レーティングで選択]
        /// </summary>
        private ToolStripMenuItem menuItemRating = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[レーティングで選択]───[☆1以上]
        /// </summary>
        private ToolStripMenuItem menuItemRating1Over = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[レーティングで選択]───[☆2以上]
        /// </summary>
        private ToolStripMenuItem menuItemRating2Over = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[レーティングで選択]───[☆3以上]
        /// </summary>
        private ToolStripMenuItem menuItemRating3Over = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[レーティングで選択]───[☆4以上]
        /// </summary>
        private ToolStripMenuItem menuItemRating4Over = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[レーティングで選択]───[☆5以上]
        /// </summary>
        private ToolStripMenuItem menuItemRating5Over = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[レーティングで選択]───[レジェクトのみ]
        /// </summary>
        private ToolStripMenuItem menuItemRejectedOnly = new ToolStripMenuItem();

        /// <summary>
        /// 隠しメニュー項目───[チェックマークで選択]───[チェック1のみ]
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemCheckmark1Only = new ToolStripMenuItem();

        /// <summary>
        /// 隠しメニュー項目───[チェックマークで選択]───[チェック2のみ]
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemCheckmark2Only = new ToolStripMenuItem();

        /// <summary>
        /// 隠しメニュー項目───[チェックマークで選択]───[チェック3のみ]
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemCheckmark3Only = new ToolStripMenuItem();

        /// <summary>
        /// 隠しメニュー項目───[チェックマークで選択]───[チェック4のみ]
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemCheckmark4Only = new ToolStripMenuItem();

        /// <summary>
        /// 隠しメニュー項目───[チェックマークで選択]───[チェック5のみ]
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemCheckmark5Only = new ToolStripMenuItem();

        #endregion

        #region メソッド───コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メイン画面のコントローラのインスタンス</param>
        /// <param name="parentMenuItem">親メニュー項目</param>
        /// <param name="isPreviewWindow">プレビュー画面であるか</param>
        private DAPContextMenuSelect(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow) : base(mainController)
        {
            // メニュー初期化
            this.InitContextMenu(isPreviewWindow);
            // メニューに項目追加
            parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItems());
        }

        #endregion

        #region スタティックメソッド

        /// <summary>
        /// 新しいDAPContextMenuSelect型インスタンスを生成する
        /// </summary>
        /// <param name="mainController">メイン画面のコントローラのインスタンス</param>
        /// <param name="parentMenuItem">親メニュー項目</param>
        /// <param name="isPreviewWindow">プレビュー画面であるか</param>
        /// <returns>生成したインスタンス</returns>
        public static DAPContextMenuSelect Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
        {
            // The constructor is private, so instances come only from here. The items are placed
            // in parentMenuItem.DropDownItems, which makes this a submenu under an existing item
            // rather than top-level entries of a strip.
            return new DAPContextMenuSelect(mainController, parentMenuItem, isPreviewWindow);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// メニュー項目のクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void menuItem_Click(object sender, EventArgs e)
        {
            // The click does nothing else: the sending item is translated to a selection type and
            // passed on, and the EventArgs are not used.
            this.mainController.EventChangeSpecialSelectThumbnail.Request(this.GetThumbnailSpecialSelectType(sender));
        }

        #endregion

        #region メソッド

        /// <summary>
        /// メニュー初期化
        /// </summary>
        /// <param name="isPreviewWindow">プレビュー画面であるか</param>
        private void InitContextMenu(bool isPreviewWindow)
        {
            // Every item, including the two submenu headers and the five hidden items, stores this
            // instance in Tag, so code that holds only a ToolStripMenuItem can reach the
            // DAPContextMenuSelect that owns it.
            this.menuItemSelectAll.Tag = this;
            this.menuItemClearAll.Tag = this;
            this.menuItemInvertSelection.Tag = this;
            this.menuItemRawOnly.Tag = this;
            this.menuItemJpegOnly.Tag = this;
            // The submenu headers are tagged too, although none of the calls below hands them a
            // click handler.
            this.menuItemCheckmark.Tag = this;
            this.menuItemCheckmark1Only.Tag = this;
            this.menuItemCheckmark2Only.Tag = this;
            this.menuItemCheckmark3Only.Tag = this;
            this.menuItemCheckmark4Only.Tag = this;
            this.menuItemCheckmark5Only.Tag = this;
            this.menuItemRating.Tag = this;
            this.menuItemRating1Over.Tag = this;
            this.menuItemRating2Over.Tag = this;
            this.menuItemRating3Over.Tag = this;
            this.menuItemRating4Over.Tag = this;
            this.menuItemRating5Over.Tag = this;
            this.menuItemRejectedOnly.Tag = this;
            // The hidden checkmark items get the same Tag as the visible ones, so Tag alone does
            // not show whether an item is hidden.
            this.hiddenMenuItemCheckmark1Only.Tag = this;
            this.hiddenMenuItemCheckmark2Only.Tag = this;
            this.hiddenMenuItemCheckmark3Only.Tag = this;
            this.hiddenMenuItemCheckmark4Only.Tag = this;
            this.hiddenMenuItemCheckmark5Only.Tag = this;
            // メニューの設定
            this.SetMenuItemInfo(this.menuItemSelectAll, "menuItemSelectAll", DAPStrings.Resources.LOCAL0044, Keys.A | Keys.Control, null, this.menuItem_Click);
            // Clear all is Ctrl+Shift+A, the Shift variant of select all's Ctrl+A.
            this.SetMenuItemInfo(this.menuItemClearAll, "menuItemClearAll", DAPStrings.Resources.LOCAL0045, Keys.A | Keys.Shift | Keys.Control, null, this.menuItem_Click);
            // Invert selection is Ctrl+Shift+I.
            this.SetMenuItemInfo(this.menuItemInvertSelection, "menuItemInvertSelection", DAPStrings.Resources.LOCAL0046, Keys.I | Keys.Shift | Keys.Control, null, this.menuItem_Click);
            // RAW only and JPEG only both use Ctrl+Alt, with A and J as their keys.
            this.SetMenuItemInfo(this.menuItemRawOnly, "menuItemRawOnly", DAPStrings.Resources.LOCAL1030, Keys.A | Keys.Control | Keys.Alt, null, this.menuItem_Click);
            this.SetMenuItemInfo(this.menuItemJpegOnly, "menuItemJpegOnly", DAPStrings.Resources.LOCAL1031, Keys.J | Keys.Control | Keys.Alt, null, this.menuItem_Click);
            // Puts the five checkmark items under the checkmark header; the leaf items themselves
            // are configured in the calls that follow.
            this.SetSubMenuItemInfo(this.menuItemCheckmark, "menuItemCheckmark", DAPStrings.Resources.LOCAL1017, new ToolStripMenuItem[] { this.menuItemCheckmark1Only, this.menuItemCheckmark2Only, this.menuItemCheckmark3Only, this.menuItemCheckmark4Only, this.menuItemCheckmark5Only });
            // Keys values combine by bitwise OR: LButton (0x01) | ShiftKey (0x10) | Space (0x20)
            // is 0x31, the value of Keys.D1. The shortcut is therefore Ctrl+Alt+1 on the number
            // row.
            this.SetMenuItemInfo(this.menuItemCheckmark1Only, "menuItemCheckmark1Only", DAPStrings.Resources.LOCAL1019, Keys.LButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, null, this.menuItem_Click);
            // In the same way, RButton (0x02) gives 0x32, which is Keys.D2, so this shortcut is
            // Ctrl+Alt+2.
            this.SetMenuItemInfo(this.menuItemCheckmark2Only, "menuItemCheckmark2Only", DAPStrings.Resources.LOCAL1020, Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, null, this.menuItem_Click);
            // LButton | RButton is 0x03, giving 0x33, which is Keys.D3, so this shortcut is
            // Ctrl+Alt+3.
            this.SetMenuItemInfo(this.menuItemCheckmark3Only, "menuItemCheckmark3Only", DAPStrings.Resources.LOCAL1021, Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, null, this.menuItem_Click);
            // MButton (0x04) gives 0x34, which is Keys.D4, so this shortcut is Ctrl+Alt+4.
            this.SetMenuItemInfo(this.menuItemCheckmark4Only, "menuItemCheckmark4Only", DAPStrings.Resources.LOCAL1022, Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, null, this.menuItem_Click);
            // LButton | MButton is 0x05, giving 0x35, which is Keys.D5, so this shortcut is
            // Ctrl+Alt+5.
            this.SetMenuItemInfo(this.menuItemCheckmark5Only, "menuItemCheckmark5Only", DAPStrings.Resources.LOCAL1023, Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, null, this.menuItem_Click);
            // Places the five rating items under the rating header.
            this.SetSubMenuItemInfo(this.menuItemRating, "menuItemRating", DAPStrings.Resources.LOCAL1018, new ToolStripMenuItem[] { this.menuItemRating1Over, this.menuItemRating2Over, this.menuItemRating3Over, this.menuItemRating4Over, this.menuItemRating5Over });
            // A separator is created on the rating header between the two SetSubMenuItemInfo calls
            // for it; keep this order when adding or moving rating items.
            DAPContextMenuToolStripSeparator.Create(this.menuItemRating);
            // The rating header is passed again, with the same name and text, this time holding
            // only the rejected-only item.
            this.SetSubMenuItemInfo(this.menuItemRating, "menuItemRating", DAPStrings.Resources.LOCAL1018, new ToolStripMenuItem[] { this.menuItemRejectedOnly });
            // Ratings use the same digit keys as the checkmarks but with Ctrl+Shift instead of
            // Ctrl+Alt: LButton | ShiftKey | Space is Keys.D1, so this shortcut is Ctrl+Shift+1.
            this.SetMenuItemInfo(this.menuItemRating1Over, "menuItemRating1Over", DAPStrings.Resources.LOCAL1024, Keys.LButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Control, null, this.menuItem_Click);
            // RButton in place of LButton gives Keys.D2, so this shortcut is Ctrl+Shift+2.
            this.SetMenuItemInfo(this.menuItemRating2Over, "menuItemRating2Over", DAPStrings.Resources.LOCAL1025, Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Control, null, this.menuItem_Click);
            // LButton | RButton gives Keys.D3, so this shortcut is Ctrl+Shift+3.
            this.SetMenuItemInfo(this.menuItemRating3Over, "menuItemRating3Over", DAPStrings.Resources.LOCAL1026, Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Control, null, this.menuItem_Click);
            // MButton gives Keys.D4, so this shortcut is Ctrl+Shift+4.
            this.SetMenuItemInfo(this.menuItemRating4Over, "menuItemRating4Over", DAPStrings.Resources.LOCAL1027, Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Control, null, this.menuItem_Click);
            // LButton | MButton gives Keys.D5, so this shortcut is Ctrl+Shift+5.
            this.SetMenuItemInfo(this.menuItemRating5Over, "menuItemRating5Over", DAPStrings.Resources.LOCAL1028, Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Control, null, this.menuItem_Click);
            // Rejected only is Ctrl+Shift+X.
            this.SetMenuItemInfo(this.menuItemRejectedOnly, "menuItemRejectedOnly", DAPStrings.Resources.LOCAL1029, Keys.X | Keys.Shift | Keys.Control, null, this.menuItem_Click);
            // In the preview window, all sixteen selecting leaf items are disabled directly.
            // Elsewhere, the same sixteen are passed to RegisterDisableMenuItem with
            // SelectEditMode | QuickCheckMode instead of being disabled now. The two submenu
            // headers are in neither list, so this code never disables them.
            if (isPreviewWindow)
            {
                // プレビュー画面である場合、一部の項目を無効にする
                this.menuItemSelectAll.Enabled = false;
                // A new leaf item needs a line in this list and in the RegisterDisableMenuItem
                // list below, or it behaves differently between the two windows.
                this.menuItemClearAll.Enabled = false;
                this.menuItemInvertSelection.Enabled = false;
                this.menuItemRawOnly.Enabled = false;
                this.menuItemJpegOnly.Enabled = false;
                // The checkmark items are disabled here, but their submenu header stays enabled,
                // so the preview window still opens the submenu with its entries greyed out.
                this.menuItemCheckmark1Only.Enabled = false;
                this.menuItemCheckmark2Only.Enabled = false;
                this.menuItemCheckmark3Only.Enabled = false;
                this.menuItemCheckmark4Only.Enabled = false;
                this.menuItemCheckmark5Only.Enabled = false;
                // The rating items follow the same rule as the checkmark items: the header stays
                // enabled while its five entries are disabled.
                this.menuItemRating1Over.Enabled = false;
                this.menuItemRating2Over.Enabled = false;
                this.menuItemRating3Over.Enabled = false;
                this.menuItemRating4Over.Enabled = false;
                this.menuItemRating5Over.Enabled = false;
                // Rejected-only closes the sixteen; it sits under the rating header after the
                // separator.
                this.menuItemRejectedOnly.Enabled = false;
            }
            else
            {
                // 無効状態の条件
                this.RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode, new ToolStripMenuItem[]
                {
                    this.menuItemSelectAll,
                    this.menuItemClearAll,
                    this.menuItemInvertSelection,
                    this.menuItemRawOnly,
                    this.menuItemJpegOnly,
                    this.menuItemCheckmark1Only,
                    this.menuItemCheckmark2Only,
                    this.menuItemCheckmark3Only,
                    this.menuItemCheckmark4Only,
                    this.menuItemCheckmark5Only,
                    this.menuItemRating1Over,
                    this.menuItemRating2Over,
                    this.menuItemRating3Over,
                    this.menuItemRating4Over,
                    this.menuItemRating5Over,
                    this.menuItemRejectedOnly,
                });
            }
            // 隠しメニューの設定
            this.SetSubMenuItemInfo(this.menuItemCheckmark, "menuItemCheckmark", DAPStrings.Resources.LOCAL1017, new ToolStripMenuItem[] { this.hiddenMenuItemCheckmark1Only, this.hiddenMenuItemCheckmark2Only, this.hiddenMenuItemCheckmark3Only, this.hiddenMenuItemCheckmark4Only, this.hiddenMenuItemCheckmark5Only });
            // The hidden items repeat the checkmark texts and map to the same selection types, but
            // use Ctrl+Alt plus a numeric-keypad key. NumPad1 here pairs with the Ctrl+Alt+1 of
            // menuItemCheckmark1Only.
            this.SetMenuItemInfo(this.hiddenMenuItemCheckmark1Only, "hiddenMenuItemCheckmark1Only", DAPStrings.Resources.LOCAL1019, Keys.NumPad1 | Keys.Control | Keys.Alt, null, this.menuItem_Click);
            // NumPad2 pairs with the Ctrl+Alt+2 of menuItemCheckmark2Only; the other three follow
            // the same pattern up to NumPad5.
            this.SetMenuItemInfo(this.hiddenMenuItemCheckmark2Only, "hiddenMenuItemCheckmark2Only", DAPStrings.Resources.LOCAL1020, Keys.NumPad2 | Keys.Control | Keys.Alt, null, this.menuItem_Click);
            this.SetMenuItemInfo(this.hiddenMenuItemCheckmark3Only, "hiddenMenuItemCheckmark3Only", DAPStrings.Resources.LOCAL1021, Keys.NumPad3 | Keys.Control | Keys.Alt, null, this.menuItem_Click);
            this.SetMenuItemInfo(this.hiddenMenuItemCheckmark4Only, "hiddenMenuItemCheckmark4Only", DAPStrings.Resources.LOCAL1022, Keys.NumPad4 | Keys.Control | Keys.Alt, null, this.menuItem_Click);
            this.SetMenuItemInfo(this.hiddenMenuItemCheckmark5Only, "hiddenMenuItemCheckmark5Only", DAPStrings.Resources.LOCAL1023, Keys.NumPad5 | Keys.Control | Keys.Alt, null, this.menuItem_Click);
            // The five are hidden after they are configured, so they do not appear in the
            // checkmark submenu, while their shortcut keys stay assigned.
            this.hiddenMenuItemCheckmark1Only.Visible = false;
            this.hiddenMenuItemCheckmark2Only.Visible = false;
            this.hiddenMenuItemCheckmark3Only.Visible = false;
            this.hiddenMenuItemCheckmark4Only.Visible = false;
            this.hiddenMenuItemCheckmark5Only.Visible = false;
            // The hidden items follow the same split as the visible ones: disabled directly in the
            // preview window, otherwise registered under the same two conditions. Both shortcut
            // sets are therefore handled alike.
            if (isPreviewWindow)
            {
                // プレビュー画面である場合、一部の項目を無効にする
                this.hiddenMenuItemCheckmark1Only.Enabled = false;
                // Each hidden item is disabled alongside its visible counterpart above.
                this.hiddenMenuItemCheckmark2Only.Enabled = false;
                this.hiddenMenuItemCheckmark3Only.Enabled = false;
                this.hiddenMenuItemCheckmark4Only.Enabled = false;
                this.hiddenMenuItemCheckmark5Only.Enabled = false;
            }
            else
            {
                // 無効状態の条件
                this.RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode, new ToolStripMenuItem[]
                {
                    this.hiddenMenuItemCheckmark1Only,
                    this.hiddenMenuItemCheckmark2Only,
                    this.hiddenMenuItemCheckmark3Only,
                    this.hiddenMenuItemCheckmark4Only,
                    this.hiddenMenuItemCheckmark5Only,
                });
            }
        }

        /// <summary>
        /// メニュー項目の配列を作成し返す
        /// </summary>
        /// <returns>メニュー項目の配列</returns>
        private ToolStripItem[] CreateToolStripItems()
        {
            // メニューの作成
            return new ToolStripMenuItem[] { this.menuItemSelectAll, this.menuItemClearAll, this.menuItemInvertSelection, this.menuItemRawOnly, this.menuItemJpegOnly, this.menuItemCheckmark, this.menuItemRating };
        }

        /// <summary>
        /// サムネイル特殊選択種別を取得する
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        private DAPThumbnailSpecialSelectType GetThumbnailSpecialSelectType(object sender)
        {
            // Compares sender by reference with each item in turn. Every item is a distinct
            // object, so at most one test matches and the order changes only which tests run
            // first.
            if (sender == this.menuItemSelectAll)
            {
                return DAPThumbnailSpecialSelectType.SelectAll;
            }
            else if (sender == this.menuItemClearAll)
            {
                return DAPThumbnailSpecialSelectType.ClearAll;
            }
            else if (sender == this.menuItemInvertSelection)
            {
                return DAPThumbnailSpecialSelectType.InvertSelection;
            }
            else if (sender == this.menuItemRawOnly)
            {
                return DAPThumbnailSpecialSelectType.RawOnly;
            }
            else if (sender == this.menuItemJpegOnly)
            {
                return DAPThumbnailSpecialSelectType.JpegOnly;
            }
            else if (sender == this.menuItemCheckmark1Only)
            {
                // Both menuItemCheckmark1Only and hiddenMenuItemCheckmark1Only return
                // Checkmark1Only, so the number-row and keypad entries produce the same request.
                return DAPThumbnailSpecialSelectType.Checkmark1Only;
            }
            else if (sender == this.menuItemCheckmark2Only)
            {
                return DAPThumbnailSpecialSelectType.Checkmark2Only;
            }
            else if (sender == this.menuItemCheckmark3Only)
            {
                return DAPThumbnailSpecialSelectType.Checkmark3Only;
            }
            else if (sender == this.menuItemCheckmark4Only)
            {
                return DAPThumbnailSpecialSelectType.Checkmark4Only;
            }
            else if (sender == this.menuItemCheckmark5Only)
            {
                return DAPThumbnailSpecialSelectType.Checkmark5Only;
            }
            else if (sender == this.hiddenMenuItemCheckmark1Only)
            {
                // The hidden items resolve, one to five, to the same types as their visible
                // counterparts.
                return DAPThumbnailSpecialSelectType.Checkmark1Only;
            }
            else if (sender == this.hiddenMenuItemCheckmark2Only)
            {
                return DAPThumbnailSpecialSelectType.Checkmark2Only;
            }
            else if (sender == this.hiddenMenuItemCheckmark3Only)
            {
                return DAPThumbnailSpecialSelectType.Checkmark3Only;
            }
            else if (sender == this.hiddenMenuItemCheckmark4Only)
            {
                return DAPThumbnailSpecialSelectType.Checkmark4Only;
            }
            else if (sender == this.hiddenMenuItemCheckmark5Only)
            {
                return DAPThumbnailSpecialSelectType.Checkmark5Only;
            }
            else if (sender == this.menuItemRating1Over)
            {
                // Rating items map one to one in order, Rating1Over through Rating5Over.
                return DAPThumbnailSpecialSelectType.Rating1Over;
            }
            else if (sender == this.menuItemRating2Over)
            {
                return DAPThumbnailSpecialSelectType.Rating2Over;
            }
            else if (sender == this.menuItemRating3Over)
            {
                return DAPThumbnailSpecialSelectType.Rating3Over;
            }
            else if (sender == this.menuItemRating4Over)
            {
                return DAPThumbnailSpecialSelectType.Rating4Over;
            }
            else if (sender == this.menuItemRating5Over)
            {
                return DAPThumbnailSpecialSelectType.Rating5Over;
            }
            else if (sender == this.menuItemRejectedOnly)
            {
                // Rejected-only is the last explicit case.
                return DAPThumbnailSpecialSelectType.RejectedOnly;
            }
            else
            {
                // Any sender that matches none of the items, such as null or one of the submenu
                // headers, is treated as SelectAll.
                return DAPThumbnailSpecialSelectType.SelectAll;
            }
        }

        #endregion
    }
}
