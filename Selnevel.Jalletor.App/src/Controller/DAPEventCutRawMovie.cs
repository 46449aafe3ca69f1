/*
 * Exports a raw movie through a cutter object into a new .CRM file, with a default name built from
 * the movie's frame count and current index. The parameterless Request fetches the raw-movie save
 * targets and forwards them. Only the first image is used, and it must be a raw movie file. After
 * an optional warning, thumbnail enumeration is stopped and the movie info is read. A save dialog
 * then picks the destination, and the cutter runs under a modal progress dialog. The finally block
 * resumes enumeration on every exit after the try is entered.
 */
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.BatchWrapper;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventCutRawMovie : IDAPRequest, IDAPRequest<DSFImage[]>
    {
        private DAPController _ctrl;

        public DAPEventCutRawMovie(DAPController ctrl) : base()
        {
            _ctrl = ctrl;
        }

        public void Request()
        {
            this.Request(_ctrl.EventGetSaveTargetImageList.Request(DAPSaveOperationType.SaveRawMovie));
        }

        public void Request(DSFImage[] arg)
        {
            if (arg == null || arg.Length == 0) {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0703,
                    MessageBoxIcon.Warning);
                return;
            }

            // Only arg[0] is processed; any further images in the array are ignored.
            DSFImage image = arg[0];
            if (!image.IsRawMovieFile) {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0703,
                    MessageBoxIcon.Warning);
                return;                 
            }

            // Cancelling returns before anything is stopped or changed. Confirming stores the
            // never-show checkbox, so the warning keeps appearing until it is confirmed with the
            // box checked.
            if (!Settings.Default.CutRawMovieWarningDisplayed) {
                DAPMessageDlg dlg = new DAPMessageDlg(
                DAPStrings.Properties.Resources.LOCAL1653,
                DAPStrings.Properties.Resources.LOCAL0001,
                DAPStrings.Properties.Resources.LOCAL1517,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning);
                dlg.ShowDialog();
                if (dlg.ReturnCode != DialogResult.OK) {
                    return;
                }
                Settings.Default.CutRawMovieWarningDisplayed = dlg.NeverShowChecked;
            }

            // The early returns below, for a failed info read, a cancelled dialog or a null
            // cutter, all pass through the finally, so enumeration is always resumed.
            try {
                _ctrl.StopEnumThumbnail();

                JalletorRawMovieInfo info = new JalletorRawMovieInfo();
                uint ret = image.GetPropertyDataWithID<JalletorRawMovieInfo>(
                             (uint)JalletorPropertyID.JALLETOR_MWPROP_RAWMOVIE_INFO,
                             out info);
                if (!ret.IsOK()) {
                    return;
                }

                using (SaveFileDialog sfd = new SaveFileDialog()) {
                    string srcPath = image.FullName;
                    string initialDirectory = string.Empty;
                    // Collection view and folder view keep separate remembered directories; in
                    // folder view the source file's parent directory is passed to the getter.
                    if (_ctrl.IsCollectionSelected) {
                        initialDirectory = Settings.Default.GetOpenSaveFileDialogInitialDirectoryA();
                    }
                    else {
                        initialDirectory = Settings.Default.GetOpenSaveFileDialogInitialDirectoryX(JALLETORUtility.GetParentDirectoryPath(srcPath));
                    }

                    sfd.Title = DAPStrings.Properties.Resources.LOCAL1657;
                    sfd.Filter = DAPStrings.Properties.Resources.LOCAL1525 + " (*.CRM)|*.CRM";
                    sfd.FilterIndex = 1;
                    sfd.RestoreDirectory = true;
                    sfd.InitialDirectory = initialDirectory;
                    // The built-in overwrite prompt is off because the FileOk handler below
                    // refuses existing names outright: it warns and sets e.Cancel, which keeps the
                    // dialog open for another choice.
                    sfd.OverwritePrompt = false;

                    sfd.FileOk += new System.ComponentModel.CancelEventHandler(delegate(object sender, System.ComponentModel.CancelEventArgs e)
                                                                                { SaveFileDialog sa = sender as SaveFileDialog; 
                                                                                if (sa != null && JALLETORUtility.FileExists(sa.FileName)) {
                                                                                    DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1512, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                                    e.Cancel = true;
                                                                                }});

                    string fileName = Path.GetFileNameWithoutExtension(srcPath);
                    // The index is zero-padded to as many digits as frameCount has. For example,
                    // frameCount 250 gives 3 digits and the format {0}_{1:D3}{2}, so a source
                    // named clip at index 7 suggests clip_007.CRM.
                    int digit = info.frameCount.ToString().Length;
                    string fmt = @"{0}_{1:D" + digit.ToString() + "}{2}";
                    string ext = ".CRM";
                    sfd.FileName = string.Format(fmt, fileName, info.currentIndex, ext);

                    if (sfd.ShowDialog(DAPMainWindow.Instance) != DialogResult.OK) {
                        return;
                    }

                    string destPath = sfd.FileName;
                    string actualExt = System.IO.Path.GetExtension(destPath);
                    // A name without a .CRM extension (compared case-insensitively) gets one
                    // appended, so out.mov becomes out.mov.CRM and out.crm stays as typed.
                    if (string.IsNullOrEmpty(actualExt) || string.Compare(actualExt, ext, true) != 0) {
                        destPath += ext;
                    }

                    // The chosen path is written back to the same per-view setting that supplied
                    // the initial directory.
                    if (_ctrl.IsCollectionSelected) {
                        Settings.Default.SetOpenSaveFileDialogInitialDirectoryA(destPath);
                    }
                    else {
                        Settings.Default.SetOpenSaveFileDialogInitialDirectoryX(destPath);
                    }

                    // Both the cutter and the progress dialog are disposed when the using blocks
                    // exit, whether the dialog closed normally or a return was taken.
                    using (DSFRawMovieCutter rmc = DSFRawMovieCutter.Create(JalletorMWBatchWrapperType.JALLETOR_MW_BATCH_WRAPPER_TYPE_CUT_RAW_MOVIE, image, destPath)) {
                        using (DAPBatchWrapperProgressDlg dlg = new DAPBatchWrapperProgressDlg(_ctrl, rmc, new string[] { DAPStrings.Properties.Resources.LOCAL0828 },
                                                                                        new string[] { DAPStrings.Properties.Resources.LOCAL0018 },
                                                                                        new string[] { string.Empty }, true)) {

                            if (rmc == null) {
                                return;
                            }

                            if (dlg == null) {
                                return;
                            }
                            dlg.HasProgressLabel = false;
                            DAPMainWindow parent = DAPMainWindow.Instance;        
                            // ShowDialog is modal to the main window, so Request blocks here until
                            // the progress dialog closes.
                            dlg.ShowDialog(parent);
                        }
                    }
                }
            }
            finally {
                _ctrl.ResumeEnumThumbnai();
            }
        }
    }
}
