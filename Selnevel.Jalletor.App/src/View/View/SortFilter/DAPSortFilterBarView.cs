/*
 * Keeps the bar's filter on/off, filter lock, sort key and sort order controls in step with a
 * controller: user clicks become controller requests, and controller notifications write values
 * back into the controls. While a notification handler changes controls it sets
 * isUpdatingControls, and the user-side handlers return early when that flag is set, so a change
 * made in code sends no request back. The sort key list lives in a hidden combo box; a visible
 * button shows the combo's selected text and opens its drop-down, and owner-draw and measure
 * handlers paint that list. Palette show/hide notifications, checked against the layout manager,
 * choose the expand button images and whether the bottom separator is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.View.View.SortFilter
{
    /// <summary>
    /// ソートフィルターバーViewクラス。
    /// ソート機能とフィルタ機能のGUI部品制御を行うViewクラスです。
    /// </summary>
    public partial class DAPSortFilterBarView : DAPView
    {

        /// <summary>
        /// コントローラからの通知情報でViewのコントロールを更新中であることを示す変数。
        /// trueで更新中、falseで更新中でないことを表します。
        /// </summary>
        private bool isUpdatingControls;

        /// <summary>
        ///  選択されたフィルタの有効/無効を記録しておく変数。
        /// </summary>
        private bool selectedFilterEnable;

        /// <summary>
        /// 選択されたソート順序（昇順/降順）を記録しておく変数。
        /// </summary>
        private bool selectedSortOrder = true;

        /// <summary>
        /// フィルタ有効/無効群を制御するリスト
        /// </summary>
        private List<DAPBitmapButton> FilterButtonGroup;

        /// <summary>
        /// ソートフィルタバーを操作するコントローラクラスを引数にViewを初期化する。
        /// </summary>
        /// <param name="mainController">親ビューは自画面の機能を操作する為のコントローラクラスを渡す。</param>
        /// <param name="name">画面名</param>
        public DAPSortFilterBarView(DAPController mainController, string name) : base(mainController, name)
        {
            // InitializeComponent has to run first, because SetText and the button list below use
            // the controls it creates, and the combo items must exist before any notification
            // selects an index.
            InitializeComponent();

            SetText();
            
            //フィルタ有効/無効群を制御するリストに、有効/無効ボタンを格納する
            FilterButtonGroup = new List<DAPBitmapButton>() { filterStateOffButton, filterStateOnButton };

            //通知イベントハンドラを追加する
            AddNotifyEventHandler();

            // The initial state is read from the controller once, here. When Locked is false,
            // neither filter button is selected yet, and selectedFilterEnable keeps its default of
            // false.
            DSFFilterInfo filterInfo = mainController.EventGetFilterInfo.Request();
            filterStateLockButton.Selected = filterInfo.Locked;
            //ロック済みのばあい
            if (filterInfo.Locked)
            {
                // The On button takes over the stored Enable value only when the filter is locked.
                // The Off button is not touched here, and selectedFilterEnable records the stored
                // Enable value.
                filterStateOnButton.Selected = filterInfo.Enable;
                // Because the field now equals the stored value, clicking the button that already
                // shows that state counts as no change and sends no request.
                selectedFilterEnable = filterInfo.Enable;
            }
            // Only the lock and sort order buttons get tooltips, and they are set through the
            // shared tooltip manager rather than the designer's toolTip component.
            DAPToolTipManager.Instance.SetToolTip(filterStateLockButton, DAPStrings.Properties.Resources.LOCAL1310);
            DAPToolTipManager.Instance.SetToolTip(sortOrderChangeButton, DAPStrings.Properties.Resources.LOCAL1311);
        }

        /// <summary>
        /// filterステートボタンをクリックした
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void DAPSortFilterBarView_FilterStateChanged(object sender, EventArgs e)
        {
            // 表示項目更新中はなにもしない。
            if (isUpdatingControls)
            {
                // Returns while a notification handler or SetGroupButton is changing controls, so
                // changes made in code produce no controller request.
                return;
            }
            
            DAPBitmapButton senderButton = sender as DAPBitmapButton;
            // Only the two filter buttons are wired to this handler, so any other sender is
            // ignored.
            if (senderButton == null)
            {
                return;
            }
            //ボタンの選択状態を同期する
            SetGroupButton(senderButton, FilterButtonGroup);
            // After grouping, only the clicked button is selected, so the On button's state is the
            // new value: clicking Off gives false, clicking On gives true. Clicking the button
            // that is already selected leaves it selected, even though both buttons toggle.
            bool _selectedFilterEnable = filterStateOnButton.Selected;
            //有効/無効が変わらない場合は処理を抜ける
            if (selectedFilterEnable == _selectedFilterEnable)
            {
                // A click on the button that is already active ends here and sends nothing.
                return;
            }
            // Recorded before the request, so a second click on the same button is caught by the
            // check above.
            selectedFilterEnable = _selectedFilterEnable;
            
            // 選択しているフィルタの有効/無効取得し、コントローラに要求を送信する。
            // 「コントローラから通知を受信した処理」(NotifyContextMenuFilterChanged)の中で、コントロールの値を変更すると
            // 通知能力が無限ループに入る為、別の通知メソッドからコントロールを更新する。
            mainController.EventFilterChanged.Request(_selectedFilterEnable, true);
        }

        /// <summary>
        /// ソートキーが変更された時
        /// </summary>
        /// <param name="sender">ソート順ラジオボタンのパネル</param>
        /// <param name="e">なし</param>
        private void DAPSortFilterBarView_SortKeyChanged(object sender, EventArgs e)
        {
            // 表示項目更新中はなにもしない。
            if (isUpdatingControls)
            {
                // SelectionChangeCommitted reaches this handler only for a user's choice. The list
                // position is converted to a sort key index by DAPSortFilterUtility before it is
                // sent.
                return;
            }

            // 選択しているソートキーを取得し、コントローラに要求を送信する。
            // 「コントローラから通知を受信した処理」(NotifyContextMenuSortKeyChecked)の中で、コントロールの値を変更すると
            // 通知能力が無限ループに入る為、別の通知メソッドからコントロールを更新する。
            mainController.EventSortKeyChanged.Request(DAPSortFilterUtility.SelectedIndexToSortKeyIndex(sortKeyComboBox.SelectedIndex), true);
        }

        /// <summary>
        /// ソートの順序を変更するボタンをクリックした時
        /// </summary>
        /// <param name="sender">ソート順ラジオボタンのパネル</param>
        /// <param name="e">なし</param>
        private void DAPSortFilterBarView_SortOrderChanged(object sender, EventArgs e)
        {
            // 表示項目更新中はなにもしない。
            if (isUpdatingControls)
            {
                return;
            }

            // 選択しているソート順を取得し、コントローラに要求を送信する。
            // 「コントローラから通知を受信した処理」(NotifyContextMenuSortOrderChecked)の中で、コントロールの値を変更すると
            // 通知能力が無限ループに入る為、別の通知メソッドからコントロールを更新する。
            var senderButton = sender as DAPBitmapButton;
            // Only the sort order button is wired to this handler.
            if (senderButton == null)
            {
                return;
            }
            // The stored order is flipped instead of reading the button, which does not toggle.
            // Its image changes only when the controller's notification reaches
            // UpdateSortOrderCheckBox. Example: true (ascending) becomes false, and false is sent.
            selectedSortOrder = !selectedSortOrder;

            mainController.EventSortOrderChanged.Request(selectedSortOrder, true);
        }

        /// <summary>
        /// フィルターエリアがダブルクリックされた時
        /// </summary>
        /// <param name="sender">フィルターエリア</param>
        /// <param name="e">なし</param>
        private void DAPSortFilterBarView_FilterAreaStateChanged(object sender, EventArgs e)
        {
            // 左クリックの場合のみパレットの開閉を行う
            MouseEventArgs mouseEventArgs = e as MouseEventArgs;
            // A button clicked from the keyboard passes plain EventArgs, so only left mouse clicks
            // reach the request. A left double-click raises Click and then DoubleClick, so it
            // sends two requests.
            if (mouseEventArgs != null && mouseEventArgs.Button == MouseButtons.Left)
            {
                // The palette name has to match the one checked in NotifyChangePaletteShowHide and
                // ChangeExpandButtonImage.
                mainController.EventChangePaletteShowHide.Request("FilterPalette", true);
            }
        }

        /// <summary>
        /// コントローラから通知イベントのハンドラを追加します。
        /// </summary>
        private void AddNotifyEventHandler()
        {
            //フィルタサブメニュー(無効/選択した日時より後を表示/候補を表示/標準ファイルのみ表示)のいずれかを選んだときに通知される。
            mainController.EventContextMenuFilterChanged.Notify += NotifyContextMenuFilterChanged;
            // Writes the current filter info to the application settings whenever the controller
            // announces a save.
            mainController.EventSaveFilterSettings.Notify += NotifySaveFilterSettings;

            //ソートキーコンボボックスの[＋]を操作した際に通知される処理
            mainController.EventContextMenuSortKeyChecked.Notify += (sortKeyIndex) => NotifyContextMenuSortKeyChecked(sortKeyIndex);

            //ソート順サブメニュー(昇順/降順)のいずれかを選んだときに通知される。
            mainController.EventContextMenuSortOrderChecked.Notify += (sortOrder) => NotifyContextMenuSortOrderChecked(sortOrder);

            // ソートキーテキスト文言を更新する
            mainController.EventUpdateSortKeyText.Notify += (type) =>
            {
                // The AddUserCustom and RemoveUserCustom values are accepted and do nothing in
                // this view.
                switch (type)
                {
                    case DAPUpdateSortKeyTextType.AppendAsterisk:
                        AddSortKeyAsterisk();
                        break;

                    case DAPUpdateSortKeyTextType.RemoveAsterisk:
                        RemoveSortKeyAsterisk();
                        break;

                    case DAPUpdateSortKeyTextType.AddUserCustom:
                    case DAPUpdateSortKeyTextType.RemoveUserCustom:
                        break;
                }
            };

            // パレット表示制御（展開ボタンの画像変更）
            mainController.EventChangePaletteShowHide.Notify += NotifyChangePaletteShowHide;
        }

        /// <summary>
        /// フィルタのサブメニュー(無効/選択した日時より後を表示/候補を表示/標準ファイルのみ表示)がチェックされた時
        /// </summary>
        /// <param name="enable">選択された場合はtrue</param>
        private void NotifyContextMenuFilterChanged(bool enable)
        {
            // SetGroupButton clears the flag in its own finally block, so the flag is already
            // false before the reset below.
            isUpdatingControls = true;
            //フィルタの有効無効ボタンの選択状態を更新する
            UpdateFilterStateCheckBox(enable);
            isUpdatingControls = false;
        }

        /// <summary>
        /// 「フィルター情報を保存」ユーザー操作通知
        /// </summary>
        private void NotifySaveFilterSettings()
        {
            // The whole filter info object from the controller is stored, which includes Locked
            // and Enable.
            DSFFilterInfo filterInfo = mainController.EventGetFilterInfo.Request();
            Settings.Default.InfoFilterSetting = filterInfo;
            // ここで保存しないと直近のフィルター設定が保存できないので先に保存
            Settings.Default.Save();
        }

        /// <summary>
        /// ソートキーのサブメニューでソートキーがチェックされた時
        /// </summary>
        /// <param name="sortKeyIndex">選択されたソートキーのアイテムリスト上でのインデックス</param>
        private void NotifyContextMenuSortKeyChecked(int sortKeyIndex)
        {
            // Only sort key index 11 adds the LOCAL0101 entry to the list. Any other index removes
            // that entry or its suffixed form, so the entry is present only while index 11 is the
            // current key.
            if (sortKeyIndex == 11)
            {
                AddSortKey(DAPStrings.Properties.Resources.LOCAL0101);
            }
            else
            {
                RemoveSortKey(DAPStrings.Properties.Resources.LOCAL0101);
            }
            try
            {
                // The flag keeps the index change from counting as a user choice. The sort key
                // index is converted back to a list position, and the button text is set from the
                // new selection.
                this.isUpdatingControls = true;
                sortKeyComboBox.SelectedIndex = DAPSortFilterUtility.SortKeyIndexToSelectedIndex(sortKeyIndex);
                sortKeyButton.Text = sortKeyComboBox.SelectedItem.ToString();
            }
            finally
            {
                this.isUpdatingControls = false;
            }
            // The expand button and separator are refreshed from the layout manager after every
            // sort key notification.
            ChangeExpandButtonImage();
        }

        /// <summary>
        /// ソート順のラジオボタンがチェックされた時
        /// </summary>
        /// <param name="sortOrder">選択されたソート順。true：昇順、false：降順</param>
        private void NotifyContextMenuSortOrderChecked(bool sortOrder)
        {
            // The flag is held while the stored order and the button images are updated.
            isUpdatingControls = true;
            UpdateSortOrderCheckBox(sortOrder);
            isUpdatingControls = false;
        }

        /// <summary>
        /// 「パレット表示/非表示」変更通知受信時の処理
        /// </summary>
        /// <param name="paletteName">パレット名称</param>
        /// <param name="isExpand">true: 表示, false: 非表示</param>
        private void NotifyChangePaletteShowHide(string paletteName, bool isExpand)
        {
            switch (paletteName)
            {
                // Only the filter palette affects this view; other palette names are ignored.
                case "FilterPalette":
                    ChangeExpandButtonImage();
                    break;
            }
        }

        /// <summary>
        /// Viewの表示言語を設定する
        /// </summary>
        private void SetText()
        {
            // The labels take localized text. The combo items come from
            // JALLETORConst.SortKeyStringArray in order, so list positions follow that array until
            // AddSortKey appends an entry.
            filterStateLabel.Text = DAPStrings.Properties.Resources.LOCAL0229;
            sortKeyLabel.Text = DAPStrings.Properties.Resources.LOCAL1309;
            //ソートキープルダウン項目を設定
            sortKeyComboBox.Items.AddRange(JALLETORConst.SortKeyStringArray);
        }

        /// <summary>
        /// フィルタの有効無効ボタンの選択状態を更新する
        /// </summary>
        /// <param name="enable">選択された場合はtrue</param>
        private void UpdateFilterStateCheckBox(bool enable)
        {
            // The flag value picks which of the two buttons becomes the only selected one.
            DAPBitmapButton button = enable ? filterStateOnButton : filterStateOffButton;
            selectedFilterEnable = enable;
            SetGroupButton(button, FilterButtonGroup);
        }

        /// <summary>
        /// ソートキーテキストに引数にわたってきた文字列を追加する
        /// </summary>
        /// <param name="item">追加文字列</param>
        public void AddSortKey(object item)
        {
            // 同じ文字列がない場合
            if (!sortKeyComboBox.Items.Contains(item)
                && !sortKeyComboBox.Items.Contains(item + JALLETORConst.TemporaryUserCustom))
            {
                // Runs only when neither the plain text nor the suffixed text is present, so
                // repeated calls add no duplicates. The new item is appended last and selected,
                // and SelectedIndexChanged copies its text to the button.
                isUpdatingControls = true;
                sortKeyComboBox.Items.Add(item);
                sortKeyComboBox.SelectedIndex = sortKeyComboBox.Items.Count - 1;
                isUpdatingControls = false;
            }
        }

        /// <summary>
        /// ソートキーテキストから引数にわたってきた文字列を削除する
        /// </summary>
        /// <param name="item">削除文字列</param>
        public void RemoveSortKey(object item)
        {
            // 同じ文字列が見つかった場合は削除する
            // ここでは選択位置を変えたくないのでSelectedIndexChanged発生NG
            if (sortKeyComboBox.Items.Contains(item))
            {
                // The plain text is looked for first, then the suffixed text, so each call removes
                // at most one entry.
                sortKeyComboBox.Items.Remove(item);                
            }
            else if(sortKeyComboBox.Items.Contains(item + JALLETORConst.TemporaryUserCustom))
            {
                sortKeyComboBox.Items.Remove(item + JALLETORConst.TemporaryUserCustom);
            }
        }

        /// <summary>
        /// ソートキーテキストにアスタリスクを付加する
        /// </summary>
        private void AddSortKeyAsterisk()
        {
            // The body runs inside a DAPLockCmbSortSelectedIndexChanged scope, which is disposed
            // on every exit, including the early return.
            using (new DAPLockCmbSortSelectedIndexChanged())
            {
                // 現在選択しているアイテムを判定する
                int sortKeyIndex = mainController.EventGetSortInfo.Request().SortKeyIndex;
                // The controller's current sort key gives the list position. If that position is
                // at or beyond the item count, nothing changes.
                int index = DAPSortFilterUtility.SortKeyIndexToSelectedIndex(sortKeyIndex);
                // ドロップダウンアイテム数とインデックスの比較
                if (sortKeyComboBox.Items.Count <= index)
                {
                    return;
                }

                // ソートキーテキストにアスタリスクがなければ
                if (!sortKeyComboBox.Items[index].ToString().EndsWith(JALLETORConst.TemporaryUserCustom))
                {
                    // Adding the suffix to the item object concatenates strings, so the entry is
                    // replaced by a string such as the old text followed by
                    // JALLETORConst.TemporaryUserCustom.
                    sortKeyComboBox.Items[index] += JALLETORConst.TemporaryUserCustom;
                    // The button text is read from SelectedItem, not from Items[index]; the two
                    // name the same entry only when the combo selection already matches the
                    // controller's sort key.
                    sortKeyButton.Text = sortKeyComboBox.SelectedItem.ToString();
                }
            }
        }

        /// <summary>
        /// ソートキーテキストからアスタリスクを削除する
        /// </summary>
        private void RemoveSortKeyAsterisk()
        {
            using (new DAPLockCmbSortSelectedIndexChanged())
            {
                // ドロップダウンアイテム数
                for (int i = 0; i < sortKeyComboBox.Items.Count; i++)
                {
                    // 名称に「*」が含まれていたら
                    if (sortKeyComboBox.Items[i].ToString().EndsWith(JALLETORConst.TemporaryUserCustom))
                    {
                        // Replace removes every occurrence of the suffix, not just the trailing
                        // one. The loop checks every item, so all suffixed entries are cleaned in
                        // one call.
                        sortKeyComboBox.Items[i] = sortKeyComboBox.Items[i].ToString().Replace(JALLETORConst.TemporaryUserCustom, string.Empty);
                        sortKeyButton.Text = sortKeyComboBox.SelectedItem.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// ソート順の有効無効ボタンの選択状態を更新する
        /// </summary>
        /// <param name="sortOrder">選択された場合はtrue</param>
        private void UpdateSortOrderCheckBox(bool sortOrder)
        {
            // Storing the notified order makes the next click flip from this value. Example: after
            // a notification of false, one click sends true.
            selectedSortOrder = sortOrder;
            ChangeSortOrderButton(selectedSortOrder);
            // The images were swapped, so the button is repainted to show them.
            sortOrderChangeButton.Invalidate();
        }

        /// <summary>
        /// 展開ボタンの描画更新
        /// </summary>
        public void ChangeExpandButtonImage()
        {
            // パレット情報 取得
            bool expand = DAPLayoutManager.Instance.IsShowPalette("FilterPalette");

            // 展開状態
            if (expand)
            {
                // Both the Normal and the Select image sets are swapped, so the icon is correct in
                // whichever selection state the button is in.
                expandButton.NormalDisableImage = Resources.Filter_Accordion_On_D;
                expandButton.NormalDownImage = Resources.Filter_Accordion_On_C;
                expandButton.NormalHoverImage = Resources.Filter_Accordion_On_R;
                expandButton.NormalImage = Resources.Filter_Accordion_On_N;
                expandButton.SelectDisableImage = Resources.Filter_Accordion_On_D;
                expandButton.SelectDownImage = Resources.Filter_Accordion_On_C;
                expandButton.SelectHoverImage = Resources.Filter_Accordion_On_S;
                expandButton.SelectImage = Resources.Filter_Accordion_On_S;
            }
            // 折りたたみ状態
            else
            {
                expandButton.NormalDisableImage = Resources.Filter_Accordion_Off_D;
                expandButton.NormalDownImage = Resources.Filter_Accordion_Off_C;
                expandButton.NormalHoverImage = Resources.Filter_Accordion_Off_R;
                expandButton.NormalImage = Resources.Filter_Accordion_Off_N;
                expandButton.SelectDisableImage = Resources.Filter_Accordion_Off_D;
                expandButton.SelectDownImage = Resources.Filter_Accordion_Off_C;
                expandButton.SelectHoverImage = Resources.Filter_Accordion_Off_S;
                expandButton.SelectImage = Resources.Filter_Accordion_Off_S;
            }

            // ボタン再描画
            expandButton.Refresh();

            // 展開中の場合は区切り線を表示しない
            sortFilterBarSeparator.Visible = !expand;
        }

        /// <summary>
        /// ボタン群で一つだけ選択状態にする。
        /// </summary>
        /// <param name="clickButton">選択状態\にするボタン</param>
        /// <param name="list">選択状態を制御するボタン群</param>
        private void SetGroupButton(DAPBitmapButton clickButton, List<DAPBitmapButton> list)
        {
            try
            {
                // The finally block always resets the flag to false, whatever it was before, so a
                // caller that set the flag finds it cleared when this returns.
                isUpdatingControls = true;
                list.ForEach(btn =>
                {
                    // Exactly one button ends up selected. If clickButton is not in the list, none
                    // are.
                    btn.Selected = (btn == clickButton); //ガッチャンコ動作
                    btn.Refresh();
                });
            }
            finally
            {
                isUpdatingControls = false;
            }
        }

        /// <summary>
        /// フィルターロックボタン押下時に呼ばれるイベント
        /// </summary>
        /// <param name="sender">このコントロール</param>
        /// <param name="e">イベントデータ</param>
        private void filterStateLockButton_Click(object sender, EventArgs e)
        {
            // Reads the current filter info, changes only Locked to match the lock button, and
            // sends the whole object back. This handler does not check isUpdatingControls.
            DSFFilterInfo filterInfo = mainController.EventGetFilterInfo.Request();
            filterInfo.Locked = filterStateLockButton.Selected;
            mainController.EventSetFilterInfo.Request(filterInfo);
        }

        /// <summary>
        /// ソートキーエリアの文字列を描画する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"> イベントデータ（文字列エリア位置関係）</param>
        private void sortKeyComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to draw, so nothing is painted.
            if (e.Index == -1)
            {
                return;
            }

            // 選択項目の背景を描画
            e.DrawBackground();

            // 文字を描く場所を決定
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;
            // The text rectangle is moved 3 pixels right and made 3 pixels narrower, which leaves
            // a left margin inside each row.
            Rectangle rectangle = new Rectangle(rect.X + 3, rect.Y, rect.Width - 3, rect.Height);

            // コンボボックスの項目を取得する為にキャストした
            ComboBox cb = sender as ComboBox;

            // 選択時 背景灰色文字白
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // A selected row gets a grey fill (110,110,110) and white text.
                SolidBrush brush = new SolidBrush(Color.FromArgb(110, 110, 110));
                g.FillRectangle(brush, rect);
                g.DrawString(cb.Items[e.Index].ToString(), JALLETORFont.DefaultUIFont, Brushes.White, rectangle);
            }
            // 非選択時 背景黒文字白
            else
            {
                // Other rows use the bar's background colour (64,64,64) with light grey text
                // (200,200,200), the same colour as the labels.
                SolidBrush brush = new SolidBrush(Color.FromArgb(64, 64, 64));
                g.FillRectangle(brush, rect);
                SolidBrush textBrush = new SolidBrush(Color.FromArgb(200, 200, 200));
                g.DrawString(cb.Items[e.Index].ToString(), JALLETORFont.DefaultUIFont, textBrush, rectangle);
            }

            // 背景とテキストの描画に使用したオブジェクトを破棄
            // Mono: the list draws every item with its one paint Graphics; disposing it makes the next item throw and Mono hides the list
            if (Type.GetType("Mono.Runtime") != null) return;
            g.Dispose();
        }

        /// <summary>
        /// ドロップダウンを開いた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sortKeyComboBox_DropDown(object sender, EventArgs e)
        {
            // Pressing the visible button while the list is open mirrors the hidden combo's
            // drop-down state.
            sortKeyButton.Down = true;
            sortKeyButton.Invalidate();
        }

        /// <summary>
        /// ドロップダウンを閉じた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sortKeyComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // The button's pressed look is cleared when the list closes, whether or not a choice
            // was made.
            sortKeyButton.Down = false;
            sortKeyButton.Invalidate();
        }

        /// <summary>
        /// コンボボックスにアイテムが追加されたらイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sortKeyComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // 項目の高さ
            e.ItemHeight = JALLETORFont.DefaultUIFont.Height + (int)JALLETORUtility.ScaleY(2, JALLETORConst.DefaultDPI);

            // ラベルを表示する項目数（最大項目数はプロパティのMaxDropDownItemsにセットした値）
            sortKeyComboBox.MaxDropDownItems = sortKeyComboBox.Items.Count;

            // ドロップダウンリストの高さ（引数eのitemHeight）×項目数  2は上下の罫線
            sortKeyComboBox.DropDownHeight = e.ItemHeight * sortKeyComboBox.MaxDropDownItems + 2;
            // Mono: an owner-drawn list without a scroll bar is ItemHeight high per item, whatever the items measure
            if (Type.GetType("Mono.Runtime") != null) sortKeyComboBox.ItemHeight = e.ItemHeight;
        }

        /// <summary>
        /// ソートキーの見えないコンボボックスを表示させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"> EventArgs </param>
        private void sortKeyButton_Click(object sender, EventArgs e)
        {
            // Puts the hidden combo so its bottom edge lines up with the button's. With the
            // designer sizes, the button at (378,5) is 20 high and the combo is 20 high, so the
            // combo goes to (378,5). The list is made as wide as the button.
            sortKeyComboBox.Location = new Point(sortKeyButton.Location.X, sortKeyButton.Location.Y + sortKeyButton.Height - sortKeyComboBox.Height);
            sortKeyComboBox.DropDownWidth = sortKeyButton.Width;
            // Flips the open state, so clicking the button while the list is open closes it.
            sortKeyComboBox.DroppedDown = !sortKeyComboBox.DroppedDown;
        }

        /// <summary>
        /// ソートの昇順、降順を上下の矢印で区別
        /// </summary>
        /// <param name="order"> true昇順 false降順 </param>
        private void ChangeSortOrderButton(bool order)
        {
            // True selects the ascending image set and false the descending one, for both Normal
            // and Select states.
            if (order)
            {
                sortOrderChangeButton.NormalDisableImage = Resources.Filter_Sort_Order_Ascending_D;
                sortOrderChangeButton.NormalDownImage = Resources.Filter_Sort_Order_Ascending_C;
                sortOrderChangeButton.NormalHoverImage = Resources.Filter_Sort_Order_Ascending_R;
                sortOrderChangeButton.NormalImage = Resources.Filter_Sort_Order_Ascending_N;
                sortOrderChangeButton.SelectDisableImage = Resources.Filter_Sort_Order_Ascending_D;
                sortOrderChangeButton.SelectDownImage = Resources.Filter_Sort_Order_Ascending_C;
                sortOrderChangeButton.SelectHoverImage = Resources.Filter_Sort_Order_Ascending_S;
                sortOrderChangeButton.SelectImage = Resources.Filter_Sort_Order_Ascending_S;
            }
            else
            {
                sortOrderChangeButton.NormalDisableImage = Resources.Filter_Sort_Order_Descending_D;
                sortOrderChangeButton.NormalDownImage = Resources.Filter_Sort_Order_Descending_C;
                sortOrderChangeButton.NormalHoverImage = Resources.Filter_Sort_Order_Descending_R;
                sortOrderChangeButton.NormalImage = Resources.Filter_Sort_Order_Descending_N;
                sortOrderChangeButton.SelectDisableImage = Resources.Filter_Sort_Order_Descending_D;
                sortOrderChangeButton.SelectDownImage = Resources.Filter_Sort_Order_Descending_C;
                sortOrderChangeButton.SelectHoverImage = Resources.Filter_Sort_Order_Descending_S;
                sortOrderChangeButton.SelectImage = Resources.Filter_Sort_Order_Descending_S;
            }
        }

        /// <summary>
        /// 隠しコンボボックスのIndexが変わったとき、ソートキーテキストボタンのテキストを更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sortKeyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every index change, including changes made in code, so the button text
            // always follows the combo selection.
            sortKeyButton.Text = sortKeyComboBox.SelectedItem.ToString();
        }
    }
}
