/*
 * A settings palette that edits the image filter (checkmarks, rating, file types, lock), the
 * filter on/off switch and the sort key and order, and keeps them in step with the main
 * controller. The constructor fills texts and combo items, copies the controller's current filter
 * info into the controls, builds the two button groups and subscribes to controller events. User
 * edits flow from the handlers into ApplyControlsToSettings, which rebuilds the whole filter info
 * and sends it back. On/off and sort changes are requested directly. Changes arriving from the
 * controller are written into the controls while ignoreChangeEvent is raised, so the handlers do
 * not echo them back; the selected* fields remember the last known values so repeated picks send
 * nothing.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Win32;
using Selnevel.Jalletor.Dsf.Manager;

namespace Selnevel.Jalletor.App.View.View.Popup
{
    /// <summary>
    /// フィルターのView
    /// </summary>
    public class DAPFilterView : DAPPaletteView
    {
        #region ●定数
        /// <summary>
        /// Sort key index that makes NotifyContextMenuSortKeyChecked append the LOCAL0101 entry to
        /// the sort combo; every other index removes that entry instead.
        /// </summary>
        private const int SORT_NO_MODIFICATION_INDEX = 11;
        #endregion

        #region ●変数
        /// <summary>フィルターパレットDefaultのDAPBitmapButtonグループを格納したリスト</summary>
        private List<DAPBitmapButton> FilterButtonGroup = null;

        /// <summary>レリーズ順のDAPBitmapButtonグループを格納したリスト</summary>
        private List<DAPBitmapButton> SortOrderButtonGroup = null;

        /// <summary>イベントの多重処理回避用のフラグ</summary>
        private bool ignoreChangeEvent = false;

        /// <summary>フィルターON・OFF</summary>
        private bool selectedFilterEnable = false;

        /// <summary>ソートキー</summary>
        private int selectedSortKeyIndex = -1;

        /// <summary>ソート順序昇順・降順</summary>
        private bool selectedSortOrder = true;
        #endregion

        /// <summary>
        /// The order of the steps matters: controls exist only after InitializeComponent, and the
        /// combo items must be filled before ApplySettingsToControls selects indices in them. The
        /// controller subscriptions come last, so no notification can reach SetGroupButton before
        /// both button lists exist.
        /// </summary>
        public DAPFilterView(DAPController mainController, string name) : base(mainController, name)
        {
            // Creates every control that the rest of the constructor touches.
            InitializeComponent();
            // Fills the rating combos with 8 and 3 items; ApplySettingsToControls relies on them
            // by setting SelectedIndex up to 7 and 2, which would throw
            // ArgumentOutOfRangeException on an empty list.
            this.SetText();

            //レーティングのCombo
            DAPControlDisableInvisibleManager.RegisterDisableComboBoxTargetIndexSelected( 
                this.ratingNumComboBox, 
                false, 
                new List<int> { 0, 1, 7 }, 
                new Control[] { this.ratingEqualComboBox });

            //フィルター
            DAPImageUtility.SetBitmapImageGroupButtonFirst20(ref this.filterOFFButton);
            // OFF and ON are styled as the first and last members of one segmented pair, matching
            // their order in FilterButtonGroup below.
            DAPImageUtility.SetBitmapImageGroupButtonLast20(ref this.filterONButton);

            //ソート順
            DAPImageUtility.SetBitmapImageGroupButtonFirst20(ref this.sortOrderAscButton);
            // Ascending and descending form the second pair, matching SortOrderButtonGroup.
            DAPImageUtility.SetBitmapImageGroupButtonLast20(ref this.sortOrderDescButton);

            //全選択
            DAPImageUtility.SetBitmapImage20(ref this.checkmarkSelectAllButton);
            // The four select-all and clear-all buttons get the single-button image style.
            DAPImageUtility.SetBitmapImage20(ref this.checkmarkDeselectAllButton);
            DAPImageUtility.SetBitmapImage20(ref this.extensionSelectAllButton);
            DAPImageUtility.SetBitmapImage20(ref this.extensionDeselectAllButton);

            //設定をコントロールに反映
            this.ApplySettingsToControls();

            //ボタングループを作る
            this.FilterButtonGroup = new List<DAPBitmapButton>
            {
                this.filterOFFButton,
                this.filterONButton,
            };

            // SetGroupButton walks these lists to leave exactly one button of a pair selected.
            this.SortOrderButtonGroup = new List<DAPBitmapButton>
            {
                this.sortOrderAscButton,
                this.sortOrderDescButton,
            };

            // A filter toggle made from the context menu is only mirrored here;
            // NotifyContextMenuFilterChanged does not send EventFilterChanged back.
            mainController.EventContextMenuFilterChanged.Notify += (enable) =>
            {
                NotifyContextMenuFilterChanged(enable);
            };

            // Saving writes the controller's current filter info, not the controls, to the
            // application settings.
            this.mainController.EventSaveFilterSettings.Notify += this.SaveFilterSettings;
            // Sort key and order picked from the context menu are copied into the combo and
            // buttons without issuing new sort requests.
            this.mainController.EventContextMenuSortKeyChecked.Notify += this.NotifyContextMenuSortKeyChecked;
            this.mainController.EventContextMenuSortOrderChecked.Notify += this.NotifyContextMenuSortOrderChecked;
            // The sort key text notification only adds or strips the user-custom marker on combo
            // items.
            this.mainController.EventUpdateSortKeyText.Notify += type =>
            {
                switch (type)
                {
                    case DAPUpdateSortKeyTextType.AppendAsterisk:
                        this.AddSortKeyAsterisk();
                        break;
                    case DAPUpdateSortKeyTextType.RemoveAsterisk:
                        this.RemoveSortKeyAsterisk();
                        break;
                    // These two kinds need no action in this view and fall through to the default
                    // branch.
                    case DAPUpdateSortKeyTextType.AddUserCustom:
                    case DAPUpdateSortKeyTextType.RemoveUserCustom:
                    default:
                        break;
                }
            };
        }

        #region ●イベントハンドラー
        /// <summary>
        /// 「選択」ボタンがクリックされたときの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントの引数</param>
        private void selectAllButton_Click(object sender, EventArgs e)
        {
            // The handler is shared by the checkmark and extension panels; using the button's
            // Parent limits the change to the check boxes of the panel that was clicked.
            var button = sender as Button;
            if (button != null && button.Parent != null)
            {
                //全チェックボックスチェック
                this.CheckAll(button.Parent.Controls, true);
                // CheckAll suppresses each box's CheckedChanged, so the settings are applied once
                // here after every box has changed, not once per box.
                this.ApplyControlsToSettings();
            }
        }

        /// <summary>
        /// 「解除」ボタンがクリックされたときの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントの引数</param>
        private void deselectAllButton_Click(object sender, EventArgs e)
        {
            // Same panel-scoped behaviour as the select handler, clearing instead of checking.
            var button = sender as Button;
            if (button != null && button.Parent != null)
            {
                //全チェックボックスチェックをはずす
                this.CheckAll(button.Parent.Controls, false);
                this.ApplyControlsToSettings();
            }
        }

        /// <summary>
        /// チェックマークが変化した時の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントの引数</param>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is raised while code sets controls itself; returning here stops a
            // half-updated set of controls from being written back to the controller.
            if (this.ignoreChangeEvent)
            {
                return;
            }

            //設定を適用
            this.ApplyControlsToSettings();
        }

        /// <summary>
        /// レーティングに該当するステータスが変化した時の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントの引数</param>
        private void ratingNumComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both rating combos are wired to this handler, so a change in either rebuilds the
            // rating flags.
            if (this.ignoreChangeEvent)
            {
                return;
            }

            //設定を適用
            this.ApplyControlsToSettings();
        }

        /// <summary>
        /// フィルターボタンがクリックされたときの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントの引数</param>
        private void filterButton_Click(object sender, EventArgs e)
        {
            //操作ロック中は何もしない
            if (ignoreChangeEvent)
            {
                return;
            }
            // Only the filter ON and OFF buttons are wired here; any other sender is ignored.
            var button = sender as DAPBitmapButton;
            if (button == null)
            {
                return;
            }
            // Selects the clicked button and clears the other, so filterONButton.Selected then
            // holds the new state.
            SetGroupButton(button, FilterButtonGroup);

            //ON/OFFの変更が確定
            bool enable = filterONButton.Selected;
            // Clicking the button that is already selected leaves the state unchanged and sends no
            // request.
            if (selectedFilterEnable != enable)
            {
                selectedFilterEnable = enable;
                mainController.EventFilterChanged.Request(enable, true);
            }
        }

        /// <summary>
        /// ソートキーのコンボボックスが変更された時の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントの引数</param>
        private void sortKeyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //操作ロック中は何もしない
            if (ignoreChangeEvent)
            {
                return;
            }
            // A selection that equals the last known key, such as one restored by a notification,
            // is not sent again.
            if (this.selectedSortKeyIndex == this.sortKeyComboBox.SelectedIndex)
            {
                return;
            }
            this.selectedSortKeyIndex = this.sortKeyComboBox.SelectedIndex;
            // The remembered index is updated before the request so a repeated pick of the same
            // key is filtered out above.
            this.mainController.EventSortKeyChanged.Request(this.selectedSortKeyIndex, true);
        }

        /// <summary>
        /// レリーズ順のボタンがクリックされたときの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントの引数</param>
        private void sortOrderButton_Click(object sender, EventArgs e)
        {
            //操作ロック中は何もしない
            if (ignoreChangeEvent)
            {
                return;
            }
            var button = sender as DAPBitmapButton;
            if (button == null)
            {
                return;
            }

            // After this call exactly one of the two order buttons is selected.
            SetGroupButton(button, SortOrderButtonGroup);

            //ソート順序が確定
            bool sortOrder = this.sortOrderAscButton.Selected;
            // true means ascending, the same meaning used by NotifyContextMenuSortOrderChecked;
            // only an actual change is requested.
            if (this.selectedSortOrder != sortOrder)
            {
                this.selectedSortOrder = sortOrder;
                this.mainController.EventSortOrderChanged.Request(sortOrder, true);
            }
        }
        #endregion

        #region ●オーバーライド
        /// <summary>
        /// キー処理のハンドラ
        /// </summary>
        /// <param name="msg">Message構造体あを参照に渡します。</param>
        /// <param name="keyData">処理されるキーを表すKeys値のの1つを指定します。</param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // null means "not decided here" and lets the base class process the key; a value means
            // the key was handled.
            bool? bRtn = null;

            // Navigation, Tab, Enter and Space keys, with or without Shift or Ctrl on the arrows,
            // stay with this palette's own controls.
            switch (keyData)
            {
                case Keys.Left:                                  //←
                case Keys.Up:                                    //↑
                case Keys.Right:                                 //→
                case Keys.Down:                                  //↓

                case Keys.Tab:                                   //Tab
                case Keys.Tab | Keys.Shift:                      //シフト+Tabキー

                case Keys.Enter:                                 //Enter
                case Keys.Space:                                 //スペースキー
                case Keys.Left | Keys.Shift:                      //Shift+←
                case Keys.Up | Keys.Shift:                        //Shift+↑
                case Keys.Right | Keys.Shift:                     //Shift+→
                case Keys.Down | Keys.Shift:                      //Shift+↓
                case Keys.Left | Keys.Control:                    //Ctrl+←
                case Keys.Up | Keys.Control:                      //Ctrl+↑
                case Keys.Right | Keys.Control:                   //Ctrl+→
                case Keys.Down | Keys.Control:                    //Ctrl+↓
                    break;
                case Keys.F4 | Keys.Alt:
                    // Alt+F4 is also left to normal processing.
                    break;
                default:
                    // Every other key is forwarded to the owner form when there is one, so
                    // shortcut keys typed while the palette has focus still reach the owner.
                    if (ParentForm.Owner != null)
                    {
                        // PostMessage queues the same message on the owner's window, and returning
                        // true keeps this palette from handling it as well.
                        NativeMethods.PostMessage(ParentForm.Owner.Handle, (uint)msg.Msg, msg.WParam, msg.LParam);
                        bRtn = true;
                    }
                    break;
            }

            if (bRtn != null)
            {
                return (bool)bRtn;
            }

            // Reached for the listed keys and when no owner form is set.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region ●処理
        /// <summary>
        /// selectedFilterEnable is updated first so that a later click on the already-selected
        /// button counts as no change and sends nothing.
        /// </summary>
        private void NotifyContextMenuFilterChanged(bool enable)
        {
            DAPBitmapButton button = enable ? this.filterONButton : this.filterOFFButton;
            this.selectedFilterEnable = enable;
            this.SetGroupButton(button, FilterButtonGroup);
        }

        /// <summary>
        /// テキスト設定
        /// </summary>
        private void SetText()
        {
            // Replaces the designer placeholder texts with localized resource strings.
            this.Tag = DAPStrings.Properties.Resources.LOCAL0546;
            this.checkmarkLabel.Text = DAPStrings.Properties.Resources.LOCAL0942;
            this.ratingLabel.Text = DAPStrings.Properties.Resources.LOCAL0943;
            this.extensionLabel.Text = DAPStrings.Properties.Resources.LOCAL0940;
            this.checkmarkNoneCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0788;
            this.checkmarkSelectAllButton.Text = DAPStrings.Properties.Resources.LOCAL0009;
            this.checkmarkDeselectAllButton.Text = DAPStrings.Properties.Resources.LOCAL0010;
            this.checkmark1CheckBox.Text = DAPStrings.Properties.Resources.LOCAL0783;
            this.checkmark2CheckBox.Text = DAPStrings.Properties.Resources.LOCAL0784;
            this.checkmark3CheckBox.Text = DAPStrings.Properties.Resources.LOCAL0785;
            this.checkmark4CheckBox.Text = DAPStrings.Properties.Resources.LOCAL0786;
            this.checkmark5CheckBox.Text = DAPStrings.Properties.Resources.LOCAL0787;

            // The item order fixes the rating indices used throughout: 0 means no rating filter, 1
            // unrated, 2 to 6 ratings 1 to 5, and 7 the entry stored as FilterRatingExclude. The
            // registration in the constructor disables the comparison combo for 0, 1 and 7.
            this.ratingNumComboBox.Items.AddRange(new object[] {
            DAPStrings.Properties.Resources.LOCAL0553,
            DAPStrings.Properties.Resources.LOCAL0967,//"なし(Unrated)",
            DAPStrings.Properties.Resources.LOCAL0554,
            DAPStrings.Properties.Resources.LOCAL0555,
            DAPStrings.Properties.Resources.LOCAL0556,
            DAPStrings.Properties.Resources.LOCAL0557,
            DAPStrings.Properties.Resources.LOCAL0558,
            DAPStrings.Properties.Resources.LOCAL0966});
            // Index 0 maps to FilterRatingOver, 1 to FilterRatingUnder and 2 to FilterRatingEqual.
            this.ratingEqualComboBox.Items.AddRange(new object[] {
            DAPStrings.Properties.Resources.LOCAL0559,
            DAPStrings.Properties.Resources.LOCAL0560,
            DAPStrings.Properties.Resources.LOCAL0561});

            this.extensionSelectAllButton.Text = DAPStrings.Properties.Resources.LOCAL0009;
            this.extensionDeselectAllButton.Text = DAPStrings.Properties.Resources.LOCAL0010;
            this.extensionCr2CheckBox.Text = DAPStrings.Properties.Resources.LOCAL0789;
            this.extensionCrwCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0790;
            this.extensionJpgCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0791;
            this.extensionTiffCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0793;
            this.extensionMovCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0792;
            this.extensionMp4CheckBox.Text = DAPStrings.Properties.Resources.LOCAL0794;
            this.filterLockCheckBox.Text = DAPStrings.Properties.Resources.LOCAL1110;


            this.filterOFFButton.Text = DAPStrings.Properties.Resources.LOCAL0779;
            this.filterONButton.Text = DAPStrings.Properties.Resources.LOCAL0778;
            this.filterLabel.Text = DAPStrings.Properties.Resources.LOCAL0229;
            this.sortLabel.Text = DAPStrings.Properties.Resources.LOCAL0230;
            // The initial sort keys come from the shared constant array, so combo indices line up
            // with the controller's sort key indices; AddSortKey may append further entries later.
            this.sortKeyComboBox.Items.AddRange(JALLETORConst.SortKeyStringArray);
            this.sortOrderAscButton.Text = DAPStrings.Properties.Resources.LOCAL0968;
            this.sortOrderDescButton.Text = DAPStrings.Properties.Resources.LOCAL0969;
        }

        /// <summary>
        /// ボタングループの更新
        /// </summary>
        /// <param name="clickButton">ボタン</param>
        /// <param name="list">ボタングループを格納したリスト</param>
        private void SetGroupButton(DAPBitmapButton clickButton, List<DAPBitmapButton> list)
        {
            // The flag stays raised while the Selected values change so that no click or change
            // handler runs a second time; finally clears it even if a refresh throws.
            try
            {
                //コントロールの操作によるイベントの多重発生を無視することを宣言
                this.ignoreChangeEvent = true;

                //グループボタンの更新
                list.ForEach
                (
                    (btn) =>
                    {
                        // Only the button identical to clickButton ends up selected; if it is not
                        // in the list, every button is cleared.
                        btn.Selected = (btn == clickButton) ? true : false;
                        // Redraws at once so the new selected look appears before control returns.
                        btn.Refresh();
                    }
                );
            }
            finally
            {
                //コントロールの操作によるイベントの多重発生を無視することを解除
                this.ignoreChangeEvent = false;
            }
        }

        /// <summary>
        /// チェックボックス操作
        /// </summary>
        /// <param name="control">コントロール</param>
        /// <param name="check">チェック可否</param>
        private void CheckAll(Control.ControlCollection controls, bool check)
        {
            // Raises the flag so that each CheckedChanged returns early, leaving the caller to
            // apply settings once.
            try
            {
                //コントロールの操作によるイベントの多重発生を無視することを宣言
                this.ignoreChangeEvent = true;

                // Only direct children are visited; labels, separators and buttons in the panel
                // are skipped by the type check.
                for (int index = 0; index < controls.Count; index++)
                {
                    if (controls[index] is CheckBox)
                    {
                        ((CheckBox)controls[index]).Checked = check;
                    }
                }
            }
            finally
            {
                //コントロールの操作によるイベントの多重発生を無視することを解除
                this.ignoreChangeEvent = false;
            }
        }

        /// <summary>
        /// 設定情報の取得とコントロールの設定
        /// </summary>
        private void ApplySettingsToControls()
        {
            //フィルター情報の取得
            DSFFilterInfo filterInfo = this.mainController.EventGetFilterInfo.Request();

            // Without the flag every assignment below would fire a handler that calls
            // ApplyControlsToSettings and writes a half-restored state back to the controller.
            try
            {
                //コントロールの操作によるイベントの多重発生を無視することを宣言
                this.ignoreChangeEvent = true;

                // 操作ロック
                this.filterLockCheckBox.Checked = filterInfo.Locked;

                //チェックマーク
                this.checkmarkNoneCheckBox.Checked = filterInfo.FilterCheckNone;
                // Each checkmark box mirrors one stored flag one to one.
                this.checkmark1CheckBox.Checked = filterInfo.FilterCheck1;
                this.checkmark2CheckBox.Checked = filterInfo.FilterCheck2;
                this.checkmark3CheckBox.Checked = filterInfo.FilterCheck3;
                this.checkmark4CheckBox.Checked = filterInfo.FilterCheck4;
                this.checkmark5CheckBox.Checked = filterInfo.FilterCheck5;

                //レーティング
                if (filterInfo.FilterRatingInvalid)
                {
                    // FilterRatingInvalid takes priority over every other rating flag.
                    this.ratingNumComboBox.SelectedIndex = 0;
                }
                else if (filterInfo.FilterRatingOver)
                {
                    // For "over", ApplyControlsToSettings sets the chosen rating and all higher
                    // ones, so the lowest set flag is the chosen one: flags 3, 4 and 5 give index
                    // 4. With no rating flag set, the combo keeps its current index.
                    if (filterInfo.FilterRating1)
                    {
                        this.ratingNumComboBox.SelectedIndex = 2;
                    }
                    else if (filterInfo.FilterRating2)
                    {
                        this.ratingNumComboBox.SelectedIndex = 3;
                    }
                    else if (filterInfo.FilterRating3)
                    {
                        this.ratingNumComboBox.SelectedIndex = 4;
                    }
                    else if (filterInfo.FilterRating4)
                    {
                        this.ratingNumComboBox.SelectedIndex = 5;
                    }
                    else if (filterInfo.FilterRating5)
                    {
                        this.ratingNumComboBox.SelectedIndex = 6;
                    }
                }
                else if (filterInfo.FilterRatingUnder)
                {
                    // For "under" the chosen rating and all lower ones are set, so the highest set
                    // flag is searched first: flags 1, 2 and 3 give index 4.
                    if (filterInfo.FilterRating5)
                    {
                        this.ratingNumComboBox.SelectedIndex = 6;
                    }
                    else if (filterInfo.FilterRating4)
                    {
                        this.ratingNumComboBox.SelectedIndex = 5;
                    }
                    else if (filterInfo.FilterRating3)
                    {
                        this.ratingNumComboBox.SelectedIndex = 4;
                    }
                    else if (filterInfo.FilterRating2)
                    {
                        this.ratingNumComboBox.SelectedIndex = 3;
                    }
                    else if (filterInfo.FilterRating1)
                    {
                        this.ratingNumComboBox.SelectedIndex = 2;
                    }
                }
                else
                {
                    // With neither over nor under, one flag is expected: rating 0 gives index 1,
                    // ratings 1 to 5 give 2 to 6. When no flag is set, index 7 is chosen, which is
                    // the entry saved with all rating flags false.
                    if (filterInfo.FilterRating0)
                    {
                        this.ratingNumComboBox.SelectedIndex = 1;
                    }
                    else if (filterInfo.FilterRating1)
                    {
                        this.ratingNumComboBox.SelectedIndex = 2;
                    }
                    else if (filterInfo.FilterRating2)
                    {
                        this.ratingNumComboBox.SelectedIndex = 3;
                    }
                    else if (filterInfo.FilterRating3)
                    {
                        this.ratingNumComboBox.SelectedIndex = 4;
                    }
                    else if (filterInfo.FilterRating4)
                    {
                        this.ratingNumComboBox.SelectedIndex = 5;
                    }
                    else if (filterInfo.FilterRating5)
                    {
                        this.ratingNumComboBox.SelectedIndex = 6;
                    }
                    else
                    {
                        this.ratingNumComboBox.SelectedIndex = 7;
                    }
                }


                // The three checks run in sequence, so if more than one flag is set the last one
                // wins (equal over under over over); with none set the combo keeps its index.
                if (filterInfo.FilterRatingOver)
                {
                    this.ratingEqualComboBox.SelectedIndex = 0;
                }
                if (filterInfo.FilterRatingUnder)
                {
                    this.ratingEqualComboBox.SelectedIndex = 1;
                }
                if (filterInfo.FilterRatingEqual)
                {
                    this.ratingEqualComboBox.SelectedIndex = 2;
                }

                //拡張子
                this.extensionJpgCheckBox.Checked = filterInfo.FilterFileTypeJpg;
                // Each file type box mirrors one stored flag.
                this.extensionTiffCheckBox.Checked = filterInfo.FilterFileTypeTiff;
                this.extensionCr2CheckBox.Checked = filterInfo.FilterFileTypeCr2;
                this.extensionCrwCheckBox.Checked = filterInfo.FilterFileTypeCrw;
                this.extensionMovCheckBox.Checked = filterInfo.FilterFileTypeMov;
                this.extensionMp4CheckBox.Checked = filterInfo.FilterFileTypeMp4;
            }
            finally
            {
                //コントロールの操作によるイベントの多重発生を無視することを解除
                this.ignoreChangeEvent = false;
            }
        }

        /// <summary>
        /// コントロールを設定に適用
        /// </summary>
        private void ApplyControlsToSettings()
        {
            // フィルタ情報取得
            DSFFilterInfo filterInfo = this.mainController.EventGetFilterInfo.Request();

            // 検索条件
            filterInfo.Locked = this.filterLockCheckBox.Checked;
            // The filter info from the controller is overwritten field by field from the controls,
            // so the result reflects the whole palette, not only the control that changed. It is
            // then handed back with EventSetFilterInfo, and a refilter is requested passing
            // filterInfo.Enable for both arguments.
            filterInfo.FilterCheckNone = this.checkmarkNoneCheckBox.Checked;   // チェックマークなし

            filterInfo.FilterCheck1 = this.checkmark1CheckBox.Checked;        // チェック１
            filterInfo.FilterCheck2 = this.checkmark2CheckBox.Checked;        // チェック２
            filterInfo.FilterCheck3 = this.checkmark3CheckBox.Checked;        // チェック３
            filterInfo.FilterCheck4 = this.checkmark4CheckBox.Checked;        // チェック４
            filterInfo.FilterCheck5 = this.checkmark5CheckBox.Checked;        // チェック５

            // フィルタチェック番号初期化
            List<bool> filterChecks = new List<bool> { false, false, false, false, false };

            // 選択インデックス判定
            switch (this.ratingNumComboBox.SelectedIndex)
            {
                // 「なし」
                case 0:
                // 「0」
                case 1:
                // 「禁止(Reject)」
                case 7:
                    // For no filter, unrated and the entry at index 7, the comparison is forced to
                    // "equal"; the flag stops the comparison combo's change event from re-entering
                    // this method. filterChecks stays all false, so none of FilterRating1 to 5 is
                    // set.
                    try
                    {
                        this.ignoreChangeEvent = true;
                        this.ratingEqualComboBox.SelectedIndex = 2;
                    }
                    finally
                    {
                        this.ignoreChangeEvent = false;
                    }

                    //具体的な数値はチェックしない（以上・以下・イコール不要(ビットが立たない)なので全てfalse）
                    filterChecks.ForEach((item) => { item = false; });

                    break;

                default:
                    // Once isChecked turns true it stays true for the rest of the loop, so every
                    // slot from the chosen one onward is set.
                    bool isChecked = false;
                    //選択肢が以上の場合
                    if (this.ratingEqualComboBox.SelectedIndex == 0)
                    {
                        //・指定の数値以上数値にビットを立てる
                        for (int intCheckCounter = 0; intCheckCounter < filterChecks.Count; intCheckCounter++)
                        {
                            // Subtracting 2 maps combo indices 2 to 6 to list slots 0 to 4
                            // (ratings 1 to 5). Example: index 4 with "over" sets slots 2, 3, 4,
                            // that is ratings 3, 4 and 5.
                            if (intCheckCounter == this.ratingNumComboBox.SelectedIndex - 2)
                            {
                                isChecked = true;
                            }

                            if (isChecked)
                            {
                                filterChecks[intCheckCounter] = true;
                            }
                        }
                    }
                    else if (this.ratingEqualComboBox.SelectedIndex == 1)//選択肢が以下の場合
                    {
                        //・指定の数値以下数値にビットを立てる
                        for (int intCheckCounter = filterChecks.Count - 1; intCheckCounter >= 0; intCheckCounter--)
                        {
                            // Counting down makes "under" set the chosen slot and all lower ones:
                            // index 4 sets slots 2, 1, 0, ratings 1 to 3.
                            if (intCheckCounter == this.ratingNumComboBox.SelectedIndex - 2)
                            {
                                isChecked = true;
                            }

                            if (isChecked)
                            {
                                filterChecks[intCheckCounter] = true;
                            }
                        }
                    }
                    else
                    {
                        //上記以外の場合は、具体的な数値はチェックしない（以上・以下・イコール不要(ビットが立たない)なので、全てfalse）

                        //初期化して、更に個別選択肢のビットをおろす
                        filterChecks.ForEach((item) => { item = false; });

                        // Any comparison index other than 0 or 1, including -1 for no selection,
                        // lands here and sets a single slot: index 5 sets slot 3, rating 4 only.
                        filterChecks[this.ratingNumComboBox.SelectedIndex - 2] = true;//イコールのビットを立てる
                    }
                    break;
            }

            //評価値
            filterInfo.FilterRatingInvalid = (this.ratingNumComboBox.SelectedIndex == 0) ? true : false;
            // Rating 0 and the exclude entry are stored as their own flags rather than in
            // filterChecks, so for indices 1 and 7 the five numbered flags remain false.
            filterInfo.FilterRating0 = (this.ratingNumComboBox.SelectedIndex == 1) ? true : false;
            filterInfo.FilterRating1 = filterChecks[0];
            filterInfo.FilterRating2 = filterChecks[1];
            filterInfo.FilterRating3 = filterChecks[2];
            filterInfo.FilterRating4 = filterChecks[3];
            filterInfo.FilterRating5 = filterChecks[4];
            filterInfo.FilterRatingExclude = (this.ratingNumComboBox.SelectedIndex == 7) ? true : false;

            // At most one of the three comparison flags is true; all are false if the comparison
            // combo has no selection.
            filterInfo.FilterRatingOver = (this.ratingEqualComboBox.SelectedIndex == 0) ? true : false;
            filterInfo.FilterRatingUnder = (this.ratingEqualComboBox.SelectedIndex == 1) ? true : false;
            filterInfo.FilterRatingEqual = (this.ratingEqualComboBox.SelectedIndex == 2) ? true : false;

            //拡張子
            filterInfo.FilterFileTypeJpg = this.extensionJpgCheckBox.Checked;
            // File type flags copy the check boxes one to one.
            filterInfo.FilterFileTypeTiff = this.extensionTiffCheckBox.Checked;
            filterInfo.FilterFileTypeCr2 = this.extensionCr2CheckBox.Checked;
            filterInfo.FilterFileTypeCrw = this.extensionCrwCheckBox.Checked;
            filterInfo.FilterFileTypeMov = this.extensionMovCheckBox.Checked;
            filterInfo.FilterFileTypeMp4 = this.extensionMp4CheckBox.Checked;

            //検索条件セット
            this.mainController.EventSetFilterInfo.Request(filterInfo);

            //フィルタの再展開の要求
            this.mainController.EventFilterChanged.Request(filterInfo.Enable, filterInfo.Enable);
        }

        /// <summary>
        /// コンテキストメニューでソートのキーが選択された場合
        /// </summary>
        /// <param name="sortKeyIndex">前処理の戻り値</param>
        private void NotifyContextMenuSortKeyChecked(int sortKeyIndex)
        {
            // Index 11 adds the LOCAL0101 entry at the end of the combo (AddSortKey also selects
            // it); any other index removes that entry or its marked form.
            if (sortKeyIndex == SORT_NO_MODIFICATION_INDEX)
            {
                //修正しない(ユーザーカスタムから切り替えた場合)
                this.AddSortKey(DAPStrings.Properties.Resources.LOCAL0101);
            }
            else
            {
                this.RemoveSortKey(DAPStrings.Properties.Resources.LOCAL0101);
            }
            // The index set below overrides whatever AddSortKey selected, and the raised flag
            // keeps sortKeyComboBox_SelectedIndexChanged from sending the key back to the
            // controller.
            try
            {
                //コントロールの操作によるイベントの多重発生を無視することを宣言
                this.ignoreChangeEvent = true;
                this.sortKeyComboBox.SelectedIndex = sortKeyIndex;
                // Syncing the remembered index means a later user pick of this same key is treated
                // as no change.
                this.selectedSortKeyIndex = this.sortKeyComboBox.SelectedIndex;
            }
            finally
            {
                //コントロールの操作によるイベントの多重発生を無視することを解除
                this.ignoreChangeEvent = false;
            }
        }

        /// <summary>
        /// コンテキストメニューでソート順が選択された場合
        /// </summary>
        /// <param name="sortOrder">ソート順(trueが昇順)</param>
        private void NotifyContextMenuSortOrderChecked(bool sortOrder)
        {
            // true selects the ascending button; the remembered order is updated first so clicking
            // that same button afterwards sends nothing.
            DAPBitmapButton button = (sortOrder) ? this.sortOrderAscButton : this.sortOrderDescButton;
            this.selectedSortOrder = sortOrder;
            this.SetGroupButton(button, SortOrderButtonGroup);
        }

        /// <summary>
        /// ソートキーを追加する
        /// </summary>
        public void AddSortKey(object item)
        {
            //ソートキー一覧にアイテムを追加する
            if (!this.sortKeyComboBox.Items.Contains(item) && !this.sortKeyComboBox.Items.Contains(item + JALLETORConst.TemporaryUserCustom))
            {
                // The entry is added only when neither it nor its marked form is already present,
                // so repeated calls never duplicate it.
                this.sortKeyComboBox.Items.Add(item);
                // The flag keeps the selection change below from raising a sort key request; the
                // appended entry becomes the selected key.
                this.ignoreChangeEvent = true;
                this.sortKeyComboBox.SelectedIndex = this.sortKeyComboBox.Items.Count - 1;//追加ソートキーを選択
                this.selectedSortKeyIndex = this.sortKeyComboBox.SelectedIndex;
                this.ignoreChangeEvent = false;
            }
        }

        /// <summary>
        /// Removes the plain entry if present and stops; otherwise removes the form with the
        /// user-custom marker appended, so at most one item is removed per call.
        /// </summary>
        public void RemoveSortKey(object item)
        {
            if (this.sortKeyComboBox.Items.Contains(item))
            {
                this.sortKeyComboBox.Items.Remove(item);
                return;
            }
            #region//ユーザーカスタムの場合
            // Matches the exact text item plus marker, the form AddSortKeyAsterisk produces.
            if (this.sortKeyComboBox.Items.Contains(item + JALLETORConst.TemporaryUserCustom))
            {
                this.sortKeyComboBox.Items.Remove(item + JALLETORConst.TemporaryUserCustom);
            }
            #endregion
        }

        /// <summary>
        /// フィルター設定を登録する
        /// </summary>
        private void SaveFilterSettings()
        {
            //フィルター情報の取得
            DSFFilterInfo filterInfo = this.mainController.EventGetFilterInfo.Request();

            //フィルター情報を設定
            Settings.Default.InfoFilterSetting = filterInfo;
            //フィルター情報をセーブ
            Settings.Default.Save();
        }

        /// <summary>
        /// ソート項目に「*」を付ける
        /// </summary>
        private void AddSortKeyAsterisk()
        {
            // The lock object lives for the block and is disposed at its end, so its effect covers
            // the item text changes made here.
            using (new DAPLockCmbSortSelectedIndexChanged())
            {
                //ソート設定取得
                DSFSortInfo sortInfo = this.mainController.EventGetSortInfo.Request();
                // The controller's sort key index is used directly as a combo index, which relies
                // on the two index spaces matching.
                int currentSortKeyIndex = sortInfo.SortKeyIndex;
                //ソート項目のTextの変更
                if (!this.sortKeyComboBox.Items[currentSortKeyIndex].ToString().EndsWith(JALLETORConst.TemporaryUserCustom))
                {
                    // The check keeps the marker from being appended twice; the item becomes the
                    // concatenated string, e.g. a key text followed by the marker.
                    this.sortKeyComboBox.Items[currentSortKeyIndex] += JALLETORConst.TemporaryUserCustom;
                }
            }
        }

        /// <summary>
        /// ソート項目の「*」を取る
        /// </summary>
        private void RemoveSortKeyAsterisk()
        {
            // Every item is scanned, so a marker left on a previously selected key is cleared too.
            using (new DAPLockCmbSortSelectedIndexChanged())
            {
                //すべての項目
                for (int index = 0; index < this.sortKeyComboBox.Items.Count; index++)
                {
                    //ソート項目のTextの変更
                    if (this.sortKeyComboBox.Items[index].ToString().EndsWith(JALLETORConst.TemporaryUserCustom))
                    {
                        // Replace strips every occurrence of the marker in the text, not only the
                        // trailing one that the check above found.
                        this.sortKeyComboBox.Items[index] = this.sortKeyComboBox.Items[index].ToString().Replace(JALLETORConst.TemporaryUserCustom, string.Empty);
                    }
                }
            }
        }
        #endregion

        #region ●Windows フォーム デザイナーで生成されたコード
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base view releases its own resources after the container.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.settingPanel = new System.Windows.Forms.Panel();
            this.checkmarkPanel = new System.Windows.Forms.Panel();
            this.checkmarkSeparator = new System.Windows.Forms.Label();
            this.checkmarkSeparatorUnder = new System.Windows.Forms.Label();
            this.checkmarkLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.checkmarkSelectAllButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.checkmarkDeselectAllButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.checkmarkNoneCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.checkmark1CheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.checkmark3CheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.checkmark5CheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.checkmark4CheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.checkmark2CheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.ratingPanel = new System.Windows.Forms.Panel();
            this.ratingLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.ratingSeparator = new System.Windows.Forms.Label();
            this.ratingSeparatorUnder = new System.Windows.Forms.Label();
            this.ratingNumComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.ratingEqualComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.extensionPanel = new System.Windows.Forms.Panel();
            this.extensionSeparator = new System.Windows.Forms.Label();
            this.extensionSeparatorUnder = new System.Windows.Forms.Label();
            this.extensionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.extensionSelectAllButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.extensionDeselectAllButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.extensionMp4CheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.extensionMovCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.extensionTiffCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.extensionCrwCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.extensionCr2CheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.extensionJpgCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.filterLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.filterOFFButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.filterONButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.filterLockCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.sortPanel = new System.Windows.Forms.Panel();
            this.sortLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.sortSeparator = new System.Windows.Forms.Label();
            this.sortSeparatorUnder = new System.Windows.Forms.Label();
            this.sortOrderAscButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.sortOrderDescButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.sortKeyComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.buttonPanel.SuspendLayout();
            this.settingPanel.SuspendLayout();
            this.checkmarkPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buttonPanel.Controls.Add(this.filterLabel);
            this.buttonPanel.Controls.Add(this.filterOFFButton);
            this.buttonPanel.Controls.Add(this.filterONButton);
            this.buttonPanel.Controls.Add(this.filterLockCheckBox);
            this.buttonPanel.Location = new System.Drawing.Point(0, 4);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(300, 57);
            this.buttonPanel.TabIndex = 0;
            this.buttonPanel.TabStop = false;
            // 
            // filterLabel
            // 
            this.filterLabel.Location = new System.Drawing.Point(5, 9);
            this.filterLabel.Name = "filterLabel";
            this.filterLabel.Size = new System.Drawing.Size(55, 16);
            this.filterLabel.TabIndex = 0;
            this.filterLabel.Text = "フィルター";
            this.filterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // filterLockCheckBox
            // 
            this.filterLockCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.filterLockCheckBox.ForeColor = System.Drawing.Color.White;
            this.filterLockCheckBox.Location = new System.Drawing.Point(20, 33);
            this.filterLockCheckBox.Name = "filterLockCheckBox";
            this.filterLockCheckBox.Size = new System.Drawing.Size(280, 16);
            this.filterLockCheckBox.TabIndex = 3;
            this.filterLockCheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.filterLockCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.filterLockCheckBox.Text = "*filterLockCheckBox";
            this.filterLockCheckBox.UseVisualStyleBackColor = false;
            this.filterLockCheckBox.Click += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // filterOFFButton
            // 
            this.filterOFFButton.BorderColor = System.Drawing.Color.Empty;
            this.filterOFFButton.DrawBorder = false;
            this.filterOFFButton.Enabled = true;
            this.filterOFFButton.IconOffest = -1;
            this.filterOFFButton.IconTextMargin = 0;
            this.filterOFFButton.IsValiableWidth = false;
            this.filterOFFButton.Toggle = true;
            this.filterOFFButton.VisibleText = true;
            this.filterOFFButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filterOFFButton.Location = new System.Drawing.Point(60, 7);
            this.filterOFFButton.Name = "filterOFFButton";
            this.filterOFFButton.Size = new System.Drawing.Size(68, 20);
            this.filterOFFButton.TabIndex = 1;
            this.filterOFFButton.Text = "OFF";
            this.filterOFFButton.UseVisualStyleBackColor = true;
            this.filterOFFButton.Click += new System.EventHandler(this.filterButton_Click);
            // 
            // filterONButton
            // 
            this.filterONButton.BorderColor = System.Drawing.Color.Empty;
            this.filterONButton.DrawBorder = false;
            this.filterONButton.Enabled = true;
            this.filterONButton.IconOffest = -1;
            this.filterONButton.IconTextMargin = 0;
            this.filterONButton.IsValiableWidth = false;
            this.filterONButton.Toggle = true;
            this.filterONButton.VisibleText = true;
            this.filterONButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filterONButton.Location = new System.Drawing.Point(128, 7);
            this.filterONButton.Name = "filterONButton";
            this.filterONButton.Size = new System.Drawing.Size(68, 20);
            this.filterONButton.TabIndex = 2;
            this.filterONButton.Text = "ON";
            this.filterONButton.UseVisualStyleBackColor = true;
            this.filterONButton.Click += new System.EventHandler(this.filterButton_Click);
            // 
            // settingPanel
            // 
            this.settingPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.settingPanel.Controls.Add(this.checkmarkPanel);
            this.settingPanel.Controls.Add(this.ratingPanel);
            this.settingPanel.Controls.Add(this.extensionPanel);
            this.settingPanel.Location = new System.Drawing.Point(0, 61);
            this.settingPanel.Name = "settingPanel";
            this.settingPanel.Size = new System.Drawing.Size(300, 218);
            this.settingPanel.TabIndex = 1;
            this.settingPanel.TabStop = false;
            // 
            // checkmarkPanel
            // 
            this.checkmarkPanel.Controls.Add(this.checkmarkSeparator);
            this.checkmarkPanel.Controls.Add(this.checkmarkSeparatorUnder);
            this.checkmarkPanel.Controls.Add(this.checkmarkLabel);
            this.checkmarkPanel.Controls.Add(this.checkmarkSelectAllButton);
            this.checkmarkPanel.Controls.Add(this.checkmarkDeselectAllButton);
            this.checkmarkPanel.Controls.Add(this.checkmark1CheckBox);
            this.checkmarkPanel.Controls.Add(this.checkmark2CheckBox);
            this.checkmarkPanel.Controls.Add(this.checkmark3CheckBox);
            this.checkmarkPanel.Controls.Add(this.checkmark4CheckBox);
            this.checkmarkPanel.Controls.Add(this.checkmark5CheckBox);
            this.checkmarkPanel.Controls.Add(this.checkmarkNoneCheckBox);
            this.checkmarkPanel.Location = new System.Drawing.Point(20, 0);
            this.checkmarkPanel.Name = "checkmarkPanel";
            this.checkmarkPanel.Size = new System.Drawing.Size(275, 72);
            this.checkmarkPanel.TabIndex = 0;
            this.checkmarkPanel.TabStop = false;
            // 
            // checkmarkSeparator
            // 
            this.checkmarkSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.checkmarkSeparator.BackColor = System.Drawing.Color.Black;
            this.checkmarkSeparator.Location = new System.Drawing.Point(0, 0);
            this.checkmarkSeparator.Name = "checkmarkSeparator";
            this.checkmarkSeparator.Size = new System.Drawing.Size(275, 1);
            this.checkmarkSeparator.TabIndex = 0;
            this.checkmarkSeparator.TabStop = false;
            // 
            // checkmarkSeparatorUnder
            // 
            this.checkmarkSeparatorUnder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.checkmarkSeparatorUnder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.checkmarkSeparatorUnder.Location = new System.Drawing.Point(0, 1);
            this.checkmarkSeparatorUnder.Name = "checkmarkSeparatorUnder";
            this.checkmarkSeparatorUnder.Size = new System.Drawing.Size(275, 1);
            this.checkmarkSeparatorUnder.TabIndex = 1;
            this.checkmarkSeparatorUnder.TabStop = false;
            // 
            // checkmarkLabel
            // 
            this.checkmarkLabel.AutoSize = true;
            this.checkmarkLabel.ForeColor = System.Drawing.Color.White;
            this.checkmarkLabel.Location = new System.Drawing.Point(0, 7);
            this.checkmarkLabel.Name = "checkmarkLabel";
            this.checkmarkLabel.Size = new System.Drawing.Size(82, 16);
            this.checkmarkLabel.TabIndex = 2;
            this.checkmarkLabel.Text = "チェックマーク";
            this.checkmarkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkmarkSelectAllButton
            // 
            this.checkmarkSelectAllButton.BorderColor = System.Drawing.Color.Empty;
            this.checkmarkSelectAllButton.DrawBorder = false;
            this.checkmarkSelectAllButton.Enabled = true;
            this.checkmarkSelectAllButton.IconOffest = -1;
            this.checkmarkSelectAllButton.IconTextMargin = 0;
            this.checkmarkSelectAllButton.IsValiableWidth = false;
            this.checkmarkSelectAllButton.Toggle = false;
            this.checkmarkSelectAllButton.VisibleText = true;
            this.checkmarkSelectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkmarkSelectAllButton.Location = new System.Drawing.Point(10, 49);
            this.checkmarkSelectAllButton.Name = "checkmarkSelectAllButton";
            this.checkmarkSelectAllButton.Size = new System.Drawing.Size(130, 20);
            this.checkmarkSelectAllButton.TabIndex = 9;
            this.checkmarkSelectAllButton.Text = "*CommonDlgSelectAll";
            this.checkmarkSelectAllButton.UseVisualStyleBackColor = true;
            this.checkmarkSelectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // 
            // checkmarkDeselectAllButton
            // 
            this.checkmarkDeselectAllButton.BorderColor = System.Drawing.Color.Empty;
            this.checkmarkDeselectAllButton.DrawBorder = false;
            this.checkmarkDeselectAllButton.Enabled = true;
            this.checkmarkDeselectAllButton.IconOffest = -1;
            this.checkmarkDeselectAllButton.IconTextMargin = 0;
            this.checkmarkDeselectAllButton.IsValiableWidth = false;
            this.checkmarkDeselectAllButton.Toggle = false;
            this.checkmarkDeselectAllButton.VisibleText = true;
            this.checkmarkDeselectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkmarkDeselectAllButton.Location = new System.Drawing.Point(144, 49);
            this.checkmarkDeselectAllButton.Name = "checkmarkDeselectAllButton";
            this.checkmarkDeselectAllButton.Size = new System.Drawing.Size(130, 20);
            this.checkmarkDeselectAllButton.TabIndex = 10;
            this.checkmarkDeselectAllButton.Text = "*CommonDlgClearAll";
            this.checkmarkDeselectAllButton.UseVisualStyleBackColor = true;
            this.checkmarkDeselectAllButton.Click += new System.EventHandler(this.deselectAllButton_Click);
            // 
            // checkmark1CheckBox
            // 
            this.checkmark1CheckBox.AutoSize = true;
            this.checkmark1CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.checkmark1CheckBox.Checked = true;
            this.checkmark1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkmark1CheckBox.ForeColor = System.Drawing.Color.White;
            this.checkmark1CheckBox.Location = new System.Drawing.Point(10, 29);
            this.checkmark1CheckBox.Name = "checkmark1CheckBox";
            this.checkmark1CheckBox.Size = new System.Drawing.Size(36, 16);
            this.checkmark1CheckBox.TabIndex = 3;
            this.checkmark1CheckBox.Text = "*AdjustGammaMidPointRelation";
            this.checkmark1CheckBox.UseVisualStyleBackColor = false;
            this.checkmark1CheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkmark2CheckBox
            // 
            this.checkmark2CheckBox.AutoSize = true;
            this.checkmark2CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.checkmark2CheckBox.Checked = true;
            this.checkmark2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkmark2CheckBox.ForeColor = System.Drawing.Color.White;
            this.checkmark2CheckBox.Location = new System.Drawing.Point(50, 29);
            this.checkmark2CheckBox.Name = "checkmark2CheckBox";
            this.checkmark2CheckBox.Size = new System.Drawing.Size(36, 16);
            this.checkmark2CheckBox.TabIndex = 4;
            this.checkmark2CheckBox.Text = "*AdjustGammaMidPointRelation";
            this.checkmark2CheckBox.UseVisualStyleBackColor = false;
            this.checkmark2CheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkmark3CheckBox
            // 
            this.checkmark3CheckBox.AutoSize = true;
            this.checkmark3CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.checkmark3CheckBox.Checked = true;
            this.checkmark3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkmark3CheckBox.ForeColor = System.Drawing.Color.White;
            this.checkmark3CheckBox.Location = new System.Drawing.Point(90, 29);
            this.checkmark3CheckBox.Name = "checkmark3CheckBox";
            this.checkmark3CheckBox.Size = new System.Drawing.Size(36, 16);
            this.checkmark3CheckBox.TabIndex = 5;
            this.checkmark3CheckBox.Text = "*AdjustGammaMidPointRelation";
            this.checkmark3CheckBox.UseVisualStyleBackColor = false;
            this.checkmark3CheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkmark4CheckBox
            // 
            this.checkmark4CheckBox.AutoSize = true;
            this.checkmark4CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.checkmark4CheckBox.Checked = true;
            this.checkmark4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkmark4CheckBox.ForeColor = System.Drawing.Color.White;
            this.checkmark4CheckBox.Location = new System.Drawing.Point(130, 29);
            this.checkmark4CheckBox.Name = "checkmark4CheckBox";
            this.checkmark4CheckBox.Size = new System.Drawing.Size(36, 16);
            this.checkmark4CheckBox.TabIndex = 6;
            this.checkmark4CheckBox.Text = "*AdjustGammaMidPointRelation";
            this.checkmark4CheckBox.UseVisualStyleBackColor = false;
            this.checkmark4CheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkmark5CheckBox
            // 
            this.checkmark5CheckBox.AutoSize = true;
            this.checkmark5CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.checkmark5CheckBox.Checked = true;
            this.checkmark5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkmark5CheckBox.ForeColor = System.Drawing.Color.White;
            this.checkmark5CheckBox.Location = new System.Drawing.Point(170, 29);
            this.checkmark5CheckBox.Name = "checkmark5CheckBox";
            this.checkmark5CheckBox.Size = new System.Drawing.Size(36, 16);
            this.checkmark5CheckBox.TabIndex = 7;
            this.checkmark5CheckBox.Text = "*AdjustGammaMidPointRelation";
            this.checkmark5CheckBox.UseVisualStyleBackColor = false;
            this.checkmark5CheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkmarkNoneCheckBox
            // 
            this.checkmarkNoneCheckBox.AutoSize = true;
            this.checkmarkNoneCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.checkmarkNoneCheckBox.Checked = true;
            this.checkmarkNoneCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkmarkNoneCheckBox.ForeColor = System.Drawing.Color.White;
            this.checkmarkNoneCheckBox.Location = new System.Drawing.Point(210, 29);
            this.checkmarkNoneCheckBox.Name = "checkmarkNoneCheckBox";
            this.checkmarkNoneCheckBox.Size = new System.Drawing.Size(65, 16);
            this.checkmarkNoneCheckBox.TabIndex = 8;
            this.checkmarkNoneCheckBox.Text = "*AdjustGammaMidPointRelation";
            this.checkmarkNoneCheckBox.UseVisualStyleBackColor = false;
            this.checkmarkNoneCheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // ratingPanel
            // 
            this.ratingPanel.Controls.Add(this.ratingSeparator);
            this.ratingPanel.Controls.Add(this.ratingSeparatorUnder);
            this.ratingPanel.Controls.Add(this.ratingLabel);
            this.ratingPanel.Controls.Add(this.ratingEqualComboBox);
            this.ratingPanel.Controls.Add(this.ratingNumComboBox);
            this.ratingPanel.Location = new System.Drawing.Point(20, 72);
            this.ratingPanel.Name = "ratingPanel";
            this.ratingPanel.Size = new System.Drawing.Size(275, 54);
            this.ratingPanel.TabIndex = 1;
            this.ratingPanel.TabStop = false;
            // 
            // ratingSeparator
            // 
            this.ratingSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ratingSeparator.BackColor = System.Drawing.Color.Black;
            this.ratingSeparator.Location = new System.Drawing.Point(0, 0);
            this.ratingSeparator.Name = "ratingSeparator";
            this.ratingSeparator.Size = new System.Drawing.Size(275, 1);
            this.ratingSeparator.TabIndex = 0;
            this.ratingSeparator.TabStop = false;
            // 
            // ratingSeparatorUnder
            // 
            this.ratingSeparatorUnder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ratingSeparatorUnder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.ratingSeparatorUnder.Location = new System.Drawing.Point(0, 1);
            this.ratingSeparatorUnder.Name = "ratingSeparatorUnder";
            this.ratingSeparatorUnder.Size = new System.Drawing.Size(275, 1);
            this.ratingSeparatorUnder.TabIndex = 1;
            this.ratingSeparatorUnder.TabStop = false;
            // 
            // ratingLabel
            // 
            this.ratingLabel.AutoSize = true;
            this.ratingLabel.ForeColor = System.Drawing.Color.White;
            this.ratingLabel.Location = new System.Drawing.Point(0, 7);
            this.ratingLabel.Name = "ratingLabel";
            this.ratingLabel.Size = new System.Drawing.Size(82, 16);
            this.ratingLabel.TabIndex = 2;
            this.ratingLabel.Text = "レーティング";
            this.ratingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ratingEqualComboBox
            // 
            this.ratingEqualComboBox.AutoSize = true;
            this.ratingEqualComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ratingEqualComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ratingEqualComboBox.FormattingEnabled = true;
            this.ratingEqualComboBox.Location = new System.Drawing.Point(152, 27);
            this.ratingEqualComboBox.Name = "ratingEqualComboBox";
            this.ratingEqualComboBox.Size = new System.Drawing.Size(122, 20);
            this.ratingEqualComboBox.TabIndex = 4;
            this.ratingEqualComboBox.Text = "*ConfigFilterRatingEqual";
            this.ratingEqualComboBox.SelectedIndexChanged += new System.EventHandler(this.ratingNumComboBox_SelectedIndexChanged);
            // 
            // ratingNumComboBox
            // 
            this.ratingNumComboBox.AutoSize = true;
            this.ratingNumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ratingNumComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ratingNumComboBox.FormattingEnabled = true;
            this.ratingNumComboBox.Location = new System.Drawing.Point(10, 27);
            this.ratingNumComboBox.Name = "ratingNumComboBox";
            this.ratingNumComboBox.Size = new System.Drawing.Size(138, 20);
            this.ratingNumComboBox.TabIndex = 3;
            this.ratingNumComboBox.Text = "*ConfigFilterRatingNum";
            this.ratingNumComboBox.SelectedIndexChanged += new System.EventHandler(this.ratingNumComboBox_SelectedIndexChanged);
            // 
            // extensionPanel
            // 
            this.extensionPanel.Controls.Add(this.extensionSeparator);
            this.extensionPanel.Controls.Add(this.extensionSeparatorUnder);
            this.extensionPanel.Controls.Add(this.extensionLabel);
            this.extensionPanel.Controls.Add(this.extensionSelectAllButton);
            this.extensionPanel.Controls.Add(this.extensionDeselectAllButton);
            this.extensionPanel.Controls.Add(this.extensionCr2CheckBox);
            this.extensionPanel.Controls.Add(this.extensionCrwCheckBox);
            this.extensionPanel.Controls.Add(this.extensionMovCheckBox);
            this.extensionPanel.Controls.Add(this.extensionMp4CheckBox);
            this.extensionPanel.Controls.Add(this.extensionJpgCheckBox);
            this.extensionPanel.Controls.Add(this.extensionTiffCheckBox);
            this.extensionPanel.Location = new System.Drawing.Point(20, 126);
            this.extensionPanel.Name = "extensionPanel";
            this.extensionPanel.Size = new System.Drawing.Size(275, 92);
            this.extensionPanel.TabIndex = 2;
            this.extensionPanel.TabStop = false;
            // 
            // extensionSeparator
            // 
            this.extensionSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.extensionSeparator.BackColor = System.Drawing.Color.Black;
            this.extensionSeparator.Location = new System.Drawing.Point(0, 0);
            this.extensionSeparator.Name = "extensionSeparator";
            this.extensionSeparator.Size = new System.Drawing.Size(275, 1);
            this.extensionSeparator.TabIndex = 0;
            this.extensionSeparator.TabStop = false;
            // 
            // extensionSeparatorUnder
            // 
            this.extensionSeparatorUnder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.extensionSeparatorUnder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.extensionSeparatorUnder.Location = new System.Drawing.Point(0, 1);
            this.extensionSeparatorUnder.Name = "extensionSeparatorUnder";
            this.extensionSeparatorUnder.Size = new System.Drawing.Size(275, 1);
            this.extensionSeparatorUnder.TabIndex = 1;
            this.extensionSeparatorUnder.TabStop = false;
            // 
            // extensionLabel
            // 
            this.extensionLabel.AutoSize = true;
            this.extensionLabel.ForeColor = System.Drawing.Color.White;
            this.extensionLabel.Location = new System.Drawing.Point(0, 7);
            this.extensionLabel.Name = "extensionLabel";
            this.extensionLabel.Size = new System.Drawing.Size(82, 16);
            this.extensionLabel.TabIndex = 2;
            this.extensionLabel.Text = "拡張子";
            this.extensionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // extensionSelectAllButton
            // 
            this.extensionSelectAllButton.BorderColor = System.Drawing.Color.Empty;
            this.extensionSelectAllButton.DrawBorder = false;
            this.extensionSelectAllButton.Enabled = true;
            this.extensionSelectAllButton.IconOffest = -1;
            this.extensionSelectAllButton.IconTextMargin = 0;
            this.extensionSelectAllButton.IsValiableWidth = false;
            this.extensionSelectAllButton.Toggle = false;
            this.extensionSelectAllButton.VisibleText = true;
            this.extensionSelectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.extensionSelectAllButton.Location = new System.Drawing.Point(10, 69);
            this.extensionSelectAllButton.Name = "extensionSelectAllButton";
            this.extensionSelectAllButton.Size = new System.Drawing.Size(130, 20);
            this.extensionSelectAllButton.TabIndex = 9;
            this.extensionSelectAllButton.Text = "*CommonDlgSelectAll";
            this.extensionSelectAllButton.UseVisualStyleBackColor = true;
            this.extensionSelectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // 
            // extensionDeselectAllButton
            // 
            this.extensionDeselectAllButton.BorderColor = System.Drawing.Color.Empty;
            this.extensionDeselectAllButton.DrawBorder = false;
            this.extensionDeselectAllButton.Enabled = true;
            this.extensionDeselectAllButton.IconOffest = -1;
            this.extensionDeselectAllButton.IconTextMargin = 0;
            this.extensionDeselectAllButton.IsValiableWidth = false;
            this.extensionDeselectAllButton.Toggle = false;
            this.extensionDeselectAllButton.VisibleText = true;
            this.extensionDeselectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.extensionDeselectAllButton.Location = new System.Drawing.Point(144, 69);
            this.extensionDeselectAllButton.Name = "extensionDeselectAllButton";
            this.extensionDeselectAllButton.Size = new System.Drawing.Size(130, 20);
            this.extensionDeselectAllButton.TabIndex = 10;
            this.extensionDeselectAllButton.Text = "*CommonDlgClearAll";
            this.extensionDeselectAllButton.UseVisualStyleBackColor = true;
            this.extensionDeselectAllButton.Click += new System.EventHandler(this.deselectAllButton_Click);
            // 
            // extensionCr2CheckBox
            // 
            this.extensionCr2CheckBox.AutoSize = true;
            this.extensionCr2CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.extensionCr2CheckBox.Checked = true;
            this.extensionCr2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.extensionCr2CheckBox.ForeColor = System.Drawing.Color.White;
            this.extensionCr2CheckBox.Location = new System.Drawing.Point(10, 29);
            this.extensionCr2CheckBox.Name = "extensionCr2CheckBox";
            this.extensionCr2CheckBox.Size = new System.Drawing.Size(56, 16);
            this.extensionCr2CheckBox.TabIndex = 3;
            this.extensionCr2CheckBox.Text = "*AdjustGammaMidPointRelation";
            this.extensionCr2CheckBox.UseVisualStyleBackColor = false;
            this.extensionCr2CheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // extensionCrwCheckBox
            // 
            this.extensionCrwCheckBox.AutoSize = true;
            this.extensionCrwCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.extensionCrwCheckBox.Checked = true;
            this.extensionCrwCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.extensionCrwCheckBox.ForeColor = System.Drawing.Color.White;
            this.extensionCrwCheckBox.Location = new System.Drawing.Point(70, 29);
            this.extensionCrwCheckBox.Name = "extensionCrwCheckBox";
            this.extensionCrwCheckBox.Size = new System.Drawing.Size(56, 16);
            this.extensionCrwCheckBox.TabIndex = 4;
            this.extensionCrwCheckBox.Text = "*AdjustGammaMidPointRelation";
            this.extensionCrwCheckBox.UseVisualStyleBackColor = false;
            this.extensionCrwCheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // extensionMovCheckBox
            // 
            this.extensionMovCheckBox.AutoSize = true;
            this.extensionMovCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.extensionMovCheckBox.Checked = true;
            this.extensionMovCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.extensionMovCheckBox.ForeColor = System.Drawing.Color.White;
            this.extensionMovCheckBox.Location = new System.Drawing.Point(130, 29);
            this.extensionMovCheckBox.Name = "extensionMovCheckBox";
            this.extensionMovCheckBox.Size = new System.Drawing.Size(56, 16);
            this.extensionMovCheckBox.TabIndex = 5;
            this.extensionMovCheckBox.Text = "*AdjustGammaMidPointRelation";
            this.extensionMovCheckBox.UseVisualStyleBackColor = false;
            this.extensionMovCheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // extensionMp4CheckBox
            // 
            this.extensionMp4CheckBox.AutoSize = true;
            this.extensionMp4CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.extensionMp4CheckBox.Checked = true;
            this.extensionMp4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.extensionMp4CheckBox.ForeColor = System.Drawing.Color.White;
            this.extensionMp4CheckBox.Location = new System.Drawing.Point(190, 29);
            this.extensionMp4CheckBox.Name = "extensionMp4CheckBox";
            this.extensionMp4CheckBox.Size = new System.Drawing.Size(56, 16);
            this.extensionMp4CheckBox.TabIndex = 6;
            this.extensionMp4CheckBox.Text = "*AdjustGammaMidPointRelation";
            this.extensionMp4CheckBox.UseVisualStyleBackColor = false;
            this.extensionMp4CheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // extensionJpgCheckBox
            // 
            this.extensionJpgCheckBox.AutoSize = true;
            this.extensionJpgCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.extensionJpgCheckBox.Checked = true;
            this.extensionJpgCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.extensionJpgCheckBox.ForeColor = System.Drawing.Color.White;
            this.extensionJpgCheckBox.Location = new System.Drawing.Point(10, 49);
            this.extensionJpgCheckBox.Name = "extensionJpgCheckBox";
            this.extensionJpgCheckBox.Size = new System.Drawing.Size(56, 16);
            this.extensionJpgCheckBox.TabIndex = 7;
            this.extensionJpgCheckBox.Text = "*AdjustGammaMidPointRelation";
            this.extensionJpgCheckBox.UseVisualStyleBackColor = false;
            this.extensionJpgCheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // extensionTiffCheckBox
            // 
            this.extensionTiffCheckBox.AutoSize = true;
            this.extensionTiffCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.extensionTiffCheckBox.Checked = true;
            this.extensionTiffCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.extensionTiffCheckBox.ForeColor = System.Drawing.Color.White;
            this.extensionTiffCheckBox.Location = new System.Drawing.Point(70, 49);
            this.extensionTiffCheckBox.Name = "extensionTiffCheckBox";
            this.extensionTiffCheckBox.Size = new System.Drawing.Size(56, 16);
            this.extensionTiffCheckBox.TabIndex = 8;
            this.extensionTiffCheckBox.Text = "*AdjustGammaMidPointRelation";
            this.extensionTiffCheckBox.UseVisualStyleBackColor = false;
            this.extensionTiffCheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // sortPanel
            // 
            this.sortPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sortPanel.Controls.Add(this.sortSeparator);
            this.sortPanel.Controls.Add(this.sortSeparatorUnder);
            this.sortPanel.Controls.Add(this.sortLabel);
            this.sortPanel.Controls.Add(this.sortOrderAscButton);
            this.sortPanel.Controls.Add(this.sortOrderDescButton);
            this.sortPanel.Controls.Add(this.sortKeyComboBox);
            this.sortPanel.Location = new System.Drawing.Point(0, 279);
            this.sortPanel.Name = "sortPanel";
            this.sortPanel.Size = new System.Drawing.Size(300, 56);
            this.sortPanel.TabIndex = 2;
            this.sortPanel.TabStop = false;
            // 
            // sortSeparator
            // 
            this.sortSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.sortSeparator.BackColor = System.Drawing.Color.Black;
            this.sortSeparator.Location = new System.Drawing.Point(5, 0);
            this.sortSeparator.Name = "sortSeparator";
            this.sortSeparator.Size = new System.Drawing.Size(290, 1);
            this.sortSeparator.TabIndex = 0;
            this.sortSeparator.TabStop = false;
            // 
            // sortSeparatorUnder
            // 
            this.sortSeparatorUnder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.sortSeparatorUnder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.sortSeparatorUnder.Location = new System.Drawing.Point(5, 1);
            this.sortSeparatorUnder.Name = "sortSeparatorUnder";
            this.sortSeparatorUnder.Size = new System.Drawing.Size(290, 1);
            this.sortSeparatorUnder.TabIndex = 1;
            this.sortSeparatorUnder.TabStop = false;
            // 
            // sortLabel
            // 
            this.sortLabel.AutoSize = true;
            this.sortLabel.ForeColor = System.Drawing.Color.White;
            this.sortLabel.Location = new System.Drawing.Point(5, 8);
            this.sortLabel.Name = "sortLabel";
            this.sortLabel.Size = new System.Drawing.Size(82, 16);
            this.sortLabel.TabIndex = 2;
            this.sortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sortKeyComboBox
            // 
            this.sortKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortKeyComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sortKeyComboBox.FormattingEnabled = true;
            this.sortKeyComboBox.Location = new System.Drawing.Point(87, 6);
            this.sortKeyComboBox.Name = "sortKeyComboBox";
            this.sortKeyComboBox.Size = new System.Drawing.Size(206, 20);
            this.sortKeyComboBox.TabIndex = 3;
            this.sortKeyComboBox.SelectedIndexChanged += new System.EventHandler(this.sortKeyComboBox_SelectedIndexChanged);
            // 
            // sortOrderAscButton
            // 
            this.sortOrderAscButton.BorderColor = System.Drawing.Color.Empty;
            this.sortOrderAscButton.DrawBorder = false;
            this.sortOrderAscButton.Enabled = true;
            this.sortOrderAscButton.IconOffest = -1;
            this.sortOrderAscButton.IconTextMargin = 0;
            this.sortOrderAscButton.IsValiableWidth = false;
            this.sortOrderAscButton.Toggle = true;
            this.sortOrderAscButton.VisibleText = true;
            this.sortOrderAscButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sortOrderAscButton.Location = new System.Drawing.Point(87, 32);
            this.sortOrderAscButton.Name = "sortOrderAscButton";
            this.sortOrderAscButton.Size = new System.Drawing.Size(103, 20);
            this.sortOrderAscButton.TabIndex = 4;
            this.sortOrderAscButton.UseVisualStyleBackColor = true;
            this.sortOrderAscButton.Click += new System.EventHandler(this.sortOrderButton_Click);
            // 
            // sortOrderDescButton
            // 
            this.sortOrderDescButton.BorderColor = System.Drawing.Color.Empty;
            this.sortOrderDescButton.DrawBorder = false;
            this.sortOrderDescButton.Enabled = true;
            this.sortOrderDescButton.IconOffest = -1;
            this.sortOrderDescButton.IconTextMargin = 0;
            this.sortOrderDescButton.IsValiableWidth = false;
            this.sortOrderDescButton.Toggle = true;
            this.sortOrderDescButton.VisibleText = true;
            this.sortOrderDescButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sortOrderDescButton.Location = new System.Drawing.Point(190, 32);
            this.sortOrderDescButton.Name = "sortOrderDescButton";
            this.sortOrderDescButton.Size = new System.Drawing.Size(103, 20);
            this.sortOrderDescButton.TabIndex = 5;
            this.sortOrderDescButton.UseVisualStyleBackColor = true;
            this.sortOrderDescButton.Click += new System.EventHandler(this.sortOrderButton_Click);
            // 
            // DAPFilterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.settingPanel);
            this.Controls.Add(this.sortPanel);
            this.Name = "DAPFilterPopupView";
            this.MinimumSize = new System.Drawing.Size(300, 334);
            this.Size = new System.Drawing.Size(300, 334);
            this.Tag = "*ConfigFilter";
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            this.checkmarkPanel.ResumeLayout(false);
            this.checkmarkPanel.PerformLayout();
            this.settingPanel.ResumeLayout(false);
            this.settingPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion コンポーネント デザイナで生成されたコード

        private System.Windows.Forms.Panel settingPanel;
        private System.Windows.Forms.Panel checkmarkPanel;
        private System.Windows.Forms.Label checkmarkSeparator;
        private System.Windows.Forms.Label checkmarkSeparatorUnder;
        private Selnevel.Jalletor.App.View.CustomControl.DAPLabel checkmarkLabel;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton checkmarkSelectAllButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton checkmarkDeselectAllButton;
        /// <summary>
        /// Sits in checkmarkPanel beside the five numbered boxes, so the panel's select-all and
        /// clear-all buttons toggle it as well.
        /// </summary>
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox checkmarkNoneCheckBox;
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox checkmark1CheckBox;
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox checkmark2CheckBox;
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox checkmark3CheckBox;
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox checkmark4CheckBox;
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox checkmark5CheckBox;
        private System.Windows.Forms.Panel ratingPanel;
        private System.Windows.Forms.Label ratingSeparator;
        private System.Windows.Forms.Label ratingSeparatorUnder;
        private Selnevel.Jalletor.App.View.CustomControl.DAPLabel ratingLabel;
        /// <summary>
        /// Its SelectedIndexChanged and that of ratingEqualComboBox share
        /// ratingNumComboBox_SelectedIndexChanged.
        /// </summary>
        private Selnevel.Jalletor.App.View.CustomControl.DAPComboBox ratingNumComboBox;
        private Selnevel.Jalletor.App.View.CustomControl.DAPComboBox ratingEqualComboBox;
        private System.Windows.Forms.Panel extensionPanel;
        private System.Windows.Forms.Label extensionSeparator;
        private System.Windows.Forms.Label extensionSeparatorUnder;
        private Selnevel.Jalletor.App.View.CustomControl.DAPLabel extensionLabel;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton extensionDeselectAllButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton extensionSelectAllButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox extensionMovCheckBox;
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox extensionCrwCheckBox;
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox extensionCr2CheckBox;
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox extensionTiffCheckBox;
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox extensionJpgCheckBox;
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox extensionMp4CheckBox;
        private System.Windows.Forms.Panel buttonPanel;
        private Selnevel.Jalletor.App.View.CustomControl.DAPLabel filterLabel;
        /// <summary>
        /// A toggle button in FilterButtonGroup; its Selected state is read only through
        /// filterONButton in filterButton_Click.
        /// </summary>
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton filterOFFButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton filterONButton;
        /// <summary>
        /// Wired to Click rather than CheckedChanged, so only a user click applies the lock
        /// setting; assignments in ApplySettingsToControls never trigger it.
        /// </summary>
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox filterLockCheckBox;
        private System.Windows.Forms.Panel sortPanel;
        private System.Windows.Forms.Label sortSeparator;
        private System.Windows.Forms.Label sortSeparatorUnder;
        private Selnevel.Jalletor.App.View.CustomControl.DAPLabel sortLabel;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton sortOrderAscButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton sortOrderDescButton;
        /// <summary>
        /// Its items can grow past the shared sort key array when AddSortKey appends an entry, and
        /// item texts may carry the user-custom marker.
        /// </summary>
        private Selnevel.Jalletor.App.View.CustomControl.DAPComboBox sortKeyComboBox;
        #endregion
    }
}
