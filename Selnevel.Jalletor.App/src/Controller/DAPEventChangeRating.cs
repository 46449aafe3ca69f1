/*
 * Sets a rating value on every image the controller lists as an apply target, then raises Notify
 * once.
 */
using System;

using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;

using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    ///   レーティング切り替えイベント
    /// </summary>
    public class DAPEventChangeRating : IDAPRequest<int, bool>, IDAPNotify
    {
        private DAPController _ctrl;

        /// <summary>
        ///  レーティング切り替えイベント
        /// </summary>
        /// <param name="ctrl">コントローラ</param>
        public DAPEventChangeRating(DAPController ctrl)
        {
            _ctrl = ctrl;
        }

        /// <summary>
        ///   レーティング切り替えイベント
        /// </summary>
        /// <param name="arg1">要求データ</param>
        public void Request(int arg1, bool arg2 = false)
        {
            // The checkmark and rename requests pass the same three flags, so they all act on the
            // same kind of target set.
            DSFImage[] images = _ctrl.EventGetApplyTargetImageList.Request(true, true, true);

            Array.ForEach(images, new Action<DSFImage>(i =>
            {
                // エラー発生時はnullになるため、nullチェックを行う。
                if (i != null)
                {
                    // arg1 and arg2 go straight through to SetRating; arg2 defaults to false when
                    // the caller leaves it out.
                    i.SetRating(arg1, arg2);
                }
            }));

            // Notify fires after the loop even if no image was updated, for example when every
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
