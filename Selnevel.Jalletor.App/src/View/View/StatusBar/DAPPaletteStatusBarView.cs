/*
 * Runs a status-bar strip of palette toggle buttons. The constructor builds the buttons and
 * subscribes to the controller's pane-checked notification. It then maps each palette name to its
 * button, registers mode-based disabling, attaches tooltips and hides the filter button. A click
 * flips that button's checked state and sends the palette name to the controller. A right-pane
 * notification in the main window resyncs every button from the layout manager. Disposal drops the
 * subscription and tooltips.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.View.StatusBar {
	public class DAPPaletteStatusBarView : DAPView {
		private System.ComponentModel.IContainer components;
		private DAPBitmapButton toolPaletteButton;
		private DAPBitmapButton filterButton;
		private DAPBitmapButton histogramButton;
		private DAPBitmapButton navigationButton;
		private DAPBitmapButton cameraButton;
		/// <summary>
		/// Palette name to button; the tooltip strings are matched to Values by position, so adding
		/// or reordering entries shifts which button gets which tooltip.
		/// </summary>
		private readonly Dictionary<string, DAPBitmapButton> paletteButtonList = new Dictionary<string, DAPBitmapButton>();

		public DAPPaletteStatusBarView(DAPController mainController) : base(mainController) {
			InitializeComponent();
			AddNotifyEventHadler();
			
			// パレットボタン
			this.paletteButtonList.Add("ToolPalette", this.toolPaletteButton);
			this.paletteButtonList.Add("FilterPalette", this.filterButton);
			this.paletteButtonList.Add("HistogramPalette", this.histogramButton);
			this.paletteButtonList.Add("NavigatorPalette", this.navigationButton);
			this.paletteButtonList.Add("CameraControlPalette", this.cameraButton);

			// Must follow the dictionary adds, because RegisterDisableControl indexes it by key
			// and would throw KeyNotFoundException on a missing name.
			RegisterDisableControl();

			// ToolTip
			DAPToolTipManager.Instance.SetToolTip(this, this.paletteButtonList.Values.ToArray(), new string[] {
						DAPStrings.Properties.Resources.LOCAL1145, DAPStrings.Properties.Resources.LOCAL1147, DAPStrings.Properties.Resources.LOCAL1149, DAPStrings.Properties.Resources.LOCAL1151, DAPStrings.Properties.Resources.LOCAL1153
			});
			// The filter button is hidden but stays in the dictionary, so its tooltip and disable
			// registration still apply.
			this.filterButton.Visible = false;
		}

		protected override void OnDisposed(object sender, System.EventArgs e) {
			base.OnDisposed(sender, e);
			// Unsubscribing here keeps the controller from calling back into a disposed view.
			this.RemoveNotifyEventHadler();
			DAPToolTipManager.Instance.RemoveToolTip(this);
		}

		// パレット表示／非表示切り替えボタン
		private void paletteButton_Click(object sender, System.EventArgs e) {
			DAPBitmapButton senderButton = sender as DAPBitmapButton;
			if (senderButton == null) return;

			// アイコンに紐づいたパレット名取得
			string paletteName = paletteButtonList.FirstOrDefault(item => item.Value.Equals(senderButton)).Key;
			if (paletteName.IsNullOrEmpty()) return;

			// The local state flips before the request, and the request's outcome is not read back
			// here. Later right-pane notifications resync the button with the layout manager.
			senderButton.IsChecked = !senderButton.IsChecked;
			mainController.EventChangePaletteShowHide.Request(paletteName, false);
		}

		// 無効化コントロールの登録処理
		private void RegisterDisableControl() {
			// モード等によって無効化されるコントロールの登録
			// セレクト編集モード、簡易チェックモード
			var filter_condition = DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode;
			RegisterDisableTargetItem(filter_condition, paletteButtonList["FilterPalette"]);
			// メイン編集モード、セレクト編集モード、簡易チェックモード
			var camera_ctl_condition = DAPTargetDisableConditions.MainEditMode | DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode;
			RegisterDisableTargetItem(camera_ctl_condition, paletteButtonList["CameraControlPalette"]);
		}

		// パレットの表示切替通知
		private void AddNotifyEventHadler() {
			this.mainController.EventContextMenuPaneChecked.Notify += NotifyContextMenuPaneChecked;
		}

		private void RemoveNotifyEventHadler() {
			this.mainController.EventContextMenuPaneChecked.Notify -= NotifyContextMenuPaneChecked;
		}

		/// <summary>
		/// The check argument is unused. Only a "RightPane" change while the main window is active
		/// triggers a resync of all buttons.
		/// </summary>
		private void NotifyContextMenuPaneChecked(string paneName, bool check) {
			if (DAPLayoutManager.Instance.ActiveWindowType == DAPWindowType.MainWindow) {
				if (paneName == "RightPane") {
					var names = paletteButtonList.Keys.ToList();
					names.ForEach(item => {
						UpdatePaletteButtonSelectStatus(item);
					});
				}
			}
		}

		private void UpdatePaletteButtonSelectStatus(string paletteName) {
			// The filter button is never resynced.
			if (paletteName.Equals("FilterPalette")) return;
			// ステータスバーのボタン状態と表示状況を合わせる
			DAPBitmapButton btn = null;
			this.paletteButtonList.TryGetValue(paletteName, out btn);
			if (btn != null) {
				// The property is written only on a mismatch. For example, IsChecked true with the
				// palette hidden sets it to false, while a match leaves it untouched.
				if (btn.IsChecked != DAPLayoutManager.Instance.IsShowPalette(paletteName)) {
					btn.IsChecked = DAPLayoutManager.Instance.IsShowPalette(paletteName);
				}
			}
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			cameraButton = new DAPBitmapButton();
			navigationButton = new DAPBitmapButton();
			histogramButton = new DAPBitmapButton();
			filterButton = new DAPBitmapButton();
			toolPaletteButton = new DAPBitmapButton();
			SuspendLayout();
			// 
			// cameraButton
			// 
			cameraButton.BorderColor = System.Drawing.Color.Empty;
			cameraButton.DrawBorder = false;
			cameraButton.IconDisable = null;
			cameraButton.IconDown = null;
			cameraButton.IconHover = null;
			cameraButton.IconNormal = null;
			cameraButton.IconOffest = -1;
			cameraButton.IconTextMargin = 0;
			cameraButton.IsChecked = false;
			cameraButton.IsValiableWidth = false;
			cameraButton.Location = new System.Drawing.Point(143, 0);
			cameraButton.Margin = new Padding(0);
			cameraButton.MaximumSize = new System.Drawing.Size(32, 31);
			cameraButton.MinimumSize = new System.Drawing.Size(32, 31);
			cameraButton.Name = "cameraButton";
			cameraButton.NormalDisableImage = Resources.Footer_BTN_CAMERA_D;
			cameraButton.NormalDisableImageLeft = null;
			cameraButton.NormalDisableImageRight = null;
			cameraButton.NormalDownImage = Resources.Footer_BTN_CAMERA_C;
			cameraButton.NormalDownImageLeft = null;
			cameraButton.NormalDownImageRight = null;
			cameraButton.NormalHoverImage = Resources.Footer_BTN_CAMERA_R;
			cameraButton.NormalHoverImageLeft = null;
			cameraButton.NormalHoverImageRight = null;
			cameraButton.NormalImage = Resources.Footer_BTN_CAMERA_N;
			cameraButton.NormalImageLeft = null;
			cameraButton.NormalImageRight = null;
			cameraButton.SelectDisableImage = Resources.Footer_BTN_CAMERA_D;
			cameraButton.SelectDisableImageLeft = null;
			cameraButton.SelectDisableImageRight = null;
			cameraButton.SelectDownImage = Resources.Footer_BTN_CAMERA_C;
			cameraButton.SelectDownImageLeft = null;
			cameraButton.SelectDownImageRight = null;
			cameraButton.Selected = false;
			cameraButton.SelectHoverImage = Resources.Footer_BTN_CAMERA_S;
			cameraButton.SelectHoverImageLeft = null;
			cameraButton.SelectHoverImageRight = null;
			cameraButton.SelectImage = Resources.Footer_BTN_CAMERA_S;
			cameraButton.SelectImageLeft = null;
			cameraButton.SelectImageRight = null;
			cameraButton.Size = new System.Drawing.Size(32, 31);
			cameraButton.TabIndex = 4;
			cameraButton.Toggle = false;
			cameraButton.UseVisualStyleBackColor = true;
			cameraButton.VisibleText = false;
			cameraButton.Click += paletteButton_Click;
			// 
			// navigationButton
			// 
			navigationButton.BorderColor = System.Drawing.Color.Empty;
			navigationButton.DrawBorder = false;
			navigationButton.IconDisable = null;
			navigationButton.IconDown = null;
			navigationButton.IconHover = null;
			navigationButton.IconNormal = null;
			navigationButton.IconOffest = -1;
			navigationButton.IconTextMargin = 0;
			navigationButton.IsChecked = false;
			navigationButton.IsValiableWidth = false;
			navigationButton.Location = new System.Drawing.Point(111, 0);
			navigationButton.Margin = new Padding(0);
			navigationButton.MaximumSize = new System.Drawing.Size(32, 31);
			navigationButton.MinimumSize = new System.Drawing.Size(32, 31);
			navigationButton.Name = "navigationButton";
			navigationButton.NormalDisableImage = Resources.Footer_BTN_NAVI_D;
			navigationButton.NormalDisableImageLeft = null;
			navigationButton.NormalDisableImageRight = null;
			navigationButton.NormalDownImage = Resources.Footer_BTN_NAVI_C;
			navigationButton.NormalDownImageLeft = null;
			navigationButton.NormalDownImageRight = null;
			navigationButton.NormalHoverImage = Resources.Footer_BTN_NAVI_R;
			navigationButton.NormalHoverImageLeft = null;
			navigationButton.NormalHoverImageRight = null;
			navigationButton.NormalImage = Resources.Footer_BTN_NAVI_N;
			navigationButton.NormalImageLeft = null;
			navigationButton.NormalImageRight = null;
			navigationButton.SelectDisableImage = Resources.Footer_BTN_NAVI_D;
			navigationButton.SelectDisableImageLeft = null;
			navigationButton.SelectDisableImageRight = null;
			navigationButton.SelectDownImage = Resources.Footer_BTN_NAVI_C;
			navigationButton.SelectDownImageLeft = null;
			navigationButton.SelectDownImageRight = null;
			navigationButton.Selected = false;
			navigationButton.SelectHoverImage = Resources.Footer_BTN_NAVI_S;
			navigationButton.SelectHoverImageLeft = null;
			navigationButton.SelectHoverImageRight = null;
			navigationButton.SelectImage = Resources.Footer_BTN_NAVI_S;
			navigationButton.SelectImageLeft = null;
			navigationButton.SelectImageRight = null;
			navigationButton.Size = new System.Drawing.Size(32, 31);
			navigationButton.TabIndex = 3;
			navigationButton.Toggle = false;
			navigationButton.UseVisualStyleBackColor = true;
			navigationButton.VisibleText = false;
			navigationButton.Click += paletteButton_Click;
			// 
			// histogramButton
			// 
			histogramButton.BorderColor = System.Drawing.Color.Empty;
			histogramButton.DrawBorder = false;
			histogramButton.IconDisable = null;
			histogramButton.IconDown = null;
			histogramButton.IconHover = null;
			histogramButton.IconNormal = null;
			histogramButton.IconOffest = -1;
			histogramButton.IconTextMargin = 0;
			histogramButton.IsChecked = false;
			histogramButton.IsValiableWidth = false;
			histogramButton.Location = new System.Drawing.Point(79, 0);
			histogramButton.Margin = new Padding(0);
			histogramButton.MaximumSize = new System.Drawing.Size(32, 31);
			histogramButton.MinimumSize = new System.Drawing.Size(32, 31);
			histogramButton.Name = "histogramButton";
			histogramButton.NormalDisableImage = Resources.Footer_BTN_HIST_D;
			histogramButton.NormalDisableImageLeft = null;
			histogramButton.NormalDisableImageRight = null;
			histogramButton.NormalDownImage = Resources.Footer_BTN_HIST_C;
			histogramButton.NormalDownImageLeft = null;
			histogramButton.NormalDownImageRight = null;
			histogramButton.NormalHoverImage = Resources.Footer_BTN_HIST_R;
			histogramButton.NormalHoverImageLeft = null;
			histogramButton.NormalHoverImageRight = null;
			histogramButton.NormalImage = Resources.Footer_BTN_HIST_N;
			histogramButton.NormalImageLeft = null;
			histogramButton.NormalImageRight = null;
			histogramButton.SelectDisableImage = Resources.Footer_BTN_HIST_D;
			histogramButton.SelectDisableImageLeft = null;
			histogramButton.SelectDisableImageRight = null;
			histogramButton.SelectDownImage = Resources.Footer_BTN_HIST_C;
			histogramButton.SelectDownImageLeft = null;
			histogramButton.SelectDownImageRight = null;
			histogramButton.Selected = false;
			histogramButton.SelectHoverImage = Resources.Footer_BTN_HIST_S;
			histogramButton.SelectHoverImageLeft = null;
			histogramButton.SelectHoverImageRight = null;
			histogramButton.SelectImage = Resources.Footer_BTN_HIST_S;
			histogramButton.SelectImageLeft = null;
			histogramButton.SelectImageRight = null;
			histogramButton.Size = new System.Drawing.Size(32, 31);
			histogramButton.TabIndex = 2;
			histogramButton.Toggle = false;
			histogramButton.UseVisualStyleBackColor = true;
			histogramButton.VisibleText = false;
			histogramButton.Click += paletteButton_Click;
			// 
			// filterButton
			// 
			filterButton.BorderColor = System.Drawing.Color.Empty;
			filterButton.DrawBorder = false;
			filterButton.IconDisable = null;
			filterButton.IconDown = null;
			filterButton.IconHover = null;
			filterButton.IconNormal = null;
			filterButton.IconOffest = -1;
			filterButton.IconTextMargin = 0;
			filterButton.IsChecked = false;
			filterButton.IsValiableWidth = false;
			filterButton.Location = new System.Drawing.Point(10, 0);
			filterButton.Margin = new Padding(10, 0, 5, 0);
			filterButton.MaximumSize = new System.Drawing.Size(32, 31);
			filterButton.MinimumSize = new System.Drawing.Size(32, 31);
			filterButton.Name = "filterButton";
			filterButton.NormalDisableImage = Resources.Footer_BTN_FILTER_D;
			filterButton.NormalDisableImageLeft = null;
			filterButton.NormalDisableImageRight = null;
			filterButton.NormalDownImage = Resources.Footer_BTN_FILTER_C;
			filterButton.NormalDownImageLeft = null;
			filterButton.NormalDownImageRight = null;
			filterButton.NormalHoverImage = Resources.Footer_BTN_FILTER_R;
			filterButton.NormalHoverImageLeft = null;
			filterButton.NormalHoverImageRight = null;
			filterButton.NormalImage = Resources.Footer_BTN_FILTER_N;
			filterButton.NormalImageLeft = null;
			filterButton.NormalImageRight = null;
			filterButton.SelectDisableImage = Resources.Footer_BTN_FILTER_D;
			filterButton.SelectDisableImageLeft = null;
			filterButton.SelectDisableImageRight = null;
			filterButton.SelectDownImage = Resources.Footer_BTN_FILTER_C;
			filterButton.SelectDownImageLeft = null;
			filterButton.SelectDownImageRight = null;
			filterButton.Selected = false;
			filterButton.SelectHoverImage = Resources.Footer_BTN_FILTER_S;
			filterButton.SelectHoverImageLeft = null;
			filterButton.SelectHoverImageRight = null;
			filterButton.SelectImage = Resources.Footer_BTN_FILTER_S;
			filterButton.SelectImageLeft = null;
			filterButton.SelectImageRight = null;
			filterButton.Size = new System.Drawing.Size(32, 31);
			filterButton.TabIndex = 0;
			filterButton.Toggle = false;
			filterButton.UseVisualStyleBackColor = true;
			filterButton.VisibleText = false;
			filterButton.Click += paletteButton_Click;
			// 
			// toolPaletteButton
			// 
			toolPaletteButton.BorderColor = System.Drawing.Color.Empty;
			toolPaletteButton.DrawBorder = false;
			toolPaletteButton.IconDisable = null;
			toolPaletteButton.IconDown = null;
			toolPaletteButton.IconHover = null;
			toolPaletteButton.IconNormal = null;
			toolPaletteButton.IconOffest = -1;
			toolPaletteButton.IconTextMargin = 0;
			toolPaletteButton.IsChecked = false;
			toolPaletteButton.IsValiableWidth = false;
			toolPaletteButton.Location = new System.Drawing.Point(47, 0);
			toolPaletteButton.Margin = new Padding(0);
			toolPaletteButton.MaximumSize = new System.Drawing.Size(32, 31);
			toolPaletteButton.MinimumSize = new System.Drawing.Size(32, 31);
			toolPaletteButton.Name = "toolPaletteButton";
			toolPaletteButton.NormalDisableImage = Resources.Footer_BTN_TOOLPALET_D;
			toolPaletteButton.NormalDisableImageLeft = null;
			toolPaletteButton.NormalDisableImageRight = null;
			toolPaletteButton.NormalDownImage = Resources.Footer_BTN_TOOLPALET_C;
			toolPaletteButton.NormalDownImageLeft = null;
			toolPaletteButton.NormalDownImageRight = null;
			toolPaletteButton.NormalHoverImage = Resources.Footer_BTN_TOOLPALET_R;
			toolPaletteButton.NormalHoverImageLeft = null;
			toolPaletteButton.NormalHoverImageRight = null;
			toolPaletteButton.NormalImage = Resources.Footer_BTN_TOOLPALET_N;
			toolPaletteButton.NormalImageLeft = null;
			toolPaletteButton.NormalImageRight = null;
			toolPaletteButton.SelectDisableImage = Resources.Footer_BTN_TOOLPALET_D;
			toolPaletteButton.SelectDisableImageLeft = null;
			toolPaletteButton.SelectDisableImageRight = null;
			toolPaletteButton.SelectDownImage = Resources.Footer_BTN_TOOLPALET_C;
			toolPaletteButton.SelectDownImageLeft = null;
			toolPaletteButton.SelectDownImageRight = null;
			toolPaletteButton.Selected = false;
			toolPaletteButton.SelectHoverImage = Resources.Footer_BTN_TOOLPALET_S;
			toolPaletteButton.SelectHoverImageLeft = null;
			toolPaletteButton.SelectHoverImageRight = null;
			toolPaletteButton.SelectImage = Resources.Footer_BTN_TOOLPALET_S;
			toolPaletteButton.SelectImageLeft = null;
			toolPaletteButton.SelectImageRight = null;
			toolPaletteButton.Size = new System.Drawing.Size(32, 31);
			toolPaletteButton.TabIndex = 1;
			toolPaletteButton.Toggle = false;
			toolPaletteButton.UseVisualStyleBackColor = true;
			toolPaletteButton.VisibleText = false;
			toolPaletteButton.Click += paletteButton_Click;
			// 
			// DAPPaletteStatusBarView
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
			BackgroundImageLayout = ImageLayout.None;
			Controls.Add(cameraButton);
			Controls.Add(navigationButton);
			Controls.Add(histogramButton);
			Controls.Add(filterButton);
			Controls.Add(toolPaletteButton);
			Margin = new Padding(0);
			Name = "DAPPaletteStatusBarView";
			Padding = new Padding(0, 0, 10, 0);
			Size = new System.Drawing.Size(175, 31);
			ResumeLayout(false);
		}
		#endregion
	}
}
