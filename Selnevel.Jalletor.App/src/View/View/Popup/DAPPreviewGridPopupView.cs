namespace Selnevel.Jalletor.App.View.View.Popup
{
    using System;
    using System.Windows.Forms;
    using View = Selnevel.Jalletor.App.View;
    using Controller = Selnevel.Jalletor.App.Controller;
    using Common = Common.Utility;

    /// <summary>
    /// Preview Image Grid Popup View class.<br/>
    /// プレビューグリッド線ポップアップ表示ビュークラスを使用します。
    /// </summary>
    public class DAPPreviewGridPopupView : DAPView
    {
        #region Member Variables

        /// <summary>
        /// Set the flag which indicates to ignore an event handler.<br />
        /// イベントハンドラを無視するフラグを設定します。
        /// </summary>
        private bool ignoreEvent;
        /// <summary>
        /// Grid interval.<br />
        /// グリッド間隔
        /// </summary>
        private int gridInterval;
        /// <summary>
        /// A designer variable.<br />
        /// デザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Grid Interval Slide Bar</summary>
        private System.Windows.Forms.TrackBar intervalTrackBar;
        /// <summary>Grid Interval Text Box</summary>
        private View.CustomControl.DAPNumericTextBox intervalTextBox;
        /// <summary>Description Label</summary>
        private System.Windows.Forms.Label descriptionLabel;

        #endregion

        #region Constructor/Destructor/CreateForm

        /// <summary>
        /// The constructor.<br />
        /// コンストラクタ
        /// </summary>
        public DAPPreviewGridPopupView(Controller.DAPController mainController) : base(mainController, false)
        {
            // Initialize all components in this container.
            InitializeComponent();

            // Load string resources
            SetText();

            // Set numerical characters to the upper and lower limits
            // 数値文字列の上下限値を設定
            this.intervalTextBox.Minimum = Common.JALLETORConst.PreviewGridIntervalMin;
            // This overrides the 0 to 0 range given by the designer. The track bar range of 8 to
            // 256 is fixed in InitializeComponent and does not come from these constants.
            this.intervalTextBox.Maximum = Common.JALLETORConst.PreviewGridIntervalMax;
            // The length is the digit count of the maximum, e.g. a maximum of 256 allows 3
            // characters.
            this.intervalTextBox.MaxLength = Common.JALLETORConst.PreviewGridIntervalMax.ToString().Length;
        }

        /// <summary>
        /// Load event of DAPPreviewGridPopupView form.<br />
        /// DAPPreviewGridPopupViewフォームのLoadイベントです。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void DAPPreviewGridPopupView_Load(object sender, EventArgs e)
        {
            // Get the grid interval from the grid settings
            this.gridInterval = mainController.EventGetGridInterval.Request();

            // The finally block clears ignoreEvent even if setting the track bar Value throws.
            try
            {
                this.ignoreEvent = true;

                // Set the current value in the slides and numeric characters
                // スライドと数値文字列の現在値を設定
                this.intervalTrackBar.Value = this.gridInterval;
                // This raises TextChanged, which does not check ignoreEvent and clears it on exit.
                // ValidateGridInterval then returns early because gridInterval already equals the
                // text.
                this.intervalTextBox.Text = this.gridInterval.ToString();
            }
            finally
            {
                this.ignoreEvent = false;
            }
        }

        /// <summary>
        /// Track bar event<br />
        /// トラックバーイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void intervalTrackBar_Scroll(object sender, EventArgs e)
        {
            // Copying the value into the text box raises TextChanged, which validates and saves
            // it.
            if (!this.ignoreEvent)
            {
                // Change to a value indicated on the bar
                this.intervalTextBox.Text = this.intervalTrackBar.Value.ToString();
            }
        }

        /// <summary>
        /// TextChangedイベント<br />
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void intervalTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This keeps intervalTrackBar_Scroll from writing back into the text box while
                // ValidateGridInterval moves the track bar.
                this.ignoreEvent = true;

                // Change to the adjusted value
                ValidateGridInterval();
            }
            finally
            {
                this.ignoreEvent = false;
            }
        }

        /// <summary>
        /// Validated event<br />
        /// Validatedイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void intervalTextBox_Validated(object sender, EventArgs e)
        {
            // When focus leaves, the text is reset to the last accepted interval, replacing
            // whatever the user left in the box.
            this.intervalTextBox.Text = this.gridInterval.ToString();
        }

        /// <summary>
        /// Load string resources.<br />
        /// 文字列リソースに展開する
        /// </summary>
        private void SetText()
        {
            // Controls
            this.Tag = DAPStrings.Properties.Resources.LOCAL0532;
            this.descriptionLabel.Text = DAPStrings.Properties.Resources.LOCAL0359;
        }

        /// <summary>
        /// Grid interval validation<br />
        /// グリッド間隔の検証
        /// </summary>
        private void ValidateGridInterval()
        {
            int newVal = (int)this.intervalTextBox.CurrentValue;

            // If it is the same, do nothing
            if (newVal == this.gridInterval)
            {
                // This avoids a repeat request when the text is rewritten with the value already
                // held, as on Load and on Validated.
                return;
            }

            // Change to the adjusted value
            this.gridInterval = newVal;
            // TrackBar.Value throws ArgumentOutOfRangeException outside its Minimum and Maximum, 8
            // and 256 here, so an accepted interval must lie in that range.
            this.intervalTrackBar.Value = this.gridInterval;

            // Reflect the grid settings
            mainController.EventSetGridInterval.Request(this.gridInterval);
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.<br />
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.<br />
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.intervalTrackBar = new System.Windows.Forms.TrackBar();
            this.intervalTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.intervalTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(15, 15);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(58, 12);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "*GridPitch";
            // 
            // intervalTrackBar
            // 
            this.intervalTrackBar.AutoSize = false;
            this.intervalTrackBar.LargeChange = 8;
            this.intervalTrackBar.Location = new System.Drawing.Point(40, 40);
            this.intervalTrackBar.Maximum = 256;
            this.intervalTrackBar.Minimum = 8;
            this.intervalTrackBar.Name = "intervalTrackBar";
            this.intervalTrackBar.Size = new System.Drawing.Size(248, 23);
            this.intervalTrackBar.SmallChange = 8;
            this.intervalTrackBar.TabIndex = 1;
            this.intervalTrackBar.TickFrequency = 8;
            this.intervalTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.intervalTrackBar.Value = 8;
            this.intervalTrackBar.Scroll += new System.EventHandler(this.intervalTrackBar_Scroll);
            // 
            // intervalTextBox
            // 
            this.intervalTextBox.AdjustDigitsFunc = null;
            this.intervalTextBox.FormatString = null;
            this.intervalTextBox.IsDecimal = false;
            this.intervalTextBox.IsText = false;
            this.intervalTextBox.Location = new System.Drawing.Point(294, 40);
            this.intervalTextBox.Maximum = 0D;
            this.intervalTextBox.Minimum = 0D;
            this.intervalTextBox.Name = "intervalTextBox";
            this.intervalTextBox.Size = new System.Drawing.Size(40, 19);
            this.intervalTextBox.TabIndex = 2;
            this.intervalTextBox.Text = "8";
            this.intervalTextBox.TextChanged += new System.EventHandler(this.intervalTextBox_TextChanged);
            this.intervalTextBox.Validated += new System.EventHandler(this.intervalTextBox_Validated);
            // 
            // DAPPreviewGridPopupView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.intervalTextBox);
            this.Controls.Add(this.intervalTrackBar);
            this.Name = "DAPPreviewGridPopupView";
            this.Size = new System.Drawing.Size(400, 120);
            this.Load += new System.EventHandler(this.DAPPreviewGridPopupView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.intervalTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
