/*
 * Fills the collection tree. It reloads the collection name list in the collection manager, adds a
 * node for each name through the controller, then updates the collection list with null.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventShowCollection : IDAPRequest
    {
        DAPController _ctrl;
        DAPJalletorServiceFramework _dsf;

        public DAPEventShowCollection(
            DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request()
        {
            // Its return value is ignored; the refreshed CollectionNameList is read right after.
            _dsf.CollectionManager.GetCollectionNameList();
            _dsf.CollectionManager.CollectionNameList.ForEach(name =>
                {
                    _ctrl.EventAddCollectionNode.Request(name);
                }
            );
            _ctrl.EventUpdateCollectionList.Request(null);
        }
    }
}
