/*
 * Shows a popup with four radio buttons for picking a preview comparison layout: split or compare,
 * each either left-right or top-bottom. The constructor builds the controls and loads their texts.
 * It then checks the button that matches the layout the controller reports, with ignoreEvent
 * raised so that this first check is not sent back. After that, each button the user checks sends
 * the matching layout to the controller. It then passes the current white balance / RGB gamma
 * click type back to the controller unchanged.
 */
namespace Selnevel.Jalletor.App.View.View.Popup
{
    using System;
    using System.Windows.Forms;
    using Dsf = Dsf.Utility;
    using Controller = Selnevel.Jalletor.App.Controller;
    using Utility = Selnevel.Jalletor.App.Utility;

    /// <summary>
    /// Preview Image Comparison Popup View class.<br/>
    /// プレビュー比較ポップアップ表示ビュークラスを使用します。
    /// </summary>
    public class DAPPreviewComparePopupView : DAPView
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
                
        /// <summary>Split Vertical RadioButton</summary>
        private System.Windows.Forms.RadioButton splitVerticalRadioButton;
        /// <summary>Split Horizontal RadioButton</summary>
        private System.Windows.Forms.RadioButton splitHorizontalRadioButton;
        /// <summary>Compare Vertical RadioButton</summary>
        private System.Windows.Forms.RadioButton compareVerticalRadioButton;
        /// <summary>Compare Horizontal RadioButton</summary>
        private System.Windows.Forms.RadioButton compareHorizontalRadioButton;

        #endregion

        #region Constructor/Destructor/CreateForm

        /// <summary>
        /// The constructor.<br />
        /// コンストラクタ
        /// </summary>
        public DAPPreviewComparePopupView(Controller.DAPController mainController) : base(mainController, false)
        {
            // Initialize all components in this container.
            InitializeComponent();

            // Load string resources
            SetText();

            // Ignore event
            ignoreEvent = true;

            // Update status and enable/disable RadioButtons
            switch (mainController.EventGetPreviewImageCompareType.Request())
            {
                // Each "Horizontal" button maps to a LeftRight type and each "Vertical" button to
                // a TopBottom type. Only these four values are handled, so any other value leaves
                // the designer default, compareHorizontalRadioButton, checked.
                case Utility.DAPPreviewCompareType.SplitLeftRight:
                    splitHorizontalRadioButton.Checked = true;
                    break;
                case Utility.DAPPreviewCompareType.SplitTopBottom:
                    splitVerticalRadioButton.Checked = true;
                    break;
                case Utility.DAPPreviewCompareType.CompareLeftRight:
                    compareHorizontalRadioButton.Checked = true;
                    break;
                case Utility.DAPPreviewCompareType.CompareTopBottom:
                    compareVerticalRadioButton.Checked = true;
                    break;

            }
            
            // End ignore events.
            ignoreEvent = false;
        }

        #region RadioButton events

        /// <summary>
        /// Check when the RadioButton is changed.<br />
        /// Check が切り替わったとき
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // If ignore event is on, then return
            if (ignoreEvent)
            {
                // Returning here stops the constructor's own setting of Checked from raising a
                // change request that would only repeat the value just read from the controller.
                return;
            }

            // The sender is cast with "as" rather than a hard cast, so a sender that is not a
            // RadioButton becomes null and is skipped instead of throwing.
            RadioButton radioButton = sender as RadioButton;
            // CheckedChanged fires on both the button losing its check and the one gaining it, so
            // only the checked one goes on. One user choice therefore sends one request.
            if (radioButton != null && radioButton.Checked)
            {
                // Get/Save Comparison Type
                mainController.EventChangePreviewImageCompare.Request(
                    (sender == compareHorizontalRadioButton) ? Utility.DAPPreviewCompareType.CompareLeftRight :
                    (sender == compareVerticalRadioButton) ? Utility.DAPPreviewCompareType.CompareTopBottom :
                    (sender == splitHorizontalRadioButton) ? Utility.DAPPreviewCompareType.SplitLeftRight :
                    (sender == splitVerticalRadioButton) ? Utility.DAPPreviewCompareType.SplitTopBottom : 
                    Utility.DAPPreviewCompareType.CompareLeftRight);
                // Runs only after the new layout has been requested. It reads the current click
                // type from the controller and sends that same value back through the WB/RGB gamma
                // mode change event.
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
            Tag = DAPStrings.Properties.Resources.LOCAL0528;
            // These resource strings replace the placeholder texts, marked with a leading "*",
            // that InitializeComponent assigns. SetText must therefore run after
            // InitializeComponent, or the buttons would still be null.
            splitHorizontalRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0959;
            splitVerticalRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0960;
            compareHorizontalRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0961;
            compareVerticalRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0962;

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
            // components is only non-null if the designer has added container-held components.
            // Managed cleanup runs only when disposing is true, not on a finalizer call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is always called last, whether or not components existed, so its own
            // cleanup runs in both paths.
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
            this.compareVerticalRadioButton = new System.Windows.Forms.RadioButton();
            this.compareHorizontalRadioButton = new System.Windows.Forms.RadioButton();
            this.splitVerticalRadioButton = new System.Windows.Forms.RadioButton();
            this.splitHorizontalRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rdoCompareTopBottom
            // 
            this.compareVerticalRadioButton.AutoSize = true;
            this.compareVerticalRadioButton.Location = new System.Drawing.Point(15, 81);
            this.compareVerticalRadioButton.Name = "rdoCompareTopBottom";
            this.compareVerticalRadioButton.Size = new System.Drawing.Size(164, 16);
            this.compareVerticalRadioButton.TabIndex = 3;
            this.compareVerticalRadioButton.Text = "*PreviewBeforeAfterTwoUL";
            this.compareVerticalRadioButton.UseVisualStyleBackColor = true;
            this.compareVerticalRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdoCompareLeftRight
            // 
            this.compareHorizontalRadioButton.AutoSize = true;
            this.compareHorizontalRadioButton.Checked = true;
            this.compareHorizontalRadioButton.Location = new System.Drawing.Point(15, 59);
            this.compareHorizontalRadioButton.Name = "rdoCompareLeftRight";
            this.compareHorizontalRadioButton.Size = new System.Drawing.Size(164, 16);
            this.compareHorizontalRadioButton.TabIndex = 2;
            this.compareHorizontalRadioButton.TabStop = true;
            this.compareHorizontalRadioButton.Text = "*PreviewBeforeAfterTwoLR";
            this.compareHorizontalRadioButton.UseVisualStyleBackColor = true;
            this.compareHorizontalRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdoSplitTopBottom
            // 
            this.splitVerticalRadioButton.AutoSize = true;
            this.splitVerticalRadioButton.Location = new System.Drawing.Point(15, 37);
            this.splitVerticalRadioButton.Name = "rdoSplitTopBottom";
            this.splitVerticalRadioButton.Size = new System.Drawing.Size(166, 16);
            this.splitVerticalRadioButton.TabIndex = 1;
            this.splitVerticalRadioButton.Text = "*PreviewBeforeAfterSplitUL";
            this.splitVerticalRadioButton.UseVisualStyleBackColor = true;
            this.splitVerticalRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdoSplitLeftRight
            // 
            this.splitHorizontalRadioButton.AutoSize = true;
            this.splitHorizontalRadioButton.Location = new System.Drawing.Point(15, 15);
            this.splitHorizontalRadioButton.Name = "rdoSplitLeftRight";
            this.splitHorizontalRadioButton.Size = new System.Drawing.Size(166, 16);
            this.splitHorizontalRadioButton.TabIndex = 0;
            this.splitHorizontalRadioButton.Text = "*PreviewBeforeAfterSplitLR";
            this.splitHorizontalRadioButton.UseVisualStyleBackColor = true;
            this.splitHorizontalRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // DAPPreviewComparePopupView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.compareVerticalRadioButton);
            this.Controls.Add(this.compareHorizontalRadioButton);
            this.Controls.Add(this.splitVerticalRadioButton);
            this.Controls.Add(this.splitHorizontalRadioButton);
            this.Name = "DAPPreviewComparePopupView";
            this.Size = new System.Drawing.Size(400, 120);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
