/*
 * Provides one checkable command, shortcut Alt+O, that switches the preview between PIN-candidate
 * display and the single after-image. It can be attached either to a drop-down item or to a
 * context menu strip, with identical set-up. A click never flips the check itself; it reads the
 * current check state to decide which request to send. The check mark is set only by four
 * controller notifications: thumbnail focus, preview focus, PIN-candidate changes and PIN-image
 * focus refresh.
 */
using System;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;

using DAPStrings;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// PIN候補設定メニュー
    /// </summary>
    public class DAPContextMenuPinSetting : DAPContextMenu
    {
        #region [メンバ]
        /// <summary>PIN候補設定</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemSetPin = new System.Windows.Forms.ToolStripMenuItem();

        #endregion

        #region [Create]
        /// <summary>コンストラクタ</summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        private DAPContextMenuPinSetting(DAPController mainController, ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            // メニュー初期化
            this.InitContextMenu();

            // ダイナミック表示
            this.AddNotifyEventHandler();

            // 自メニューはDDメニューのItemに追加する
            parentMenuItem.DropDownItems.Add(this.menuItemSetPin);
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        private DAPContextMenuPinSetting(DAPController mainController, ContextMenuStrip parentMenuItem)
            : base(mainController)
        {
            // 各メニュー初期化
            this.InitContextMenu();

            // ダイナミック表示
            this.AddNotifyEventHandler();

            // 自メニューはDDメニューのItemに追加する
            parentMenuItem.Items.Add(this.menuItemSetPin);
        }

        /// <summary>コントロールの作成</summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        public static DAPContextMenuPinSetting Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            // The two Create overloads differ only in where the item is attached.
            return new DAPContextMenuPinSetting(mainController, parentMenuItem);
        }

        /// <summary>コントロールの作成</summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        public static DAPContextMenuPinSetting Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuPinSetting(mainController, parentMenuItem);
        }

        #endregion

        #region [Event Handler]
        /// <summary>PIN候補設定押下</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void menuItemSetPin_Click(object sender, EventArgs e)
        {
            // Checked means PIN-candidate display is on, so a click turns it off by requesting the
            // single after-image; otherwise it requests PIN-candidate display. The check mark is
            // left to the notifications.
            if (this.menuItemSetPin.Checked)
            {
                this.mainController.EventChangePreviewImageSingle.Request(DAPPreviewSingleType.AfterImage);
            }
            else
            {
                this.mainController.EventChangePreviewImagePinCandidate.Request(true);
            }
        }
        #endregion

        #region[ 各種メニュー生成 ]


        /// <summary>
        /// 各メニュー初期化
        /// </summary>
        private void InitContextMenu()
        {
            // The Tag points back to this menu object, as in the other menus here.
            this.menuItemSetPin.Tag = this;

            this.SetMenuItemInfo(this.menuItemSetPin, "menuItemSetPin", global::DAPStrings.Properties.Resources.LOCAL0085, System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt, null, new System.EventHandler(this.menuItemSetPin_Click));

            // メニュー無効条件を登録する
            this.RegisterCurrentDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.ThumbnailSinglePreviewLayout | DAPTargetDisableConditions.SpecialMode | DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.NoPreviewDisplayed, this.menuItemSetPin);
        }

        /// <summary>イベントハンドラ追加</summary>
        private void AddNotifyEventHandler()
        {
            // サムネイル選択状態の変更を受け取る
            this.mainController.EventThumbnailSelectChanged.Notify += NotifyThumbnailSelectChanged;

            // プレビュー画像のフォーカス変更を受け取る
            this.mainController.EventPreviewFocusChanged.Notify += NotifyPreviewFocusChanged;

            // PIN表示状態を受け取る
            this.mainController.EventChangePreviewImagePinCandidate.Notify += NotifyChangePreviewImagePinCandidate;

            // PIN状態で表示中の画像を受け取る
            this.mainController.EventChangeIsPinImageFocusRefresh.Notify += NotifyChangeIsPinImageFocusRefresh;
        }
        #endregion

        #region [event handler]

        /// <summary>
        /// サムネイルフォーカス変更イベント
        /// </summary>
        /// <param name="image">指定された画像</param>
        /// <param name="list">選択画像リスト</param>
        /// <param name="args">サムネイル選択状態の変更を伝えるイベント</param>
        private void NotifyThumbnailSelectChanged(DSFImage image, DSFImage[] list, JALLETORThumbnailSelectChangedArgs args)
        {
            // Only focus changes matter; selection or candidate changes on their own leave the
            // check state as it is.
            if (!args.IsFocusChanged)
            {
                return;
            }

            // With no focused image, the check state is left unchanged.
            if (image != null)
            {
                // PIN候補設定の設定状態をフォーカス情報に合わせて変更する
                this.menuItemSetPin.Checked = image.Pin;
            }
        }


        /// <summary>
        /// プレビュー画像のフォーカス変更イベント
        /// </summary>
        /// <param name="image">変更後のフォーカス情報</param>
        /// <param name="ensureVisible">フォーカス情報が変更されたサムネイル項目のスクロールを行なうかどうか</param>
        private void NotifyPreviewFocusChanged(DSFImage image, bool ensureVisible)
        {
            // Repackages a preview focus change as a thumbnail focus change with every flag set,
            // so both paths share one rule: the check follows the image's Pin flag. FocusIndex and
            // ThumbnailCount are filled in, but the shared handler reads only IsFocusChanged.
            JALLETORThumbnailSelectChangedArgs args = new JALLETORThumbnailSelectChangedArgs()
            {
                IsFocusChanged = true,
                IsSelectChanged = true,
                IsCandidateChanged = true,
                FocusIndex = this.mainController.ThumbnailList.FindIndex(t => t == image),
                ThumbnailCount = this.mainController.ThumbnailList.Count
            };

            // The selection list is passed as null; the shared handler never reads it.
            this.NotifyThumbnailSelectChanged(image, null, args);
        }

        /// <summary>
        /// プレビューPIN候補かどうか設定変更イベント
        /// </summary>
        /// <param name="enablePin">pin候補を有効にする場合はtrue、pin候補を無効にする場合はfalse</param>
        /// <param name="previewPinCandidateType">画像表示モード</param>
        /// <param name="changePinCandidateType">画像表示モードを変更する場合はtrue</param>
        private void NotifyChangePreviewImagePinCandidate(bool enablePin, DAPPreviewPinCandidateType previewPinCandidateType, bool changePinCandidateType)
        {
            // PIN候補設定の設定状態を変更する
            this.menuItemSetPin.Checked = enablePin;
        }

        /// <summary>
        /// プレビューPINIMAGEかどうか設定変更イベント
        /// </summary>
        /// <param name="enablePin">PIN状態のときtrue、それ以外はfalse</param>
        private void NotifyChangeIsPinImageFocusRefresh(bool enablePin)
        {
            // PIN候補設定の設定状態を変更する
            this.menuItemSetPin.Checked = enablePin;
        }
        #endregion
    }
}
