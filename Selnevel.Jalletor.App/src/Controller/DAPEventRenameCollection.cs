/*
 * Renames a collection from arg1 to arg2. On a zero status it updates the collection list with the
 * new name.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Image;
using System;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventRenameCollection : IDAPRequestWithResult<string, string, bool>
    {
        DAPController _ctrl;
        DAPJalletorServiceFramework _dsf;

        public event Action<string> Notify = s => { };

        public DAPEventRenameCollection(
            DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public bool Request(string arg1, string arg2)
        {
            bool ret = _dsf.CollectionManager.RenameCollection(arg1, arg2) == 0u;
            if (ret)
            {
                _ctrl.EventUpdateCollectionList.Request(arg2);
            }
            // Notify runs whether or not the rename succeeded, always with the new name; the
            // returned bool gives the outcome.
            Notify(arg2);
            return ret;
        }
    }
}
