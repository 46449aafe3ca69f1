/*
 * Applies new color profile information to the service framework, then makes the controller's
 * color-profile-changed request with the other four arguments.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;

using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    ///   カラープロファイル情報設定イベント
    /// </summary>
    public class DAPEventSetColorProfileInfo : IDAPRequest<DSFPreviewColorProfileInfo, bool, DAPSoftProofMode, string, string>
    {
        private DAPController _ctrl;
        private DAPJalletorServiceFramework _dsf;

        /// <summary>
        ///    カラープロファイル情報設定イベント
        /// </summary>
        /// <param name="ctrl">コントローラ</param>
        /// <param name="dsf">サービスフレームワークモジュール</param>
        public DAPEventSetColorProfileInfo(DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        /// <summary>
        ///   カラープロファイル情報設定イベント
        /// </summary>
        /// <param name="arg1">カラープロファイル情報</param>
        public void Request(DSFPreviewColorProfileInfo arg1, bool arg2, DAPSoftProofMode arg3, string arg4, string arg5)
        {
            // The framework is updated before the changed request is made. arg2 to arg5 are not
            // used here and are passed through unchanged.
            _dsf.SetColorProfileInfo(arg1);
            _ctrl.EventColorProfileChanged.Request(arg2, arg3, arg4, arg5);
        }
    }
}
