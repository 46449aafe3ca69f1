/*
 * Loads a script file's source-image folder and save settings, stacks the images through
 * DSFFocusStackingToolProcess, lets the user paint local corrections from a chosen source image,
 * previews the result or a source, and saves the result. The constructor's order matters: controls
 * first, then user settings, then the script, then applying the settings, and last the button
 * state. The fields process, displayImage, displayRect and scrollOffset are shared by the preview,
 * mouse and save handlers, and displayRect is also the mapping from preview coordinates to image
 * pixels. User settings are read from an XML file at start and written back on close. Save
 * settings are read from the script and, after a successful save, written back into the same
 * script file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Jalletor4FocusStackingTool.Properties;
using Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl;
using Selnevel.Jalletor.Jalletor4FocusStackingTool.View.Dialog;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using DRE = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool
{
    /// <summary>
    /// メインウィンドウ
    /// スクリプトの素材画像を読み込み、合成 (範囲の広さ・ぼかしは UserSettingsData に保持)、
    /// 局所補正、プレビュー、DAPSaveFileDialog による保存を行う。
    /// </summary>
    public class MainWindow : Form
    {
        #region 定数

        /// <summary>
        /// 保存ダイアログのファイルの種類 (フィルタの並び順)
        /// </summary>
        private static readonly DAPSaveFileType[] SaveFileTypes = { DAPSaveFileType.ExifJPEG, DAPSaveFileType.ExifTIFF8 };

        /// <summary>
        /// 保存ダイアログのファイルの種類ごとの既定の拡張子
        /// </summary>
        private static readonly string[] SaveFileExtensions = { "jpg", "tif" };

        /// <summary>
        /// 表示倍率コンボボックスの倍率 (0 は全体表示)
        /// </summary>
        private static readonly float[] ViewScales = { 0f, 1f, 2f, 3f, 4f };

        /// <summary>範囲の広さの最小値</summary>
        private const int RadiusMin = 1;
        /// <summary>範囲の広さの最大値</summary>
        private const int RadiusMax = 500;
        /// <summary>範囲のぼかしの最小値 (%)</summary>
        private const int FeatherMin = 0;
        /// <summary>範囲のぼかしの最大値 (%)</summary>
        private const int FeatherMax = 100;

        #endregion

        #region フィールド

        /// <summary>MWare</summary>
        private readonly DSF dsf;
        /// <summary>スクリプトファイルのパス</summary>
        private readonly string scriptPath;
        /// <summary>合成処理 (素材画像が読めなければ null)</summary>
        private DSFFocusStackingToolProcess process;
        /// <summary>表示中の画像</summary>
        private Bitmap displayImage;
        /// <summary>表示中の画像の描画先 (プレビューのクライアント座標)</summary>
        private RectangleF displayRect = RectangleF.Empty;
        /// <summary>拡大表示時のスクロール位置 (画像の左上からの表示開始位置、画面画素)</summary>
        private Point scrollOffset = Point.Empty;
        /// <summary>移動ドラッグの開始点</summary>
        private Point? dragStart;

        // 保存の設定 (スクリプトから読み、保存後にスクリプトへ書き戻す)
        private int saveJpegQuality = 10;
        private int saveResolution = JALLETORConst.ResolutionDefault;
        private bool saveWithICCProfile = false;
        private bool saveWithFixedAspect = true;
        private string saveOutputFolder = string.Empty;
        private JalletorSaveOutputType saveOutputType = JalletorSaveOutputType.DSAVE_OUTPUT_JPEG;
        private JalletorSaveImageSizeUnit saveImageSizeUnit = JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_PIXEL;
        /// <summary>
        /// Read from the script. When true, ParseScriptFile creates toolTip after a complete parse;
        /// otherwise toolTip stays null.
        /// </summary>
        private bool isTooltipEnabled = false;

        // コントロール
        private readonly PreviewPanel previewPanel = new PreviewPanel();
        private readonly ListBox imageListBox = new ListBox();
        private readonly Button stackButton = new Button();
        private readonly CheckBox moveButton = new CheckBox();
        private readonly CheckBox localCorrectionButton = new CheckBox();
        private readonly DAPComboBoxEx scaleComboBox = new DAPComboBoxEx();
        private readonly DAPRightAdjustLabel radiusLabel = new DAPRightAdjustLabel();
        private readonly DAPNumericTextBox radiusTextBox = new DAPNumericTextBox();
        private readonly DAPRightAdjustLabel featherLabel = new DAPRightAdjustLabel();
        private readonly DAPNumericTextBox featherTextBox = new DAPNumericTextBox();
        private readonly Button saveAsButton = new Button();
        private readonly Button closeButton = new Button();
        private ToolTip toolTip;

        #endregion

        #region プロパティ

        /// <summary>
        /// ユーザ設定
        /// </summary>
        public UserSettingsData UserSettings { get; private set; }

        /// <summary>
        /// ユーザ設定ファイルのパス
        /// </summary>
        private static string UserSettingsFilePath
        {
            // Rebuilt on every access from the data folder path and the settings file name.
            get { return Path.Combine(DSFUtility.GetJALLETOR4DataFolderPath(), UserSettingsData.FileName); }
        }

        /// <summary>
        /// 合成処理 (素材画像と合成結果)
        /// </summary>
        public DSFFocusStackingToolProcess Process
        {
            get { return process; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dsf">MWare</param>
        /// <param name="scriptPath">App が書いたスクリプトファイルのパス</param>
        public MainWindow(DSF dsf, string scriptPath)
        {
            this.dsf = dsf;
            this.scriptPath = scriptPath;

            // LoadUserSettings must run before ParseScriptFile. Selecting list index 1 there
            // raises ImageListBox_SelectedIndexChanged, which reaches UpdatePreviewLayout, and
            // UpdatePreviewLayout reads UserSettings.ViewScale. ApplyUserSettings then sets the
            // scale combo box, which lays the preview out again with the loaded scale.
            InitializeControls();
            LoadUserSettings();
            ParseScriptFile();
            ApplyUserSettings();
            UpdateControlState();
        }

        #region 初期化

        /// <summary>
        /// コントロールを作成して配置する
        /// </summary>
        private void InitializeControls()
        {
            // Paired with ResumeLayout(true) at the end, so the docked layout is computed once
            // after every control has been added.
            SuspendLayout();
            Text = DRE.LOCAL1901;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            MinimumSize = new Size(Settings.Default.MainWindow_MinWidth, Settings.Default.MainWindow_MinHeight);
            // Starting size only; ApplyUserSettings replaces it when saved bounds exist.
            Size = MinimumSize;
            KeyPreview = true;

            var toolBar = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                WrapContents = false,
                Padding = new Padding(4),
            };

            stackButton.Text = DRE.LOCAL1902;
            stackButton.AutoSize = true;
            stackButton.Click += StackButton_Click;

            moveButton.Text = DRE.LOCAL1909;
            // A check box drawn as a toggle button. Both mode buttons share
            // ModeButton_CheckedChanged, which keeps at most one of them checked.
            moveButton.Appearance = Appearance.Button;
            moveButton.AutoSize = true;
            moveButton.CheckedChanged += ModeButton_CheckedChanged;

            localCorrectionButton.Text = DRE.LOCAL1910;
            localCorrectionButton.Appearance = Appearance.Button;
            localCorrectionButton.AutoSize = true;
            localCorrectionButton.CheckedChanged += ModeButton_CheckedChanged;

            scaleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            scaleComboBox.Width = 90;
            // The item order must match ViewScales: index 0 is scale 0 (fit to the panel) and
            // indexes 1 to 4 are scales 1 to 4.
            scaleComboBox.Items.AddRange(new object[] { DRE.LOCAL1908, DRE.LOCAL1293, DRE.LOCAL1006, DRE.LOCAL1007, DRE.LOCAL1008 });
            scaleComboBox.SelectedIndexChanged += ScaleComboBox_SelectedIndexChanged;

            radiusLabel.Text = DRE.LOCAL1904;
            radiusLabel.LabelSize = new Size(60, 17);
            radiusLabel.UpdateRightAdjustSize();
            radiusLabel.Margin = new Padding(8, 8, 0, 0);
            radiusTextBox.Width = 50;
            radiusTextBox.Minimum = RadiusMin;
            radiusTextBox.Maximum = RadiusMax;
            radiusTextBox.MaxLength = RadiusMax.Length();
            radiusTextBox.FormatString = "#0";
            radiusTextBox.TextAlign = HorizontalAlignment.Right;
            // Both text boxes share one handler, and it reads both values. A commit from either
            // box therefore refreshes both Radius and Feather.
            radiusTextBox.NotifyLostFocus += RangeTextBox_NotifyLostFocus;

            featherLabel.Text = DRE.LOCAL1905;
            featherLabel.LabelSize = new Size(80, 17);
            featherLabel.UpdateRightAdjustSize();
            featherLabel.Margin = new Padding(8, 8, 0, 0);
            featherTextBox.Width = 50;
            featherTextBox.Minimum = FeatherMin;
            featherTextBox.Maximum = FeatherMax;
            featherTextBox.MaxLength = FeatherMax.Length();
            featherTextBox.FormatString = "#0";
            featherTextBox.TextAlign = HorizontalAlignment.Right;
            featherTextBox.NotifyLostFocus += RangeTextBox_NotifyLostFocus;

            saveAsButton.Text = DRE.LOCAL1903;
            saveAsButton.AutoSize = true;
            saveAsButton.Click += SaveAsButton_Click;

            closeButton.Text = DRE.LOCAL1911;
            closeButton.AutoSize = true;
            // Close goes through OnFormClosing, which stores the window position and writes the
            // user settings.
            closeButton.Click += (s, e) => Close();

            toolBar.Controls.AddRange(new Control[] { stackButton, moveButton, localCorrectionButton, scaleComboBox,
                radiusLabel, radiusTextBox, featherLabel, featherTextBox, saveAsButton, closeButton });

            imageListBox.Dock = DockStyle.Left;
            imageListBox.Width = 200;
            // Without an integral height the list box fills the whole docked height instead of
            // snapping to whole rows.
            imageListBox.IntegralHeight = false;
            imageListBox.SelectedIndexChanged += ImageListBox_SelectedIndexChanged;

            previewPanel.Dock = DockStyle.Fill;
            // This colour shows around the image wherever displayRect does not cover the panel,
            // such as the side margins in fit mode.
            previewPanel.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            previewPanel.Paint += PreviewPanel_Paint;
            // A resize recomputes the fit ratio or re-clamps the scroll offset for the new client
            // size.
            previewPanel.Resize += (s, e) => UpdatePreviewLayout();
            // The handlers take the coordinates of these mouse events as preview client
            // coordinates, the same space as displayRect.
            previewPanel._mousePanel.MouseDown += MousePanel_MouseDown;
            previewPanel._mousePanel.MouseMove += MousePanel_MouseMove;
            // Ends a drag; MouseMove does nothing while dragStart is null.
            previewPanel._mousePanel.MouseUp += (s, e) => dragStart = null;

            // Docking is laid out from the last-added control back to the first. The toolbar takes
            // the top, the list takes the left, and the preview, added first, fills what is left.
            Controls.Add(previewPanel);
            Controls.Add(imageListBox);
            Controls.Add(toolBar);
            ResumeLayout(true);
        }

        /// <summary>
        /// ユーザ設定を読み込む。読めなければ既定値を使う。
        /// </summary>
        private void LoadUserSettings()
        {
            // A missing file, XML that XmlSerializer rejects (InvalidOperationException) or a read
            // error all end with a fresh UserSettingsData holding default values.
            UserSettings = null;
            if (File.Exists(UserSettingsFilePath))
            {
                try
                {
                    var serializer = new XmlSerializer(typeof(UserSettingsData));
                    using (var reader = new StreamReader(UserSettingsFilePath))
                    {
                        UserSettings = (UserSettingsData)serializer.Deserialize(reader);
                    }
                }
                catch (InvalidOperationException)
                {
                    UserSettings = null;
                }
                catch (IOException)
                {
                    UserSettings = null;
                }
            }
            if (UserSettings == null)
            {
                UserSettings = new UserSettingsData();
            }
        }

        /// <summary>
        /// ユーザ設定を書き出す
        /// </summary>
        private void SaveUserSettings()
        {
            var serializer = new XmlSerializer(typeof(UserSettingsData));
            // false overwrites any existing file. Exceptions reach the caller, and OnFormClosing
            // catches the IO and access errors.
            using (var writer = new StreamWriter(UserSettingsFilePath, false))
            {
                serializer.Serialize(writer, UserSettings);
            }
        }

        /// <summary>
        /// ユーザ設定を画面に反映する
        /// </summary>
        private void ApplyUserSettings()
        {
            // An empty rectangle means no bounds were stored. Manual start position stops
            // CenterScreen from moving the restored bounds.
            if (!UserSettings.LastMainWindowBounds.IsEmpty)
            {
                StartPosition = FormStartPosition.Manual;
                Bounds = UserSettings.LastMainWindowBounds;
            }
            // A window stored while minimized reopens as Normal, so it never starts minimized.
            WindowState = UserSettings.LastMainWindowState == FormWindowState.Minimized ? FormWindowState.Normal : UserSettings.LastMainWindowState;

            // Values from the file may be out of range and are clamped back into the settings
            // object, so later saves store the clamped values. Example: Radius 0 becomes 1 and
            // Feather 150 becomes 100.
            UserSettings.Radius = JALLETORUtility.Clamp(UserSettings.Radius, RadiusMin, RadiusMax);
            UserSettings.Feather = JALLETORUtility.Clamp(UserSettings.Feather, FeatherMin, FeatherMax);
            radiusTextBox.Format(UserSettings.Radius, false);
            featherTextBox.Format(UserSettings.Feather, false);
            // The preview panel holds its own copies of radius and feather. They are updated here
            // and again in RangeTextBox_NotifyLostFocus.
            previewPanel._redius = UserSettings.Radius;
            previewPanel._feather = UserSettings.Feather;

            // An exact float match. ViewScale 2 gives index 2, and a value not in the table such
            // as 1.5 gives -1, so index 0 (fit) is used. The SelectedIndexChanged handler then
            // writes 0 back into ViewScale.
            int scaleIndex = Array.IndexOf(ViewScales, UserSettings.ViewScale);
            scaleComboBox.SelectedIndex = scaleIndex < 0 ? 0 : scaleIndex;
        }

        /// <summary>
        /// スクリプトを読み、素材画像と保存の設定を取り込む
        /// </summary>
        private void ParseScriptFile()
        {
            // The finally block disposes the script on every path, early returns included.
            DSFFocusStackingToolScript script = null;
            try
            {
                uint result = DSFFocusStackingToolScript.Create(scriptPath, out script);
                // Each early return leaves process null and the save fields at their defaults. It
                // also skips the tooltip block after finally.
                if (IsError(result))
                {
                    return;
                }
                string folderPath;
                if (IsError(script.GetFolderPath(out folderPath)))
                {
                    return;
                }

                // 保存の設定 (無い値は既定値のまま)
                int quality;
                // Each setting is read on its own, so a failed getter leaves only that field at
                // its default. Quality is clamped to 1..10, so 0 becomes 1 and 12 becomes 10.
                if (IsOK(script.GetSaveJpegQuality(out quality)))
                {
                    saveJpegQuality = JALLETORUtility.Clamp(quality, 1, 10);
                }
                int resolution;
                if (IsOK(script.GetSaveImageResolution(out resolution)))
                {
                    saveResolution = JALLETORUtility.Clamp(resolution, JALLETORConst.ResolutionMin, JALLETORConst.ResolutionMax);
                }
                bool flag;
                if (IsOK(script.GetSaveWithICCProfile(out flag)))
                {
                    saveWithICCProfile = flag;
                }
                if (IsOK(script.GetSaveWithFixedAspect(out flag)))
                {
                    saveWithFixedAspect = flag;
                }
                string outputFolder;
                if (IsOK(script.GetSaveOutputFolder(out outputFolder)))
                {
                    saveOutputFolder = outputFolder;
                }
                JalletorSaveOutputType outputType;
                if (IsOK(script.GetSaveOutputType(out outputType)))
                {
                    saveOutputType = outputType;
                }
                JalletorSaveImageSizeUnit unit;
                if (IsOK(script.GetSaveImageSizeUnit(out unit)))
                {
                    saveImageSizeUnit = unit;
                }
                if (IsOK(script.GetIsTooltipEnabled(out flag)))
                {
                    isTooltipEnabled = flag;
                }

                // 素材画像
                DSFFocusStackingToolProcess created;
                // On failure process stays null and a warning is shown. UpdateControlState, run at
                // the end of the constructor, then leaves the stack, local correction and save
                // buttons disabled.
                if (IsOK(DSFFocusStackingToolProcess.Create(folderPath, out created)))
                {
                    process = created;
                    // List index 0 is the stacked-result entry, and source image i sits at list
                    // index i + 1. ShowSelectedImage and LocalCorrect subtract 1 to undo this
                    // offset.
                    imageListBox.Items.Add(DRE.LOCAL1907);
                    foreach (string path in process.SourcePaths)
                    {
                        imageListBox.Items.Add(Path.GetFileName(path));
                    }
                    // Raises SelectedIndexChanged, so the first source image is loaded into the
                    // preview during construction.
                    imageListBox.SelectedIndex = 1;
                }
                else
                {
                    MessageBox.Show(this, DRE.LOCAL1912, DRE.LOCAL0001, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            finally
            {
                script?.Dispose();
            }

            if (isTooltipEnabled)
            {
                // Only the stack, local correction and save buttons get tooltips.
                toolTip = new ToolTip();
                toolTip.SetToolTip(stackButton, DRE.LOCAL1902);
                toolTip.SetToolTip(localCorrectionButton, DRE.LOCAL1910);
                toolTip.SetToolTip(saveAsButton, DRE.LOCAL1903);
            }
        }

        #endregion

        #region 合成と局所補正

        /// <summary>
        /// 範囲の広さ・ぼかしで合成し、合成結果を表示する
        /// </summary>
        /// <returns>合成できたか</returns>
        public bool RunStack()
        {
            // Returns false with no source images loaded. Nothing is shown or changed.
            if (process == null)
            {
                return false;
            }
            // The finally block restores the default cursor even if Stack throws.
            Cursor = Cursors.WaitCursor;
            uint result;
            try
            {
                // Uses the stored settings. These change only when a text box loses focus, so an
                // uncommitted edit is not used.
                result = process.Stack(UserSettings.Radius, UserSettings.Feather);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // On failure a warning is shown and the previous display and button state stay as they
            // were.
            if (IsError(result))
            {
                MessageBox.Show(this, DRE.LOCAL1912, DRE.LOCAL0001, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Setting SelectedIndex to the value it already has raises no event, so the result is
            // redrawn explicitly when the result entry is already selected. Otherwise the index
            // change raises ImageListBox_SelectedIndexChanged, which shows the result.
            if (imageListBox.SelectedIndex == 0)
            {
                ShowSelectedImage();
            }
            else
            {
                imageListBox.SelectedIndex = 0;
            }
            // Re-evaluates the buttons from process.IsStacked now that a stack has run.
            UpdateControlState();
            return true;
        }

        private void StackButton_Click(object sender, EventArgs e)
        {
            RunStack();
        }

        /// <summary>
        /// 範囲の広さ・ぼかしの確定
        /// </summary>
        private void RangeTextBox_NotifyLostFocus()
        {
            // Both values are re-read whichever box lost focus, and the cast truncates toward
            // zero. The new values take effect at the next stack or local correction, and nothing
            // is restacked here.
            UserSettings.Radius = (int)radiusTextBox.CurrentValue;
            UserSettings.Feather = (int)featherTextBox.CurrentValue;
            previewPanel._redius = UserSettings.Radius;
            previewPanel._feather = UserSettings.Feather;
        }

        /// <summary>
        /// 局所補正: ブラシの範囲の合成結果を、一覧で選んだ素材画像で置き換える
        /// </summary>
        private void LocalCorrect(Point screenPoint)
        {
            // Undoes the list's offset: the result entry (0) gives -1 and no selection gives -2,
            // and both stop the correction. A correction runs only while a source image is
            // selected.
            int sourceIndex = imageListBox.SelectedIndex - 1;
            if (process == null || !process.IsStacked || sourceIndex < 0 || displayRect.IsEmpty)
            {
                return;
            }
            // Example in fit mode: a 4000-pixel-wide image drawn 1000 wide gives scale 0.25. A
            // click at x = 300 with displayRect.X = 100 maps to image x = (300 - 100) / 0.25 =
            // 800. The int casts truncate, and points outside the image are passed on unchanged.
            float scale = displayRect.Width / process.ImageSize.Width;
            var imagePoint = new Point((int)((screenPoint.X - displayRect.X) / scale), (int)((screenPoint.Y - displayRect.Y) / scale));
            process.LocalCorrect(sourceIndex, imagePoint, UserSettings.Radius, UserSettings.Feather);
        }

        #endregion

        #region プレビュー

        /// <summary>
        /// 一覧で選んだ画像 (0: 合成結果、1 以降: 素材画像) を表示する
        /// </summary>
        private void ShowSelectedImage()
        {
            // The form owns the bitmap, so the previous one is disposed before it is replaced.
            displayImage?.Dispose();
            displayImage = null;
            int index = imageListBox.SelectedIndex;
            // Index 0 shows the stacked result, and index n shows source n - 1. With no selection
            // or no process, displayImage stays null and Paint draws only the background.
            if (process != null && index == 0)
            {
                displayImage = process.CreateResultBitmap();
            }
            else if (process != null && 0 < index)
            {
                displayImage = process.CreateSourceBitmap(index - 1);
            }
            // Recomputes displayRect for the current image and scale, then invalidates the
            // preview.
            UpdatePreviewLayout();
        }

        private void ImageListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedImage();
        }

        private void ScaleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Math.Max turns a cleared selection (-1) into index 0, the fit scale. Any scale
            // change resets the scroll to the image's top-left corner.
            UserSettings.ViewScale = ViewScales[Math.Max(0, scaleComboBox.SelectedIndex)];
            scrollOffset = Point.Empty;
            UpdatePreviewLayout();
        }

        /// <summary>
        /// 表示倍率から描画先を決め、プレビューパネルの倍率を合わせる
        /// </summary>
        private void UpdatePreviewLayout()
        {
            Size client = previewPanel.ClientSize;
            Size image = process != null ? process.ImageSize : Size.Empty;
            // An empty displayRect stops both painting and local correction. This happens when
            // there is no image or the panel has no client area, for example while the form is
            // minimized.
            if (image.IsEmpty || client.Width <= 0 || client.Height <= 0)
            {
                displayRect = RectangleF.Empty;
            }
            else if (UserSettings.ViewScale <= 0)
            {
                // Takes the smaller of the two ratios so the whole image fits. Example: client
                // 800x600 and image 4000x2000 give min(0.2, 0.3) = 0.2, so the image is drawn
                // 800x400 at (0, 100).
                float fit = Math.Min((float)client.Width / image.Width, (float)client.Height / image.Height);
                displayRect = new RectangleF((client.Width - image.Width * fit) / 2, (client.Height - image.Height * fit) / 2, image.Width * fit, image.Height * fit);
                // Tells the panel it is in fit mode and at which ratio, alongside the radius and
                // feather copies it holds.
                previewPanel._isPreviewRatioFit = true;
                previewPanel._fitRatio = fit;
            }
            else
            {
                float scale = UserSettings.ViewScale;
                float width = image.Width * scale;
                float height = image.Height * scale;
                // 画像が表示より小さい向きは中央に置き、大きい向きはスクロール位置から表示する
                scrollOffset.X = width <= client.Width ? 0 : JALLETORUtility.Clamp(scrollOffset.X, 0, (int)(width - client.Width));
                scrollOffset.Y = height <= client.Height ? 0 : JALLETORUtility.Clamp(scrollOffset.Y, 0, (int)(height - client.Height));
                // Example: an image 1000 wide at scale 2 is 2000 wide on an 800-wide client.
                // scrollOffset.X is clamped to 0..1200 and the image is drawn from x =
                // -scrollOffset.X. On a 2500-wide client it would be centred at x = 250.
                float x = width <= client.Width ? (client.Width - width) / 2 : -scrollOffset.X;
                float y = height <= client.Height ? (client.Height - height) / 2 : -scrollOffset.Y;
                // The origin can be negative. Paint draws the whole scaled image, and clipping to
                // the panel hides the parts outside.
                displayRect = new RectangleF(x, y, width, height);
                previewPanel._isPreviewRatioFit = false;
                // The fit ratio is reset to 1 in zoom mode. _viewScale is set only in this branch.
                previewPanel._fitRatio = 1;
                previewPanel._viewScale = scale;
            }
            // true also invalidates the child controls, such as the mouse panel laid over the
            // preview.
            previewPanel.Invalidate(true);
        }

        private void PreviewPanel_Paint(object sender, PaintEventArgs e)
        {
            if (displayImage != null && !displayRect.IsEmpty)
            {
                // The whole bitmap is scaled into displayRect on every paint; bilinear filtering
                // smooths the scaling.
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                e.Graphics.DrawImage(displayImage, displayRect);
            }
        }

        private void ModeButton_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the other button raises this handler again for that button. In that
            // nested call it is unchecked, so only the cursor update runs, and the outer call then
            // sets the same cursor.
            var button = (CheckBox)sender;
            if (button.Checked)
            {
                // 移動と局所補正はどちらか一方
                CheckBox other = button == moveButton ? localCorrectionButton : moveButton;
                other.Checked = false;
            }
            // Local correction wins over move when choosing the cursor, and with neither checked
            // the default cursor is used.
            if (localCorrectionButton.Checked)
            {
                previewPanel.MouseCursolChange(PreviewPanel.MouseCursor.Edit);
            }
            else if (moveButton.Checked)
            {
                previewPanel.MouseCursolChange(PreviewPanel.MouseCursor.Move);
            }
            else
            {
                previewPanel.MouseCursolChange(PreviewPanel.MouseCursor.Default);
            }
        }

        private void MousePanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // A left press always starts a drag. MouseMove then acts only while one of the mode
            // buttons is checked.
            dragStart = e.Location;
            if (localCorrectionButton.Checked)
            {
                // A single click applies one correction at the press point, before any movement.
                LocalCorrect(e.Location);
                ShowCorrectedResult();
            }
        }

        private void MousePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragStart == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            if (moveButton.Checked)
            {
                // Dragging 10 pixels right subtracts 10 from the offset, so the image follows the
                // mouse. dragStart is reset after every move so each step applies only the new
                // delta. In fit mode UpdatePreviewLayout ignores the offset, and the next scale
                // change resets it.
                scrollOffset.X -= e.X - dragStart.Value.X;
                scrollOffset.Y -= e.Y - dragStart.Value.Y;
                dragStart = e.Location;
                UpdatePreviewLayout();
            }
            else if (localCorrectionButton.Checked)
            {
                // Every move event applies another correction at the current point and rebuilds
                // the whole result bitmap. dragStart is not updated on this path.
                LocalCorrect(e.Location);
                ShowCorrectedResult();
            }
        }

        /// <summary>
        /// 局所補正の後、素材画像を選んだまま合成結果を表示し直す
        /// </summary>
        private void ShowCorrectedResult()
        {
            // The list keeps the source image selected, so further clicks keep correcting from
            // that source while the preview shows the result.
            if (process == null || !process.IsStacked)
            {
                return;
            }
            displayImage?.Dispose();
            displayImage = process.CreateResultBitmap();
            // No layout step is needed because the image size and displayRect are unchanged.
            previewPanel.Invalidate(true);
        }

        #endregion

        #region 保存

        private void SaveAsButton_Click(object sender, EventArgs e)
        {
            // The same condition that enables the save button in UpdateControlState.
            if (process == null || !process.IsStacked)
            {
                return;
            }
            // The initial file type comes from the script's last output type: TIFF gives 1 and
            // anything else gives 0. These are the same indexes used for SaveFileTypes and
            // SaveFileExtensions.
            int filterIndex = saveOutputType == JalletorSaveOutputType.DSAVE_OUTPUT_TIFF ? 1 : 0;
            // Description and pattern pairs separated by NUL characters, ending with an extra NUL.
            // The JPEG pair comes first and the TIFF pair second, matching SaveFileTypes.
            string filter = DRE.LOCAL0471 + "\0*.JPG;*.JPEG\0" + DRE.LOCAL0472 + "\0*.TIF\0" + "\0";
            // Example: a first source file "IMG_0001.JPG" proposes "IMG_0001_FS".
            string defaultFileName = Path.GetFileNameWithoutExtension(process.SourcePaths[0]) + "_FS";
            // An empty or missing stored folder fails Directory.Exists, so the first source
            // image's folder is used.
            string initialDir = Directory.Exists(saveOutputFolder) ? saveOutputFolder : Path.GetDirectoryName(process.SourcePaths[0]);

            // Both the size control and the dialog are disposed when this block ends, after the
            // save has used them.
            using (var sizeControl = CreateSizeControl(filterIndex))
            using (var dialog = new DAPSaveFileDialog(this, DRE.LOCAL1903, initialDir, SaveFileExtensions[filterIndex],
                defaultFileName, true, filter, filterIndex, sizeControl))
            {
                // Keeps the size control's file type in step with the type chosen in the dialog.
                // Indexes outside the table are ignored.
                dialog.NotifyFileTypeSelectedIndexChanged += (index) =>
                {
                    if (0 <= index && index < SaveFileTypes.Length)
                    {
                        sizeControl.FileType = SaveFileTypes[index];
                    }
                };
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // 使えないパス (長すぎる、ドットで始まる) は空で返り、保存しない
                string path = dialog.GetSelectedFilePath();
                if (string.IsNullOrEmpty(path))
                {
                    return;
                }
                // Clamps the chosen type to 0..1 before indexing SaveFileTypes.
                int selected = JALLETORUtility.Clamp(dialog.SelectedExtIndex, 0, SaveFileTypes.Length - 1);
                SaveStackedImage(path, SaveFileTypes[selected], sizeControl);
            }
        }

        /// <summary>
        /// 保存ダイアログに付ける出力設定 (画質、解像度、サイズ) を、スクリプトの保存設定で作る
        /// </summary>
        /// <param name="filterIndex">保存ダイアログのファイルの種類</param>
        public DAPSaveFileImageSizeControl CreateSizeControl(int filterIndex)
        {
            // Reads process.ImageSize, so it needs a loaded process. The only call here comes
            // after SaveAsButton_Click has checked it.
            var sizeControl = new DAPSaveFileImageSizeControl();
            // HEIF は書けないので選択肢から外す
            sizeControl.RemoveHEIF();
            sizeControl.VisibleFileTypeAndRecipe = false;
            sizeControl.FileType = SaveFileTypes[filterIndex];
            sizeControl.OriginalSize = process.ImageSize;
            sizeControl.Quality = saveJpegQuality;
            sizeControl.ConvertResolution = saveResolution;
            // The dialog always opens with size change turned off, which means the original size.
            sizeControl.ChangeImageSize = false;
            sizeControl.CheckFixSize = saveWithFixedAspect;
            sizeControl.CheckICCProfile = saveWithICCProfile;
            // The script's unit is mapped to the control's unit type and stored as its int value.
            sizeControl.ImageSizeUnit = (int)ToSizeUnitType(saveImageSizeUnit);
            sizeControl.SaveExifInfoLevel = DAPSaveExifInfoLevel.All;
            sizeControl.LoadSaveDlgSettings(false);
            return sizeControl;
        }

        /// <summary>
        /// 合成結果を出力設定のとおりに保存し、保存の設定をスクリプトへ書き戻す
        /// </summary>
        /// <param name="path">保存先</param>
        /// <param name="fileType">ファイルの種類 (ExifJPEG か ExifTIFF8)</param>
        /// <param name="sizeControl">出力設定</param>
        /// <returns>保存できたか</returns>
        public bool SaveStackedImage(string path, DAPSaveFileType fileType, DAPSaveFileImageSizeControl sizeControl)
        {
            // Only ExifTIFF8 maps to TIFF; every other type is saved as JPEG.
            JalletorSaveOutputType outputType = fileType == DAPSaveFileType.ExifTIFF8 ? JalletorSaveOutputType.DSAVE_OUTPUT_TIFF : JalletorSaveOutputType.DSAVE_OUTPUT_JPEG;
            // The converted size is used only when the user turned on size change; otherwise the
            // image is saved at full size.
            Size size = sizeControl.ChangeImageSize ? sizeControl.ConvertSize : process.ImageSize;
            uint result = process.Save(path, outputType, size, sizeControl.Quality, sizeControl.ConvertResolution);
            if (IsError(result))
            {
                // On failure the save fields and the script are left unchanged.
                MessageBox.Show(this, DRE.LOCAL1913, DRE.LOCAL0001, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // After a successful save, the dialog's choices and the saved file's folder become the
            // new save settings.
            saveJpegQuality = sizeControl.Quality;
            saveResolution = sizeControl.ConvertResolution;
            saveWithICCProfile = sizeControl.CheckICCProfile;
            saveWithFixedAspect = sizeControl.CheckFixSize;
            saveOutputType = outputType;
            saveImageSizeUnit = ToSaveImageSizeUnit(sizeControl.SelectedUnitType);
            saveOutputFolder = Path.GetDirectoryName(path);
            WriteBackScriptFile();
            return true;
        }

        /// <summary>
        /// 保存の設定をスクリプトへ書き戻す (App がツール終了後に読み戻す)
        /// </summary>
        private void WriteBackScriptFile()
        {
            DSFFocusStackingToolScript script = null;
            try
            {
                // The script is reopened from its path instead of being kept open. If it cannot be
                // opened, the new settings stay only in memory. isTooltipEnabled is not written
                // back.
                if (IsError(DSFFocusStackingToolScript.Create(scriptPath, out script)))
                {
                    return;
                }
                script.SetSaveJpegQuality(saveJpegQuality);
                script.SetSaveImageResolution(saveResolution);
                script.SetSaveWithICCProfile(saveWithICCProfile);
                script.SetSaveWithFixedAspect(saveWithFixedAspect);
                script.SetSaveOutputType(saveOutputType);
                script.SetSaveImageSizeUnit(saveImageSizeUnit);
                script.SetSaveOutputFolder(saveOutputFolder);
                // Always creates the file anew, replacing the script at the same path.
                script.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.DFILE_CREATE_ALWAYS);
            }
            finally
            {
                script?.Dispose();
            }
        }

        /// <summary>
        /// スクリプトの単位を出力設定の単位に
        /// </summary>
        private static DAPSaveFileImageSizeControl.SizeUnitType ToSizeUnitType(JalletorSaveImageSizeUnit unit)
        {
            // Only centimetres and inches have their own mapping, and anything else becomes
            // pixels. ToSaveImageSizeUnit is its inverse for these three units.
            switch (unit)
            {
                case JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_CENTIMETER: return DAPSaveFileImageSizeControl.SizeUnitType.Cm;
                case JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_INCH: return DAPSaveFileImageSizeControl.SizeUnitType.Inch;
                default: return DAPSaveFileImageSizeControl.SizeUnitType.Pixel;
            }
        }

        /// <summary>
        /// 出力設定の単位をスクリプトの単位に
        /// </summary>
        private static JalletorSaveImageSizeUnit ToSaveImageSizeUnit(DAPSaveFileImageSizeControl.SizeUnitType unit)
        {
            switch (unit)
            {
                case DAPSaveFileImageSizeControl.SizeUnitType.Cm: return JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_CENTIMETER;
                case DAPSaveFileImageSizeControl.SizeUnitType.Inch: return JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_INCH;
                default: return JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_PIXEL;
            }
        }

        #endregion

        #region 状態

        /// <summary>
        /// 素材画像・合成結果の有無でボタンの有効/無効を決める
        /// </summary>
        private void UpdateControlState()
        {
            // Stacking needs source images, while local correction and saving need a stacked
            // result. The move button and the scale combo box are never disabled here.
            bool hasImages = process != null;
            bool stacked = hasImages && process.IsStacked;
            stackButton.Enabled = hasImages;
            localCorrectionButton.Enabled = stacked;
            saveAsButton.Enabled = stacked;
        }

        /// <summary>
        /// 閉じるときにウィンドウ位置と設定を保存する
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base call runs the FormClosing handlers first. If one of them cancels, no
            // settings are stored.
            base.OnFormClosing(e);
            if (e.Cancel)
            {
                return;
            }
            UserSettings.LastMainWindowState = WindowState;
            // When maximized or minimized, RestoreBounds keeps the normal-state rectangle so the
            // next start restores a usable size.
            UserSettings.LastMainWindowBounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            try
            {
                // Only IO and access errors are caught here; any other exception from writing the
                // settings reaches the caller.
                SaveUserSettings();
            }
            catch (IOException)
            {
                // 設定が書けなくても終了は妨げない
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// 破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the bitmap, the stacking process and the tooltip. The base call
                // disposes the child controls.
                displayImage?.Dispose();
                displayImage = null;
                process?.Dispose();
                process = null;
                toolTip?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
