/*
 * Opens the batch save dialog for a set of images. The parameterless Request takes them from the
 * batch-save targets. A null or empty list shows a warning and stops before any dialog opens.
 */
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.BatchWrapper;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventSaveBatch : IDAPRequest, IDAPRequest<DSFImage[]>
    {
        private DAPController _ctrl;

        public DAPEventSaveBatch(DAPController ctrl) : base()
        {
            _ctrl = ctrl;
        }

        public void Request()
        {
            Request(_ctrl.EventGetSaveTargetImageList.Request(DAPSaveOperationType.SaveBatch));
        }

        public void Request(DSFImage[] arg)
        {
            if (arg == null || arg.Length == 0) {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0703,
                    MessageBoxIcon.Warning);
                return;
            }

            // The using block disposes the dialog after it closes, whatever its result.
            using (var dlg = new DAPFileSaveDlg(_ctrl, arg)) {
                // The folder and bookmark trees are refreshed only when the dialog returns OK and
                // the saved layout setting has subfolder creation on. A cancel, or a save without
                // subfolders, leaves both trees untouched.
                if (dlg.ShowDialog(DAPMainWindow.Instance) == DialogResult.OK &&
                    DAPLayoutManager.Instance.SaveDlgSettings.IsCreateSubFolder) {
                    _ctrl.EventRefreshFolderTree.Request();
                    _ctrl.EventRefreshBookmarkTree.Request();
                }
            }
        }
    }
}
