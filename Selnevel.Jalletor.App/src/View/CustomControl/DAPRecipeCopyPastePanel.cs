/*
 * Puts a copy button and a paste button on one small panel and turns their clicks into the
 * OnCopyRecipe and OnPasteRecipe events, leaving the actual work to subscribers. The constructor
 * builds the buttons and then applies the background colour, localized texts, icons and tooltips.
 * Both buttons start disabled. The owner enables them through CanCopy and CanPaste, whose setters
 * ignore unchanged values and otherwise pass the new state to
 * DAPControlDisableInvisibleManager.SetControlEnable.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;

using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// ＤＡＰスタート画面でのレシピエディットでのコピー＆ペーストボタンとかを一纏めにするパネルクラスです。
    /// </summary>
    public class DAPRecipeCopyPastePanel : UserControl
    {
        private IContainer components;
        /// <summary>
        /// The copy button sits at x 0 and the paste button at x 86, each 80 wide, so the paste
        /// button ends at 166, exactly the panel's width.
        /// </summary>
        private DAPBitmapButton recipeCopyButton;
        private DAPBitmapButton recipePasteButton;

        #region イベント

        /// <summary>
        /// パネル内にあるコピーボタンを押したときに発生するイベントです。
        /// </summary>
        public event Action OnCopyRecipe;

        /// <summary>
        /// パネル内にあるペーストボタンを押したときに発生するイベントです。
        /// </summary>
        public event Action OnPasteRecipe;
        #endregion

        #region パブリック プロパティ

        /// <summary>
        /// コピーボタンを押せるかどうかのプロパティです。
        /// </summary>
        public bool CanCopy
        {
            get
            {
                // This reads Enabled straight from the button, so it reports the button's real
                // state whichever code changed it.
                return recipeCopyButton.Enabled;
            }

            set
            {
                // Returning early on an unchanged value means SetControlEnable is only called when
                // the state actually flips.
                if (recipeCopyButton.Enabled == value)
                {
                    return;
                }

                DAPControlDisableInvisibleManager.SetControlEnable(value, this.recipeCopyButton);
            }
        }

        /// <summary>
        /// ペーストボタンを押せるかどうかのプロパティです。
        /// </summary>
        public bool CanPaste
        {
            get
            {
                return recipePasteButton.Enabled;
            }

            set
            {
                if (recipePasteButton.Enabled == value)
                {
                    return;
                }

                DAPControlDisableInvisibleManager.SetControlEnable(value, this.recipePasteButton);
            }
        }
        #endregion

        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public DAPRecipeCopyPastePanel()
        {
            // This must run first, because it creates the buttons that every later step uses.
            this.InitializeComponent();

            this.BackColor = DAPConst.ControlBackColor;     // 背景色を設定

            // Replaces the placeholder texts set in InitializeComponent with localized resource
            // strings.
            this.SetControlText();                          // コントロールの文字列を設定

            // アイコン画像を設定
            DAPImageUtility.SetBitmapImage20(ref this.recipeCopyButton);
            DAPImageUtility.SetBitmapImage20(ref this.recipePasteButton);

            // ツールチップテキストを設定
            DAPToolTipManager.Instance.SetToolTip(this.recipeCopyButton, Resources.LOCAL1111);
            DAPToolTipManager.Instance.SetToolTip(this.recipePasteButton, Resources.LOCAL1112);
        }

        #region コピーボタンを押したら発生するイベント
        /// <summary>
        /// コピーボタンを押したときに発生するイベントです。
        /// イベント処理外部通知の主導で、実処理を行うハンドラを呼出します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントパラメータ</param>
        private void recipeCopyButton_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing, since the panel performs no copy itself.
            if (this.OnCopyRecipe != null)
            {
                this.OnCopyRecipe();
            }
        }
        #endregion

        #region ペーストボタンを押したら発生するイベント
        /// <summary>
        /// ペーストボタンを押したときに発生するイベントです。  
        /// イベント処理外部通知の主導で、実処理を行うハンドラを呼出します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントパラメータ</param>
        private void recipePasteButton_Click(object sender, EventArgs e)
        {
            // As with copy, a paste click has no effect unless OnPasteRecipe has a subscriber.
            if (this.OnPasteRecipe != null)
            {
                this.OnPasteRecipe();
            }
        }
        #endregion

        /// <summary>
        /// コントロールのテキストを多言語化対応で設定する処理です。
        /// </summary>
        private void SetControlText()
        {
            this.recipeCopyButton.Text = Resources.LOCAL0795;
            this.recipePasteButton.Text = Resources.LOCAL0264;
        }

        // 
        // INFO:ボタンの位置を移動したいので、あえてパネルに貼る
        // 
        #region デストラクタ
        /// <summary>
        ///  使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base class release
            // the child buttons and the handle.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// デザイナーサポートに必要なメソッドです。  
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.recipePasteButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.recipeCopyButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.SuspendLayout();
            // 
            // recipePasteButton
            // 
            this.recipePasteButton.BorderColor = System.Drawing.Color.Empty;
            this.recipePasteButton.DrawBorder = false;
            this.recipePasteButton.Enabled = false;
            this.recipePasteButton.IconDisable = null;
            this.recipePasteButton.IconDown = null;
            this.recipePasteButton.IconHover = null;
            this.recipePasteButton.IconNormal = null;
            this.recipePasteButton.IconOffest = -1;
            this.recipePasteButton.IconTextMargin = 0;
            this.recipePasteButton.IsChecked = false;
            this.recipePasteButton.IsValiableWidth = false;
            this.recipePasteButton.Location = new System.Drawing.Point(86, 10);
            this.recipePasteButton.Margin = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.recipePasteButton.Name = "recipePasteButton";
            this.recipePasteButton.NormalDisableImage = null;
            this.recipePasteButton.NormalDisableImageLeft = null;
            this.recipePasteButton.NormalDisableImageRight = null;
            this.recipePasteButton.NormalDownImage = null;
            this.recipePasteButton.NormalDownImageLeft = null;
            this.recipePasteButton.NormalDownImageRight = null;
            this.recipePasteButton.NormalHoverImage = null;
            this.recipePasteButton.NormalHoverImageLeft = null;
            this.recipePasteButton.NormalHoverImageRight = null;
            this.recipePasteButton.NormalImage = null;
            this.recipePasteButton.NormalImageLeft = null;
            this.recipePasteButton.NormalImageRight = null;
            this.recipePasteButton.SelectDisableImage = null;
            this.recipePasteButton.SelectDisableImageLeft = null;
            this.recipePasteButton.SelectDisableImageRight = null;
            this.recipePasteButton.SelectDownImage = null;
            this.recipePasteButton.SelectDownImageLeft = null;
            this.recipePasteButton.SelectDownImageRight = null;
            this.recipePasteButton.Selected = false;
            this.recipePasteButton.SelectHoverImage = null;
            this.recipePasteButton.SelectHoverImageLeft = null;
            this.recipePasteButton.SelectHoverImageRight = null;
            this.recipePasteButton.SelectImage = null;
            this.recipePasteButton.SelectImageLeft = null;
            this.recipePasteButton.SelectImageRight = null;
            this.recipePasteButton.Size = new System.Drawing.Size(80, 20);
            this.recipePasteButton.TabIndex = 1;
            this.recipePasteButton.Text = "*ToolPalettePaste";
            this.recipePasteButton.Toggle = false;
            this.recipePasteButton.UseVisualStyleBackColor = false;
            this.recipePasteButton.VisibleText = true;
            this.recipePasteButton.Click += new System.EventHandler(this.recipePasteButton_Click);
            // 
            // recipeCopyButton
            // 
            this.recipeCopyButton.BorderColor = System.Drawing.Color.Empty;
            this.recipeCopyButton.DrawBorder = false;
            this.recipeCopyButton.Enabled = false;
            this.recipeCopyButton.IconDisable = null;
            this.recipeCopyButton.IconDown = null;
            this.recipeCopyButton.IconHover = null;
            this.recipeCopyButton.IconNormal = null;
            this.recipeCopyButton.IconOffest = -1;
            this.recipeCopyButton.IconTextMargin = 0;
            this.recipeCopyButton.IsChecked = false;
            this.recipeCopyButton.IsValiableWidth = false;
            this.recipeCopyButton.Location = new System.Drawing.Point(0, 10);
            this.recipeCopyButton.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.recipeCopyButton.Name = "recipeCopyButton";
            this.recipeCopyButton.NormalDisableImage = null;
            this.recipeCopyButton.NormalDisableImageLeft = null;
            this.recipeCopyButton.NormalDisableImageRight = null;
            this.recipeCopyButton.NormalDownImage = null;
            this.recipeCopyButton.NormalDownImageLeft = null;
            this.recipeCopyButton.NormalDownImageRight = null;
            this.recipeCopyButton.NormalHoverImage = null;
            this.recipeCopyButton.NormalHoverImageLeft = null;
            this.recipeCopyButton.NormalHoverImageRight = null;
            this.recipeCopyButton.NormalImage = null;
            this.recipeCopyButton.NormalImageLeft = null;
            this.recipeCopyButton.NormalImageRight = null;
            this.recipeCopyButton.SelectDisableImage = null;
            this.recipeCopyButton.SelectDisableImageLeft = null;
            this.recipeCopyButton.SelectDisableImageRight = null;
            this.recipeCopyButton.SelectDownImage = null;
            this.recipeCopyButton.SelectDownImageLeft = null;
            this.recipeCopyButton.SelectDownImageRight = null;
            this.recipeCopyButton.Selected = false;
            this.recipeCopyButton.SelectHoverImage = null;
            this.recipeCopyButton.SelectHoverImageLeft = null;
            this.recipeCopyButton.SelectHoverImageRight = null;
            this.recipeCopyButton.SelectImage = null;
            this.recipeCopyButton.SelectImageLeft = null;
            this.recipeCopyButton.SelectImageRight = null;
            this.recipeCopyButton.Size = new System.Drawing.Size(80, 20);
            this.recipeCopyButton.TabIndex = 0;
            this.recipeCopyButton.Text = "*MenuCopy";
            this.recipeCopyButton.Toggle = false;
            this.recipeCopyButton.UseVisualStyleBackColor = false;
            this.recipeCopyButton.VisibleText = true;
            this.recipeCopyButton.Click += new System.EventHandler(this.recipeCopyButton_Click);
            // 
            // DAPRecipeCopyPastePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.recipeCopyButton);
            this.Controls.Add(this.recipePasteButton);
            this.Name = "DAPRecipeCopyPastePanel";
            this.Size = new System.Drawing.Size(166, 30);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
