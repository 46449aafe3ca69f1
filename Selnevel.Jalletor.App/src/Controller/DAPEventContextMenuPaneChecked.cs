/*
 * Answers a pane check query by asking the controller whether the named pane is visible. It then
 * raises Notify with the pane name and that result.
 */
using Selnevel.Jalletor.App.Utility;
using System;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// 選択中のペインが表示中かどうかを通知するイベント。
    /// </summary>
    public class DAPEventContextMenuPaneChecked : IDAPRequest<string>, IDAPNotify<string, bool>
    {
        private DAPController _ctrl = null;

        /// <summary>
        /// 通知
        /// </summary>
        public event Action<string, bool> Notify = delegate { };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ctrl">DAPController</param>
        public DAPEventContextMenuPaneChecked(DAPController ctrl)
        {
            _ctrl = ctrl;
        }

        /// <summary>
        /// 要求しペインの表示/非表示を通知する
        /// </summary>
        /// <param name="arg">ペイン名称</param>
        public void Request(string arg)
        {
            // Notify starts with an empty delegate, so it can be invoked without a null check even
            // when nobody has subscribed.
            this.Notify(arg, _ctrl.EventContextMenuGetPaneVisible.Request(arg));
        }
    }
}
