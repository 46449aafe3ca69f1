/*
 * Passes monitor color profiles to windows, but only while the color matching setting is
 * OSSetting; every request returns at once otherwise. DAPEventChangeSystemMonitorProfile only
 * signals which windows should refresh, either a fixed set of five or one named window.
 * DAPEventSetSystemMonitorProfile looks up the profile path for a form. It routes that path by
 * window type to window listeners, to a preview view, or to the framework's thumbnail profile.
 * With no listeners attached, the requests do nothing beyond the path lookup.
 */
using System;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.View.ImagePreview;

using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    ///   モニタープロファイル設定イベント
    /// </summary>
    public class DAPEventChangeSystemMonitorProfile : IDAPRequest<bool>, IDAPRequest<DAPMonitorProfileWindowType, bool>, IDAPNotify<DAPMonitorProfileWindowType, bool>
    {
        /// <summary>
        /// constructor
        /// </summary>
        public DAPEventChangeSystemMonitorProfile()
        { }

        /// <summary>
        ///   モニタープロファイル設定
        /// </summary>
        public void Request(bool arg)
        {
            var settings = Settings.Default;
            if (settings.SettingDlgColorMatching != DAPColorMatchingType.OSSetting)
            {
                return;
            }

            // Unknown and MainWindowPreview are not in this list, so a broadcast never names them.
            var windows = new DAPMonitorProfileWindowType[]
                {
                    DAPMonitorProfileWindowType.MainWindow,
                    DAPMonitorProfileWindowType.PreviewWindow,
                    DAPMonitorProfileWindowType.SecondWindow,
                    DAPMonitorProfileWindowType.ToolPalette,
                    DAPMonitorProfileWindowType.NavigatorPalette
                };

            foreach (var window in windows)
            {
                // Notify is checked inside the loop, so with no subscriber the loop does nothing.
                if (Notify != null)
                {
                    Notify(window, arg);
                }
            }
        }

        /// <summary>
        /// 変更通知
        /// </summary>
        public void Request(DAPMonitorProfileWindowType arg1, bool arg2)
        {
            var settings = Settings.Default;
            if (settings.SettingDlgColorMatching != DAPColorMatchingType.OSSetting)
            {
                return;
            }

            // Unknown is dropped here, so only a concrete window type reaches listeners.
            if (arg1 == DAPMonitorProfileWindowType.Unknown)
            {
                return;
            }

            if (Notify != null)
            {
                Notify(arg1, arg2);
            }
        }

        #region events
        /// <summary>
        /// 通知を行うイベント処理
        /// </summary>
        public event Action<DAPMonitorProfileWindowType, bool> Notify;
        #endregion
    }

    /// <summary>
    /// モニタープロファイル設定要求
    /// </summary>
    public class DAPEventSetSystemMonitorProfile :
        IDAPRequest<Form, DAPMonitorProfileWindowType, bool, bool>,
        IDAPRequest<Form, DAPMonitorProfileWindowType, DAPImageView, bool, bool>,
        IDAPRequest<DAPMonitorProfileWindowType, string, bool>,
        IDAPNotify<DAPMonitorProfileWindowType, string, bool>
    {
        /// <summary>
        /// Used only to set the thumbnail monitor profile when the window type is Unknown.
        /// </summary>
        private DAPJalletorServiceFramework _dsf;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dsf">サービスフレームワークモジュール</param>
        public DAPEventSetSystemMonitorProfile(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        /// <summary>
        /// プロファイル設定要求
        /// </summary>
        public void Request(Form form, DAPMonitorProfileWindowType windowType, bool isDefault, bool forceUpdate)
        {
            // Passes no preview view, so NotifyToPreview never fires through this overload.
            Request(form, windowType, null, isDefault, forceUpdate);
        }

        /// <summary>
        /// プロファイル設定要求
        /// </summary>
        public void Request(Form form, DAPMonitorProfileWindowType windowType, DAPImageView preview, bool isDefault, bool forceUpdate)
        {
            var settings = Settings.Default;
            if (settings.SettingDlgColorMatching != DAPColorMatchingType.OSSetting)
            {
                return;
            }
            else
            {
                // isDefault is passed to the path lookup, and an empty result stops the request
                // before any notification.
                var path = DAPScreenUtility.GetSystemMonitorProfilePath(form, isDefault);
                if (path.IsNullOrEmpty())
                {
                    return;
                }

                // Unknown goes to Notify, to the preview and to the thumbnails. MainWindowPreview
                // goes to Notify and the preview, ToolPalette and NavigatorPalette to Notify only,
                // and PreviewWindow and SecondWindow to the preview only. Any other type, such as
                // MainWindow, gets no notification here.
                if (windowType == DAPMonitorProfileWindowType.Unknown ||
                    windowType == DAPMonitorProfileWindowType.MainWindowPreview ||
                    windowType == DAPMonitorProfileWindowType.ToolPalette ||
                    windowType == DAPMonitorProfileWindowType.NavigatorPalette)
                {
                    if (Notify != null)
                    {
                        Notify(windowType, path, forceUpdate);
                    }
                }

                if (windowType == DAPMonitorProfileWindowType.Unknown ||
                    windowType == DAPMonitorProfileWindowType.MainWindowPreview ||
                    windowType == DAPMonitorProfileWindowType.PreviewWindow ||
                    windowType == DAPMonitorProfileWindowType.SecondWindow)
                {
                    // A preview view must be supplied; without one the path is not sent, even for
                    // preview window types.
                    if (NotifyToPreview != null && preview != null)
                    {
                        NotifyToPreview(preview, path, forceUpdate);
                    }
                }

                if (windowType == DAPMonitorProfileWindowType.Unknown)
                {
                    // Only Unknown updates the framework's thumbnail profile.
                    _dsf.SetThumbnailMonitorProfile(path);
                }
            }
        }

        /// <summary>
        /// プロファイル設定要求
        /// </summary>
        public void Request(DAPMonitorProfileWindowType windowType, string path, bool forceUpdate)
        {
            var settings = Settings.Default;
            if (settings.SettingDlgColorMatching != DAPColorMatchingType.OSSetting)
            {
                return;
            }

            if (Notify != null)
            {
                // Sends the caller's path as it is, with no check for an empty path or an Unknown
                // type.
                Notify(windowType, path, forceUpdate);
            }
        }

        /// <summary>
        /// 通知を行うイベント処理
        /// </summary>
        public event Action<DAPMonitorProfileWindowType, string, bool> Notify;
        /// <summary>
        /// Raised with the preview view given to the five-argument Request, together with the
        /// resolved path and forceUpdate.
        /// </summary>
        public event Action<DAPImageView, string, bool> NotifyToPreview;
    }
}
