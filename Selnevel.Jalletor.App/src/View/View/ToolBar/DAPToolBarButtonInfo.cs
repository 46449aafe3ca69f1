/*
 * Base for one toolbar button. Its serializable properties hold the label, description, tooltip,
 * visibility and menu flag. SetButton sets up a DAPBitmapButton with font, images, size and text,
 * hooks its Click to Button_Click and stores the controller. Subclasses set Name and Description
 * in Init and send a controller request from Button_Click. They may also change images or disable
 * conditions in SetButton, or add a drop-down. Name should be set before SetButton, and SetButton
 * must run before any click, because the click handlers use the stored controller.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Selnevel.Jalletor.App.View.View.ToolBar
{
    /// <summary>
    /// ツールバー上のボタン情報
    /// </summary>
    [XmlRoot("DAPToolBarButtonInfo")]
    public abstract class DAPToolBarButtonInfo : IToolBarButtonInfo
    {
        /// <summary>
        /// コントローラ
        /// </summary>
        protected DAPController mainController;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public abstract void Init();

        /// <summary>
        /// ツールバーに表示するボタン名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ツールバーに表示するボタンの説明
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// ツールチップ説明
        /// </summary>
        public string ToolTipDescription { get; set; }

        /// <summary>
        /// ツールバーに表示するかどうか
        /// </summary>
        [XmlElement("Visible")]
        public bool Visible { get; set; }

        /// <summary>
        /// ボタンメニューを持つかどうか
        /// </summary>
        [XmlElement("HasMenuButton")]
        public virtual bool HasMenuButton { get; set; }

        /// <summary>
        /// ボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">未使用</param>
        public virtual void Button_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ボタンメニュークリック処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">未使用</param>
        public virtual void OnMenuButtonClicked(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// ボタンに設定
        /// </summary>
        /// <param name="toolbarButton">設定対象ボタン</param>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="toolBarFont">ツールバーフォント</param>
        /// <param name="defaultEnable">デフォルトの有効/無効指定</param>
        /// <param name="condition">ボタンの有効/無効条件フラグ</param>
        public virtual void SetButton(DAPBitmapButton toolbarButton, DAPController mainController, System.Drawing.Font toolBarFont, bool defaultEnable, out JALLETORFlag condition)
        {
            // 以下はデフォルト値設定。必要ならばオーバーライド先で設定してもよい。
            toolbarButton.Font = toolBarFont;
            // These are the default background images for all four states; subclasses that call
            // this method keep them unless they overwrite them afterwards.
            toolbarButton.NormalDisableImage = Properties.Resources.Header_Save_Button_D;
            toolbarButton.NormalDownImage = Properties.Resources.Header_Save_Button_C;
            toolbarButton.NormalHoverImage = Properties.Resources.Header_Save_Button_R;
            toolbarButton.NormalImage = Properties.Resources.Header_Save_Button_N;
            // The size follows the normal-state image, so NormalImage has to be assigned first.
            toolbarButton.Size = ((System.Drawing.Image)toolbarButton.NormalImage).ScaledSize();
            // Copies Name as it is now, so a later change to Name does not relabel the button.
            toolbarButton.Text = Name;
            toolbarButton.Toggle = false;
            // Each call adds one more Click subscription; ClearEventHandler removes one.
            toolbarButton.Click += Button_Click;
            // Kept for the Button_Click overrides, which reach the controller through this field.
            this.mainController = mainController;
            toolbarButton.Enabled = defaultEnable;
            // The out parameter must be assigned before returning; overrides may replace this
            // default NoThumbnailFocus after calling this method.
            condition = DAPTargetDisableConditions.NoThumbnailFocus;
        }

        /// <summary>
        /// ボタンのイベントを削除する
        /// </summary>
        /// <param name="toolbarButton">設定対象ボタン</param>
        public virtual void ClearEventHandler(DAPBitmapButton toolbarButton)
        {
            // A new delegate for the same instance and method compares equal to the subscribed
            // one, so this detaches the handler added in SetButton.
            toolbarButton.Click -= new System.EventHandler(Button_Click);
        }

        /// <summary>
        /// ボタンにメニューを持つ場合追加（デフォルトは未持ち）
        /// </summary>
        /// <param name="toolbarButton">ツールバーボタン</param>
        public virtual void SetMenuButton(DAPBitmapButton toolbarButton)
        {
        }
    }
}
