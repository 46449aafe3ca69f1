/*
 * Opens up to three image files into develop-process slots and shows a thumbnail and file name for
 * each, so the user can choose the images for an HDR run. The constructor opens any paths passed
 * in, and the Load handler draws their thumbnails. Each browse click replaces one slot and redraws
 * its thumbnail. Load and every click then run the same three refreshes: file-name labels, which
 * browse buttons are enabled, and whether auto-alignment is offered. The array index ties each
 * slot to its picture box, label and browse button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Selnevel.Jalletor.Dsf.Image;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.View.Dialog
{
	/// <summary>
	/// Lets the user pick up to three images for HDR; SelectedFiles always has three slots, null
	/// meaning empty. The dialog disposes thumbnails, but not the DSFDevelopProcess objects, which
	/// stay with the caller.
	/// </summary>
	public class DAPSelectHDRImageDialog : DAPDialog
	{

		private Label labelFileName0;
		private Button buttonSelectFile0;
		private CheckBox checkBoxApplyAutoAlignment;
		private Button buttonStartHDRProcess;
		private Button buttonClose;
		private GroupBox groupBoxFile1;
		private GroupBox groupBoxFile2;
		private Button buttonSelectFile1;
		private Label labelFileName1;
		private GroupBox groupBoxFile3;
		private Button buttonSelectFile2;
		private Label labelFileName2;
		private OpenFileDialog openFileDialog;

		private PictureBox pictureBox0;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private Label labelAutoAlignmentNotice;


		/// <summary>
		/// Index i matches pictureBoxi, labelFileNamei and buttonSelectFilei, and the UI methods
		/// rely on this pairing.
		/// </summary>
		public DSFDevelopProcess[] SelectedFiles { get; private set; }
		/// <summary>
		/// False whenever the checkbox is disabled, even if it was left checked.
		/// </summary>
		public bool UseAutoAlign { get { return checkBoxApplyAutoAlignment.Enabled && checkBoxApplyAutoAlignment.Checked; } }

		/// <summary>
		/// With no arguments, files is an empty array, so every slot stays null; files are opened
		/// here, but thumbnails and labels are only filled in by the Load handler.
		/// </summary>
		public DAPSelectHDRImageDialog(params string[] files)
			:base()
		{
			InitializeComponent();
			SetText();

			SelectedFiles = new DSFDevelopProcess[3];
			// Extra paths beyond three are ignored; a slot stays null if its file could not be
			// opened.
			for (int i = 0; i < SelectedFiles.Length && i < files.Length; i++) {
				SelectedFiles[i] = CreateDevelopProcess(files[i]);
			}
		}

		/// <summary>
		/// All three browse buttons share this handler, and the sender picks the slot; cancelling
		/// the file dialog leaves the slot and the UI unchanged.
		/// </summary>
		private void buttonSelectFile_Click(object sender, EventArgs e)
		{
			string selectedFilePath = string.Empty;

			if (openFileDialog.ShowDialog() != DialogResult.OK) {
				return;
			}
			
			selectedFilePath = openFileDialog.FileName;

			if (sender == buttonSelectFile0) {
				SetSelectedFile(pictureBox0, selectedFilePath, ref SelectedFiles[0]);
			} else if(sender == buttonSelectFile1) {
				SetSelectedFile(pictureBox1, selectedFilePath, ref SelectedFiles[1]);
			} else if (sender == buttonSelectFile2) {
				SetSelectedFile(pictureBox2, selectedFilePath, ref SelectedFiles[2]);
			}

			// All three refreshes run after every change, because a new or failed slot can change
			// the labels, the enabled buttons and the alignment check at once.
			UpdateFileNameLabel();
			UpdateOpenFileButtonEnable();
			UpdateApplyAutoAlignmentCheckBoxEnable();
		}

		private DSFDevelopProcess CreateDevelopProcess(string filePath)
		{
			DSFDevelopProcess process = null;

			try {
				// An exception from Create is not caught here; the finally block still releases an
				// invalid object before the exception reaches the caller.
				DSFDevelopProcess.Create(filePath, out process);
			}
			finally {
				// A process object with an invalid handle is disposed and replaced by null, so
				// callers only ever see null or a usable object.
				if (process != null && !process.IsHandleValid) {
					process.Dispose();
					process = null;
				}
			}

			return process;
		}

		/// <summary>
		/// Draws thumbnails only for slots the constructor managed to open; the switch maps each
		/// slot index to its picture box.
		/// </summary>
		private void DAPSelectHDRImageDialog_Load(object sender, EventArgs e)
		{
			for (int i = 0; i < SelectedFiles.Length; i++){
				if (SelectedFiles[i] != null) {
					switch (i) {
						case 0:
						SetPictureBoxImage(pictureBox0, SelectedFiles[i]);
							break;
						case 1:
						SetPictureBoxImage(pictureBox1, SelectedFiles[i]);
							break;
						case 2:
						SetPictureBoxImage(pictureBox2, SelectedFiles[i]);
						break;
					}
				}
			}

			UpdateFileNameLabel();
			UpdateOpenFileButtonEnable();
			UpdateApplyAutoAlignmentCheckBoxEnable();
		}
		
		/// <summary>
		/// The thumbnail is requested at the picture box size, 180x180 in the designer layout.
		/// </summary>
		private void SetPictureBoxImage(PictureBox pictureBox, DSFDevelopProcess selectedFile)
		{
			Bitmap drawingArea = null;

			try {
				// A non-zero result leaves the previous thumbnail in place.
				if (selectedFile.GetRawThumbnail(pictureBox.Size, out drawingArea) == 0) {
					if (pictureBox.BackgroundImage != null) {
						pictureBox.BackgroundImage.Dispose();
						pictureBox.BackgroundImage = null;
					}
					pictureBox.BackgroundImage = drawingArea;
				}
			}
			catch {
					// Clearing the image also lets the finally block dispose any bitmap that was
					// just returned.
					pictureBox.BackgroundImage = null;
			}
			finally {
				// The new bitmap is disposed only if it was not attached to the picture box.
				if (pictureBox.BackgroundImage == null) {
					if (drawingArea != null) {
						drawingArea.Dispose();
					}
				}
			}
		}


		/// <summary>
		/// The slot is passed by ref so the array element itself is replaced, not a copy.
		/// </summary>
		private void SetSelectedFile(PictureBox pictureBox, string filePath, ref DSFDevelopProcess selectedFile)
		{
			// The old process in this slot is released before the new file is opened; if the new
			// file fails, the slot becomes null.
			if (selectedFile != null) {
				selectedFile.Dispose();
				selectedFile = null;
			}

			selectedFile = CreateDevelopProcess(filePath);
			// When CreateDevelopProcess returned null, the call throws inside the try and the
			// thumbnail is cleared.
			SetPictureBoxImage(pictureBox, selectedFile);
		}


		#region - UI -


		private void SetText()
		{
		}


		/// <summary>
		/// Enables auto-alignment only for two or more selected images whose property 196864u
		/// rectangles share one size, taken from slot 0. E.g. 6000x4000 and 6000x4000 enable it;
		/// 6000x4000 and 4000x6000 disable it and show the notice.
		/// </summary>
		private void UpdateApplyAutoAlignmentCheckBoxEnable()
		{
			// cacheSize holds the reference size from slot 0, and cacheSizeMatchCnt counts every
			// non-null slot, whether its size matches or not.
			Size cacheSize = Size.Empty;
			int cacheSizeMatchCnt = 0;

			try {
				for (int i = 0; i < SelectedFiles.Length; i++){
					if (SelectedFiles[i] != null) {
						cacheSizeMatchCnt++;
						JalletorRect imageRect = default(JalletorRect);
						SelectedFiles[i].GetPropertyDataWithID(196864u, out imageRect);
						// Slot 0 fills the reference size; any later slot must match it, so with
						// slot 0 empty every size mismatches Size.Empty.
						if (cacheSize == Size.Empty && i == 0) {
							cacheSize.Width = imageRect.size.width;
							cacheSize.Height = imageRect.size.height;
						} else
							if (cacheSize.Width != imageRect.size.width || cacheSize.Height != imageRect.size.height) {
							cacheSize = Size.Empty;
							break;
						}
					}
				}
			}catch{
				// A failed property read is treated as a size mismatch.
				cacheSize = Size.Empty;
			}

			// E.g. slots 0 and 1 with equal sizes give a count of 2 and a non-empty size, so the
			// checkbox is enabled. Only slot 0 filled gives a count of 1, so it is disabled.
			checkBoxApplyAutoAlignment.Enabled = (cacheSizeMatchCnt >= 2) && (cacheSize != Size.Empty);

			if (!checkBoxApplyAutoAlignment.Enabled) {
				// Unchecked when disabled so a stale check cannot come back once it is enabled
				// again.
				checkBoxApplyAutoAlignment.Checked = false;
			}
			// The notice shows only when at least two images are chosen but alignment is
			// unavailable; with a single image it stays hidden.
			labelAutoAlignmentNotice.Visible = ((cacheSizeMatchCnt >= 2) && !checkBoxApplyAutoAlignment.Enabled);


		}
		/// <summary>
		/// An empty slot shows an empty label, and a filled slot shows only the file name without
		/// its folder.
		/// </summary>
		private void UpdateFileNameLabel()
		{
			labelFileName0.Text = (SelectedFiles[0] != null) ? Path.GetFileName(SelectedFiles[0].FilePath) : string.Empty;
			labelFileName1.Text = (SelectedFiles[1] != null) ? Path.GetFileName(SelectedFiles[1].FilePath) : string.Empty;
			labelFileName2.Text = (SelectedFiles[2] != null) ? Path.GetFileName(SelectedFiles[2].FilePath) : string.Empty;
		}

		/// <summary>
		/// Slots fill in order: a slot's button is enabled only once the slot before it holds a
		/// file.
		/// </summary>
		private void UpdateOpenFileButtonEnable()
		{
			buttonSelectFile0.Enabled = true;
			buttonSelectFile1.Enabled = (SelectedFiles[0] != null);
			buttonSelectFile2.Enabled = (SelectedFiles[1] != null);
		}

		#endregion

		#region - designer -



		/// <summary>
		/// Thumbnails are disposed here because the picture boxes do not own their background
		/// images.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (pictureBox0.BackgroundImage != null) {
				pictureBox0.BackgroundImage.Dispose();
				pictureBox0.BackgroundImage = null;
			}
			if (pictureBox1.BackgroundImage != null) {
				pictureBox1.BackgroundImage.Dispose();
				pictureBox1.BackgroundImage = null;
			}
			if (pictureBox2.BackgroundImage != null) {
				pictureBox2.BackgroundImage.Dispose();
				pictureBox2.BackgroundImage = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out three identical group boxes, each holding a picture box, a label and a browse
		/// button. The start and close buttons set DialogResult OK and Cancel and are the Accept
		/// and Cancel buttons, so closing through them needs no click handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelFileName0 = new System.Windows.Forms.Label();
			this.buttonSelectFile0 = new System.Windows.Forms.Button();
			this.checkBoxApplyAutoAlignment = new System.Windows.Forms.CheckBox();
			this.buttonStartHDRProcess = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBoxFile1 = new System.Windows.Forms.GroupBox();
			this.pictureBox0 = new System.Windows.Forms.PictureBox();
			this.groupBoxFile2 = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.buttonSelectFile1 = new System.Windows.Forms.Button();
			this.labelFileName1 = new System.Windows.Forms.Label();
			this.groupBoxFile3 = new System.Windows.Forms.GroupBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.buttonSelectFile2 = new System.Windows.Forms.Button();
			this.labelFileName2 = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.labelAutoAlignmentNotice = new System.Windows.Forms.Label();
			this.groupBoxFile1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).BeginInit();
			this.groupBoxFile2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBoxFile3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// labelFileName0
			// 
			this.labelFileName0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelFileName0.Location = new System.Drawing.Point(6, 201);
			this.labelFileName0.Name = "labelFileName0";
			this.labelFileName0.Size = new System.Drawing.Size(180, 23);
			this.labelFileName0.TabIndex = 0;
			this.labelFileName0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonSelectFile0
			// 
			this.buttonSelectFile0.Location = new System.Drawing.Point(111, 227);
			this.buttonSelectFile0.Name = "buttonSelectFile0";
			this.buttonSelectFile0.Size = new System.Drawing.Size(75, 23);
			this.buttonSelectFile0.TabIndex = 1;
			this.buttonSelectFile0.Text = "参照...";
			this.buttonSelectFile0.UseVisualStyleBackColor = true;
			this.buttonSelectFile0.Click += new System.EventHandler(this.buttonSelectFile_Click);
			// 
			// checkBoxApplyAutoAlignment
			// 
			this.checkBoxApplyAutoAlignment.AutoSize = true;
			this.checkBoxApplyAutoAlignment.Location = new System.Drawing.Point(12, 274);
			this.checkBoxApplyAutoAlignment.Name = "checkBoxApplyAutoAlignment";
			this.checkBoxApplyAutoAlignment.Size = new System.Drawing.Size(132, 16);
			this.checkBoxApplyAutoAlignment.TabIndex = 3;
			this.checkBoxApplyAutoAlignment.Text = "自動位置合わせを行う";
			this.checkBoxApplyAutoAlignment.UseVisualStyleBackColor = true;
			// 
			// buttonStartHDRProcess
			// 
			this.buttonStartHDRProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonStartHDRProcess.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonStartHDRProcess.Location = new System.Drawing.Point(282, 310);
			this.buttonStartHDRProcess.Name = "buttonStartHDRProcess";
			this.buttonStartHDRProcess.Size = new System.Drawing.Size(156, 23);
			this.buttonStartHDRProcess.TabIndex = 5;
			this.buttonStartHDRProcess.Text = "HDR開始";
			this.buttonStartHDRProcess.UseVisualStyleBackColor = true;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(444, 310);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(156, 23);
			this.buttonClose.TabIndex = 6;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// groupBoxFile1
			// 
			this.groupBoxFile1.Controls.Add(this.pictureBox0);
			this.groupBoxFile1.Controls.Add(this.buttonSelectFile0);
			this.groupBoxFile1.Controls.Add(this.labelFileName0);
			this.groupBoxFile1.Location = new System.Drawing.Point(12, 12);
			this.groupBoxFile1.Name = "groupBoxFile1";
			this.groupBoxFile1.Size = new System.Drawing.Size(192, 256);
			this.groupBoxFile1.TabIndex = 0;
			this.groupBoxFile1.TabStop = false;
			// 
			// pictureBox0
			// 
			this.pictureBox0.BackColor = System.Drawing.Color.DimGray;
			this.pictureBox0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox0.ImageLocation = "";
			this.pictureBox0.Location = new System.Drawing.Point(6, 18);
			this.pictureBox0.Name = "pictureBox0";
			this.pictureBox0.Size = new System.Drawing.Size(180, 180);
			this.pictureBox0.TabIndex = 3;
			this.pictureBox0.TabStop = false;
			// 
			// groupBoxFile2
			// 
			this.groupBoxFile2.Controls.Add(this.pictureBox1);
			this.groupBoxFile2.Controls.Add(this.buttonSelectFile1);
			this.groupBoxFile2.Controls.Add(this.labelFileName1);
			this.groupBoxFile2.Location = new System.Drawing.Point(210, 12);
			this.groupBoxFile2.Name = "groupBoxFile2";
			this.groupBoxFile2.Size = new System.Drawing.Size(192, 256);
			this.groupBoxFile2.TabIndex = 1;
			this.groupBoxFile2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.DimGray;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox1.ImageLocation = "";
			this.pictureBox1.Location = new System.Drawing.Point(6, 18);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(180, 180);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// buttonSelectFile1
			// 
			this.buttonSelectFile1.Location = new System.Drawing.Point(111, 227);
			this.buttonSelectFile1.Name = "buttonSelectFile1";
			this.buttonSelectFile1.Size = new System.Drawing.Size(75, 23);
			this.buttonSelectFile1.TabIndex = 1;
			this.buttonSelectFile1.Text = "参照...";
			this.buttonSelectFile1.UseVisualStyleBackColor = true;
			this.buttonSelectFile1.Click += new System.EventHandler(this.buttonSelectFile_Click);
			// 
			// labelFileName1
			// 
			this.labelFileName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelFileName1.Location = new System.Drawing.Point(6, 201);
			this.labelFileName1.Name = "labelFileName1";
			this.labelFileName1.Size = new System.Drawing.Size(180, 23);
			this.labelFileName1.TabIndex = 0;
			this.labelFileName1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBoxFile3
			// 
			this.groupBoxFile3.Controls.Add(this.pictureBox2);
			this.groupBoxFile3.Controls.Add(this.buttonSelectFile2);
			this.groupBoxFile3.Controls.Add(this.labelFileName2);
			this.groupBoxFile3.Location = new System.Drawing.Point(408, 12);
			this.groupBoxFile3.Name = "groupBoxFile3";
			this.groupBoxFile3.Size = new System.Drawing.Size(192, 256);
			this.groupBoxFile3.TabIndex = 2;
			this.groupBoxFile3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.DimGray;
			this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox2.ImageLocation = "";
			this.pictureBox2.Location = new System.Drawing.Point(6, 18);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(180, 180);
			this.pictureBox2.TabIndex = 3;
			this.pictureBox2.TabStop = false;
			// 
			// buttonSelectFile2
			// 
			this.buttonSelectFile2.Location = new System.Drawing.Point(111, 227);
			this.buttonSelectFile2.Name = "buttonSelectFile2";
			this.buttonSelectFile2.Size = new System.Drawing.Size(75, 23);
			this.buttonSelectFile2.TabIndex = 1;
			this.buttonSelectFile2.Text = "参照...";
			this.buttonSelectFile2.UseVisualStyleBackColor = true;
			this.buttonSelectFile2.Click += new System.EventHandler(this.buttonSelectFile_Click);
			// 
			// labelFileName2
			// 
			this.labelFileName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelFileName2.Location = new System.Drawing.Point(6, 201);
			this.labelFileName2.Name = "labelFileName2";
			this.labelFileName2.Size = new System.Drawing.Size(180, 23);
			this.labelFileName2.TabIndex = 0;
			this.labelFileName2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// openFileDialog
			// 
			this.openFileDialog.ReadOnlyChecked = true;
			// 
			// labelAutoAlignmentNotice
			// 
			this.labelAutoAlignmentNotice.AutoSize = true;
			this.labelAutoAlignmentNotice.Location = new System.Drawing.Point(10, 293);
			this.labelAutoAlignmentNotice.Name = "labelAutoAlignmentNotice";
			this.labelAutoAlignmentNotice.Size = new System.Drawing.Size(35, 12);
			this.labelAutoAlignmentNotice.TabIndex = 4;
			this.labelAutoAlignmentNotice.Text = "label1";
			// 
			// DAPSelectHDRImageDialog
			// 
			this.AcceptButton = this.buttonStartHDRProcess;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(612, 345);
			this.Controls.Add(this.labelAutoAlignmentNotice);
			this.Controls.Add(this.groupBoxFile3);
			this.Controls.Add(this.groupBoxFile2);
			this.Controls.Add(this.groupBoxFile1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonStartHDRProcess);
			this.Controls.Add(this.checkBoxApplyAutoAlignment);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DAPSelectHDRImageDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "画像選択画面";
			this.Load += new System.EventHandler(this.DAPSelectHDRImageDialog_Load);
			this.groupBoxFile1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).EndInit();
			this.groupBoxFile2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBoxFile3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
