/*
 * Sets a checkmark value on every image the controller lists as an apply target, then raises
 * Notify once.
 */
using System;

using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    ///   チェックマーク切り替えイベント
    /// </summary>
    public class DAPEventChangeCheckmark : IDAPRequest<int, bool>, IDAPNotify
    {
        private DAPController _ctrl;

        /// <summary>
        ///  チェックマーク切り替えイベント
        /// </summary>
        /// <param name="ctrl">コントローラ</param>
        public DAPEventChangeCheckmark(DAPController ctrl)
        {
            _ctrl = ctrl;
        }

        /// <summary>
        ///   チェックマーク切り替えイベント
        /// </summary>
        /// <param name="arg1">要求データ</param>
        public void Request(int arg1, bool arg2 = false)
        {
            // The rating and rename requests pass the same three true flags, so all three choose
            // their target images the same way.
            DSFImage[] images = _ctrl.EventGetApplyTargetImageList.Request(true, true, true);

            Array.ForEach(images, new Action<DSFImage>(i =>
            {
                // エラー発生時はnullになるため、nullチェックを行う。
                if (i != null)
                {
                    // arg1 and arg2 go straight through to SetCheckmark; arg2 defaults to false
                    // when the caller leaves it out.
                    i.SetCheckmark(arg1, arg2);
                }
            }));
            // Notify fires after the loop even when no image was changed, for example when every
            // entry was null.
            if (Notify != null)
            {
                Notify();
            }
        }

        /// <summary>
        ///   通知イベント
        /// </summary>
        public event Action Notify;
    }
}
