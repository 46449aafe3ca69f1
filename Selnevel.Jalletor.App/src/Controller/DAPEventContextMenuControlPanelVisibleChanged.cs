/*
 * Toggles a control panel's visibility on request. It reads the panel's current state through the
 * controller, flips it, updates the context menu check mark and notifies subscribers. In the
 * bottom multi-view layouts with the bottom pane hidden, the check mark is forced off, while the
 * notification still carries the toggled value. Toggling the thumbnail bar in those layouts also
 * refreshes the thumbnail size.
 */
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using System;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// コントロールパネルの表示状態を変更します。
    /// </summary>
    public class DAPEventContextMenuControlPanelVisibleChanged : IDAPRequest<DAPControlPanelType>, IDAPNotify<DAPControlPanelType, bool>
    {
        private DAPController _ctrl = null;

        /// <summary>
        /// 通知
        /// </summary>
        public event Action<DAPControlPanelType, bool> Notify = delegate { };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ctrl">DAPController</param>
        public DAPEventContextMenuControlPanelVisibleChanged(DAPController ctrl)
        {
            _ctrl = ctrl;
        }

        /// <summary>
        /// 要求し入力されたPanelを表示/非表示にする
        /// </summary>
        /// <param name="panelName">Panel名称</param>
        public void Request(DAPControlPanelType panelName)
        {
            var currentLayoutType = DAPLayoutManager.Instance.CurrentLayoutType;
            // The new state is the inverse of the current visibility. For example, a shown panel
            // yields false.
            bool visible = !_ctrl.EventContextMenuGetControlPanelVisible.Request(panelName);
            // visible2 is the value for the check mark. It starts equal to visible and may be
            // overridden below.
            bool visible2 = visible;

            // サムネイルビューが非表示のレイアウトは表示→非表示に切り替える場合のみ注意が必要
            if ((currentLayoutType == DAPLayoutType.MainMultiBottom ||
                 currentLayoutType == DAPLayoutType.TetherMultiBottom) &&
                 !_ctrl.EventContextMenuGetPaneVisible.Request("BottomPane"))
            {
                visible2 = false;
            }

            _ctrl.EventContextMenuControlPanelVisibleChecked.Request(panelName, visible2);

            // Subscribers get the real toggled state, not the check-mark value that may have been
            // forced off.
            this.Notify(panelName, visible);

            switch (panelName)
            {
                case DAPControlPanelType.ThumbnailBar:
                    //サムネイルが表示切替された場合、レイアウト種類によっては、中画像のサイズが変わる可能性があるためサイズ更新を呼ぶ
                    if (currentLayoutType == DAPLayoutType.MainMultiBottom ||
                        currentLayoutType == DAPLayoutType.TetherMultiBottom)
                    {
                        DAPLayoutManager.Instance.UpdateThumbnailSize();
                    }
                    break;
            }
        }
    }
}
