/*
 * Switches the view to a collection. It turns the filter off, loads or clears the collection's
 * sort settings and marks the tree view as showing collections. It then notifies listeners with
 * the name, closes secondary and single preview windows, and builds the collection's thumbnail
 * list.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventCollectionSelected : IDAPRequestWithResult<string, uint>, IDAPNotify<string>
    {
        DAPController _ctrl;
        DAPJalletorServiceFramework _dsf;

        public event Action<string> Notify = s => { };

        public DAPEventCollectionSelected(
            DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public uint Request(string arg)
        {
            //ソート/フィルタ設定の読込み
            _dsf.ImageListManager.EnableFilter(false);
            if (!arg.IsNullOrEmpty())
            {
                _dsf.ImageListManager.LoadSortedData(arg);
            }
            else
            {
                _dsf.ImageListManager.ClearSortedData();
            }

            _ctrl.TreeViewType = DAPThumbnailSelectTree.Collection;
            Notify(arg);

            DAPWindowUtility.CloseAllSecondWindow();
            DAPWindowUtility.CloseAllSinglePreviewWindow();

            uint ret = _dsf.ImageListManager.CreateThumbnailListOfCollection(arg);
            // An empty name still builds the list but skips refreshing the single preview image;
            // the status from building the list is returned either way.
            if (!arg.IsNullOrEmpty())
            {
                _ctrl.EventChangePreviewImageSingle.Request();
            }
            return ret;
        }
    }
}
