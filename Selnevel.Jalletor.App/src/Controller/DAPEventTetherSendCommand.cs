/*
 * Forwards tether commands, with or without a string argument, to the tether manager of the
 * service framework and returns the manager's integer result.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// テザー撮影でEDSDKにコマンドを送る
    /// </summary>
    public class DAPEventTetherSendCommand : IDAPRequestWithResult<JalletorEuCommandID, int>, IDAPRequestWithResult<JalletorEuCommandID, string, int>
    {
        private DAPJalletorServiceFramework _dsf = null;
        public DAPEventTetherSendCommand(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }
        /// <summary>
        /// Both overloads use the framework set at construction and return the int unchanged,
        /// without interpreting it.
        /// </summary>
        public int Request(JalletorEuCommandID arg)
        {
            return _dsf.TetherManager.SendCommand(arg);
        }
        public int Request(JalletorEuCommandID arg1, string arg2)
        {
            return _dsf.TetherManager.SendCommand(arg1, arg2);
        }
    }
}
