/*
 * Gathers focus-stacking parameters from three track bars and a checkbox, plus a destination file
 * path, which the caller reads back through public fields and properties once ShowDialog returns
 * OK. The caller sets NumberOfTargetFiles, ImageSize, SaveOutputType and the starting values
 * before showing the dialog. On Shown, SetText fills the captions and the track bar labels, and
 * each ValueChanged handler then rewrites its own label. The select button runs a save-file dialog
 * around a DAPSaveConvert and copies the chosen path, output type, quality, resolution and ICC
 * flag back into this dialog. The execute button makes the path unique on disk, asks for
 * confirmation and only then sets DialogResult to OK.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.View.SaveFile;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using DAPStrings.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// Collects focus-stacking settings and a destination path; the caller reads the public fields
    /// and properties after the dialog returns OK.
    /// </summary>
    public class DAPFocusStackingSettingDlg : DAPDialog
    {
        #region フィールド

        /// <summary>
        /// Only used to fill the count label when the dialog is shown, so it must be set before
        /// ShowDialog.
        /// </summary>
        public int NumberOfTargetFiles;
        /// <summary>
        /// Range 0 to 3 from the designer; assigning a value outside it makes TrackBar throw.
        /// </summary>
        public int Complex
        {
            // The getter reads the bar itself, so it reflects wheel, keyboard and mouse changes
            // made while the dialog was open; the setter raises ValueChanged when the value
            // differs, which refreshes param1Label.
            get { return param1TrackBar.Value; }
            set { param1TrackBar.Value = value; }
        }

        /// <summary>
        /// Range -2 to 2; values outside it make the setter throw.
        /// </summary>
        public int Bokeh
        {
            get { return param2TrackBar.Value; }
            set { param2TrackBar.Value = value; }
        }

        /// <summary>
        /// Range -2 to 2; values outside it make the setter throw.
        /// </summary>
        public int Smooth
        {
            get { return param3TrackBar.Value; }
            set { param3TrackBar.Value = value; }
        }

        public bool IsAutoBrightEnabled
        {
            // Bound directly to the checkbox with no conversion; the designer leaves it unchecked
            // until the caller sets it.
            get { return param4CheckBox.Checked; }
            set { param4CheckBox.Checked = value; }
        }

        /// <summary>
        /// Passed to the save-options control when choosing the file; the default is Size.Empty
        /// until the caller sets it.
        /// </summary>
        public Size ImageSize = Size.Empty;
        public string DstFilePath
        {
            // The text box is read-only in the designer, so the path changes only through this
            // setter, the select button or the rename in executeButton_Click.
            get { return dstFilePathTextBox.Text; }
            set { dstFilePathTextBox.Text = value; }
        }

        /// <summary>
        /// Kept in step with the file type picked in the save dialog by position: SAVE_ONLY,
        /// PRINT_ONLY, SAVE_AND_PRINT map to ExifJPEG, ExifTIFF8, TIFF16.
        /// </summary>
        public JalletorSaveOutputType SaveOutputType;
        /// <summary>
        /// Defaults used if the user never opens the save dialog; the save dialog overwrites them.
        /// </summary>
        public int Quality = 10;
        public int Resolution = 350;
        public bool IsSaveWithICCProfile = true;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// The controller is used later by selectButton_Click to pick which remembered directory
        /// applies, and it is passed on to the save-file dialog.
        /// </summary>
        public DAPFocusStackingSettingDlg(DAPController mainController)
        {
            // The inherited mainController is assigned before InitializeComponent, so it is ready
            // before any designer-wired handler can run.
            this.mainController = mainController;
            // The track bars exist only after this call, so the wheel handlers below must be
            // attached after it.
            InitializeComponent();

            // TrackBar's own wheel handling can jump by several steps; this handler limits each
            // notch to one step.
            this.param1TrackBar.MouseWheel += this.paramTrackBar_MouseWheel;
            this.param2TrackBar.MouseWheel += this.paramTrackBar_MouseWheel;
            this.param3TrackBar.MouseWheel += this.paramTrackBar_MouseWheel;
        }

        #endregion

        #region イベント通知

        /// <summary>
        /// 画面が表示された時に通知される
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void DAPFocusStackingSettingDlg_Shown(object sender, EventArgs e)
        {
            // Running on Shown rather than in the constructor means that NumberOfTargetFiles and
            // any track bar values the caller set after construction are already in place when the
            // labels are built.
            SetText();
        }

        /// <summary>
        /// 合成強度調整のトラックバーの値が変更された時に通知される
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void param1TrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Before Shown this also runs when the caller assigns Complex, but SetText rewrites
            // the label again once the dialog appears.
            this.SetTrackBarValueToLabel(this.param1TrackBar, this.param1Label, Resources.LOCAL1475_C);
        }

        /// <summary>
        /// 縁部保護調整のトラックバーの値が変更された時に通知される
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void param2TrackBar_ValueChanged(object sender, EventArgs e)
        {
            this.SetTrackBarValueToLabel(this.param2TrackBar, this.param2Label, Resources.LOCAL1476_C);
        }

        /// <summary>
        /// 滑らかさ調整のトラックバーの値が変更された時に通知される
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void param3TrackBar_ValueChanged(object sender, EventArgs e)
        {
            this.SetTrackBarValueToLabel(this.param3TrackBar, this.param3Label, Resources.LOCAL1477_C);
        }

        /// <summary>
        /// TrackBarにマウスホイール操作が行われた時に通知される
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">ハンドルメッセージイベントデータ</param>
        private void paramTrackBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // The same handler serves all three bars, so the target comes from sender; any other
            // sender is ignored.
            TrackBar trackBar = sender as TrackBar;
            if (trackBar != null)
            {
                // Any non-positive delta counts as a step down, so a zero delta also decrements.
                if (e.Delta > 0)
                {
                    // The bound is checked first because setting Value past Maximum or Minimum
                    // throws.
                    if (trackBar.Value + 1 <= trackBar.Maximum)
                        trackBar.Value++;
                }
                else
                {
                    // Example for param2TrackBar at -2: -2 - 1 = -3 is below Minimum -2, so the
                    // value stays at -2 instead of the setter throwing.
                    if (trackBar.Minimum <= trackBar.Value - 1)
                        trackBar.Value--;
                }

                // Marking the event handled stops the default wheel scroll from moving the bar a
                // second time.
                HandledMouseEventArgs hme = (e as HandledMouseEventArgs);
                // If the arguments are not the handled kind, the default wheel handling still runs
                // after this one.
                if (hme != null)
                {
                    hme.Handled = true;
                }
            }
        }


        /// <summary>
        /// 選択ボタンがクリックされた時に通知される
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void selectButton_Click(object sender, EventArgs e)
        {
            // Collection views and folder views remember separate initial directories.
            string initDir = string.Empty;
            // The A getter takes no argument, while the X getter is given the parent directory of
            // the current DstFilePath.
            if (mainController.IsCollectionSelected)
                initDir = Properties.Settings.Default.GetOpenSaveFileDialogInitialDirectoryA();
            else
                initDir = Properties.Settings.Default.GetOpenSaveFileDialogInitialDirectoryX(JALLETORUtility.GetParentDirectoryPath(DstFilePath));

            // Seeds the suggested name: for "C:\out\stack.tif" the dialog is offered "stack". On a
            // retry, path holds the empty result of the previous attempt.
            string path = dstFilePathTextBox.Text;
            // ImageSize is handed to the converter here; the using block disposes the converter
            // once the loop exits through any return.
            using (DAPSaveConvert saveConv = new DAPSaveConvert(this.ImageSize))
            {
                saveConv.SelectableFileTypes = new DAPSaveFileType[]
                {
                    DAPSaveFileType.ExifJPEG,
                    DAPSaveFileType.ExifTIFF8,
                    DAPSaveFileType.TIFF16
                };
                // Read after SelectableFileTypes is assigned, so the filter can reflect the three
                // types set just above, in the same order that selectableIndex counts into.
                string selectableFileFilter = saveConv.SelectableFileFilter;
                int selectableIndex = 0;
                // Types outside the three mapped values fall back to index 0 (ExifJPEG).
                if (JalletorSaveOutputType.SAVE_ONLY == this.SaveOutputType) selectableIndex = 0;
                else if (JalletorSaveOutputType.PRINT_ONLY == this.SaveOutputType) selectableIndex = 1;
                else if (JalletorSaveOutputType.SAVE_AND_PRINT == this.SaveOutputType) selectableIndex = 2;
                // Example: PRINT_ONLY gives index 1, so ExifTIFF8 is preselected both here and in
                // the dialog's filter.
                saveConv.SelectedFileType = saveConv.SelectableFileTypes[selectableIndex];
                // The image-size and Exif-level options are hidden in the save dialog, so
                // ImageSize stays as the caller set it.
                saveConv.VisibleChangeImageSize = false;
                saveConv.VisibleSaveExifInfoLevel = false;

                // The loop only repeats when the dialog returns OK with an empty path, which
                // reopens the dialog; Cancel returns without changing anything.
                while (true)
                {
                    // A new dialog is built on each pass; initDir and selectableIndex carry over
                    // unchanged from before the loop.
                    using (DAPSaveFileDialog dlg = new DAPSaveFileDialog(this.mainController,
                            Resources.LOCAL0773,
                            initDir,
                            string.Empty,
                            Path.GetFileNameWithoutExtension(path),
                            false,
                            selectableFileFilter,
                            selectableIndex,
                            saveConv))
                    {
                        try
                        {
                            // Detached in finally so saveConv, which outlives each dialog
                            // instance, is not left with a handler on a disposed dialog.
                            dlg.NotifyFileTypeSelectedIndexChanged += saveConv.ChangeSaveFileType;
                            // Returning here still runs the finally below, and it leaves
                            // DstFilePath, SaveOutputType, Quality, Resolution and
                            // IsSaveWithICCProfile as they were.
                            if (DialogResult.OK != dlg.ShowDialog(DAPMainWindow.Instance))
                                return;

                            // 保存前の各設定の記憶
                            saveConv.SaveDlgOutputSettings();

                            // An empty result jumps back to the loop, which shows a fresh dialog;
                            // the finally detaches the handler first.
                            path = dlg.GetSelectedFilePath();
                            if (path.IsNullOrEmpty())
                                continue;

                            this.DstFilePath = path;

                            // Stores the chosen path under the same collection/folder split that
                            // was used when reading initDir above.
                            if (mainController.IsCollectionSelected)
                                Properties.Settings.Default.SetOpenSaveFileDialogInitialDirectoryA(path);
                            else
                                Properties.Settings.Default.SetOpenSaveFileDialogInitialDirectoryX(path);

                            JalletorSaveOutputType[] outputTypes = new JalletorSaveOutputType[]
                            {
                                JalletorSaveOutputType.SAVE_ONLY,
                                JalletorSaveOutputType.PRINT_ONLY,
                                JalletorSaveOutputType.SAVE_AND_PRINT
                            };
                            // SelectedExtIndex is assumed to be 0 to 2, matching the three file
                            // types offered.
                            selectableIndex = dlg.SelectedExtIndex;
                            // Example: SelectedExtIndex 2 gives SAVE_AND_PRINT, which maps back to
                            // index 2 (TIFF16) the next time this button is clicked, so the two
                            // tables stay in step.
                            this.SaveOutputType = outputTypes[selectableIndex];
                            // Copied only after SaveDlgOutputSettings, so the dialog's last
                            // quality, resolution and ICC choices are the ones kept.
                            this.Quality = saveConv.Quality;
                            this.Resolution = saveConv.Resolution;
                            this.IsSaveWithICCProfile = saveConv.CheckICCProfile;

                        }
                        finally
                        {
                            dlg.NotifyFileTypeSelectedIndexChanged -= saveConv.ChangeSaveFileType;
                        }

                        // Reached only after a non-empty path was accepted; it ends the loop, and
                        // the using blocks dispose the dialog and the converter.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 実行ボタンがクリックされた時に通知される
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void executeButton_Click(object sender, EventArgs e)
        {
            // Never overwrites an existing file: "a.jpg" becomes "a_2.jpg", then "a_3.jpg", until
            // a free name is found. The first suffix is 2, not 1.
            string dstFilePath = dstFilePathTextBox.Text;
            // Example: "C:\out\a.jpg" gives folder "C:\out", name "a" and extension ".jpg".
            string dstFolderPath = Path.GetDirectoryName(dstFilePath);
            string dstFileName = Path.GetFileNameWithoutExtension(dstFilePath);
            string dstFileExt = Path.GetExtension(dstFilePath);
            int dstFileNameCnt = 1;
            // Each candidate is tested again, so if "a_2.jpg" and "a_3.jpg" already exist, the
            // result is "a_4.jpg".
            while (File.Exists(dstFilePath))
            {
                dstFileNameCnt++;
                // Uses a literal backslash. If the path has no directory, GetDirectoryName gives
                // an empty string and the candidate starts with "\".
                dstFilePath = dstFolderPath + "\\" + dstFileName + "_" + dstFileNameCnt + dstFileExt;
            }
            // The adjusted name is written back to the box before confirming, so the user sees the
            // real target path.
            this.DstFilePath = dstFilePath;

            // Answering No leaves the dialog open and keeps the renamed path.
            if (DAPMessageBox.Show(Resources.LOCAL1480, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Setting DialogResult on a modal form closes it, and ShowDialog returns OK to the
                // caller.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// キャンセルボタンがクリックされた時に通知される
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The designer also gives cancelButton DialogResult.Cancel and makes it the form's
            // CancelButton, so Esc closes the dialog with the same result.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// 文字列設定
        /// </summary>
        private void SetText()
        {
            // Runs on each Shown; the captions set here replace the "*" placeholders from
            // InitializeComponent.
            Text = Resources.LOCAL1467;

            // 対象画像数
            this.numberOfFilesLabel.Text = string.Format(Resources.LOCAL1488, this.NumberOfTargetFiles);
            // 合成強度優先度調整
            this.SetTrackBarValueToLabel(this.param1TrackBar, this.param1Label, Resources.LOCAL1475_C);
            // 縁部保護優先度調整
            this.SetTrackBarValueToLabel(this.param2TrackBar, this.param2Label, Resources.LOCAL1476_C);
            // 滑らかさ優先度調整
            this.SetTrackBarValueToLabel(this.param3TrackBar, this.param3Label, Resources.LOCAL1477_C);
            // 自動明るさ補正を行う
            this.param4CheckBox.Text = Resources.LOCAL1478;
            // 調整レベルの備考（前部）
            this.param1OptionalLabel.Text = Resources.LOCAL1489;
            this.param2OptionalLabel.Text = Resources.LOCAL1490;
            this.param3OptionalLabel.Text = Resources.LOCAL1491;
            // There is no note for the checkbox, so the designer placeholder is cleared.
            this.param4OptionalLabel.Text = "";
            // 保存先
            this.dstFilePathLabel.Text = Resources.LOCAL0490;
            // 保存先の備考（後部）
            this.dstFilePathOptionalLabel.Text = Resources.LOCAL1479;
            // 「選択(S)...」
            this.selectButton.Text = Resources.LOCAL0303;
            // 実行
            this.executeButton.Text = Resources.LOCAL0013;
            // 「戻る(B)」
            this.cancelButton.Text = Resources.LOCAL0003;
        }

        /// <summary>
        /// TackBarの値をLabelに設定する
        /// </summary>
        /// <param name="trackBar">設定値取得先TackBarのインスタンスの参照</param>
        /// <param name="label">取得した値を設定するLabelのインスタンスの参照</param>
        /// <param name="title">表記中の項目名</param>
        private void SetTrackBarValueToLabel(TrackBar trackBar, Label label, string title)
        {
            // For example, a value of -2 shows as "title(-2)".
            label.Text = title + "(" + trackBar.Value + ")";
        }

        #region designer

        /// <summary>
        /// InitializeComponent does not assign this field, so it stays null and Dispose only
        /// forwards to the base class.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form and the controls that InitializeComponent added to
            // Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.selectButton = new System.Windows.Forms.Button();
            this.executeButton = new System.Windows.Forms.Button();
            this.param4CheckBox = new System.Windows.Forms.CheckBox();
            this.param1Label = new System.Windows.Forms.Label();
            this.param2Label = new System.Windows.Forms.Label();
            this.param3Label = new System.Windows.Forms.Label();
            this.dstFilePathLabel = new System.Windows.Forms.Label();
            this.dstFilePathTextBox = new System.Windows.Forms.TextBox();
            this.param1TrackBar = new System.Windows.Forms.TrackBar();
            this.param2TrackBar = new System.Windows.Forms.TrackBar();
            this.param3TrackBar = new System.Windows.Forms.TrackBar();
            this.cancelButton = new System.Windows.Forms.Button();
            this.numberOfFilesLabel = new System.Windows.Forms.Label();
            this.param1OptionalLabel = new System.Windows.Forms.Label();
            this.param2OptionalLabel = new System.Windows.Forms.Label();
            this.param3OptionalLabel = new System.Windows.Forms.Label();
            this.param4OptionalLabel = new System.Windows.Forms.Label();
            this.dstFilePathOptionalLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.param1TrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.param2TrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.param3TrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // selectButton
            // 
            this.selectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selectButton.Location = new System.Drawing.Point(423, 302);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(150, 23);
            this.selectButton.TabIndex = 7;
            this.selectButton.Text = "*select";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // executeButton
            // 
            this.executeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.executeButton.Location = new System.Drawing.Point(267, 351);
            this.executeButton.Name = "executeButton";
            this.executeButton.Size = new System.Drawing.Size(150, 23);
            this.executeButton.TabIndex = 0;
            this.executeButton.Text = "*execute";
            this.executeButton.UseVisualStyleBackColor = true;
            this.executeButton.Click += new System.EventHandler(this.executeButton_Click);
            // 
            // param4CheckBox
            // 
            this.param4CheckBox.AutoSize = true;
            this.param4CheckBox.Location = new System.Drawing.Point(10, 210);
            this.param4CheckBox.Name = "param4CheckBox";
            this.param4CheckBox.Size = new System.Drawing.Size(67, 16);
            this.param4CheckBox.TabIndex = 5;
            this.param4CheckBox.Text = "*param4";
            this.param4CheckBox.UseVisualStyleBackColor = true;
            // 
            // param1Label
            // 
            this.param1Label.AutoSize = true;
            this.param1Label.Location = new System.Drawing.Point(10, 110);
            this.param1Label.Name = "param1Label";
            this.param1Label.Size = new System.Drawing.Size(48, 12);
            this.param1Label.TabIndex = 1;
            this.param1Label.Text = "*param1";
            // 
            // param2Label
            // 
            this.param2Label.AutoSize = true;
            this.param2Label.Location = new System.Drawing.Point(10, 60);
            this.param2Label.Name = "param2Label";
            this.param2Label.Size = new System.Drawing.Size(48, 12);
            this.param2Label.TabIndex = 4;
            this.param2Label.Text = "*param2";
            // 
            // param3Label
            // 
            this.param3Label.AutoSize = true;
            this.param3Label.Location = new System.Drawing.Point(10, 160);
            this.param3Label.Name = "param3Label";
            this.param3Label.Size = new System.Drawing.Size(48, 12);
            this.param3Label.TabIndex = 5;
            this.param3Label.Text = "*param3";
            // 
            // dstFilePathLabel
            // 
            this.dstFilePathLabel.AutoSize = true;
            this.dstFilePathLabel.Location = new System.Drawing.Point(10, 260);
            this.dstFilePathLabel.Name = "dstFilePathLabel";
            this.dstFilePathLabel.Size = new System.Drawing.Size(69, 12);
            this.dstFilePathLabel.TabIndex = 8;
            this.dstFilePathLabel.Text = "*dstFilePath";
            // 
            // dstFilePathTextBox
            // 
            this.dstFilePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dstFilePathTextBox.Location = new System.Drawing.Point(10, 280);
            this.dstFilePathTextBox.Name = "dstFilePathTextBox";
            this.dstFilePathTextBox.ReadOnly = true;
            this.dstFilePathTextBox.Size = new System.Drawing.Size(563, 19);
            this.dstFilePathTextBox.TabIndex = 6;
            // 
            // param1TrackBar
            // 
            this.param1TrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.param1TrackBar.LargeChange = 1;
            this.param1TrackBar.Location = new System.Drawing.Point(423, 110);
            this.param1TrackBar.Maximum = 3;
            this.param1TrackBar.Name = "param1TrackBar";
            this.param1TrackBar.Size = new System.Drawing.Size(150, 45);
            this.param1TrackBar.TabIndex = 3;
            this.param1TrackBar.ValueChanged += new System.EventHandler(this.param1TrackBar_ValueChanged);
            // 
            // param2TrackBar
            // 
            this.param2TrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.param2TrackBar.LargeChange = 1;
            this.param2TrackBar.Location = new System.Drawing.Point(423, 60);
            this.param2TrackBar.Maximum = 2;
            this.param2TrackBar.Minimum = -2;
            this.param2TrackBar.Name = "param2TrackBar";
            this.param2TrackBar.Size = new System.Drawing.Size(150, 45);
            this.param2TrackBar.TabIndex = 2;
            this.param2TrackBar.ValueChanged += new System.EventHandler(this.param2TrackBar_ValueChanged);
            // 
            // param3TrackBar
            // 
            this.param3TrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.param3TrackBar.LargeChange = 1;
            this.param3TrackBar.Location = new System.Drawing.Point(423, 160);
            this.param3TrackBar.Maximum = 2;
            this.param3TrackBar.Minimum = -2;
            this.param3TrackBar.Name = "param3TrackBar";
            this.param3TrackBar.Size = new System.Drawing.Size(150, 45);
            this.param3TrackBar.TabIndex = 4;
            this.param3TrackBar.ValueChanged += new System.EventHandler(this.param3TrackBar_ValueChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(423, 351);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "*cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // numberOfFilesLabel
            // 
            this.numberOfFilesLabel.AutoSize = true;
            this.numberOfFilesLabel.Location = new System.Drawing.Point(10, 10);
            this.numberOfFilesLabel.Name = "numberOfFilesLabel";
            this.numberOfFilesLabel.Size = new System.Drawing.Size(85, 12);
            this.numberOfFilesLabel.TabIndex = 0;
            this.numberOfFilesLabel.Text = "*numberOfFiles";
            // 
            // param1OptionalLabel
            // 
            this.param1OptionalLabel.AutoSize = true;
            this.param1OptionalLabel.Location = new System.Drawing.Point(20, 130);
            this.param1OptionalLabel.Name = "param1OptionalLabel";
            this.param1OptionalLabel.Size = new System.Drawing.Size(90, 12);
            this.param1OptionalLabel.TabIndex = 9;
            this.param1OptionalLabel.Text = "*param1Optional";
            // 
            // param2OptionalLabel
            // 
            this.param2OptionalLabel.AutoSize = true;
            this.param2OptionalLabel.Location = new System.Drawing.Point(20, 80);
            this.param2OptionalLabel.Name = "param2OptionalLabel";
            this.param2OptionalLabel.Size = new System.Drawing.Size(90, 12);
            this.param2OptionalLabel.TabIndex = 10;
            this.param2OptionalLabel.Text = "*param2Optional";
            // 
            // param3OptionalLabel
            // 
            this.param3OptionalLabel.AutoSize = true;
            this.param3OptionalLabel.Location = new System.Drawing.Point(20, 180);
            this.param3OptionalLabel.Name = "param3OptionalLabel";
            this.param3OptionalLabel.Size = new System.Drawing.Size(90, 12);
            this.param3OptionalLabel.TabIndex = 11;
            this.param3OptionalLabel.Text = "*param3Optional";
            // 
            // param4OptionalLabel
            // 
            this.param4OptionalLabel.AutoSize = true;
            this.param4OptionalLabel.Location = new System.Drawing.Point(20, 230);
            this.param4OptionalLabel.Name = "param4OptionalLabel";
            this.param4OptionalLabel.Size = new System.Drawing.Size(90, 12);
            this.param4OptionalLabel.TabIndex = 12;
            this.param4OptionalLabel.Text = "*param4Optional";
            // 
            // dstFilePathOptionalLabel
            // 
            this.dstFilePathOptionalLabel.AutoSize = true;
            this.dstFilePathOptionalLabel.Location = new System.Drawing.Point(20, 325);
            this.dstFilePathOptionalLabel.Name = "dstFilePathOptionalLabel";
            this.dstFilePathOptionalLabel.Size = new System.Drawing.Size(111, 12);
            this.dstFilePathOptionalLabel.TabIndex = 13;
            this.dstFilePathOptionalLabel.Text = "*dstFilePathOptional";
            // 
            // DAPFocusStackingSettingDlg
            // 
            this.AcceptButton = this.executeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(584, 386);
            this.Controls.Add(this.dstFilePathOptionalLabel);
            this.Controls.Add(this.param4OptionalLabel);
            this.Controls.Add(this.param3OptionalLabel);
            this.Controls.Add(this.param2OptionalLabel);
            this.Controls.Add(this.param1OptionalLabel);
            this.Controls.Add(this.numberOfFilesLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.param3TrackBar);
            this.Controls.Add(this.param2TrackBar);
            this.Controls.Add(this.param1TrackBar);
            this.Controls.Add(this.dstFilePathTextBox);
            this.Controls.Add(this.dstFilePathLabel);
            this.Controls.Add(this.param3Label);
            this.Controls.Add(this.param2Label);
            this.Controls.Add(this.param1Label);
            this.Controls.Add(this.param4CheckBox);
            this.Controls.Add(this.executeButton);
            this.Controls.Add(this.selectButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPFocusStackingSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "*FocusStackingSettingDlg";
            this.Shown += new System.EventHandler(this.DAPFocusStackingSettingDlg_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.param1TrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.param2TrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.param3TrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Button selectButton;
        private Button executeButton;
        private CheckBox param4CheckBox;
        private Label param1Label;
        private Label param2Label;
        private Label param3Label;
        private Label dstFilePathLabel;
        private TextBox dstFilePathTextBox;
        /// <summary>
        /// Designer ranges are 0 to 3 for param1 and -2 to 2 for param2 and param3, each with
        /// LargeChange 1, so a page click also moves one step.
        /// </summary>
        private TrackBar param1TrackBar;
        private TrackBar param2TrackBar;
        private TrackBar param3TrackBar;
        private Button cancelButton;
        private Label numberOfFilesLabel;
        private Label param1OptionalLabel;
        private Label param2OptionalLabel;
        private Label param3OptionalLabel;
        private Label param4OptionalLabel;
        private Label dstFilePathOptionalLabel;

        #endregion

        #endregion
    }
}
