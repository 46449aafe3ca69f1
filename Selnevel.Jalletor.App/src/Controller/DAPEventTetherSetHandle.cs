/*
 * Passes a native handle to the service framework's tether manager for tethered shooting. The only
 * state it holds is the framework given at construction.
 */
using Selnevel.Jalletor.App.Model;
using System;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// テザー撮影でEDSDKのハンドルをセットする
    /// </summary>
    public class DAPEventTetherSetHandle : IDAPRequest<IntPtr>
    {
        private DAPJalletorServiceFramework _dsf = null;
        public DAPEventTetherSetHandle(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }
        public void Request(IntPtr arg)
        {
            _dsf.TetherManager.SetHandle(arg);
        }
    }
}
