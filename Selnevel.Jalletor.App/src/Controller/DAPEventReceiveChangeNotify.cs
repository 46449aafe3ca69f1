/*
 * Passes two IntPtr values to the folder tree manager's ReceiveChangeNotify and returns the tree
 * node it gives back to the caller.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventReceiveChangeNotify : IDAPRequestWithResult<IntPtr, IntPtr, TreeNode>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventReceiveChangeNotify(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public TreeNode Request(IntPtr arg1, IntPtr arg2)
        {
            return _dsf.FolderTreeManager.ReceiveChangeNotify(arg1, arg2);
        }
    }
}
