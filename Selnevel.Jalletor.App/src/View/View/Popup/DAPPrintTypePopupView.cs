/*
 * Builds a popup of radio buttons for choosing a print type and reports the choice through
 * NotifySelectPrintTypeChanged. Types 0, 1 and 2 come from the designer. The constructor adds one
 * button per non-L-printer plugin entry, one row below the last, and grows the view when a button
 * passes its bottom edge. Buttons are indexed by type ID so SetPrintType can select one, and each
 * Tag carries the ID the handler passes on.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.View.View.Popup
{
    /// <summary>
    /// 印刷タイプ設定ダイアログビュー
    /// </summary>
    public partial class DAPPrintTypePopupView : DAPView
    {
        /// <summary>
        /// 印刷方法に関する変更の通知
        /// </summary>
        public event Action<uint> NotifySelectPrintTypeChanged;

        /// <summary>
        /// Keys match each button's Tag: 0, 1 and 2 for the designer buttons, the plugin ID for the
        /// rest.
        /// </summary>
        private Dictionary<uint, RadioButton> printRadioButtonList = new Dictionary<uint, RadioButton>();        //!< 印刷方法がキーでボタンが値の辞書

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController"></param>
        public DAPPrintTypePopupView(Controller.DAPController mainController) : base(mainController, false)
        {
            this.InitializeComponent();

            this.SuspendLayout();
            this.printRadioButtonList.Add(0u, this.printRadioButton);
            this.printRadioButtonList.Add(1u, this.printDetailRadioButton);
            this.printRadioButtonList.Add(2u, this.printContactSheetRadioButton);
            // Row spacing at design size: 59 - 37 = 22 pixels.
            int buttonOffset = this.printContactSheetRadioButton.Location.Y - this.printDetailRadioButton.Location.Y;       // デフォルトの印刷方法のボタン同士のY座標の差分
            foreach (var pluginPrintInfo in
                this.mainController.PlugInPrintIDNameList.Where(pluginInfo => !DAPLPrinterUtility.IsLPrinter(pluginInfo.Item1)).Select((pluginInfo, index) => new { pluginInfo, index }))
            {
                // Lプリンター印刷の機能は除く
                if (!DAPLPrinterUtility.IsLPrinter(pluginPrintInfo.pluginInfo.Item1))
                {
                    // index counts only included entries, so excluded entries take up no row
                    // position.
                    var rdo = this.CreateRadioButtonForPlugins(pluginPrintInfo.index, pluginPrintInfo.pluginInfo.Item1, pluginPrintInfo.pluginInfo.Item2);
                    // Dictionary.Add throws ArgumentException if a plugin ID repeats or equals 0,
                    // 1 or 2.
                    this.printRadioButtonList.Add(pluginPrintInfo.pluginInfo.Item1, rdo);
                    this.Controls.Add(rdo);
                    // Grows the view by one row when the new button overflows; e.g. with the
                    // designer height 140 and 16-pixel buttons, plugin index 2 sits at Y 125, its
                    // bottom 141 exceeds 140, so the height becomes 162.
                    if(rdo.Bottom > this.Height)
                    {
                        this.Height += buttonOffset;
                    }
                }
            }
            this.ResumeLayout(false);
            this.PerformLayout();

            // SetText relabels only the three designer buttons; plugin buttons keep the text built
            // when they were created.
            this.SetText();
        }

        /// <summary>
        /// プラグインの機能表示のためのラジオボタンを生成します
        /// </summary>
        /// <param name="index">印刷方法のボタンが生成される回数に関する値</param>
        /// <param name="pluginID">プラグインの印刷方法ID</param>
        /// <param name="pluginText">プラグインの印刷方法名</param>
        private RadioButton CreateRadioButtonForPlugins(int index, uint pluginID, string pluginText)
        {
            int yButtonOffset = this.printContactSheetRadioButton.Location.Y - this.printDetailRadioButton.Location.Y;       // デフォルトの印刷方法のボタン同士のY座標の差分
            // Copies the contact-sheet button's style and sits index + 1 rows below it: index 0
            // gets Y 59 + 22 = 81 and TabIndex 3. Tag is the uint ID itself, and the label is the
            // format string for that ID filled with the plugin name as argument 0.
            RadioButton rdo = new RadioButton
            {
                AutoSize = this.printContactSheetRadioButton.AutoSize,
                Location = new System.Drawing.Point(this.printContactSheetRadioButton.Location.X, this.printContactSheetRadioButton.Location.Y +  (index + 1) * yButtonOffset),
                Name = "rdoPlugin" + index,
                Size = this.printContactSheetRadioButton.Size,
                TabIndex = this.printContactSheetRadioButton.TabIndex + (index + 1),
                TabStop = this.printContactSheetRadioButton.TabStop,
                Tag = pluginID,
                Text = string.Format(DAPTextUtility.GetPluginPrintStringFormat(pluginID), pluginText),
                UseVisualStyleBackColor = this.printContactSheetRadioButton.UseVisualStyleBackColor
            };
            rdo.CheckedChanged += this.radioButton_CheckedChanged;

            return rdo;
        }

        /// <summary>
        /// 印刷方法設定ダイアログでラジオボタンの状態が変更されたときに印刷方法を設定する
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;

            // CheckedChanged fires on both the unchecked and the newly checked button; only the
            // checked one raises the event, and nothing happens without subscribers.
            if (null != rb && rb.Checked && this.NotifySelectPrintTypeChanged != null)
            {
                // Convert.ToUInt32 accepts both the string Tags of the designer buttons and the
                // uint Tags of plugin buttons.
                this.NotifySelectPrintTypeChanged(Convert.ToUInt32(rb.Tag));
            }
        }

        /// <summary>
        /// 印刷方法の設定
        /// </summary>
        /// <param name="printType">印刷方法</param>
        public void SetPrintType(uint printType)
        {
            // Unknown types are ignored. Checking a button that is not yet checked raises
            // CheckedChanged, so NotifySelectPrintTypeChanged fires back to subscribers; setting
            // an already checked button raises nothing.
            if (this.printRadioButtonList.ContainsKey(printType))
            {
                this.printRadioButtonList[printType].Checked = true;
            }
        }

        /// <summary>
        /// テキストの設定
        /// </summary>
        private void SetText()
        {
            this.Tag = DAPStrings.Properties.Resources.LOCAL0562;

            this.printRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0219; // 選択画像（JPEG）を現像して印刷
            this.printDetailRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0225; // 詳細設定して印刷
            this.printContactSheetRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1170; //コンタクトシート印刷
        }
    }
}
