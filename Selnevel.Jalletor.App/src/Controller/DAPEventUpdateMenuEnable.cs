/*
 * Forwards a tree node and change reason to Notify listeners, using the same signature as
 * DAPEventSelectedTreeNodeChanged. The stored controller and service framework are never read
 * here.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Folder;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventUpdateMenuEnable : IDAPRequest<TreeNode, DAPReasonForChangedTreeNode>, IDAPNotify<TreeNode, DAPReasonForChangedTreeNode, bool>
    {
        DAPController _ctrl;
        DAPJalletorServiceFramework _dsf;

        /// <summary>
        /// Starts with an empty handler, so Request works even with no subscribers.
        /// </summary>
        public event Action<TreeNode, DAPReasonForChangedTreeNode, bool> Notify = (a, b, c) => { };

        public DAPEventUpdateMenuEnable(
            DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request(TreeNode arg1, DAPReasonForChangedTreeNode arg2)
        {
            // thumbnailLoad:falseを指定して、サムネイル表示には影響しない
            Notify(arg1, arg2, false);
        }
    }
}
