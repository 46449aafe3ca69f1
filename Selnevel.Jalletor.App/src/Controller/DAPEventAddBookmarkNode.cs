/*
 * Adds a bookmark for a folder tree node through the folder tree manager. Only when DPPMWare.IsOK
 * accepts the returned status does it raise Notify, passing the path the manager wrote out.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventAddBookmarkNode : IDAPRequest<TreeNode>, IDAPNotify<string>
    {
        DAPJalletorServiceFramework _dsf;

        /// <summary>
        /// Starts as an empty handler, so Notify can be raised without a null check.
        /// </summary>
        public event Action<string> Notify = s => { };

        public DAPEventAddBookmarkNode(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public void Request(TreeNode arg)
        {
            string path = string.Empty;
            uint res = _dsf.FolderTreeManager.AddBookmark(arg, out path);
            if (Dsf.DPPMWare.IsOK(res))
            {
                Notify(path);
            }
        }
    }
}
