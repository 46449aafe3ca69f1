/*
 * Reports whether tethered shooting is running by reading the tether manager's flag from the
 * service framework given at construction. Each call reads the flag directly and caches nothing.
 */
using Selnevel.Jalletor.App.Model;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// テザー撮影中かどうか
    /// </summary>
    public class DAPEventIsTetherStarted : IDAPRequestWithResult<bool>
    {
        private DAPJalletorServiceFramework _dsf = null;
        public DAPEventIsTetherStarted(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }
        public bool Request()
        {
            return _dsf.TetherManager.IsTetherStarted;
        }
    }
}
