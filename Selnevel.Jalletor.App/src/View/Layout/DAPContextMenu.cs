/*
 * Three context menus derived from DAPContextMenu create their ToolStripMenuItems, configure each
 * one through the base SetMenuItemInfo, and forward clicks as requests to event objects on the
 * DAPController. The trimming menu stores the selected crop ratio only as menu check state.
 * SetCropRatioIndex marks at most one ratio item Indeterminate, GetCropRatioIndex reads it back,
 * and the CropRatioIndex property links this state to a data binding through OnBinding. In
 * single-preview mode, the preview menu sends disable registrations to its own
 * DAPPreviewTargetDisableManager instead of the base, and disposes that manager when the menu is
 * disposed. The trimming and image-info menus can only be built through their static Create
 * methods, which configure the items before appending them to the given ContextMenuStrip.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Common.Utility.JALLETORExtension;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// トリミング用ビューに表示するコンテキストメニューを表すクラスです。
    /// </summary>
    public class DAPContextMenuTrimming : DAPContextMenu    // AF-Range, #AF-NEW, #SX
    {
        #region イベント

        /// <summary>
        /// コンテキストメニューから呼ばれ、ImageWindowでフォーカスされているサムネイルの存在を通知をイベントです。
        /// </summary>
        public event Func<bool> NotifyHasFocusImage = null;

        #endregion

        #region Private メンバ変数

        /// <summary>
        /// These items are created when the field is initialized, so InitContextMenu can configure
        /// them in the constructor before they are appended to the parent strip.
        /// </summary>
        private ToolStripMenuItem menuItemClearCropInfo = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemRevertCropInfo = new ToolStripMenuItem();
        /// <summary>
        /// The seventeen ratio items act as a one-of group. Their CheckState is the only place the
        /// current ratio is stored, and the chosen item is marked Indeterminate rather than
        /// Checked.
        /// </summary>
        private ToolStripMenuItem menuItemCropRatioIndexFree = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex1_1 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex3_2 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex2_3 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex4_3 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex3_4 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex5_4 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex4_5 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex6_5 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex5_6 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex7_5 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex5_7 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex7_6 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex6_7 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex16_9 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndex9_16 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCropRatioIndexCustom = new ToolStripMenuItem();

        #endregion

        #region プロパティ

        /// <summary>
        /// シェーマ比を設定するプロパティです。
        /// </summary>
        public DAPCropRatioIndex CropRatioIndex
        {
            // The getter derives the value from the ratio items' check states each time it is
            // read. It returns Unknown when no item is Indeterminate, for example after
            // CircularMask was assigned.
            get => GetCropRatioIndex();
            set
            {
                // If nothing subscribes to NotifyHasFocusImage, the null-conditional Invoke yields
                // null and the ?? turns it into false. A menu with no subscriber therefore behaves
                // as if no image has focus.
                bool hasFocusImage = false;
                hasFocusImage = NotifyHasFocusImage?.Invoke() ?? false;

                // Without a focused image, the requested value is replaced by Free. For example,
                // picking 16:9 while nothing is focused ends with the Free item marked, and that
                // Free value is what the binding is notified about.
                if (!hasFocusImage)
                {
                    value = DAPCropRatioIndex.Free;
                }

                // Work happens only when the value actually changes. Assigning the ratio that is
                // already marked leaves the items untouched and calls OnBinding no second time.
                if (GetCropRatioIndex() != value)
                {
                    // For CircularMask, no ratio item matches, so every item ends up Unchecked and
                    // the getter then reports Unknown.
                    SetCropRatioIndex(value);

                    // CircularMask updates the check marks but skips the binding notification.
                    // Every other changed value passes the member name "CropRatioIndex", obtained
                    // from the lambda by GetMemberName, to OnBinding.
                    if (value != DAPCropRatioIndex.CircularMask)   // AF-Range
                    {
                        this.OnBinding(this.GetMemberName(p => p.CropRatioIndex));  // AF-Range
                    }
                }
            }
        }

        /// <summary>
        /// クリア押下時処理のコールバックです。
        /// </summary>
        public Action ClearClick
        {
            // The property is write-only: the assigned callback is stored in clickCallbackDic,
            // keyed by the clear item.
            set { this.clickCallbackDic.Add(this.menuItemClearCropInfo, value); }
        }

        /// <summary>
        /// 元に戻す押下時処理のコールバックです。
        /// </summary>
        public Action RevertClick
        {
            // The callback is stored in clickCallbackDic, keyed by the revert item, in the same
            // way as ClearClick.
            set { this.clickCallbackDic.Add(this.menuItemRevertCropInfo, value); }
        }

        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="mainController">コントローラ参照</param>
        /// <param name="parentMenuItem">親メニュー項目</param>
        private DAPContextMenuTrimming(DAPController mainController, ContextMenuStrip parentMenuItem)
            : base(mainController)
        {
            // Texts, names, click handlers and disable conditions are set up first, so the items
            // are fully configured by the time they reach the parent strip.
            this.InitContextMenu();
            // The items are appended after any items the strip already holds, in this order: clear
            // and revert, then a separator, then the ratio list.
            parentMenuItem.Items.AddRange(this.CreateToolStripItemsCropInfo());
            DAPContextMenuToolStripSeparator.Create(parentMenuItem);
            parentMenuItem.Items.AddRange(this.CreateToolStripItemsRatio());
        }

        /// <summary>
        /// <see cref="DAPContextMenuTrimming"/>クラスの新しいインスタンスを作成します。
        /// </summary>
        /// <param name="mainController">コントローラ参照</param>
        /// <param name="parentMenuItem">親メニュー項目</param>
        /// <returns>作成したインスタンス参照</returns>
        public static DAPContextMenuTrimming Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            // The constructor is private, so this factory is the only way to obtain an instance,
            // and every instance is attached to a parent strip.
            return new DAPContextMenuTrimming(mainController, parentMenuItem);
        }

        /// <summary>
        /// 「トリミング情報をクリアする」メニュー押下時の処理です。
        /// </summary>
        /// <param name="sender">イベント送信元のオブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        private void menuItemClearCropInfo_Click(object sender, EventArgs e)
        {
            // The clear request goes to the controller with the argument true, while the revert
            // handler below sends its request with no argument.
            this.mainController.EventCropRotateMenuItemClearCropInfo.Request(true);
        }

        /// <summary>
        /// 「元に戻す」メニュー押下時の処理です。
        /// </summary>
        /// <param name="sender">イベント送信元のオブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        private void menuItemRevertCropInfo_Click(object sender, EventArgs e)
        {
            this.mainController.EventCropRotateMenuItemRevertCropInfo.Request();
        }

        /// <summary>
        /// シェーマ比メニュー押下時の処理です。
        /// </summary>
        /// <param name="sender">イベント送信元のオブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        private void menuItemCropRatioIndex_Click(object sender, EventArgs e)
        {
            // If the sender is not a ToolStripMenuItem, the as cast gives null. Null equals none
            // of the fields, so the chain below yields Unknown.
            ToolStripMenuItem templateMenu = sender as ToolStripMenuItem;

            // The sender is matched by reference against each ratio field. For example, a click on
            // menuItemCropRatioIndex4_3 yields Ratio4_3, and any other sender yields Unknown.
            DAPCropRatioIndex cropRatioIndex = templateMenu == menuItemCropRatioIndexFree ? DAPCropRatioIndex.Free :
                                               templateMenu == menuItemCropRatioIndex1_1 ? DAPCropRatioIndex.Ratio1_1 :
                                               templateMenu == menuItemCropRatioIndex3_2 ? DAPCropRatioIndex.Ratio3_2 :
                                               templateMenu == menuItemCropRatioIndex2_3 ? DAPCropRatioIndex.Ratio2_3 :
                                               templateMenu == menuItemCropRatioIndex4_3 ? DAPCropRatioIndex.Ratio4_3 :
                                               templateMenu == menuItemCropRatioIndex3_4 ? DAPCropRatioIndex.Ratio3_4 :
                                               templateMenu == menuItemCropRatioIndex5_4 ? DAPCropRatioIndex.Ratio5_4 :
                                               templateMenu == menuItemCropRatioIndex4_5 ? DAPCropRatioIndex.Ratio4_5 :
                                               templateMenu == menuItemCropRatioIndex6_5 ? DAPCropRatioIndex.Ratio6_5 :
                                               templateMenu == menuItemCropRatioIndex5_6 ? DAPCropRatioIndex.Ratio5_6 :
                                               templateMenu == menuItemCropRatioIndex7_5 ? DAPCropRatioIndex.Ratio7_5 :
                                               templateMenu == menuItemCropRatioIndex5_7 ? DAPCropRatioIndex.Ratio5_7 :
                                               templateMenu == menuItemCropRatioIndex7_6 ? DAPCropRatioIndex.Ratio7_6 :
                                               templateMenu == menuItemCropRatioIndex6_7 ? DAPCropRatioIndex.Ratio6_7 :
                                               templateMenu == menuItemCropRatioIndex16_9 ? DAPCropRatioIndex.Ratio16_9 :
                                               templateMenu == menuItemCropRatioIndex9_16 ? DAPCropRatioIndex.Ratio9_16 :
                                               templateMenu == menuItemCropRatioIndexCustom ? DAPCropRatioIndex.Custom :
                                               DAPCropRatioIndex.Unknown;

            // Unknown is ignored. Any other value is assigned through the CropRatioIndex setter
            // rather than SetCropRatioIndex, so a click also goes through the focus check, the
            // change test and the binding notification.
            if (cropRatioIndex != DAPCropRatioIndex.Unknown)
            {
                this.CropRatioIndex = cropRatioIndex;
            }
        }

        /// <summary>
        /// コンテキストメニューを初期化します。
        /// </summary>
        private void InitContextMenu()
        {
            // The arguments are the item, its name string, its localized text, two optional values
            // (the fourth is the shortcut, as the image-info menu shows), and the click handler.
            this.SetMenuItemInfo(
                this.menuItemClearCropInfo,
				"menuItemTrimRotateViewClearCropInfo",
                DAPStrings.Properties.Resources.LOCAL0194,
                null,
                null,
                this.menuItemClearCropInfo_Click);

            this.SetMenuItemInfo(
                this.menuItemRevertCropInfo,
				"menuItemTrimRotateViewRevertCropInfo",
                DAPStrings.Properties.Resources.LOCAL1053,
                null,
                null,
                this.menuItemRevertCropInfo_Click);

            // All seventeen ratio items share menuItemCropRatioIndex_Click, which tells them apart
            // by the sender reference.
            this.SetMenuItemInfo(
                this.menuItemCropRatioIndexFree,
				"menuItemTrimRotateViewRatioListFree",
                DAPStrings.Properties.Resources.LOCAL0195,
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex1_1,
				"menuItemTrimRotateViewRatioList1_1",
                DAPStrings.Properties.Resources.LOCAL0196,
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex3_2,
				"menuItemTrimRotateViewRatioList3_2",
                DAPStrings.Properties.Resources.LOCAL0197,
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex2_3,
				"menuItemTrimRotateViewRatioList2_3",
                DAPStrings.Properties.Resources.LOCAL0198,
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex4_3,
				"menuItemTrimRotateViewRatioList4_3",
                DAPStrings.Properties.Resources.LOCAL0199,
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex3_4,
				"menuItemTrimRotateViewRatioList3_4",
                DAPStrings.Properties.Resources.LOCAL0200,
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex5_4,
				"menuItemTrimRotateViewRatioList5_4",
                DAPStrings.Properties.Resources.LOCAL0201,
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex4_5,
				"menuItemTrimRotateViewRatioList4_5",
                DAPStrings.Properties.Resources.LOCAL0202,
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex6_5,
				"menuItemTrimRotateViewRatioList6_5",
                DAPStrings.Properties.Resources.LOCAL1298,    // Sprint-60 確認言語v4 #R172697
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex5_6,
				"menuItemTrimRotateViewRatioList5_6",
                DAPStrings.Properties.Resources.LOCAL1297,    // Sprint-60 確認言語v4 #R172697
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex7_5,
				"menuItemTrimRotateViewRatioList7_5",
                DAPStrings.Properties.Resources.LOCAL1302,    // Sprint-60 確認言語v4 #R172697
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex5_7,
				"menuItemTrimRotateViewRatioList5_7",
                DAPStrings.Properties.Resources.LOCAL1301,    // Sprint-60 確認言語v4 #R172697
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex7_6,
				"menuItemTrimRotateViewRatioList7_6",
                DAPStrings.Properties.Resources.LOCAL1300,    // Sprint-60 確認言語v4 #R172697
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex6_7,
				"menuItemTrimRotateViewRatioList6_7",
                DAPStrings.Properties.Resources.LOCAL1299,    // Sprint-60 確認言語v4 #R172697
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex16_9,
				"menuItemTrimRotateViewRatioList16_9",
                DAPStrings.Properties.Resources.LOCAL0203,
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndex9_16,
				"menuItemTrimRotateViewRatioList9_16",
                DAPStrings.Properties.Resources.LOCAL1032,
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            this.SetMenuItemInfo(
                this.menuItemCropRatioIndexCustom,
				"menuItemTrimRotateViewRatioListCustom",
                DAPStrings.Properties.Resources.LOCAL0204,
                null,
                null,
                this.menuItemCropRatioIndex_Click);

            // Flags are combined with bitwise OR. The clear item carries TrimmingOFF in addition
            // to the two conditions the other items share.
            this.RegisterDisableMenuItem(
                (DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.SettingPreviewSetup | DAPTargetDisableConditions.TrimmingOFF),
                new ToolStripMenuItem[]
                  {
                      this.menuItemClearCropInfo,
                  });

            // The revert item and every ratio item are registered with the same two conditions.
            // This class does not override RegisterDisableMenuItem, so the base class handles the
            // registration.
            this.RegisterDisableMenuItem(
                (DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.SettingPreviewSetup),
                new ToolStripMenuItem[]
                  {
                      this.menuItemRevertCropInfo,
                      this.menuItemCropRatioIndexFree,
                      this.menuItemCropRatioIndex1_1,
                      this.menuItemCropRatioIndex3_2,
                      this.menuItemCropRatioIndex2_3,
                      this.menuItemCropRatioIndex4_3,
                      this.menuItemCropRatioIndex3_4,
                      this.menuItemCropRatioIndex5_4,
                      this.menuItemCropRatioIndex4_5,
                      this.menuItemCropRatioIndex6_5,
                      this.menuItemCropRatioIndex5_6,
                      this.menuItemCropRatioIndex7_5,
                      this.menuItemCropRatioIndex5_7,
                      this.menuItemCropRatioIndex7_6,
                      this.menuItemCropRatioIndex6_7,
                      this.menuItemCropRatioIndex16_9,
                      this.menuItemCropRatioIndex9_16,
                      this.menuItemCropRatioIndexCustom
                  });
        }

        /// <summary>
        /// トリミング情報メニュー項目を作成します。
        /// </summary>
        /// <returns>結果配列</returns>
        private ToolStripItem[] CreateToolStripItemsCropInfo()
        {
            // The arrays hold the field instances themselves, not copies. The items placed in the
            // strip are the same objects whose CheckState the class reads and writes.
            return new ToolStripItem[]
                     {
                         this.menuItemClearCropInfo,
                         this.menuItemRevertCropInfo,
                     };
        }

        /// <summary>
        /// シェーマ比メニュー項目を作成します。
        /// </summary>
        /// <returns>結果配列</returns>
        private ToolStripItem[] CreateToolStripItemsRatio()
        {
            // The array order sets the on-screen order of the ratio list. It matches the order of
            // the checks in GetCropRatioIndex and SetCropRatioIndex.
            return new ToolStripItem[]
                     {
                         this.menuItemCropRatioIndexFree,
                         this.menuItemCropRatioIndex1_1,
                         this.menuItemCropRatioIndex3_2,
                         this.menuItemCropRatioIndex2_3,
                         this.menuItemCropRatioIndex4_3,
                         this.menuItemCropRatioIndex3_4,
                         this.menuItemCropRatioIndex5_4,
                         this.menuItemCropRatioIndex4_5,
                         this.menuItemCropRatioIndex6_5,
                         this.menuItemCropRatioIndex5_6,
                         this.menuItemCropRatioIndex7_5,
                         this.menuItemCropRatioIndex5_7,
                         this.menuItemCropRatioIndex7_6,
                         this.menuItemCropRatioIndex6_7,
                         this.menuItemCropRatioIndex16_9,
                         this.menuItemCropRatioIndex9_16,
                         this.menuItemCropRatioIndexCustom,
                     };
        }

        /// <summary>
        /// <see cref="CropRatioIndex"/> のバインディングを設定します。
        /// </summary>
        /// <param name="dataSource">バインディング対象のインスタンスです。</param>
        /// <param name="dataMember">バインディングするプロパティの名前です。</param>
        public void SetCropRatioIndexBinding(
            object dataSource,
            string dataMember)
        {
            // The CropRatioIndex member of this menu is bound to dataMember on dataSource. The
            // setter's OnBinding call uses the same member name obtained from the same lambda.
            this.SetBinding(this.GetMemberName(p => p.CropRatioIndex), dataSource, dataMember);
        }

        /// <summary>
        /// このメニューにバインドされたすべてのデータバインディングを破棄します。
        /// </summary>
        public  void ClearControlBindings()
        {
            // The public method wraps the base ClearBindings so callers can drop the binding set
            // up by SetCropRatioIndexBinding.
            this.ClearBindings();
        }

        /// <summary>
        /// メニュー項目のチェック状態から現在のシェーマ比を取得します。
        /// </summary>
        /// <returns>シェーマ比</returns>
        private DAPCropRatioIndex GetCropRatioIndex()
        {
            // The items are tested in list order and the first Indeterminate item wins. If none is
            // Indeterminate, the result is Unknown.
            return this.menuItemCropRatioIndexFree.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Free :
                   this.menuItemCropRatioIndex1_1.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio1_1 :
                   this.menuItemCropRatioIndex3_2.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio3_2 :
                   this.menuItemCropRatioIndex2_3.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio2_3 :
                   this.menuItemCropRatioIndex4_3.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio4_3 :
                   this.menuItemCropRatioIndex3_4.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio3_4 :
                   this.menuItemCropRatioIndex5_4.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio5_4 :
                   this.menuItemCropRatioIndex4_5.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio4_5 :
                   this.menuItemCropRatioIndex6_5.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio6_5 :
                   this.menuItemCropRatioIndex5_6.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio5_6 :
                   this.menuItemCropRatioIndex7_5.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio7_5 :
                   this.menuItemCropRatioIndex5_7.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio5_7 :
                   this.menuItemCropRatioIndex7_6.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio7_6 :
                   this.menuItemCropRatioIndex6_7.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio6_7 :
                   this.menuItemCropRatioIndex16_9.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio16_9 :
                   this.menuItemCropRatioIndex9_16.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Ratio9_16 :
                   this.menuItemCropRatioIndexCustom.CheckState == CheckState.Indeterminate ? DAPCropRatioIndex.Custom : DAPCropRatioIndex.Unknown;   // AF-Range, #NEW
        }

        /// <summary>
        /// 指定されたシェーマ比に従ってメニュー項目のチェック状態を更新します。
        /// </summary>
        /// <param name="cropRatioIndex">シェーマ比</param>
        private void SetCropRatioIndex(DAPCropRatioIndex cropRatioIndex)
        {
            // Every item is written on each call, so the previous choice is always cleared. For
            // example, Ratio16_9 leaves only the 16:9 item Indeterminate, while Unknown or
            // CircularMask leaves all seventeen Unchecked.
            this.menuItemCropRatioIndexFree.CheckState = cropRatioIndex == DAPCropRatioIndex.Free ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex1_1.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio1_1 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex3_2.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio3_2 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex2_3.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio2_3 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex4_3.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio4_3 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex3_4.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio3_4 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex5_4.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio5_4 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex4_5.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio4_5 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex6_5.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio6_5 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex5_6.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio5_6 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex7_5.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio7_5 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex5_7.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio5_7 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex7_6.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio7_6 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex6_7.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio6_7 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex16_9.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio16_9 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndex9_16.CheckState = cropRatioIndex == DAPCropRatioIndex.Ratio9_16 ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItemCropRatioIndexCustom.CheckState = cropRatioIndex == DAPCropRatioIndex.Custom ? CheckState.Indeterminate : CheckState.Unchecked;
        }
    }

    /// <summary>
    /// プレビュー用ビューに表示するコンテキストメニューを表すクラスです。
    /// </summary>
    public class DAPPreviewContextMenu : DAPContextMenu
    {
        #region Private メンバ変数

        /// <summary>
        /// The manager exists only for a single preview. It is null for other previews and again
        /// after disposal.
        /// </summary>
        private DAPPreviewTargetDisableManager<ToolStripMenuItem> previewDisableManager;
        /// <summary>
        /// This flag decides which RegisterDisableMenuItem path is taken, and it never changes
        /// after construction.
        /// </summary>
        private bool isSinglePreview;

        #endregion

        #region プロパティ

        /// <summary>
        /// 親ウィンドウがアクティブかどうかを設定するプロパティです。
        /// </summary>
        public bool IsActiveParentWindow
        {
            // The property is write-only and forwards its value to the manager.
            set
            {
                // The null check turns the set into a no-op for a non-single preview, or once
                // OnDisposed has released the manager.
                if (this.previewDisableManager != null)
                {
                    this.previewDisableManager.IsActiveParentWindow = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="mainController">メインコントローラ参照</param>
        /// <param name="isSinglePreview">Singleプレビューかどうか</param>
        public DAPPreviewContextMenu(DAPController mainController, bool isSinglePreview)
            : base(mainController)
        {
            this.isSinglePreview = isSinglePreview;
            if (isSinglePreview)
            {
                // The manager receives a setter that turns an item's Enabled property on or off
                // with the flag it computes.
                this.previewDisableManager = new DAPPreviewTargetDisableManager<ToolStripMenuItem>(
                                                              mainController,
                                                              (c, e) => c.Enabled = e);
            }
        }

        /// <summary>
        /// リソースを開放するときに呼ばれます。
        /// </summary>
        /// <param name="sender">イベント送信元のオブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        protected override void OnDisposed(object sender, EventArgs e)
        {
            // The base cleanup runs first. The manager is then disposed and set to null, so later
            // IsActiveParentWindow sets skip it.
            base.OnDisposed(sender, e);

            if (this.previewDisableManager != null)
            {
                this.previewDisableManager.Dispose();
                this.previewDisableManager = null;
            }
        }

        /// <summary>
        /// メニュー項目無効化情報登録を行います。(Preview
        /// </summary>
        /// <param name="targetDisableCondition">メニュー項目を無効化する条件フラグ</param>
        /// <param name="targetItems">対象となるItem群</param>
        protected override void RegisterDisableMenuItem(JALLETORFlag targetDisableCondition, params ToolStripMenuItem[] targetItems)
        {
            // The condition is wrapped in a lambda around GetCurrentTargetDisableFlag. The
            // overload below invokes it immediately, so the current flag is captured once, at
            // registration time.
            Func<JALLETORFlag> getCurrentDisableCondition = () => { return this.GetCurrentTargetDisableFlag(targetDisableCondition); };
            this.RegisterDisableMenuItem(targetDisableCondition, getCurrentDisableCondition, targetItems);
        }

        /// <summary>
        /// メニュー項目無効化情報登録を行います。(Preview専用
        /// </summary>
        /// <param name="targetDisableCondition">メニュー項目を無効化する条件フラグ</param>
        /// <param name="getCurrentDisableCondition">現在の無効化条件を取得する処理</param>
        /// <param name="targetItems">対象となるItem群</param>
        protected void RegisterDisableMenuItem(JALLETORFlag targetDisableCondition, Func<JALLETORFlag> getCurrentDisableCondition, params ToolStripMenuItem[] targetItems)
        {
            // A single preview hands the items to its own manager, together with the flag
            // evaluated now. Otherwise the base registration is used and
            // getCurrentDisableCondition is not called.
            if (this.isSinglePreview)
            {
                // The manager is non-null here because the constructor creates it whenever
                // isSinglePreview is true, and only OnDisposed clears it.
                this.previewDisableManager.RegisterDisableTargetItem(targetDisableCondition, getCurrentDisableCondition.Invoke(), targetItems);
            }
            else
            {
                base.RegisterDisableMenuItem(targetDisableCondition, targetItems);
            }
        }
    }

    // AF-Range
    /// <summary>
    /// ImageInfoWindowに表示するコンテキストメニューを表すクラスです。
    /// </summary>
    public class DAPContextMenuImageInfoWindow : DAPContextMenu
    {
        #region Private メンバ変数

        /// <summary>
        /// The separator sits between the copy and select-all items in the parent strip.
        /// </summary>
        private ToolStripMenuItem menuItemCopy = new ToolStripMenuItem();
        private ToolStripSeparator separator = new ToolStripSeparator();
        private ToolStripMenuItem menuItemSelectAll = new ToolStripMenuItem();

        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="mainController">コントローラ参照</param>
        /// <param name="parentMenuItem">親メニュー項目</param>
        private DAPContextMenuImageInfoWindow(DAPController mainController,ContextMenuStrip parentMenuItem)
            : base(mainController)
        {
            // The items are configured first, then appended in this order: copy, separator, select
            // all.
            this.InitContextMenu();
            parentMenuItem.Items.Add(this.menuItemCopy);
            parentMenuItem.Items.Add(this.separator);
            parentMenuItem.Items.Add(this.menuItemSelectAll);
        }

        /// <summary>
        /// <see cref="DAPContextMenuImageInfoWindow"/>クラスの新しいインスタンスを作成します。
        /// </summary>
        /// <param name="mainController">コントローラ参照</param>
        /// <param name="parentMenuItem">親メニュー項目</param>
        /// <returns>作成したインスタンス参照</returns>
        public static DAPContextMenuImageInfoWindow Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            // The constructor is private, so instances only come from this factory, already
            // attached to the given strip.
            return new DAPContextMenuImageInfoWindow(mainController, parentMenuItem);
        }

        /// <summary>
        /// 「コピー」メニュー押下時の処理です。
        /// </summary>
        /// <param name="sender">イベント送信元のオブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        private void menuItemCopy_Click(object sender, EventArgs e)
        {
            // The click is forwarded as a request with no argument to the controller's image-info
            // copy event.
            this.mainController.EventImageInfoWindowCopy.Request();
        }

        /// <summary>
        /// 「すべて選択」メニュー押下時の処理です。
        /// </summary>
        /// <param name="sender">イベント送信元のオブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        private void menuItemSelectAll_Click(object sender, EventArgs e)
        {
            // The click is forwarded as a request with no argument to the controller's image-info
            // select-all event.
            this.mainController.EventImageInfoWindowSelectAll.Request();
        }

        /// <summary>
        /// コンテキストメニューを初期化します。
        /// </summary>
        private void InitContextMenu()
        {
            // Unlike the trimming menu, these items get shortcuts, Ctrl+C and Ctrl+A, passed as
            // the fourth argument of SetMenuItemInfo.
            this.SetMenuItemInfo(
                this.menuItemCopy,
                "menuItemCopy",
                DAPStrings.Properties.Resources.LOCAL0042,
                Keys.Control | Keys.C,  // SPEC-CHANGE #Test-#60
                null,
                this.menuItemCopy_Click);

            this.SetMenuItemInfo(
                this.menuItemSelectAll,
                "menuItemSelectAll",
                DAPStrings.Properties.Resources.LOCAL0044,
                Keys.Control | Keys.A,  // SPEC-CHANGE #Test-#60
                null,
                this.menuItemSelectAll_Click);
        }
    }
}
