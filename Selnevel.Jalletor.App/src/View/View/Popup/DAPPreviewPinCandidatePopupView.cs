namespace Selnevel.Jalletor.App.View.View.Popup
{
    using System;
    using System.Windows.Forms;
    using Dsf = Dsf.Utility;
    using Controller = Selnevel.Jalletor.App.Controller;
    using Utility = Selnevel.Jalletor.App.Utility;

    /// <summary>
    /// Preview Image PIN Candidate Popup View class.<br/>
    /// プレビューPIN候補ポップアップ表示ビュークラスを使用します。
    /// </summary>
    public class DAPPreviewPinCandidatePopupView : DAPView
    {
        #region Member Variables

        /// <summary>
        /// Set the flag which indicates to ignore an event handler.<br />
        /// イベントハンドラを無視するフラグを設定します。
        /// </summary>
        private bool ignoreEvent;
        /// <summary>
        /// A designer variable.<br />
        /// デザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>ボトム RadioButton</summary>
        private System.Windows.Forms.RadioButton verticalRadioButton;
        /// <summary>左右 RadioButton</summary>
        private System.Windows.Forms.RadioButton horizontalRadioButton;

        #endregion

        #region Constructor/Destructor/CreateForm

        /// <summary>
        /// The constructor.<br />
        /// コンストラクタ
        /// </summary>
        public DAPPreviewPinCandidatePopupView(Controller.DAPController mainController) : base(mainController, false)
        {
            // Initialize all components in this container.
            InitializeComponent();

            // Load string resources
            SetText();

            // Ignore event
            ignoreEvent = true;

            // Update status and enable/disable RadioButtons
            switch (mainController.EventGetPreviewImagePinCandidateType.Request())
            {
                // Horizontal
                case Utility.DAPPreviewPinCandidateType.Horizontal: 
                    // Only Horizontal is matched. Vertical and any other value check
                    // verticalRadioButton, which is also the designer default.
                    horizontalRadioButton.Checked = true;
                    break;
                // Vertical
                default: 
                    verticalRadioButton.Checked = true;
                    break;
            }
            
            // End ignore events.
            ignoreEvent = false;
        }

        #region RadioButton events

        /// <summary>
        /// Check when the RadioButton is changed.<br />
        /// Checkが切り替わったとき
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // If ignore event is on, then return
            if (ignoreEvent)
            {
                // Setting Checked in the constructor raises CheckedChanged. Returning here keeps
                // the initial state from being saved back to the controller.
                return;
            }

            RadioButton radioButton = sender as RadioButton;
            // Switching buttons raises CheckedChanged on both of them. Only the newly checked one
            // goes on, so one request is sent per switch.
            if (radioButton != null && radioButton.Checked)
            {
                // Get/Save Display Setting Pin Candidate
                Utility.DAPPreviewPinCandidateType displayPinCandidate = (radioButton == horizontalRadioButton) ?
                    Utility.DAPPreviewPinCandidateType.Horizontal : 
                    Utility.DAPPreviewPinCandidateType.Vertical;
                // Any checked button other than horizontalRadioButton is sent as Vertical,
                // matching the default branch of the constructor.
                mainController.EventChangePreviewImagePinCandidate.Request(true, displayPinCandidate);
                // After the layout is saved, the click mode the controller currently reports is
                // passed back to it unchanged.
                ClickWBRGBGammaModeChanged();
            }
        }

        /// <summary>
        /// Load string resources.<br />
        /// 文字列リソースに展開する
        /// </summary>
        private void SetText()
        {
            // Controls
            Tag = DAPStrings.Properties.Resources.LOCAL0529;
            // ImagePreviewBarPinCandidateLeftRight
            horizontalRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0530;
            // ImagePreviewBarPinCandidateTopBottom
            verticalRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0531;
        }
        /// <summary>
        /// Calls when WB RGB Gamma Mode is clicked.<br />
        /// WB, RGBガンマのモードをクリックした場合に呼び出される
        /// </summary>
        private void ClickWBRGBGammaModeChanged()
        {
            // Click WB RGB Gamma Mode
            Dsf.DSFClickType clickType = mainController.EventGetClickWhiteBalanceRGBGammaMode.Request();

            // Click WB RGB Gamma Mode
            mainController.EventClickWBRGBGammaModeChanged.Request(clickType);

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
            this.horizontalRadioButton = new System.Windows.Forms.RadioButton();
            this.verticalRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rdoLeftRight
            // 
            this.horizontalRadioButton.AutoSize = true;
            this.horizontalRadioButton.Location = new System.Drawing.Point(15, 15);
            this.horizontalRadioButton.Name = "rdoLeftRight";
            this.horizontalRadioButton.Size = new System.Drawing.Size(231, 16);
            this.horizontalRadioButton.TabIndex = 0;
            this.horizontalRadioButton.Text = "*ImagePreviewBarPinCandidateLeftRight";
            this.horizontalRadioButton.UseVisualStyleBackColor = true;
            this.horizontalRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdoTopBottom
            // 
            this.verticalRadioButton.AutoSize = true;
            this.verticalRadioButton.Checked = true;
            this.verticalRadioButton.Location = new System.Drawing.Point(15, 37);
            this.verticalRadioButton.Name = "rdoTopBottom";
            this.verticalRadioButton.Size = new System.Drawing.Size(240, 16);
            this.verticalRadioButton.TabIndex = 1;
            this.verticalRadioButton.TabStop = true;
            this.verticalRadioButton.Text = "*ImagePreviewBarPinCandidateTopBottom";
            this.verticalRadioButton.UseVisualStyleBackColor = true;
            this.verticalRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // DAPPreviewPinCandidatePopupView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.horizontalRadioButton);
            this.Controls.Add(this.verticalRadioButton);
            this.Name = "DAPPreviewPinCandidatePopupView";
            this.Size = new System.Drawing.Size(400, 120);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
