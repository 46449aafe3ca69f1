/*
 * Asks the image list manager for the lens download ID string that belongs to a list of 64-bit
 * image IDs.
 */
using System;
using System.Collections.Generic;

using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// レンズダウンロードIDの文字列を取得する
    /// </summary>
    public class DAPEventGetLensDownloadID
    {
        private DAPJalletorServiceFramework _dsf;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dsf">サービスフレームワークモジュール</param>
        public DAPEventGetLensDownloadID(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        /// <summary>
        /// レンズダウンロードID取得
        /// </summary>
        public void Request(List<UInt64> arg1, out string arg2)
        {
            // The manager writes the string straight into the caller's out argument; nothing here
            // checks or changes it.
            _dsf.ImageListManager.GetLensDownloadID(arg1, out arg2);
        }
    }
}
