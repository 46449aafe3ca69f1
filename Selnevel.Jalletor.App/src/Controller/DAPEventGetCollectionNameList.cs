/*
 * Returns the collection manager's current collection names as a new array built by ToArray, so
 * later changes to the manager's list do not show up in it.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Image;
using System.Linq;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetCollectionNameList : IDAPRequestWithResult<string[]>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetCollectionNameList(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public string[] Request()
        {
            return _dsf.CollectionManager.CollectionNameList.ToArray();
        }
    }
}
