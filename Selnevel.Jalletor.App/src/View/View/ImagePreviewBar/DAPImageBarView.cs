/*
 * Builds the toolbar over an image preview and keeps its buttons in step with the main controller.
 * Clicks and combo box picks become controller requests for scale, single, compare, pin-candidate,
 * select-preview, grid, AF frame, highlight/shadow and property display. Controller notifications
 * come back through the Notify handlers into the public ChangePreviewImage* methods, which update
 * only this bar's buttons and send nothing back. The Selected flags of the buttons are themselves
 * the state: the properties read and write those flags, and each setter raises PropertyChanged. A
 * thumbnail ID of 0 marks the multi-preview bar; any other ID gets its own disable manager, and
 * its disable registration moves from the constructor to Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.Popup;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Utility;
using AppResources = Selnevel.Jalletor.App.Properties.Resources;
using AppSettings = Selnevel.Jalletor.App.Properties.Settings;
using StringResources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.View.ImagePreviewBar
{
    /// <summary>
    /// イメージプレビューバー画面
    /// </summary>
    public partial class DAPImageBarView : DAPView
    {
        /// <summary>
        /// サムネイルID
        /// </summary>
        private ulong thumbnailID;
        /// <summary>
        /// True when the bar was built with thumbnail ID 0. It decides whether disable registration
        /// goes to the base class or to the per-view manager, and whether RegisterDisableControl
        /// runs in the constructor or in Load.
        /// </summary>
        private bool isMultiPreviewMode;
        /// <summary>
        /// Created only for a nonzero thumbnail ID, so it stays null on the multi-preview bar. Each
        /// use either checks for null or sits behind isMultiPreviewMode.
        /// </summary>
        private DAPPreviewTargetDisableManager<Control> previewDisableManager;
        /// <summary>
        /// Within this class it is true only while sameSizeButton_Click runs
        /// ChangePreviewImageScale, so that SetPreviewImageScale selects the 100% button instead of
        /// the scale button.
        /// </summary>
        public bool isPushedSameSizeButton;

        /// <summary>
        /// アクティブ状態
        /// </summary>
        public bool IsActiveParentWindow
        {
            set
            {
                // Passed only to the per-view manager. On the multi-preview bar, and after Dispose
                // has nulled the manager, the value is dropped.
                if (previewDisableManager != null)
                {
                    previewDisableManager.IsActiveParentWindow = value;
                }
            }
        }

        /// <summary>
        /// プレビュー画像表示拡大率
        /// </summary>
        [Browsable(false)]
        public float PreviewImageScale
        {
            get { return this.GetPreviewImageScale(); }
            set
            {
                // Skips work only when Fit is requested and Fit is already shown. Any other scale
                // is applied again and announced even when it is unchanged, which re-runs the
                // button selection and the scale icon update. Example: the scale button shows 200%
                // and 200% is set again; the buttons are reset and PropertyChanged still fires.
                if (this.GetPreviewImageScale() != value || value != JALLETORPreviewRegistryScales.ScaleFit)
                {
                    this.SetPreviewImageScale(value);
                    this.OnPropertyChanged(this.GetMemberName(view => view.PreviewImageScale));
                }
            }
        }

        /// <summary>
        /// プレビュー表示タイプ
        /// </summary>
        [Browsable(false)]
        public DAPPreviewDisplayType PreviewDisplayType
        {
            // The display type is read back from whichever mode button is selected, not from a
            // field. GetPreviewDisplayType gives the order in which the buttons are checked.
            get { return this.GetPreviewDisplayType(); }
            set
            {
                if (this.GetPreviewDisplayType() != value)
                {
                    this.SetPreviewDisplayType(value);
                    this.OnPropertyChanged(this.GetMemberName(view => view.PreviewDisplayType));
                }
            }
        }

        /// <summary>
        /// グリッドの表示
        /// </summary>
        [Browsable(false)]
        public bool GridVisible
        {
            // Grid, AF frame, highlight/shadow and property visibility exist only as the Selected
            // flag of their toggle buttons. Each setter writes the flag and repaints only when the
            // value actually changes.
            get { return this.GetGridState(); }
            set
            {
                if (this.GetGridState() != value)
                {
                    this.SetGridState(value);
                    this.OnPropertyChanged(this.GetMemberName(view => view.GridVisible));
                }
            }
        }

        /// <summary>
        /// AFフレームの表示
        /// </summary>
        [Browsable(false)]
        public bool AFFrameVisible
        {
            get { return this.GetAFFrameState(); }
            set
            {
                // SetAFFrameState also redraws the AF icon from the controller's focus-only
                // setting, so showing or hiding the frame refreshes the icon variant too.
                if (this.GetAFFrameState() != value)
                {
                    this.SetAFFrameState(value);
                    this.OnPropertyChanged(this.GetMemberName(view => view.AFFrameVisible));
                }
            }
        }

        /// <summary>
        /// 露出/ハイライト/シャドー
        /// </summary>
        [Browsable(false)]
        public bool WarningHighlightShadowVisible
        {
            get { return this.GetWarningHighlightShadowState(); }
            set
            {
                if (this.GetWarningHighlightShadowState() != value)
                {
                    this.SetWarningHighlightShadowState(value);
                    this.OnPropertyChanged(this.GetMemberName(view => view.WarningHighlightShadowVisible));
                }
            }
        }

        /// <summary>
        /// プレビュープロパティ
        /// </summary>
        [Browsable(false)]
        public bool PreviewPropertyVisible
        {
            get { return this.GetPreviewPropertyState(); }
            set
            {
                if (this.GetPreviewPropertyState() != value)
                {
                    this.SetPreviewPropertyState(value);
                    this.OnPropertyChanged(this.GetMemberName(view => view.PreviewPropertyVisible));
                }
            }
        }

        /// <summary>
        /// RegistryScaleプロパティ
        /// </summary>
        private float CurrentRegistryScale
        {
            // Asked from the controller on every read and never cached. The zoom handler can read
            // it several times during one click, and the scale getter returns it whenever the
            // scale button is selected.
            get { return mainController.EventGetPreviewRegistryScale.Request(); }
        }


        /// <summary>
        /// 前回100%ボタンを押下したかどうか
        /// </summary>
        public bool isPushedSameSizeButtonPrevious
        {
            // Stored on the controller, not on this view, so every bar that shares the controller
            // sees the same flag. While it is true, non-Fit scale changes keep the 100% button
            // selected. A scale combo pick, a scale button click or a zoom click clears it.
            get { return this.mainController.isPushedSameSizeButtonRightBefore; }
            set { this.mainController.isPushedSameSizeButtonRightBefore = value; }
        }


        /// <summary>
        /// 拡大率値
        /// </summary>
        public float ScaleValue
        {
            // Maps the scale combo's current index through GetScaleValueForIndex. Before Load
            // fills the combo the index is -1, which falls into the last branch and gives
            // Scale400.
            get { return this.GetScaleValueForIndex(scaleComboBox.SelectedIndex); }
        }

        /// <summary>
        /// 用コンストラクタ
        /// </summary>
        /// <param name="mainController">main コントローラー</param>
        /// <param name="name">ビュー名</param>
        public DAPImageBarView(DAPController mainController, string name) : this(mainController, name, 0)
        {
        }

        /// <summary>
        /// Controls given to the per-view disable manager, kept so Dispose can hand them to
        /// DeregisterDisableItem. Only the non-multi path of RegisterDisableTargetItem adds to this
        /// list, so it stays empty on the multi-preview bar.
        /// </summary>
        private List<Control> registeredDisableItemList = new List<Control>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">main コントローラー</param>
        /// <param name="name">ビュー名</param>
        /// <param name="thumbnailID">サムネイルID</param>
        public DAPImageBarView(DAPController mainController, string name, ulong thumbnailID) : base(mainController, name)
        {
            // The designer controls must exist before any of the setup below touches them.
            this.InitializeComponent();

            // In a 32-bit process the select-preview button is hidden, and the pin-candidate
            // drop-down arrow uses the Pre_Arrow_Right image set for all four of its normal
            // states.
            if (JALLETORUtility.Is32BitProcess())
            {
                this.selectPreviewButton.Visible = false;
                this.pinCandidateSelectButton.NormalDisableImage = AppResources.Pre_Arrow_Right_D;
                this.pinCandidateSelectButton.NormalDownImage = AppResources.Pre_Arrow_Right_C;
                this.pinCandidateSelectButton.NormalHoverImage = AppResources.Pre_Arrow_Right_R;
                this.pinCandidateSelectButton.NormalImage = AppResources.Pre_Arrow_Right_N;
            }

            this.thumbnailID = thumbnailID;
            // An ID of zero is the only marker for multi-preview mode. No other code in this view
            // changes thumbnailID or this flag afterwards.
            this.isMultiPreviewMode = thumbnailID == 0;

            // ビューごとに管理
            if (!isMultiPreviewMode)
            {
                // The delegate is how the manager switches a control on or off: it only writes the
                // control's Enabled property.
                this.previewDisableManager =
                    new DAPPreviewTargetDisableManager<Control>(mainController, (c, e) => c.Enabled = e);
            }


            this.BackColor = DAPConst.ControlBackColor;

            // The select-preview button starts enabled only on the multi-preview bar.
            this.selectPreviewButton.Enabled = this.isMultiPreviewMode;

            // RemoveNotifyEventHandler in Dispose undoes these subscriptions. The two methods must
            // list the same handlers, or the controller's events keep a reference to this view
            // after it is gone.
            this.AddNotifyEventHandler();

            // 先にRegisterDisableControlをしていくと、ComboBoxも連動して有効・無効を操作してしまい、ボタンも変わるためコントロールの登録は最後
            // どうやっても直せない…
            if (isMultiPreviewMode)
            {
                // A per-thumbnail bar does this registration at the end of DAPImageBarView_Load
                // instead.
                this.RegisterDisableControl();
            }

            // ツールチップ登録
            DAPToolTipManager.Instance.SetToolTip(this, new Control[]
            {
                this.fitButton,
                this.sameSizeButton,
                this.zoomInButton,
                this.zoomOutButton,
                this.gridButton,
                this.warningHighlightShadowButton,
                this.previewPropertyButton
            }, new string[]
            {
                StringResources.LOCAL0711,
                string.Format(StringResources.LOCAL0713, StringResources.LOCAL1293),
                StringResources.LOCAL0714,
                StringResources.LOCAL0715,
                StringResources.LOCAL0720,
                StringResources.LOCAL0723,
                StringResources.LOCAL0724
            });
            // The call above pairs its seven controls with its seven texts by position, so both
            // arrays must keep the same order and length. The scale button's tooltip fills the
            // registry scale's percent label into a format string, and a scale with no matching
            // label puts an empty string there.
            DAPToolTipManager.Instance.SetToolTip(this.scaleButton, string.Format(StringResources.LOCAL0713, GetPercentScale()));
            DAPToolTipManager.Instance.SetToolTip(this.singleButton, StringResources.LOCAL0527);
            DAPToolTipManager.Instance.SetToolTip(this.compareButton, StringResources.LOCAL0961);
            DAPToolTipManager.Instance.SetToolTip(this.pinCandidateButton, StringResources.LOCAL0716);
            DAPToolTipManager.Instance.SetToolTip(this.selectPreviewButton, StringResources.LOCAL0718);
            DAPToolTipManager.Instance.SetToolTip(this.afFrameButton, StringResources.LOCAL0722);

            // Default情報となる表示
            this.SetPreviewImageScale(DAPConst.DefaultPreviewImageScale);
            // Like the scale default set just above, the display type default goes straight to the
            // button setter. Neither raises PropertyChanged, and neither sends a request to the
            // controller.
            this.SetPreviewDisplayType(DAPConst.DefaultPreviewDisplayType);
        }

        /// <summary>
        /// 表示したときの処理
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント値</param>
        private void DAPImageBarView_Load(object sender, EventArgs e)
        {
            // 拡大率のComboBox初期化
            string[] scaleStrings = new string[]
            {
                StringResources.LOCAL1003, //12.5%
                StringResources.LOCAL1004, //25%
                StringResources.LOCAL1005, //50%
                StringResources.LOCAL1293, //100%
                StringResources.LOCAL1006, //200%
                StringResources.LOCAL1007, //300%
                StringResources.LOCAL1008, //400%
            };
            // The labels are listed in combo order. GetScaleValueForIndex expects exactly this
            // order, index 0 through 6, and ChangeBitmapButtonScale expects
            // JALLETORPreviewRegistryScales.Values to follow it.
            this.InitializeComboBoxData(ref this.scaleComboBox, scaleStrings);
            // When the measured drop-down is narrower than the scale button and its arrow put
            // together, the combo is widened to that sum. Example: drop-down 30 px, buttons 24 +
            // 12 = 36 px, so Width becomes 36.
            if (this.scaleComboBox.DropDownWidth < this.scaleButton.Width + this.scaleSelectButton.Width)
            {
                this.scaleComboBox.Width = this.scaleButton.Width + this.scaleSelectButton.Width;
            }

            // Puts the combo's right edge on the right edge of the arrow button and its bottom
            // edge on the button's bottom: X = button X + button width + arrow width − combo
            // width. Example: button at 100, width 24, arrow 12, combo 80 gives X = 56.
            this.scaleComboBox.Location = new Point(
                this.scaleButton.Location.X - this.scaleComboBox.Width + this.scaleButton.Width + this.scaleSelectButton.Width,
                this.scaleButton.Location.Y + this.scaleButton.Height - this.scaleComboBox.Height);

            // 単一表示のComboBox初期化
            string[] singleStrings = new string[]
            {
                StringResources.LOCAL0526, //編集前
                StringResources.LOCAL0527  //編集後
            };
            this.InitializeComboBoxData(ref this.singleComboBox, singleStrings);
            // Anchored the same way as the scale combo, but the offset subtracts DropDownWidth
            // instead of Width. The compare, pin-candidate and AF combos below do the same.
            this.singleComboBox.Location = new Point(
                this.singleButton.Location.X - this.singleComboBox.DropDownWidth +
                this.singleButton.Width + this.singleSelectButton.Width,
                this.singleButton.Location.Y + this.singleButton.Height - this.singleComboBox.Height);

            // 比較表示のComboBox初期化
            string[] compareStrings = new string[]
            {
                StringResources.LOCAL0959, //左右表示
                StringResources.LOCAL0960, //上下表示
                StringResources.LOCAL0961, //左右合成
                StringResources.LOCAL0962  //上下合成
            };
            this.InitializeComboBoxData(ref this.compareComboBox, compareStrings);
            this.compareComboBox.Location = new Point(
                this.compareButton.Location.X - this.compareComboBox.DropDownWidth +
                this.compareButton.Width + this.compareSelectButton.Width,
                this.compareButton.Location.Y + this.compareButton.Height - this.compareComboBox.Height);

            // PinCandidate並列表示のComboBox初期化
            string[] pinCandidateStrings = new string[]
            {
                StringResources.LOCAL0530, //左右
                StringResources.LOCAL0531 //上下
            };
            this.InitializeComboBoxData(ref this.pinCandidateComboBox, pinCandidateStrings);
            this.pinCandidateComboBox.Location = new Point(
                this.pinCandidateButton.Location.X - this.pinCandidateComboBox.DropDownWidth +
                this.pinCandidateButton.Width + this.pinCandidateSelectButton.Width,
                this.pinCandidateButton.Location.Y + this.pinCandidateButton.Height - this.pinCandidateComboBox.Height);


            // AF枠のComboBox初期化
            string[] aFFrameStrings = new string[]
            {
                StringResources.LOCAL0534, //AF 選択枠のみ
                StringResources.LOCAL0535 //AF 全て
            };
            this.InitializeComboBoxData(ref this.aFFrameComboBox, aFFrameStrings);
            this.aFFrameComboBox.Location = new Point(
                this.afFrameButton.Location.X - this.aFFrameComboBox.DropDownWidth +
                this.afFrameButton.Width + this.afFramePopupButton.Width,
                this.afFrameButton.Location.Y + this.afFrameButton.Height - this.aFFrameComboBox.Height);

            // どうやっても直せないのでロード時に↓をしておきます。
            if (this.mainController.PreviewSyncRatio &&
                DAPLayoutManager.Instance.IsSinglePreviewThumbnailLayout &&
                DAPLayoutManager.Instance.AllSinglePreviewWindowList.Count > 1)
            {
                // Reached only when ratio sync is on, the layout is single-preview thumbnails and
                // more than one single-preview window is open. The scale the controller holds for
                // this bar's thumbnail ID is then fetched.
                float scale = this.mainController.EventGetSyncPreviewImageScale.Request(thumbnailID);

                if (scale != DAPConst.DefaultPreviewImageScale)
                {
                    // 別々表示かつ別々に拡大・縮小した場合はデフォルトのまま（Fit）だとBarとの状態が異なってしまうので
                    this.ChangePreviewImageScale(scale);
                }
            }

            // Load always starts in Single mode with the default single type. This also resets the
            // select-preview icon to its multi form.
            this.ChangePreviewImageSingle(DAPConst.DefaultPreviewSingleType);


            // The scale, compare and pin-candidate icons come from saved application settings, not
            // from the controller. Because the combos are filled by now, each of these calls also
            // moves its combo to the matching entry.
            this.ChangeBitmapButtonScale(AppSettings.Default.PreviewRegistryScale);
            this.ChangeBitmapButtonCompare(AppSettings.Default.PreviewCompareType);
            this.ChangeBitmapButtonPinCandidate(AppSettings.Default.PreviewPinCandidateType);

            // ボタンの有効・無効
            if (!isMultiPreviewMode)
            {
                // Runs last for per-thumbnail bars, after the combos and icons are set up. The
                // multi-preview bar did this in the constructor.
                this.RegisterDisableControl();
            }
        }

        /// <summary>
        /// ComboBoxの初期化
        /// </summary>
        /// <param name="comboBox">コンボボックス</param>
        /// <param name="strings">文字配列</param>
        private void InitializeComboBoxData(ref DAPComboBox comboBox, string[] strings)
        {
            // BeginUpdate and EndUpdate bracket the refill. EndUpdate sits in finally, so the
            // combo is released even if measuring throws.
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();
                comboBox.Items.AddRange(strings);
                // The first entry is selected to begin with. Load moves the selection afterwards
                // through ChangePreviewImageSingle and the ChangeBitmapButton* calls.
                comboBox.SelectedIndex = 0;
                // Every entry is shown at once. The MeasureItem handlers use this count to work
                // out the drop-down height.
                comboBox.MaxDropDownItems = strings.Length;


                // Each item is measured in the same font that AllComboBox_DrawItem draws with, and
                // the widest text is kept. Each width is truncated to an int as it is compared.
                Graphics g = comboBox.CreateGraphics();
                int max = 0;
                foreach (string item in comboBox.Items)
                {
                    max = (int)Math.Max(max, g.MeasureString(item, JALLETORFont.DefaultUIFont).Width);
                }

                // Drop-down width = widest text + 3 + room for two arrow images, the same side
                // insets AllComboBox_DrawItem leaves around the text. Example: widest text 40 px
                // and an arrow 9 px wide give 40 + 3 + 18 = 61.
                comboBox.DropDownWidth =
                    max + 3 + AppResources.Pre_Arrow_Right_D.Width * 2;

                g.Dispose();


                // The back colour is set again after the refill so the combo matches the bar's
                // background colour.
                comboBox.BackColor = DAPConst.ControlBackColor;
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        /// <summary>
        /// コンボボックスのアイテム選択変更
        /// </summary>
        /// <param name="sender">コントローラー</param>
        /// <param name="e">イベント値</param>
        private void ScaleComboBox_SelectedIndexChange(object sender, EventArgs e)
        {
            // Picking from the list ends the sticky 100% state first. The scale button, not the
            // 100% button, is then selected for the new value.
            isPushedSameSizeButtonPrevious = false;
            ComboBox comboBox = (ComboBox)sender;
            float toScale = this.GetScaleValueForIndex(comboBox.SelectedIndex);

            this.ChangePreviewImageScale(toScale);
        }

        /// <summary>
        /// コンボボックスのアイテム選択変更
        /// </summary>
        /// <param name="sender">コントローラー</param>
        /// <param name="e">イベント値</param>
        private void SingleButton_SelectedIndexChange(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            // The combo index is cast directly to the enum, so the order of singleStrings in Load
            // must follow the enum's numeric values.
            DAPPreviewSingleType type = (DAPPreviewSingleType)Enum.ToObject(typeof(DAPPreviewSingleType),
                comboBox.SelectedIndex);
            this.mainController.EventChangePreviewImageSingle.Request(type);
        }

        /// <summary>
        /// コンボボックスのアイテム選択変更
        /// </summary>
        /// <param name="sender">コントローラー</param>
        /// <param name="e">イベント値</param>
        private void CompareButton_SelectedIndexChange(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            // Same direct cast from index to enum; compareStrings must list its four labels in the
            // order of DAPPreviewCompareType's values.
            DAPPreviewCompareType type = (DAPPreviewCompareType)Enum.ToObject(typeof(DAPPreviewCompareType),
                comboBox.SelectedIndex);
            this.mainController.EventChangePreviewImageCompare.Request(type);
        }

        /// <summary>
        /// コンボボックスのアイテム選択変更
        /// </summary>
        /// <param name="sender">コントローラー</param>
        /// <param name="e">イベント値</param>
        private void PinCandidateButton_SelectedIndexChange(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;

            DAPPreviewPinCandidateType type = mainController.EventGetPreviewImagePinCandidateType.Request();
            // Returns early when pin-candidate mode is already shown with the same orientation, so
            // picking the current entry again sends no request and does not rebroadcast the click
            // mode.
            if (this.PreviewDisplayType == DAPPreviewDisplayType.PinCandidate &&
                type == (DAPPreviewPinCandidateType)Enum.ToObject(typeof(DAPPreviewPinCandidateType),
                    comboBox.SelectedIndex))
            {
                return;
            }


            DAPPreviewPinCandidateType newType =
                (DAPPreviewPinCandidateType)Enum.ToObject(typeof(DAPPreviewPinCandidateType),
                    comboBox.SelectedIndex);

            // Unlike the single and compare combos, this handler also rebroadcasts the white
            // balance RGB gamma click mode after the switch.
            this.mainController.EventChangePreviewImagePinCandidate.Request(true, newType);
            this.ClickWBRGBGammaModeChanged();
        }

        /// <summary>
        /// AF枠のボタンをクリックしたとき
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void AFFrameButton_SelectedIndexChange(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            // Focus-only is decided by comparing the selected text with the first AF label, not by
            // index. ChangeBitmapButtonAFFrame selects index 0 for focus-only, so the two agree as
            // long as that label stays first.
            bool isFocus = comboBox.SelectedItem.ToString() == StringResources.LOCAL0534;
            this.mainController.EventSetAFFrameFocusOnly.Request(isFocus);
        }


        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="sender">コントローラー</param>
        /// <param name="e">イベント値</param>
        private void AllComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to draw, so nothing is painted, not even the
            // background.
            if (e.Index == -1)
            {
                return;
            }

            e.DrawBackground();
            Graphics g = e.Graphics;
            Rectangle bounds = e.Bounds;
            ComboBox instance = sender as ComboBox;

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Far;
            stringFormat.LineAlignment = StringAlignment.Center;

            // The text box is inset by one arrow width on each side and the text is right-aligned
            // in it. This matches the width budget InitializeComboBoxData adds to DropDownWidth.
            Rectangle rectangle = new Rectangle(
                bounds.X + AppResources.Pre_Arrow_Right_D.Width,
                bounds.Y,
                bounds.Width - AppResources.Pre_Arrow_Right_D.Width * 2,
                bounds.Height);

            // The scale combo is recognised by its first item and gets its text moved 3 px left.
            // The other combos use the inset unchanged.
            if (instance.Items[0].ToString() == StringResources.LOCAL1003)
            {
                rectangle.X -= 3;
            }

            // Selected rows get a mid-grey fill with white text, and other rows a dark fill with
            // light grey text. The brushes are created again for every item drawn.
            SolidBrush selectBrush = new SolidBrush(Color.FromArgb(110, 110, 110));
            SolidBrush backBrush = new SolidBrush(Color.FromArgb(64, 64, 64));
            SolidBrush foreBrush = new SolidBrush(Color.FromArgb(200, 200, 200));

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                g.FillRectangle(selectBrush, bounds);
                g.DrawString(instance.Items[e.Index].ToString(), JALLETORFont.DefaultUIFont, Brushes.White, rectangle,
                    stringFormat); //１行描く 
            }
            else
            {
                g.FillRectangle(backBrush, bounds);
                g.DrawString(instance.Items[e.Index].ToString(), JALLETORFont.DefaultUIFont, foreBrush, rectangle,
                    stringFormat); //１行描く
            }

            // Every GDI object created above is released once the item is drawn.
            selectBrush.Dispose();
            backBrush.Dispose();
            foreBrush.Dispose();
            stringFormat.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// フィットボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void fitButton_Click(object sender, EventArgs e)
        {
            // Fit goes through ChangePreviewImageScale like the other scales. The shared 100% flag
            // is left as it is, but SetPreviewImageScale ignores it when the scale is Fit.
            this.ChangePreviewImageScale(JALLETORPreviewRegistryScales.ScaleFit);
        }

        /// <summary>
        /// 100%ボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void sameSizeButton_Click(object sender, EventArgs e)
        {
            // The flag must be true while ChangePreviewImageScale runs so the property setter
            // selects the 100% button. Setting the shared previous flag afterwards keeps that
            // button selected through later non-Fit scale changes from any bar.
            isPushedSameSizeButton = true;
            this.ChangePreviewImageScale(JALLETORPreviewRegistryScales.Scale100);
            isPushedSameSizeButton = false;
            isPushedSameSizeButtonPrevious = true;
        }

        /// <summary>
        /// カスタムボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void scaleButton_Click(object sender, EventArgs e)
        {
            isPushedSameSizeButtonPrevious = false;
            // Applies whatever registry scale the controller reports at the moment of the click,
            // after clearing the sticky 100% state.
            this.ChangePreviewImageScale(this.CurrentRegistryScale);
        }

        /// <summary>
        /// コンボボックス選択時
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void scaleSelectButton_Click(object sender, EventArgs e)
        {
            // Opens or closes the list. The DropDown and DropDownClosed handlers keep the arrow
            // button's checked look in step with it.
            this.scaleComboBox.DroppedDown = !this.scaleComboBox.DroppedDown;
        }

        /// <summary>
        /// Zoomのボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void zoomInOutButton_Click(object sender, EventArgs e)
        {
            isPushedSameSizeButtonPrevious = false;
            // The early branches take their direction from isZoomIn, while the index step further
            // down tests zoomOutButton.
            bool isZoomIn = (DAPBitmapButton)sender == this.zoomInButton;
            // Four cases go straight to 100%: showing 50% and zooming out, showing 200% and
            // zooming in, or showing Fit while the registry scale is 50% or 200% with the same
            // direction. Example: Fit with a 200% registry scale and zoomInButton clicked gives
            // 100%.
            if ((this.PreviewImageScale == JALLETORPreviewRegistryScales.Scale50 && !isZoomIn) ||
                (this.PreviewImageScale == JALLETORPreviewRegistryScales.Scale200 && isZoomIn) ||
                (this.PreviewImageScale == JALLETORPreviewRegistryScales.ScaleFit &&
                 this.CurrentRegistryScale == JALLETORPreviewRegistryScales.Scale50 && !isZoomIn) ||
                (this.PreviewImageScale == JALLETORPreviewRegistryScales.ScaleFit &&
                 this.CurrentRegistryScale == JALLETORPreviewRegistryScales.Scale200 && isZoomIn))
            {
                // 50%か200%の状態でFitの値を用いてボタンを繰り返しクリックしても100%になるように
                this.ChangePreviewImageScale(JALLETORPreviewRegistryScales.Scale100);
                return;
            }

            // At exactly 100% the next scale is fixed and no array lookup is done: zoomInButton
            // gives 50% and zoomOutButton gives 200%.
            if (this.PreviewImageScale == JALLETORPreviewRegistryScales.Scale100)
            {
                // 100%なら倍率で

                this.ChangePreviewImageScale(isZoomIn
                    ? JALLETORPreviewRegistryScales.Scale50
                    : JALLETORPreviewRegistryScales.Scale200);
                return;
            }

            // Every other case steps through JALLETORPreviewRegistryScales.Values. The index of
            // the displayed scale is used when it is found there, and otherwise the index of the
            // registry scale.
            float[] scales = JALLETORPreviewRegistryScales.Values;

            // 表示上が100であり、倍率指定でどの配列にマッチしているか調べる
            int currentMatchScaleIndex =
                Array.FindIndex(scales, scale => scale == this.PreviewImageScale);

            int registryScaleMatchScaleIndex =
                Array.FindIndex(scales, scale => scale == this.CurrentRegistryScale);


            // The index moves +1 for zoomOutButton and -1 for zoomInButton, so the direction
            // depends on the order of JALLETORPreviewRegistryScales.Values. The designer tags and icons
            // of these two buttons are crossed with their field names ("ZoomOut" on zoomInButton),
            // so check the array before swapping anything.
            int offset = (DAPBitmapButton)sender == this.zoomOutButton ? 1 : -1;
            // Example: displayed scale found at index 2 and zoomOutButton clicked gives 3; at the
            // last index it stays put. When neither scale is in the array both lookups give -1, so
            // either button ends up clamped to index 0.
            int toIndex = JALLETORUtility.Clamp((currentMatchScaleIndex != -1
                                               ? currentMatchScaleIndex
                                               : registryScaleMatchScaleIndex) + offset,
                0, scales.Length - 1);

            float toScale = scales[toIndex];


            this.ChangePreviewImageScale(toScale);
        }

        /// <summary>
        /// シングルボタンのクリック
        /// </summary>
        public void singleButtonClickWrapper()
        {
            // Goes through the same path as a user click, then clears Pin and Candidate on every
            // thumbnail in the controller's full list, whatever mode was showing before.
            singleButton.PerformClick();
            foreach(Dsf.Image.DSFImage val in this.mainController.TotalThumbnailList)
            {
                val.Pin = false;
                val.Candidate = false;
            }
        }

        /// <summary>
        /// シングルレイアウトを押下したとき
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void singleButton_Click(object sender, EventArgs e)
        {
            // A second click while Single is showing flips between the before and after images.
            // From any other mode it switches to Single and lets the controller choose the type.
            if (this.PreviewDisplayType == DAPPreviewDisplayType.Single)
            {
                DAPPreviewSingleType type = this.mainController.EventGetPreviewImageSingleType.Request();
                this.mainController.EventChangePreviewImageSingle.Request(
                    type == DAPPreviewSingleType.AfterImage ? DAPPreviewSingleType.BeforeImage : DAPPreviewSingleType.AfterImage);
            }
            else
            {
                // Setting the property selects the Single button and raises PropertyChanged before
                // the request goes to the controller.
                this.PreviewDisplayType = DAPPreviewDisplayType.Single;
                this.ChangePreviewImageSingle();
            }
        }

        /// <summary>
        /// コンボボックス選択時
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void singleSelectButton_Click(object sender, EventArgs e)
        {
            this.singleComboBox.DroppedDown = !this.singleComboBox.DroppedDown;
        }

        /// <summary>
        /// compareボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void compareButton_Click(object sender, EventArgs e)
        {
            // Repeated clicks cycle CompareLeftRight → CompareTopBottom → SplitLeftRight →
            // SplitTopBottom → CompareLeftRight. Any type not listed restarts the cycle at
            // CompareLeftRight.
            if (this.PreviewDisplayType == DAPPreviewDisplayType.Compare)
            {
                DAPPreviewCompareType type = this.mainController.EventGetPreviewImageCompareType.Request();
                switch (type)
                {
                    case DAPPreviewCompareType.CompareTopBottom:
                        this.mainController.EventChangePreviewImageCompare.Request(DAPPreviewCompareType.SplitLeftRight);
                        break;
                    case DAPPreviewCompareType.CompareLeftRight:
                        this.mainController.EventChangePreviewImageCompare.Request(DAPPreviewCompareType.CompareTopBottom);
                        break;
                    case DAPPreviewCompareType.SplitTopBottom:
                        this.mainController.EventChangePreviewImageCompare
                            .Request(DAPPreviewCompareType.CompareLeftRight);
                        break;
                    case DAPPreviewCompareType.SplitLeftRight:
                        this.mainController.EventChangePreviewImageCompare
                            .Request(DAPPreviewCompareType.SplitTopBottom);
                        break;
                    default:
                        this.mainController.EventChangePreviewImageCompare
                            .Request(DAPPreviewCompareType.CompareLeftRight);
                        break;
                }
            }
            else
            {
                // Coming from another mode, the controller keeps or chooses the compare type, and
                // ChangePreviewImageCompare then rebroadcasts the click mode.
                this.PreviewDisplayType = DAPPreviewDisplayType.Compare;
                this.ChangePreviewImageCompare();
            }
        }

        /// <summary>
        /// コンボボックス選択時
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void compareSelectButton_Click(object sender, EventArgs e)
        {
            this.compareComboBox.DroppedDown = !this.compareComboBox.DroppedDown;
        }

        /// <summary>
        /// pinCandidateボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void pinCandidateButton_Click(object sender, EventArgs e)
        {
            // Repeated clicks alternate between the two orientations. Any type other than
            // TopBottom switches to TopBottom.
            if (this.PreviewDisplayType == DAPPreviewDisplayType.PinCandidate)
            {
                DAPPreviewPinCandidateType type = this.mainController.EventGetPreviewImagePinCandidateType.Request();
                if (type == DAPPreviewPinCandidateType.TopBottom)
                {
                    this.mainController.EventChangePreviewImagePinCandidate
                        .Request(true, DAPPreviewPinCandidateType.LeftRight);
                }
                else
                {
                    this.mainController.EventChangePreviewImagePinCandidate
                        .Request(true, DAPPreviewPinCandidateType.TopBottom);
                }
            }
            else
            {
                // Coming from another mode, the button is selected first and the controller then
                // enables pin-candidate display with its stored orientation.
                this.PreviewDisplayType = DAPPreviewDisplayType.PinCandidate;
                this.ChangePreviewImagePinCandidate();
            }
        }

        /// <summary>
        /// コンボボックス選択時
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void pinCandidateSelectButton_Click(object sender, EventArgs e)
        {
            this.pinCandidateComboBox.DroppedDown = !this.pinCandidateComboBox.DroppedDown;
        }

        /// <summary>
        /// selectPreviewボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void selectPreviewButton_Click(object sender, EventArgs e)
        {
            // Select preview has no second-click toggle: every click sets the mode again and
            // repeats the request.
            this.PreviewDisplayType = DAPPreviewDisplayType.SelectPreview;
            this.ChangePreviewImageSelectPreview();
        }

        /// <summary>
        /// gridボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void gridButton_Click(object sender, EventArgs e)
        {
            // The property flips the button first. The controller is then sent the value read back
            // from that button.
            this.GridVisible = !this.GridVisible;
            this.mainController.EventSetGridVisible.Request(this.GridVisible);
        }

        /// <summary>
        /// gridPopupボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void gridPopupButton_Click(object sender, EventArgs e)
        {
            // The popup view is disposed when ShowPopupDialog returns, which happens only after
            // the modal popup has closed.
            using (DAPPreviewGridPopupView dialog = new DAPPreviewGridPopupView(this.mainController))
            {
                ShowPopupDialog(sender, dialog);
            }
        }

        /// <summary>
        /// AFFrameボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void afFrameButton_Click(object sender, EventArgs e)
        {
            this.AFFrameVisible = !this.AFFrameVisible;
            // The AF frame request carries an extra false argument that the other toggle requests
            // do not have.
            this.mainController.EventSetAFFrameVisible.Request(this.AFFrameVisible, false);
        }

        /// <summary>
        /// AFFramePopupボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void afFramePopupButton_Click(object sender, EventArgs e)
        {
            // The AF arrow opens a drop-down list, while the grid and highlight/shadow arrows open
            // popup views.
            this.aFFrameComboBox.DroppedDown = !this.aFFrameComboBox.DroppedDown;
        }

        /// <summary>
        /// warningHighlightShadowボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void warningHighlightShadowButton_Click(object sender, EventArgs e)
        {
            // Same pattern as the grid toggle: flip the button, then send the controller the new
            // value read back from it.
            this.WarningHighlightShadowVisible = !this.WarningHighlightShadowVisible;
            this.mainController.EventSetWarningHighlightShadowVisible.Request(this.WarningHighlightShadowVisible);
        }

        /// <summary>
        /// warningHighlightShadowPopupボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void warningHighlightShadowPopupButton_Click(object sender, EventArgs e)
        {
            // Shown through the same anchored modal popup as the grid settings, and disposed when
            // the popup closes.
            using (DAPPreviewHighlightShadowPopupView dialog =
                new DAPPreviewHighlightShadowPopupView(this.mainController))
            {
                ShowPopupDialog(sender, dialog);
            }
        }


        /// <summary>
        /// PreviewPropertyボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void previewPropertyButton_Click(object sender, EventArgs e)
        {
            // Flips the property display button and sends the controller the resulting state.
            this.PreviewPropertyVisible = !this.PreviewPropertyVisible;
            this.mainController.EventSetPreviewPropertyVisible.Request(this.PreviewPropertyVisible);
        }

        /// <summary>
        /// PreviewPropertyPopupボタン押下
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void previewPropertyPopupButton_Click(object sender, EventArgs e)
        {
            // The settings index is set to 2 and saved before the dialog is created, so the stored
            // value is already persisted when the dialog opens.
            AppSettings.Default.PreviewPropatyDisplayIndex = 2;
            AppSettings.Default.Save();

            using (DAPSettingsDlgEx dialog =
                new DAPSettingsDlgEx(this.mainController, DAPConst.SettingDialogMetaDataViewSettingsTabIndex))
            {
                // The dialog opens on the metadata view settings tab with the print color profile
                // field focused. It is shown modally and disposed when it closes.
                dialog.FocusPrintColorProfile = true;
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// 単一表示時の状態の切り替え(初期表示用)
        /// </summary>
        /// <param name="type">シングルのタイプ</param>
        public void ChangePreviewImageSingle(DAPPreviewSingleType type)
        {
            // These public ChangePreviewImage* overloads only update this bar's buttons and send
            // no request to the controller. The notification handlers and Load call them. Each
            // non-select mode also resets the select-preview icon to its multi form.
            this.PreviewDisplayType = DAPPreviewDisplayType.Single;
            this.ChangePreviewImageSelectPreviewMode(DAPSelectPreviewMode.SelectPreviewMulti);
            this.ChangeBitmapButtonSingle(type);
        }

        /// <summary>
        /// 比較時の状態の切り替え(初期表示用)
        /// </summary>
        /// <param name="type">比較のタイプ</param>
        public void ChangePreviewImageCompare(DAPPreviewCompareType type)
        {
            this.PreviewDisplayType = DAPPreviewDisplayType.Compare;
            this.ChangePreviewImageSelectPreviewMode(DAPSelectPreviewMode.SelectPreviewMulti);
            this.ChangeBitmapButtonCompare(type);
        }

        /// <summary>
        /// PinCandidate時の状態の切り替え(初期表示用)
        /// </summary>
        /// <param name="enablePin">PinCandidateがメインか</param>
        /// <param name="type">PinCandidateのタイプ</param>
        public void ChangePreviewImagePinCandidate(bool enablePin, DAPPreviewPinCandidateType type)
        {
            // When enablePin is false nothing changes, and the buttons keep showing the current
            // mode.
            if (enablePin)
            {
                this.PreviewDisplayType = DAPPreviewDisplayType.PinCandidate;
                this.ChangePreviewImageSelectPreviewMode(DAPSelectPreviewMode.SelectPreviewMulti);
                this.ChangeBitmapButtonPinCandidate(type);
            }
        }

        /// <summary>
        /// SelectPreview時の状態の切り替え(初期表示用)
        /// </summary>
        /// <param name="isSelectPreview">SelectPreview時はメインか</param>
        /// <param name="mode">SelectPreviewのモード</param>
        public void ChangePreviewImageSelectPreview(bool isSelectPreview, DAPSelectPreviewMode mode)
        {
            // When isSelectPreview is false nothing changes.
            if (isSelectPreview)
            {
                this.PreviewDisplayType = DAPPreviewDisplayType.SelectPreview;
                this.ChangePreviewImageSelectPreviewMode(mode);
            }
        }

        /// <summary>
        /// SelectPreviewの表示状態の切り替え(初期表示用)
        /// </summary>
        /// <param name="mode">SelectPreviewのモード</param>
        public void ChangePreviewImageSelectPreviewMode(DAPSelectPreviewMode mode)
        {
            // Only the icon and tooltip change. The selection of the mode buttons is left to the
            // display type setter.
            this.ChangeBitmapButtonSelectPreview(mode);
        }

        /// <summary>
        /// イベントハンドラの追加
        /// </summary>
        private void AddNotifyEventHandler()
        {
            // Four controller notifications are subscribed. RemoveNotifyEventHandler has to
            // unsubscribe the same four.
            this.mainController.EventWillSetPreviewLayout.Notify += NotifyWillSetPreviewLayout;
            this.mainController.EventSetPreviewLayout.Notify += NotifySetPreviewLayout;
            this.mainController.EventChangeMode.Notify += NotifyChangeMode;
            this.mainController.EventChangeLayout.Notify += NotifyChangeLayout;
        }

        /// <summary>
        /// イベントハンドラの削除
        /// </summary>
        private void RemoveNotifyEventHandler()
        {
            this.mainController.EventWillSetPreviewLayout.Notify -= NotifyWillSetPreviewLayout;
            this.mainController.EventSetPreviewLayout.Notify -= NotifySetPreviewLayout;
            this.mainController.EventChangeMode.Notify -= NotifyChangeMode;
            this.mainController.EventChangeLayout.Notify -= NotifyChangeLayout;
        }

        /// <summary>
        /// 無効にされるコントロールの登録
        /// </summary>
        private void RegisterDisableControl()
        {
            // Shared condition for the buttons that set the scale: crop/rotate special mode, or
            // select preview in multi display.
            JALLETORFlag selectPreview = DAPTargetDisableConditions.SpecialModeIsCropRotate |
                                    DAPTargetDisableConditions.SelectPreviewIsMultiDisplay;

            this.RegisterDisableTargetItem(
                selectPreview,
                this.fitButton,
                this.sameSizeButton,
                this.scaleButton,
                this.scaleSelectButton);

            // zoomInButton adds the 12.5% scale flag to the shared condition, and zoomOutButton
            // below adds the 400% flag.
            this.RegisterDisableTargetItem(
                selectPreview | DAPTargetDisableConditions.PreviewScale12_5,
                this.zoomInButton);

            this.RegisterDisableTargetItem(
                selectPreview | DAPTargetDisableConditions.PreviewScale400,
                this.zoomOutButton);

            // The single, compare, AF, highlight/shadow and property buttons with their arrows
            // depend only on the special mode flag.
            this.RegisterDisableTargetItem(
                DAPTargetDisableConditions.SpecialMode,
                this.singleButton,
                this.singleSelectButton,
                this.compareButton,
                this.compareSelectButton,
                this.afFrameButton,
                this.afFramePopupButton,
                this.warningHighlightShadowButton,
                this.warningHighlightShadowPopupButton,
                this.previewPropertyButton,
                this.previewPropertyPopupButton);


            // The pin-candidate controls depend on the thumbnail single-preview layout as well as
            // the special mode.
            this.RegisterDisableTargetItem(
                DAPTargetDisableConditions.SpecialMode | DAPTargetDisableConditions.ThumbnailSinglePreviewLayout,
                this.pinCandidateButton,
                this.pinCandidateSelectButton
            );

            // The grid toggle and its popup depend only on the crop/rotate special mode.
            this.RegisterDisableTargetItem(
                DAPTargetDisableConditions.SpecialModeIsCropRotate,
                this.gridButton,
                this.gridPopupButton
            );

            // Select preview has the widest condition: special mode, thumbnail single-preview
            // layout, select-edit mode or tether mode.
            this.RegisterDisableTargetItem(
                DAPTargetDisableConditions.SpecialMode | DAPTargetDisableConditions.ThumbnailSinglePreviewLayout |
                DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.TetherMode,
                this.selectPreviewButton);
        }

        /// <summary>
        /// 有効な対象コントロールを登録
        /// </summary>
        /// <param name="targetDisableCondition">対象の保存コンディション</param>
        /// <param name="targetItems">対象の項目</param>
        protected override void RegisterDisableTargetItem(
            JALLETORFlag targetDisableCondition, params Control[] targetItems)
        {
            // On the multi-preview bar registration goes to the base class, and nothing is
            // recorded for Dispose here.
            if (this.isMultiPreviewMode)
            {
                base.RegisterDisableTargetItem(targetDisableCondition, targetItems);
                return;
            }

            // The per-view manager gets the condition together with the flags that
            // GetCurrentTargetDisableFlag reports for it right now.
            this.previewDisableManager.RegisterDisableTargetItem(
                targetDisableCondition,
                this.GetCurrentTargetDisableFlag(targetDisableCondition),
                targetItems
            );
            // Recorded so Dispose can pass the same controls to DeregisterDisableItem.
            this.registeredDisableItemList.AddRange(targetItems);
        }


        /// <summary>
        /// 編集する直前のイベント
        /// </summary>
        /// <param name="type"></param>
        private void NotifyWillSetPreviewLayout(DAPPreviewLayoutType type)
        {
            // Before a layout switch to the after image, a bar still in pin-candidate mode moves
            // its buttons to Single after. Unlike NotifySetPreviewLayout, this does not check the
            // focused thumbnail ID.
            if (this.PreviewDisplayType == DAPPreviewDisplayType.PinCandidate &&
                type == DAPPreviewLayoutType.SingleAfter)
            {
                this.ChangePreviewImageSingle(DAPPreviewSingleType.AfterImage);
            }
        }

        /// <summary>
        /// プレビュー状態の画像処理が変わったときのイベントハンドラ
        /// </summary>
        /// <param name="type">プレビュー状態の画像処理の種類</param>
        private void NotifySetPreviewLayout(DAPPreviewLayoutType type)
        {
            // Only the bar whose thumbnail ID equals the controller's focus ID reacts. The
            // multi-preview bar, with ID 0, reacts only while the focus ID is 0.
            if (this.thumbnailID != this.mainController.FocusThumbnailID)
            {
                return;
            }

            // 1ファイル or マルチに関係なくプレビュー状態の画像処理を反映
            switch (type)
            {
                case DAPPreviewLayoutType.SingleBefore:
                    this.ChangePreviewImageSingle(DAPPreviewSingleType.BeforeImage);
                    break;
                case DAPPreviewLayoutType.SingleAfter:
                    this.ChangePreviewImageSingle(DAPPreviewSingleType.AfterImage);
                    break;
                case DAPPreviewLayoutType.CompareSplitVertical:
                case DAPPreviewLayoutType.CompareSplitHorizontal:
                case DAPPreviewLayoutType.CompareVertical:
                case DAPPreviewLayoutType.CompareHorizontal:
                    // Horizontal maps to LeftRight and Vertical to TopBottom, and the Split
                    // layouts map to the Split types. The final fallback cannot be reached from
                    // these four cases.
                    this.ChangePreviewImageCompare(
                        type == DAPPreviewLayoutType.CompareHorizontal
                            ? DAPPreviewCompareType.CompareLeftRight
                            : type == DAPPreviewLayoutType.CompareVertical
                                ? DAPPreviewCompareType.CompareTopBottom
                                : type == DAPPreviewLayoutType.CompareSplitHorizontal
                                    ? DAPPreviewCompareType.SplitLeftRight
                                    : type == DAPPreviewLayoutType.CompareSplitVertical
                                        ? DAPPreviewCompareType.SplitTopBottom
                                        : DAPPreviewCompareType.CompareLeftRight);
                    break;
                case DAPPreviewLayoutType.PinCandidateHorizontal:
                    this.ChangePreviewImagePinCandidate(true, DAPPreviewPinCandidateType.LeftRight);
                    break;
                case DAPPreviewLayoutType.PinCandidateVertical:
                    this.ChangePreviewImagePinCandidate(true, DAPPreviewPinCandidateType.TopBottom);
                    break;
                case DAPPreviewLayoutType.SelectPreviewSingle:
                    this.ChangePreviewImageSelectPreview(true, DAPSelectPreviewMode.SelectPreviewSingle);
                    break;
                case DAPPreviewLayoutType.SelectPreviewMulti:
                    this.ChangePreviewImageSelectPreview(true, DAPSelectPreviewMode.SelectPreviewMulti);
                    break;
            }

            // All four mode buttons are invalidated whatever the layout type, including types not
            // handled by the switch, so each repaints its current icon and selection.
            singleButton.Invalidate();
            compareButton.Invalidate();
            pinCandidateButton.Invalidate();
            selectPreviewButton.Invalidate();
        }

        /// <summary>
        /// Mode切替時の処理
        /// </summary>
        /// <param name="mode">切り替えたMode</param>
        private void NotifyChangeMode(DAPLayoutMode mode)
        {
            //Note:切替時はPinCandidateとSelectPreviewを戻して、Singleの編集後を表示
            this.mainController.EventChangePreviewImagePinCandidate.Request(false);
            this.mainController.EventChangePreviewImageSelectPreview.Request(false);
            // Runs on every mode change, whatever the new mode and whatever this bar's thumbnail
            // ID. Only this bar's buttons are updated here; the two requests above turn
            // pin-candidate and select preview off in the controller.
            this.ChangePreviewImageSingle(DAPPreviewSingleType.AfterImage);
        }

        /// <summary>
        /// シングルレイアウト・都度現像：レイアウトで高速化設定時の処理
        /// </summary>
        /// <param name="type">レイアウトのタイプ</param>
        private void NotifyChangeLayout(DAPLayoutType type)
        {
            // Only these four single layout types reset the bar. Any other layout change leaves
            // the buttons as they are.
            if (type == DAPLayoutType.SingleLayout || type == DAPLayoutType.EachDevelopmentSingleLayout ||
                type == DAPLayoutType.ExtractSingleLayout || type == DAPLayoutType.EachExtractSingleLayout)
            {
                //Note:切替時はPinCandidateとSelectPreviewを戻して、Singleの編集後を表示
                this.mainController.EventChangePreviewImagePinCandidate.Request(false);
                this.mainController.EventChangePreviewImageSelectPreview.Request(false);
                this.ChangePreviewImageSingle(DAPPreviewSingleType.AfterImage);
            }
        }

        /// <summary>
        /// 拡大率の変更
        /// </summary>
        /// <param name="scale">変更する拡大率</param>
        private void ChangePreviewImageScale(float scale)
        {
            // The controller is told first, with the same two true flags for every scale change
            // started from this bar.
            this.mainController.EventChangePreviewImageScale.Request(scale, true, true);

            // これを入れることで、Scaleのボタン状態は変わる
            // PreviewDisplayTypeはここのメソッドのコールの前にSelectedをしている都合上、セットされるが、ハンドラで行うとエラーになる
            this.PreviewImageScale = scale;
        }

        /// <summary>
        /// 拡大率を文章で返す
        /// </summary>
        /// <returns>文章の拡大率</returns>
        private string GetPercentScale()
        {
            // Uses the registry scale the controller reports at call time.
            return GetPercentScale(this.CurrentRegistryScale);
        }

        /// <summary>
        /// 拡大率を文章で返す
        /// </summary>
        /// <param name="scale">拡大率</param>
        /// <returns>文章の拡大率</returns>
        private string GetPercentScale(float scale)
        {
            // The scale is multiplied by 1000 and rounded, so small float errors still match:
            // 0.125 → 125, 0.1249 → 124.9 → 125, 1.0 → 1000, 4.0 → 4000. Any value outside these
            // seven gives an empty label.
            int percentScale = (int)(Math.Round(scale * 1000));
            if (percentScale == 125)
            {
                return StringResources.LOCAL1003;
            }
            else if (percentScale == 250)
            {
                return StringResources.LOCAL1004;
            }
            else if (percentScale == 500)
            {
                return StringResources.LOCAL1005;
            }
            else if (percentScale == 1000)
            {
                return StringResources.LOCAL1293;
            }
            else if (percentScale == 2000)
            {
                return StringResources.LOCAL1006;
            }
            else if (percentScale == 3000)
            {
                return StringResources.LOCAL1007;
            }
            else if (percentScale == 4000)
            {
                return StringResources.LOCAL1008;
            }

            return String.Empty;
        }

        /// <summary>
        /// 単一表示時の状態の切り替え(シングル表示・比較表示・PinCandidate表示などのボタンを押したとき用）
        /// </summary>
        private void ChangePreviewImageSingle()
        {
            // The parameterless form lets the controller keep or choose the single type. Unlike
            // compare, pin-candidate and select preview, it does not rebroadcast the click mode.
            this.mainController.EventChangePreviewImageSingle.Request();
        }

        /// <summary>
        /// 比較時の状態の切り替え(シングル表示・比較表示・PinCandidate表示などのボタンを押したとき用)
        /// </summary>
        private void ChangePreviewImageCompare()
        {
            this.mainController.EventChangePreviewImageCompare.Request();
            this.ClickWBRGBGammaModeChanged();
        }

        /// <summary>
        /// PinCandidate時の状態の切り替え(シングル表示・比較表示・PinCandidate表示などのボタンを押したとき用)
        /// </summary>
        private void ChangePreviewImagePinCandidate()
        {
            this.mainController.EventChangePreviewImagePinCandidate.Request(true);
            this.ClickWBRGBGammaModeChanged();
        }

        /// <summary>
        /// SelectPreview時の状態の切り替え(シングル表示・比較表示・PinCandidate表示などのボタンを押したとき用)
        /// </summary>
        private void ChangePreviewImageSelectPreview()
        {
            this.mainController.EventChangePreviewImageSelectPreview.Request(true);
            this.ClickWBRGBGammaModeChanged();
        }

        /// <summary>
        /// ホワイトバランスのクリックモードが変更されたことを通知する
        /// </summary>
        private void ClickWBRGBGammaModeChanged()
        {
            // Reads the controller's current click mode and sends it straight back as a change
            // event, so subscribers to that event get the current value after a display mode
            // switch.
            DSFClickType clickType = mainController.EventGetClickWhiteBalanceRGBGammaMode.Request();
            this.mainController.EventClickWBRGBGammaModeChanged.Request(clickType);
        }

        /// <summary>
        /// ボタン変更(拡大縮小)
        /// </summary>
        /// <param name="newScale">設定する倍率</param>
        private void ChangeBitmapButtonScale(float newScale)
        {
            // Starts from the 200% images, so a scale that matches none of the seven branches
            // keeps the 200% icon.
            Bitmap normalDisableImage = AppResources.Pre_Zoom_200_D;
            Bitmap normalDownImage = AppResources.Pre_Zoom_200_C;
            Bitmap normalHoverImage = AppResources.Pre_Zoom_200_R;
            Bitmap selectHoverImage = AppResources.Pre_Zoom_200_S;
            Bitmap normalImage = AppResources.Pre_Zoom_200_N;

            // Icon matching uses JALLETORExtension.CompareScale, while the combo sync at the end
            // of this method uses exact float equality.
            if (JALLETORExtension.CompareScale(newScale, JALLETORPreviewRegistryScales.Scale12_5))
            {
                normalDisableImage = AppResources.Pre_Zoom_12_5_D;
                normalDownImage = AppResources.Pre_Zoom_12_5_C;
                normalHoverImage = AppResources.Pre_Zoom_12_5_R;
                selectHoverImage = AppResources.Pre_Zoom_12_5_S;
                normalImage = AppResources.Pre_Zoom_12_5_N;
            }
            else if (JALLETORExtension.CompareScale(newScale, JALLETORPreviewRegistryScales.Scale25))
            {
                normalDisableImage = AppResources.Pre_Zoom_25_D;
                normalDownImage = AppResources.Pre_Zoom_25_C;
                normalHoverImage = AppResources.Pre_Zoom_25_R;
                selectHoverImage = AppResources.Pre_Zoom_25_S;
                normalImage = AppResources.Pre_Zoom_25_N;
            }
            else if (JALLETORExtension.CompareScale(newScale, JALLETORPreviewRegistryScales.Scale50))
            {
                normalDisableImage = AppResources.Pre_Zoom_50_D;
                normalDownImage = AppResources.Pre_Zoom_50_C;
                normalHoverImage = AppResources.Pre_Zoom_50_R;
                selectHoverImage = AppResources.Pre_Zoom_50_S;
                normalImage = AppResources.Pre_Zoom_50_N;
            }
            else if (JALLETORExtension.CompareScale(newScale, JALLETORPreviewRegistryScales.Scale100))
            {
                normalDisableImage = AppResources.Pre_Zoom_100_D;
                normalDownImage = AppResources.Pre_Zoom_100_C;
                normalHoverImage = AppResources.Pre_Zoom_100_R;
                selectHoverImage = AppResources.Pre_Zoom_100_S;
                normalImage = AppResources.Pre_Zoom_100_N;
            }
            else if (JALLETORExtension.CompareScale(newScale, JALLETORPreviewRegistryScales.Scale200))
            {
                normalDisableImage = AppResources.Pre_Zoom_200_D;
                normalDownImage = AppResources.Pre_Zoom_200_C;
                normalHoverImage = AppResources.Pre_Zoom_200_R;
                selectHoverImage = AppResources.Pre_Zoom_200_S;
                normalImage = AppResources.Pre_Zoom_200_N;
            }
            else if (JALLETORExtension.CompareScale(newScale, JALLETORPreviewRegistryScales.Scale300))
            {
                normalDisableImage = AppResources.Pre_Zoom_300_D;
                normalDownImage = AppResources.Pre_Zoom_300_C;
                normalHoverImage = AppResources.Pre_Zoom_300_R;
                selectHoverImage = AppResources.Pre_Zoom_300_S;
                normalImage = AppResources.Pre_Zoom_300_N;
            }
            else if (JALLETORExtension.CompareScale(newScale, JALLETORPreviewRegistryScales.Scale400))
            {
                normalDisableImage = AppResources.Pre_Zoom_400_D;
                normalDownImage = AppResources.Pre_Zoom_400_C;
                normalHoverImage = AppResources.Pre_Zoom_400_R;
                selectHoverImage = AppResources.Pre_Zoom_400_S;
                normalImage = AppResources.Pre_Zoom_400_N;
            }

            // The normal and selected states share the disable and down images. Selected hover and
            // selected idle both use the _S image.
            this.scaleButton.NormalDisableImage = normalDisableImage;
            this.scaleButton.NormalDownImage = normalDownImage;
            this.scaleButton.NormalHoverImage = normalHoverImage;
            this.scaleButton.NormalImage = normalImage;

            this.scaleButton.SelectDisableImage = normalDisableImage;
            this.scaleButton.SelectDownImage = normalDownImage;
            this.scaleButton.SelectHoverImage = selectHoverImage;
            this.scaleButton.SelectImage = selectHoverImage;

            this.scaleButton.Refresh();
            // The tooltip is rebuilt with the percent label of the new scale, which is empty if
            // the scale has no label.
            DAPToolTipManager.Instance.SetToolTip(this.scaleButton, string.Format(StringResources.LOCAL0713, GetPercentScale(newScale)));

            // The combo is synced only after Load has filled it. The index comes from exact
            // equality against Values, so a value that is only close to an entry leaves the
            // selection unchanged, and Values must follow the combo's label order.
            if (this.scaleComboBox.Items.Count != 0)
            {
                for (int i = 0; i < JALLETORPreviewRegistryScales.Values.Length; i++)
                {
                    if (JALLETORPreviewRegistryScales.Values[i] == newScale)
                    {
                        this.scaleComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ボタン変更(単一表示)
        /// </summary>
        /// <param name="type">シングルのタイプ</param>
        private void ChangeBitmapButtonSingle(DAPPreviewSingleType type)
        {
            // Any type other than BeforeImage is drawn with the edited image icons.
            bool isOrg = type == DAPPreviewSingleType.BeforeImage;
            if (isOrg)
            {
                this.singleButton.NormalDisableImage = AppResources.Pre_Single_Org_D;
                this.singleButton.NormalDownImage = AppResources.Pre_Single_Org_C;
                this.singleButton.NormalHoverImage = AppResources.Pre_Single_Org_R;
                this.singleButton.NormalImage = AppResources.Pre_Single_Org_N;

                this.singleButton.SelectDisableImage = AppResources.Pre_Single_Org_D;
                this.singleButton.SelectDownImage = AppResources.Pre_Single_Org_C;
                this.singleButton.SelectHoverImage = AppResources.Pre_Single_Org_S;
                this.singleButton.SelectImage = AppResources.Pre_Single_Org_S;
            }
            else
            {
                this.singleButton.NormalDisableImage = AppResources.Pre_Single_Edit_D;
                this.singleButton.NormalDownImage = AppResources.Pre_Single_Edit_C;
                this.singleButton.NormalHoverImage = AppResources.Pre_Single_Edit_R;
                this.singleButton.NormalImage = AppResources.Pre_Single_Edit_N;

                this.singleButton.SelectDisableImage = AppResources.Pre_Single_Edit_D;
                this.singleButton.SelectDownImage = AppResources.Pre_Single_Edit_C;
                this.singleButton.SelectHoverImage = AppResources.Pre_Single_Edit_S;
                this.singleButton.SelectImage = AppResources.Pre_Single_Edit_S;
            }

            if (this.singleComboBox.Items.Count != 0)
            {
                // The enum's numeric value is used directly as the combo index, so it must match
                // the order of singleStrings.
                int index = (int)type;
                this.singleComboBox.SelectedIndex = index;
            }

            this.singleButton.Refresh();

            DAPToolTipManager.Instance.SetToolTip(this.singleButton,
                isOrg ? StringResources.LOCAL0526 : StringResources.LOCAL0527);
        }

        /// <summary>
        /// ボタン変更(比較表示)
        /// </summary>
        /// <param name="type">比較のタイプ</param>
        private void ChangeBitmapButtonCompare(DAPPreviewCompareType type)
        {
            // A type not listed in the switch leaves the previous icons in place, but the combo
            // index and tooltip below are still set from it.
            switch (type)
            {
                case DAPPreviewCompareType.SplitLeftRight: //左右表示
                    this.compareButton.NormalDisableImage = AppResources.Pre_Compare_2LR_D;
                    this.compareButton.NormalDownImage = AppResources.Pre_Compare_2LR_C;
                    this.compareButton.NormalHoverImage = AppResources.Pre_Compare_2LR_R;
                    this.compareButton.NormalImage = AppResources.Pre_Compare_2LR_N;

                    this.compareButton.SelectDisableImage = AppResources.Pre_Compare_2LR_D;
                    this.compareButton.SelectDownImage = AppResources.Pre_Compare_2LR_C;
                    this.compareButton.SelectHoverImage = AppResources.Pre_Compare_2LR_S;
                    this.compareButton.SelectImage = AppResources.Pre_Compare_2LR_S;
                    break;
                case DAPPreviewCompareType.SplitTopBottom: //上下表示
                    this.compareButton.NormalDisableImage = AppResources.Pre_Compare_2UD_D;
                    this.compareButton.NormalDownImage = AppResources.Pre_Compare_2UD_C;
                    this.compareButton.NormalHoverImage = AppResources.Pre_Compare_2UD_R;
                    this.compareButton.NormalImage = AppResources.Pre_Compare_2UD_N;

                    this.compareButton.SelectDisableImage = AppResources.Pre_Compare_2UD_D;
                    this.compareButton.SelectDownImage = AppResources.Pre_Compare_2UD_C;
                    this.compareButton.SelectHoverImage = AppResources.Pre_Compare_2UD_S;
                    this.compareButton.SelectImage = AppResources.Pre_Compare_2UD_S;
                    break;
                case DAPPreviewCompareType.CompareLeftRight: //左右合成
                    this.compareButton.NormalDisableImage = AppResources.Pre_Compare_W2LR_D;
                    this.compareButton.NormalDownImage = AppResources.Pre_Compare_W2LR_C;
                    this.compareButton.NormalHoverImage = AppResources.Pre_Compare_W2LR_R;
                    this.compareButton.NormalImage = AppResources.Pre_Compare_W2LR_N;

                    this.compareButton.SelectDisableImage = AppResources.Pre_Compare_W2LR_D;
                    this.compareButton.SelectDownImage = AppResources.Pre_Compare_W2LR_C;
                    this.compareButton.SelectHoverImage = AppResources.Pre_Compare_W2LR_S;
                    this.compareButton.SelectImage = AppResources.Pre_Compare_W2LR_S;
                    break;
                case DAPPreviewCompareType.CompareTopBottom: //上下合成
                    this.compareButton.NormalDisableImage = AppResources.Pre_Compare_W2UD_D;
                    this.compareButton.NormalDownImage = AppResources.Pre_Compare_W2UD_C;
                    this.compareButton.NormalHoverImage = AppResources.Pre_Compare_W2UD_R;
                    this.compareButton.NormalImage = AppResources.Pre_Compare_W2UD_N;

                    this.compareButton.SelectDisableImage = AppResources.Pre_Compare_W2UD_D;
                    this.compareButton.SelectDownImage = AppResources.Pre_Compare_W2UD_C;
                    this.compareButton.SelectHoverImage = AppResources.Pre_Compare_W2UD_S;
                    this.compareButton.SelectImage = AppResources.Pre_Compare_W2UD_S;
                    break;
            }

            if (this.compareComboBox.Items.Count != 0)
            {
                // The numeric value of the compare type is used directly as the index into the
                // four-entry combo.
                int index = (int)type;
                this.compareComboBox.SelectedIndex = index;
            }

            this.compareButton.Refresh();

            // CompareLeftRight, SplitTopBottom and SplitLeftRight have their own labels.
            // CompareTopBottom and any other value get the last one.
            DAPToolTipManager.Instance.SetToolTip(this.compareButton,
                type == DAPPreviewCompareType.CompareLeftRight
                    ? StringResources.LOCAL0961
                    : type == DAPPreviewCompareType.SplitTopBottom
                        ? StringResources.LOCAL0960
                        : type == DAPPreviewCompareType.SplitLeftRight
                            ? StringResources.LOCAL0959
                            : StringResources.LOCAL0962);
        }

        /// <summary>
        /// ボタン変更(ピン留め候補)
        /// </summary>
        /// <param name="type">PinCandidateのタイプ</param>
        private void ChangeBitmapButtonPinCandidate(DAPPreviewPinCandidateType type)
        {
            // Only LeftRight counts as horizontal; every other type shows the top/bottom icons and
            // tooltip.
            bool isHorizontal = type == DAPPreviewPinCandidateType.LeftRight;
            if (isHorizontal)
            {
                this.pinCandidateButton.NormalDisableImage = AppResources.Pre_Double_2LR_D;
                this.pinCandidateButton.NormalDownImage = AppResources.Pre_Double_2LR_C;
                this.pinCandidateButton.NormalHoverImage = AppResources.Pre_Double_2LR_R;
                this.pinCandidateButton.NormalImage = AppResources.Pre_Double_2LR_N;

                this.pinCandidateButton.SelectDisableImage = AppResources.Pre_Double_2LR_D;
                this.pinCandidateButton.SelectDownImage = AppResources.Pre_Double_2LR_C;
                this.pinCandidateButton.SelectHoverImage = AppResources.Pre_Double_2LR_S;
                this.pinCandidateButton.SelectImage = AppResources.Pre_Double_2LR_S;
            }
            else
            {
                this.pinCandidateButton.NormalDisableImage = AppResources.Pre_Double_2UD_D;
                this.pinCandidateButton.NormalDownImage = AppResources.Pre_Double_2UD_C;
                this.pinCandidateButton.NormalHoverImage = AppResources.Pre_Double_2UD_R;
                this.pinCandidateButton.NormalImage = AppResources.Pre_Double_2UD_N;

                this.pinCandidateButton.SelectDisableImage = AppResources.Pre_Double_2UD_D;
                this.pinCandidateButton.SelectDownImage = AppResources.Pre_Double_2UD_C;
                this.pinCandidateButton.SelectHoverImage = AppResources.Pre_Double_2UD_S;
                this.pinCandidateButton.SelectImage = AppResources.Pre_Double_2UD_S;
            }

            if (this.pinCandidateComboBox.Items.Count != 0)
            {
                int index = (int)type;
                this.pinCandidateComboBox.SelectedIndex = index;
            }

            this.pinCandidateButton.Refresh();
            DAPToolTipManager.Instance.SetToolTip(this.pinCandidateButton,
                isHorizontal ? StringResources.LOCAL0716 : StringResources.LOCAL0717);
        }

        /// <summary>
        /// ボタン変更(SelectPreview)
        /// </summary>
        /// <param name="mode">SelectPreviewのモード</param>
        private void ChangeBitmapButtonSelectPreview(DAPSelectPreviewMode mode)
        {
            // Only SelectPreviewMulti counts as multi; every other mode shows the single icons and
            // tooltip.
            bool isMulti = mode == DAPSelectPreviewMode.SelectPreviewMulti;
            if (isMulti)
            {
                this.selectPreviewButton.NormalDisableImage = AppResources.Pre_Select_Multi_D;
                this.selectPreviewButton.NormalDownImage = AppResources.Pre_Select_Multi_C;
                this.selectPreviewButton.NormalHoverImage = AppResources.Pre_Select_Multi_R;
                this.selectPreviewButton.NormalImage = AppResources.Pre_Select_Multi_N;

                this.selectPreviewButton.SelectDisableImage = AppResources.Pre_Select_Multi_D;
                this.selectPreviewButton.SelectDownImage = AppResources.Pre_Select_Multi_C;
                this.selectPreviewButton.SelectHoverImage = AppResources.Pre_Select_Multi_S;
                this.selectPreviewButton.SelectImage = AppResources.Pre_Select_Multi_S;
            }
            else
            {
                this.selectPreviewButton.NormalDisableImage = AppResources.Pre_Select_Single_D;
                this.selectPreviewButton.NormalDownImage = AppResources.Pre_Select_Single_C;
                this.selectPreviewButton.NormalHoverImage = AppResources.Pre_Select_Single_R;
                this.selectPreviewButton.NormalImage = AppResources.Pre_Select_Single_N;

                this.selectPreviewButton.SelectDisableImage = AppResources.Pre_Select_Single_D;
                this.selectPreviewButton.SelectDownImage = AppResources.Pre_Select_Single_C;
                this.selectPreviewButton.SelectHoverImage = AppResources.Pre_Select_Single_S;
                this.selectPreviewButton.SelectImage = AppResources.Pre_Select_Single_S;
            }

            this.selectPreviewButton.Refresh();
            DAPToolTipManager.Instance.SetToolTip(this.selectPreviewButton,
                isMulti ? StringResources.LOCAL0718 : StringResources.LOCAL0719);
        }


        /// <summary>
        /// ボタン変更(AF枠)
        /// </summary>
        public void ChangeBitmapButtonAFFrame()
        {
            // Reads focus-only from the controller on every call, while the other
            // ChangeBitmapButton* methods take their value as a parameter.
            bool isFocus = mainController.EventGetAFFrameFocusOnly.Request();
            if (isFocus)
            {
                this.afFrameButton.NormalDisableImage = AppResources.Pre_AF_Selected_D;
                this.afFrameButton.NormalDownImage = AppResources.Pre_AF_Selected_C;
                this.afFrameButton.NormalHoverImage = AppResources.Pre_AF_Selected_R;
                this.afFrameButton.NormalImage = AppResources.Pre_AF_Selected_N;

                this.afFrameButton.SelectDisableImage = AppResources.Pre_AF_Selected_D;
                this.afFrameButton.SelectDownImage = AppResources.Pre_AF_Selected_C;
                this.afFrameButton.SelectHoverImage = AppResources.Pre_AF_Selected_S;
                this.afFrameButton.SelectImage = AppResources.Pre_AF_Selected_S;
            }
            else
            {
                this.afFrameButton.NormalDisableImage = AppResources.Pre_AF_All_D;
                this.afFrameButton.NormalDownImage = AppResources.Pre_AF_All_C;
                this.afFrameButton.NormalHoverImage = AppResources.Pre_AF_All_R;
                this.afFrameButton.NormalImage = AppResources.Pre_AF_All_N;

                this.afFrameButton.SelectDisableImage = AppResources.Pre_AF_All_D;
                this.afFrameButton.SelectDownImage = AppResources.Pre_AF_All_C;
                this.afFrameButton.SelectHoverImage = AppResources.Pre_AF_All_S;
                this.afFrameButton.SelectImage = AppResources.Pre_AF_All_S;
            }

            if (this.aFFrameComboBox.Items.Count != 0)
            {
                int index = isFocus ? 0 : 1; // AF枠の「選択枠」コンボボックス選択時の処理は逆となるため
                this.aFFrameComboBox.SelectedIndex = index;
            }

            this.afFrameButton.Refresh();
            DAPToolTipManager.Instance.SetToolTip(this.afFrameButton,
                isFocus ? StringResources.LOCAL0721 : StringResources.LOCAL0722);
        }

        /// <summary>
        /// 拡大率のボタンの取得
        /// </summary>
        /// <returns>拡大率</returns>
        private float GetPreviewImageScale()
        {
            // Fit takes priority over 100%, and 100% over the scale button. When none is selected,
            // the default preview scale is returned.
            if (this.fitButton.Selected)
            {
                return JALLETORPreviewRegistryScales.ScaleFit;
            }

            if (this.sameSizeButton.Selected)
            {
                return JALLETORPreviewRegistryScales.Scale100;
            }

            if (this.scaleButton.Selected)
            {
                return this.CurrentRegistryScale;
            }

            return DAPConst.DefaultPreviewImageScale;
        }

        /// <summary>
        /// 拡大率のボタンのセット
        /// </summary>
        /// <param name="scale">拡大率</param>
        private void SetPreviewImageScale(float scale)
        {
            // Fit selects only the fit button. A 100% click in progress selects only the 100%
            // button, and so does any non-Fit scale while the shared previous flag is set.
            // Otherwise the scale button is selected and its icon updated. Example: previous flag
            // true and 2.0 set elsewhere keeps 100% selected and leaves the icon unchanged.
            bool isFit = scale == JALLETORPreviewRegistryScales.ScaleFit;
            bool isSameSize = this.isPushedSameSizeButton;

            this.fitButton.Selected = isFit;
            this.sameSizeButton.Selected = isSameSize || (!isFit && isPushedSameSizeButtonPrevious);
            this.scaleButton.Selected = !isFit && !this.sameSizeButton.Selected;

            // Repaints the whole bar before the scale icon changes; ChangeBitmapButtonScale then
            // refreshes the scale button by itself.
            this.Refresh();

            if (!isFit && !this.sameSizeButton.Selected)
            {
                this.ChangeBitmapButtonScale(scale);
            }
        }


        /// <summary>
        /// 表示タイプのボタンの取得
        /// </summary>
        /// <returns>表示タイプ</returns>
        private DAPPreviewDisplayType GetPreviewDisplayType()
        {
            // The buttons are checked in a fixed order, and the default type is returned when none
            // is selected.
            if (this.singleButton.Selected)
            {
                return DAPPreviewDisplayType.Single;
            }

            if (this.compareButton.Selected)
            {
                return DAPPreviewDisplayType.Compare;
            }

            if (this.pinCandidateButton.Selected)
            {
                return DAPPreviewDisplayType.PinCandidate;
            }

            if (this.selectPreviewButton.Selected)
            {
                return DAPPreviewDisplayType.SelectPreview;
            }

            return DAPConst.DefaultPreviewDisplayType;
        }

        /// <summary>
        /// 表示タイプのボタンのセット
        /// </summary>
        /// <param name="previewDisplayType">表示タイプ</param>
        private void SetPreviewDisplayType(DAPPreviewDisplayType previewDisplayType)
        {
            // For one of the four types exactly one button ends up selected. Any other value
            // deselects all four, and the getter then reports the default type.
            this.singleButton.Selected = previewDisplayType == DAPPreviewDisplayType.Single;
            this.compareButton.Selected = previewDisplayType == DAPPreviewDisplayType.Compare;
            this.pinCandidateButton.Selected = previewDisplayType == DAPPreviewDisplayType.PinCandidate;
            this.selectPreviewButton.Selected = previewDisplayType == DAPPreviewDisplayType.SelectPreview;

            this.Refresh();
        }

        /// <summary>
        /// グリッドの表示状態を取得
        /// </summary>
        /// <returns>グリッドの表示状態</returns>
        private bool GetGridState()
        {
            return this.gridButton.Selected;
        }

        /// <summary>
        /// グリッドの表示状態をセット
        /// </summary>
        /// <param name="state">グリッドの表示状態</param>
        private void SetGridState(bool state)
        {
            this.gridButton.Selected = state;
            this.Refresh();
        }

        /// <summary>
        /// AFフレームの表示状態を取得
        /// </summary>
        /// <returns>AFフレームの表示状態</returns>
        private bool GetAFFrameState()
        {
            return this.afFrameButton.Selected;
        }

        /// <summary>
        /// AFフレームの表示状態をセット
        /// </summary>
        /// <param name="state">AFフレームの表示状態</param>
        private void SetAFFrameState(bool state)
        {
            // The flag is written first, the bar is repainted, and then the AF icon is refreshed
            // from the controller.
            this.afFrameButton.Selected = state;
            this.Refresh();
            this.ChangeBitmapButtonAFFrame();
        }

        /// <summary>
        /// 露出/ハイライト/シャドーの表示状態を取得
        /// </summary>
        /// <returns>露出/ハイライト/シャドーの表示状態</returns>
        private bool GetWarningHighlightShadowState()
        {
            return this.warningHighlightShadowButton.Selected;
        }

        /// <summary>
        /// 露出/ハイライト/シャドーの表示状態をセット
        /// </summary>
        /// <param name="state">露出/ハイライト/シャドーの表示状態</param>
        private void SetWarningHighlightShadowState(bool state)
        {
            this.warningHighlightShadowButton.Selected = state;
            this.Refresh();
        }

        /// <summary>
        /// プレビュープロパティのの表示状態を取得
        /// </summary>
        /// <returns>プレビュープロパティの表示状態</returns>
        private bool GetPreviewPropertyState()
        {
            return this.previewPropertyButton.Selected;
        }

        /// <summary>
        /// プレビュープロパティの表示状態をセット
        /// </summary>
        /// <param name="state">プレビュープロパティの表示状態</param>
        private void SetPreviewPropertyState(bool state)
        {
            this.previewPropertyButton.Selected = state;
            this.Refresh();
        }

        /// <summary>
        /// Scaleの値をコンボボックスのIndexから返す
        /// </summary>
        /// <param name="index">コンボボックスのIndex値</param>
        /// <returns>スケール値</returns>
        private float GetScaleValueForIndex(int index)
        {
            // Indexes 0 to 6 follow the scale combo labels. Any other index, -1 or 7 included,
            // falls into the last branch and returns Scale400.
            float scale = JALLETORPreviewRegistryScales.Scale12_5;

            if (index == 0) //12.5%
            {
                scale = JALLETORPreviewRegistryScales.Scale12_5;
            }
            else if (index == 1) //25%
            {
                scale = JALLETORPreviewRegistryScales.Scale25;
            }
            else if (index == 2) //50%
            {
                scale = JALLETORPreviewRegistryScales.Scale50;
            }
            else if (index == 3) //100%
            {
                scale = JALLETORPreviewRegistryScales.Scale100;
            }
            else if (index == 4) //%200
            {
                scale = JALLETORPreviewRegistryScales.Scale200;
            }
            else if (index == 5) //300%
            {
                scale = JALLETORPreviewRegistryScales.Scale300;
            }
            else //400%
            {
                scale = JALLETORPreviewRegistryScales.Scale400;
            }

            return scale;
        }

        /// <summary>
        /// ポップアップダイアログの表示
        /// </summary>
        /// <param name="sender">コントローラー</param>
        /// <param name="view">ビュー</param>
        private void ShowPopupDialog(object sender, DAPView view)
        {
            // ビューが保持しているグリッドオブジェクトを操作する場合があるため、非同期で実行されるとグリッドが正しく描画されない
            // ビューが保持するグリッドを操作しないように修正しても正しく描画されないため、本現象が発生する前に行われる処理を先に終わらせる
            System.Windows.Forms.Application.DoEvents();

            // Pending window messages have already been handled by this point. A sender that is
            // not a DAPBitmapButton then shows nothing.
            DAPBitmapButton button = sender as DAPBitmapButton;
            if (button == null)
            {
                return;
            }

            // The popup is anchored at the button's bottom-left corner. Left and Bottom are
            // relative to the parent, so the parent converts the point to screen coordinates.
            Point pos = new Point(button.Left, button.Bottom);
            using (DAPPopupDlg dialog = new DAPPopupDlg(this.mainController, view, FormStartPosition.Manual,
                button.Parent.PointToScreen(pos)))
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// コントローラー単体でkeyDownを呼び出すためのコンポーネント
        /// </summary>
        protected override bool EffectiveKeyLeftRight()
        {
            // Always returns true for this bar, whatever its mode or thumbnail ID.
            return true;
        }


        /// <summary>
        /// コンボボックスが開いたとき
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void scaleComboBox_DropDown(object sender, EventArgs e)
        {
            // The arrow button's checked look follows whether the list is open. Each combo below
            // has the same open/close pair for its own arrow.
            this.scaleSelectButton.IsChecked = true;
        }

        /// <summary>
        /// コンボボックスが閉じたとき
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void scaleComboBox_DropDownClosed(object sender, EventArgs e)
        {
            this.scaleSelectButton.IsChecked = false;
        }

        /// <summary>
        /// コンボボックスが開いたとき
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void singleComboBox_DropDown(object sender, EventArgs e)
        {
            this.singleSelectButton.IsChecked = true;
        }

        /// <summary>
        /// コンボボックスが閉じたとき
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void singleComboBox_DropDownClosed(object sender, EventArgs e)
        {
            this.singleSelectButton.IsChecked = false;
        }

        /// <summary>
        /// コンボボックスが開いたとき
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void compareComboBox_DropDown(object sender, EventArgs e)
        {
            this.compareSelectButton.IsChecked = true;
        }

        /// <summary>
        /// コンボボックスが閉じたとき
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void compareComboBox_DropDownClosed(object sender, EventArgs e)
        {
            this.compareSelectButton.IsChecked = false;
        }

        /// <summary>
        /// コンボボックスが開いたとき
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void pinCandidateComboBox_DropDown(object sender, EventArgs e)
        {
            this.pinCandidateSelectButton.IsChecked = true;
        }

        /// <summary>
        /// コンボボックスが閉じたとき
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void pinCandidateComboBox_DropDownClosed(object sender, EventArgs e)
        {
            this.pinCandidateSelectButton.IsChecked = false;
        }

        /// <summary>
        /// コンボボックスが開いたとき
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void aFFrameComboBox_DropDown(object sender, EventArgs e)
        {
            this.afFramePopupButton.IsChecked = true;
        }

        /// <summary>
        /// コンボボックスが閉じたとき
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void aFFrameComboBox_DropDownClosed(object sender, EventArgs e)
        {
            this.afFramePopupButton.IsChecked = false;
        }

        /// <summary>
        /// scaleComboBoxのItemHeight
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void scaleComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Row height = font height + JALLETORUtility.ScaleY(2, 96). Drop-down height = row
            // height × MaxDropDownItems + 2. Example: a 15 px font and a ScaleY result of 2 give
            // 17, so the seven scale entries need 121.
            e.ItemHeight = (JALLETORFont.DefaultUIFont.Height + (int)JALLETORUtility.ScaleY(2, 96));
            scaleComboBox.DropDownHeight = e.ItemHeight * scaleComboBox.MaxDropDownItems + 2;
        }


        /// <summary>
        /// singleComboBoxのItemHeight
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void singleComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Same formula as the scale combo. With the example above, the two single entries give
            // 2 × 17 + 2 = 36.
            e.ItemHeight = (JALLETORFont.DefaultUIFont.Height + (int)JALLETORUtility.ScaleY(2, 96));
            singleComboBox.DropDownHeight = e.ItemHeight * singleComboBox.MaxDropDownItems + 2;
        }

        /// <summary>
        /// compareComboBoxのItemHeight
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void compareComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Same formula. With the example above, the four compare entries give 4 × 17 + 2 = 70.
            e.ItemHeight = (JALLETORFont.DefaultUIFont.Height + (int)JALLETORUtility.ScaleY(2, 96));
            compareComboBox.DropDownHeight = e.ItemHeight * compareComboBox.MaxDropDownItems + 2;
        }

        /// <summary>
        /// pinCandidateComboBoxのItemHeight
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void pinCandidateComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Same formula. With the example above, the two pin-candidate entries give 36.
            e.ItemHeight = (JALLETORFont.DefaultUIFont.Height + (int)JALLETORUtility.ScaleY(2, 96));
            pinCandidateComboBox.DropDownHeight = e.ItemHeight * pinCandidateComboBox.MaxDropDownItems + 2;
        }


        /// <summary>
        /// aFFrameComboBoxのItemHeight
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">::</param>
        private void aFFrameComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Same formula. With the example above, the two AF entries give 36.
            e.ItemHeight = (JALLETORFont.DefaultUIFont.Height + (int)JALLETORUtility.ScaleY(2, 96));
            aFFrameComboBox.DropDownHeight = e.ItemHeight * aFFrameComboBox.MaxDropDownItems + 2;
        }

        // ------ UI
        /// <summary>
        /// Tabストップの切り替え
        /// </summary>
        /// <param name="enable">Tabストップの状態</param>
        public void TabStopEnableChange(bool enable)
        {
            // Applies the same flag to every button, combo and the separator. A control added to
            // the bar has to be added here as well, or it keeps its own tab stop setting.
            this.fitButton.TabStop = enable;
            this.sameSizeButton.TabStop = enable;
            this.scaleButton.TabStop = enable;
            this.scaleSelectButton.TabStop = enable;
            this.zoomInButton.TabStop = enable;
            this.zoomOutButton.TabStop = enable;
            this.singleButton.TabStop = enable;
            this.singleSelectButton.TabStop = enable;
            this.compareButton.TabStop = enable;
            this.compareSelectButton.TabStop = enable;
            this.pinCandidateButton.TabStop = enable;
            this.pinCandidateSelectButton.TabStop = enable;
            this.selectPreviewButton.TabStop = enable;
            this.gridButton.TabStop = enable;
            this.gridPopupButton.TabStop = enable;
            this.afFrameButton.TabStop = enable;
            this.afFramePopupButton.TabStop = enable;
            this.warningHighlightShadowButton.TabStop = enable;
            this.warningHighlightShadowPopupButton.TabStop = enable;
            this.previewPropertyButton.TabStop = enable;
            this.previewPropertyPopupButton.TabStop = enable;
            this.scaleComboBox.TabStop = enable;
            this.singleComboBox.TabStop = enable;
            this.compareComboBox.TabStop = enable;
            this.pinCandidateComboBox.TabStop = enable;
            this.aFFrameComboBox.TabStop = enable;
            this.ImageBarViewSeparator.TabStop = enable;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">解放している</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Deregistration runs whether or not disposing is true, and before base.Dispose. Only
            // controls from the per-view path are in the list.
            base.DeregisterDisableItem(this.registeredDisableItemList.ToArray());
            this.registeredDisableItemList.Clear();

            base.Dispose(disposing);
            // The manager is disposed after the base class and then set to null, so later writes
            // to IsActiveParentWindow are ignored.
            if (this.previewDisableManager != null)
            {
                this.previewDisableManager.Dispose();
                this.previewDisableManager = null;
            }

            // 配置的にはBase.Disposeの後がいいが、Baseのものはprivateなので==nullはオマケで調べている形
            this.RemoveNotifyEventHandler();

            // Removes the tooltips set in the constructor: one call for the group registered under
            // this view, then one for each button that had its own tooltip.
            DAPToolTipManager.Instance.RemoveToolTip(this);
            DAPToolTipManager.Instance.RemoveToolTip(this.scaleButton);
            DAPToolTipManager.Instance.RemoveToolTip(this.singleButton);
            DAPToolTipManager.Instance.RemoveToolTip(this.compareButton);
            DAPToolTipManager.Instance.RemoveToolTip(this.pinCandidateButton);
            DAPToolTipManager.Instance.RemoveToolTip(this.selectPreviewButton);
            DAPToolTipManager.Instance.RemoveToolTip(this.afFrameButton);
        }
    }
}
