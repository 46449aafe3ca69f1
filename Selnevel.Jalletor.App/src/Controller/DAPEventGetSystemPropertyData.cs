/*
 * Reads system properties from the service framework. The string and generic overloads return the
 * framework's status code with the value in an out parameter, and the single-argument overload
 * reduces this to a bool.
 */
using Selnevel.Jalletor.App.Model;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetSystemPropertyData : IDAPRequestWithResult<JalletorSystemPropertyID, bool>
    {
        private DAPJalletorServiceFramework _dsf;
        public DAPEventGetSystemPropertyData(DAPJalletorServiceFramework dsf) : base()
        {
            _dsf = dsf;
        }

        public bool Request(JalletorSystemPropertyID arg1)
        {
            bool propValue = false;
            uint ret = this.Request<bool>(arg1, out propValue);

            // The result is true only when the read returned 0 and the value itself was true, so a
            // failed read and a stored false look the same to callers.
            return propValue && (ret == 0);
        }

        public uint Request(JalletorSystemPropertyID arg1, out string arg2)
        {
            return _dsf.Dsf.GetSystemPropertyDataString( arg1, out arg2);
        }

        public uint Request<T>(JalletorSystemPropertyID arg1, out T arg2)
        {
            return _dsf.Dsf.GetSystemPropertyData<T>(arg1, out arg2);
        }
    }
}
