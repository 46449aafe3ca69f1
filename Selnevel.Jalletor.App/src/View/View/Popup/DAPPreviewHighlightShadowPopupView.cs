/*
 * Lets the user turn the highlight and shadow warnings on or off and set their 0–255 thresholds.
 * On Load, the four controls are filled from the controller's current warning info while events
 * are suppressed. After that, any checkbox or spin-box change rebuilds a whole info object and
 * sends it to the controller at once, keeping the fields this view doesn't edit. The ignoreEvent
 * flag is what stops the Load-time filling from being written straight back.
 */
namespace Selnevel.Jalletor.App.View.View.Popup
{
    using System;
    using System.Windows.Forms;
    using Selnevel.Jalletor.Dsf.Image.Preview;
    using Selnevel.Jalletor.App.Controller;

    /// <summary>
    /// Preview highlight/shadow warning popup view class.<br/>
    /// プレビューの明暗部警告 (ハイライト/シャドウそれぞれの表示と閾値) を設定するポップアップ表示ビュークラスです。
    /// </summary>
    public class DAPPreviewHighlightShadowPopupView : DAPView
    {
        #region Member Variables

        /// <summary>閾値の最小値</summary>
        private const int ThresholdMin = 0;
        /// <summary>閾値の最大値 (8 ビットの輝度)</summary>
        private const int ThresholdMax = 255;

        /// <summary>イベントハンドラを無視するフラグ</summary>
        private bool ignoreEvent;

        /// <summary>デザイナー変数</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>ハイライト警告を出すか</summary>
        private CheckBox highlightCheckBox;
        /// <summary>ハイライト警告の閾値</summary>
        private NumericUpDown highlightThresholdUpDown;
        /// <summary>シャドウ警告を出すか</summary>
        private CheckBox shadowCheckBox;
        /// <summary>シャドウ警告の閾値</summary>
        private NumericUpDown shadowThresholdUpDown;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DAPPreviewHighlightShadowPopupView(DAPController mainController) : base(mainController, false)
        {
            // InitializeComponent must run before SetText, because SetText writes to the
            // checkboxes that InitializeComponent creates.
            InitializeComponent();
            SetText();
        }

        #endregion

        #region Event

        /// <summary>
        /// Load: 今の明暗部警告の設定を表示する
        /// </summary>
        private void DAPPreviewHighlightShadowPopupView_Load(object sender, EventArgs e)
        {
            DSFPreviewWarningHighlightShadowInfo info = mainController.EventGetWarningHighlightShadowInfo.Request();
            // With no info available, the controls keep their designer defaults.
            if (info == null)
            {
                return;
            }
            try
            {
                // Setting Checked and Value raises CheckedChanged and ValueChanged, which would
                // otherwise call Setting_Changed and write half-loaded values back. The finally
                // block clears the flag even if a setter throws.
                this.ignoreEvent = true;
                this.highlightCheckBox.Checked = info.HighlightEnable;
                // Clamped to the spin box Maximum, because NumericUpDown throws
                // ArgumentOutOfRangeException above it; a stored 300 shows as 255. The uint
                // threshold cannot fall below the Minimum of 0.
                this.highlightThresholdUpDown.Value = Math.Min(ThresholdMax, (decimal)info.HighlightThreshold);
                this.shadowCheckBox.Checked = info.ShadowEnable;
                this.shadowThresholdUpDown.Value = Math.Min(ThresholdMax, (decimal)info.ShadowThreshold);
                // Called here directly because Setting_Changed, which normally does this, is
                // suppressed during Load.
                UpdateEnabled();
            }
            finally
            {
                this.ignoreEvent = false;
            }
        }

        /// <summary>
        /// どれかの値が変わったら、警告の設定へすぐ反映する
        /// </summary>
        private void Setting_Changed(object sender, EventArgs e)
        {
            if (this.ignoreEvent)
            {
                return;
            }
            UpdateEnabled();

            // The info is read again on every change, so the warning switch and colours are
            // carried over as they are now, not as they were at Load.
            DSFPreviewWarningHighlightShadowInfo current = mainController.EventGetWarningHighlightShadowInfo.Request();
            if (current == null)
            {
                return;
            }
            // 表示のオン/オフと色は今のまま、有効と閾値だけ変える
            var info = new DSFPreviewWarningHighlightShadowInfo()
            {
                EnableWarning = current.EnableWarning,
                HighlightColor = current.HighlightColor,
                ShadowColor = current.ShadowColor,
                HighlightEnable = this.highlightCheckBox.Checked,
                HighlightThreshold = (uint)this.highlightThresholdUpDown.Value,
                ShadowEnable = this.shadowCheckBox.Checked,
                ShadowThreshold = (uint)this.shadowThresholdUpDown.Value,
            };
            // Every single change sends a complete object, so toggling one checkbox also resends
            // both thresholds.
            mainController.EventSetWarningHighlightShadowInfo.Request(info);
        }

        #endregion

        #region Method

        /// <summary>
        /// 閾値は警告を出すときだけ変えられる
        /// </summary>
        private void UpdateEnabled()
        {
            this.highlightThresholdUpDown.Enabled = this.highlightCheckBox.Checked;
            this.shadowThresholdUpDown.Enabled = this.shadowCheckBox.Checked;
        }

        /// <summary>
        /// 文字列リソースに展開する
        /// </summary>
        private void SetText()
        {
            // A string resource goes into Tag, and the checkboxes get theirs in Text, replacing
            // the designer's asterisked placeholder labels.
            this.Tag = DAPStrings.Properties.Resources.LOCAL0136;
            this.highlightCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0314;
            this.shadowCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0315;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.highlightCheckBox = new System.Windows.Forms.CheckBox();
            this.highlightThresholdUpDown = new System.Windows.Forms.NumericUpDown();
            this.shadowCheckBox = new System.Windows.Forms.CheckBox();
            this.shadowThresholdUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.highlightThresholdUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowThresholdUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // highlightCheckBox
            // 
            this.highlightCheckBox.AutoSize = true;
            this.highlightCheckBox.Location = new System.Drawing.Point(15, 15);
            this.highlightCheckBox.Name = "highlightCheckBox";
            this.highlightCheckBox.TabIndex = 0;
            this.highlightCheckBox.Text = "*Highlight";
            this.highlightCheckBox.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // highlightThresholdUpDown
            // 
            this.highlightThresholdUpDown.Location = new System.Drawing.Point(160, 13);
            this.highlightThresholdUpDown.Maximum = ThresholdMax;
            this.highlightThresholdUpDown.Minimum = ThresholdMin;
            this.highlightThresholdUpDown.Name = "highlightThresholdUpDown";
            this.highlightThresholdUpDown.Size = new System.Drawing.Size(60, 19);
            this.highlightThresholdUpDown.TabIndex = 1;
            this.highlightThresholdUpDown.ValueChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // shadowCheckBox
            // 
            this.shadowCheckBox.AutoSize = true;
            this.shadowCheckBox.Location = new System.Drawing.Point(15, 45);
            this.shadowCheckBox.Name = "shadowCheckBox";
            this.shadowCheckBox.TabIndex = 2;
            this.shadowCheckBox.Text = "*Shadow";
            this.shadowCheckBox.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // shadowThresholdUpDown
            // 
            this.shadowThresholdUpDown.Location = new System.Drawing.Point(160, 43);
            this.shadowThresholdUpDown.Maximum = ThresholdMax;
            this.shadowThresholdUpDown.Minimum = ThresholdMin;
            this.shadowThresholdUpDown.Name = "shadowThresholdUpDown";
            this.shadowThresholdUpDown.Size = new System.Drawing.Size(60, 19);
            this.shadowThresholdUpDown.TabIndex = 3;
            this.shadowThresholdUpDown.ValueChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // DAPPreviewHighlightShadowPopupView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.highlightCheckBox);
            this.Controls.Add(this.highlightThresholdUpDown);
            this.Controls.Add(this.shadowCheckBox);
            this.Controls.Add(this.shadowThresholdUpDown);
            this.Name = "DAPPreviewHighlightShadowPopupView";
            this.Size = new System.Drawing.Size(240, 80);
            this.Load += new System.EventHandler(this.DAPPreviewHighlightShadowPopupView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.highlightThresholdUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowThresholdUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
