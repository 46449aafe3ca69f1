/*
 * Shows six radio buttons for choosing the preview zoom and keeps them in step with the
 * controller. The constructor sets the labels, then reads the stored scale, using the quick-check
 * variant in quick-check mode. It normalizes that value and checks the matching button while
 * ignoreEvent is set. Afterwards, each user selection is parsed from the button's Tag and sent as
 * a scale change request.
 */
using System;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.View.Popup
{
    /// <summary>
    /// プレビュー倍率設定ビュー
    /// </summary>
    public partial class DAPPreviewScalePopupView : DAPView
    {
        /// <summary>
        /// イベントを無視するかどうか
        /// </summary>
        private bool ignoreEvent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController"></param>
        public DAPPreviewScalePopupView(DAPController mainController) : base(mainController, false)
        {
            this.InitializeComponent();

            this.SetText();

            // Checking a button below raises CheckedChanged on it and on the designer-default 200%
            // button it unchecks; this flag makes the handler drop all of those, so the start-up
            // selection is not sent back as a change.
            this.ignoreEvent = true;

            // 現在のスケールを正規化して取得
            string scaleRegistry = JALLETORPreviewRegistryScales.LocalizeString(DAPLayoutManager.Instance.IsQuickCheckMode
                ? mainController.EventGetPreviewRegistryScaleForQct.Request()
                : mainController.EventGetPreviewRegistryScale.Request());

            // If the normalized value matches none of the six constants, no branch runs and the
            // 200% button checked in the designer stays selected.
            if (scaleRegistry == JALLETORPreviewRegistryScales.Scale12_5s)
            {
                this.scale12_5RadioButton.Checked = true;
            }
            else if (scaleRegistry == JALLETORPreviewRegistryScales.Scale25s)
            {
                this.scale25RadioButton.Checked = true;
            }
            else if (scaleRegistry == JALLETORPreviewRegistryScales.Scale50s)
            {
                this.scale50RadioButton.Checked = true;
            }
            else if (scaleRegistry == JALLETORPreviewRegistryScales.Scale200s)
            {
                this.scale200RadioButton.Checked = true;
            }
            else if (scaleRegistry == JALLETORPreviewRegistryScales.Scale300s)
            {
                this.scale300RadioButton.Checked = true;
            }
            else if (scaleRegistry == JALLETORPreviewRegistryScales.Scale400s)
            {
                this.scale400RadioButton.Checked = true;
            }

            this.ignoreEvent = false;
        }

        /// <summary>
        /// ラジオボタンの状態が変更された時
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.ignoreEvent)
            {
                // The button being unchecked also raises CheckedChanged, so only the newly checked
                // one sends a request.
                if (sender is RadioButton b && b.Checked)
                {
                    // Tags hold scale factors as text, e.g. "0.125" for 12.5% or "3" for 300%; if
                    // LocalizeValue returns false, no request is sent.
                    if (JALLETORPreviewRegistryScales.LocalizeValue(b.Tag.ToString(), out float scale))
                    {
                        // プレビュー倍率変更リクエストを送る
                        this.mainController.EventChangePreviewImageScale.Request(scale, true, true);
                    }
                }
            }
        }

        /// <summary>
        /// テキストの設定
        /// </summary>
        private void SetText()
        {
            // Only Text and the view's Tag are replaced; the buttons' designer Tag values stay,
            // because the handler parses them.
            this.Tag = DAPStrings.Properties.Resources.LOCAL0524;
            this.scale12_5RadioButton.Text = DAPStrings.Properties.Resources.LOCAL1003; // プレビュー倍率12.5%
            this.scale25RadioButton.Text = DAPStrings.Properties.Resources.LOCAL1004; // プレビュー倍率25%
            this.scale50RadioButton.Text = DAPStrings.Properties.Resources.LOCAL1005; // プレビュー倍率50%
            this.scale200RadioButton.Text = DAPStrings.Properties.Resources.LOCAL1006; // プレビュー倍率200%
            this.scale300RadioButton.Text = DAPStrings.Properties.Resources.LOCAL1007; // プレビュー倍率300%
            this.scale400RadioButton.Text = DAPStrings.Properties.Resources.LOCAL1008; // プレビュー倍率400%
        }
    }
}
