/*
 * Builds a WinForms settings panel: a flow layout panel holding a group box with one button, whose
 * designer placeholder captions are then replaced with localized resource strings. Clicking the
 * button calls Send(true) on the DAPCameraSurveyProgram singleton.
 */
using System;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Model;

using DAPStringResources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.CustomControl.SettingDlgSubPanel
{
	/// <summary>
	/// 設定ダイアログ（カメラアンケートプログラムパネル）
	/// </summary>
	public class DAPSettingsDlgCameraSurveyProgramPanel : UserControl
	{
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private FlowLayoutPanel cameraSurveyProgramFlowLayoutPanel;
		private GroupBox cameraSurveyProgramGroupBox;
		private Button changeCameraSurveyProgramAgreementStatusButton;

		public DAPSettingsDlgCameraSurveyProgramPanel()
		{
			this.InitializeComponent();
			// Must follow InitializeComponent, because the controls whose text it sets are created
			// there.
			this.SetText();
		}

		/// <summary>
		/// 「カメラアンケートプログラムへのアカウント設定」ボタンをクリックしたときのハンドル
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void changeCameraSurveyProgramAgreementStatusButton_Click(object sender, EventArgs e)
		{
			// Passes true on every click.
			DAPCameraSurveyProgram.Instance.Send(true);
		}

		/// <summary>
		/// テキストコンポーネントにテキストをセットする
		/// </summary>
		private void SetText()
		{
			this.cameraSurveyProgramGroupBox.Text = DAPStringResources.LOCAL1519;
			this.changeCameraSurveyProgramAgreementStatusButton.Text = DAPStringResources.LOCAL1520_E;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップする
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			// The base call disposes the child controls registered through Controls.Add.
			base.Dispose(disposing);
		}

		/// <summary>
		/// コンポーネントを初期化する
		/// </summary>
		private void InitializeComponent()
		{
			this.cameraSurveyProgramFlowLayoutPanel = new FlowLayoutPanel();
			this.cameraSurveyProgramGroupBox = new GroupBox();
			this.changeCameraSurveyProgramAgreementStatusButton = new Button();
			this.cameraSurveyProgramFlowLayoutPanel.SuspendLayout();
			this.cameraSurveyProgramGroupBox.SuspendLayout();
			this.SuspendLayout();
			//
			// cameraSurveyProgramFlowLayoutPanel
			//
			this.cameraSurveyProgramFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
			this.cameraSurveyProgramFlowLayoutPanel.Controls.Add(this.cameraSurveyProgramGroupBox);
			this.cameraSurveyProgramFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.cameraSurveyProgramFlowLayoutPanel.Margin = new Padding(0);
			this.cameraSurveyProgramFlowLayoutPanel.Name = "cameraSurveyProgramFlowLayoutPanel";
			this.cameraSurveyProgramFlowLayoutPanel.Size = new System.Drawing.Size(768, 520);
			this.cameraSurveyProgramFlowLayoutPanel.TabIndex = 0;
			//
			// cameraSurveyProgramGroupBox
			//
			this.cameraSurveyProgramGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cameraSurveyProgramGroupBox.Controls.Add(this.changeCameraSurveyProgramAgreementStatusButton);
			this.cameraSurveyProgramGroupBox.Location = new System.Drawing.Point(5, 5);
			this.cameraSurveyProgramGroupBox.Margin = new Padding(5);
			this.cameraSurveyProgramGroupBox.Name = "cameraSurveyProgramGroupBox";
			this.cameraSurveyProgramGroupBox.Size = new System.Drawing.Size(756, 50);
			this.cameraSurveyProgramGroupBox.TabIndex = 0;
			this.cameraSurveyProgramGroupBox.TabStop = false;
			this.cameraSurveyProgramGroupBox.Text = "*cameraSurveyProgramGroupBox";
			//
			// changeCameraSurveyProgramAgreementStatusButton
			//
			this.changeCameraSurveyProgramAgreementStatusButton.Location = new System.Drawing.Point(10, 20);
			this.changeCameraSurveyProgramAgreementStatusButton.Name = "changeCameraSurveyProgramAgreementStatusButton";
			this.changeCameraSurveyProgramAgreementStatusButton.Size = new System.Drawing.Size(200, 23);
			this.changeCameraSurveyProgramAgreementStatusButton.TabIndex = 0;
			this.changeCameraSurveyProgramAgreementStatusButton.Text = "*changeCameraSurveyProgramAgreementStatusButton";
			this.changeCameraSurveyProgramAgreementStatusButton.UseVisualStyleBackColor = true;
			this.changeCameraSurveyProgramAgreementStatusButton.Click += new EventHandler(this.changeCameraSurveyProgramAgreementStatusButton_Click);
			//
			// DAPSettingsDlgCameraSurveyProgramPanel
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.cameraSurveyProgramFlowLayoutPanel);
			this.Name = "DAPSettingsDlgCameraSurveyProgramPanel";
			this.Size = new System.Drawing.Size(768, 520);
			this.cameraSurveyProgramFlowLayoutPanel.ResumeLayout(false);
			this.cameraSurveyProgramGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
