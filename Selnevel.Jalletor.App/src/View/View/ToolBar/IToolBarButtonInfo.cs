/*
 * Contract for one toolbar button's description and behaviour: name, texts, visibility, and click
 * and menu-click handlers. It is set up through Init and through SetButton, which binds a
 * DAPBitmapButton to the main controller and reports a JALLETORFlag through an out parameter.
 * ClearEventHandler detaches the handlers from a button again.
 */
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.View.ToolBar {
    public interface IToolBarButtonInfo {
        string Name { get; set; }

        string Description { get; set; }

        string ToolTipDescription { get; set; }

        bool Visible { get; set; }

        void Button_Click(object sender, System.EventArgs e);

        /// <summary>
        /// Menu clicks come with MouseEventArgs, which give the handler the button and the
        /// position.
        /// </summary>
        void OnMenuButtonClicked(object sender, MouseEventArgs e);

        void Init();


        /// <summary>
        /// ツールバーボタンを設定する
        /// </summary>
        /// <param name="toolbarButton">ツールバーボタン</param>
        /// <param name="mainController">メインウィンドウが持っているコントローラー</param>
        void SetButton(DAPBitmapButton toolbarButton, DAPController mainController, System.Drawing.Font toolBarFont, bool defaultEnable, out JALLETORFlag condition);

        /// <summary>
        /// ツールバーボタンのイベントハンドラをクリア
        /// </summary>
        void ClearEventHandler(DAPBitmapButton toolbarButton);
    }
}
