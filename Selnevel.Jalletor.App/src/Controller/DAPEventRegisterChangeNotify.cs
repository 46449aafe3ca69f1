/*
 * Hands an IntPtr to the folder tree manager's RegisterChangeNotify; nothing is returned, so the
 * caller sees neither success nor failure.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using System;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventRegisterChangeNotify : IDAPRequest<IntPtr>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventRegisterChangeNotify(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public void Request(IntPtr arg)
        {
            _dsf.FolderTreeManager.RegisterChangeNotify(arg);
        }
    }
}
