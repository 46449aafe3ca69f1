/*
 * Shows the image of one thumbnail in a separate, owned preview window that the controller and the
 * layout manager can track. The constructor remembers the controller and the currently focused
 * thumbnail, subscribes to controller notifications and adds the form to the layout manager's
 * SecondWindowList. Load builds the image view and places the window from the saved settings
 * rectangle, and Shown then makes the window visible and asks the controller to draw the image.
 * Activation, moves and resizes re-apply the monitor profile. Closing saves the location, leaves
 * the list and deregisters the image view, and disposal removes the subscriptions.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.View.ImagePreview;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.Win32;
using Selnevel.Jalletor.Dsf.Image;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View.SecondWindow {
	public class DAPSecondWindow : Form {

		public DAPSecondWindow(DAPController mainController, string fileName, Point defaultCenterPoint, Point windowLocation) {
			this.InitializeComponent();
			this.mainController = mainController;
			// The thumbnail ID is fixed at construction, so later focus changes do not change the
			// ID this window reports on activation or when shown.
			this.thumbnailID = mainController.FocusThumbnailID;
			this.defaultCenterPoint = defaultCenterPoint;
			this.windowLocation = windowLocation;
			this.SetText(fileName);
			// The form stays fully transparent until Shown sets opacity to 1, so it is not seen at
			// its default spot before Load moves it.
			this.Opacity = 0;
			this.DoubleBuffered = true;
			this.Font = JALLETORUtility.CreateFixedPointFont(this.Font, true);
			// Subscription of notification event.
			this.AddNotifyEventHandler();
			// Register with the layout manager
			DAPLayoutManager.Instance.SecondWindowList.Add(this);
			// Events notification
			this.Disposed += this.DAPSecondWindow_Disposed;
		}

		/// <summary>
		/// For Dispose()
		/// </summary>
		private void DAPSecondWindow_Disposed(object sender, EventArgs e) {
			// Mirrors AddNotifyEventHandler so the controller stops calling handlers of a disposed
			// form.
			this.RemoveNotifyEventHandler();
		}

		private void DAPSecondWindow_Load(object sender, System.EventArgs e) {
			// imageView is only assigned here through the out parameter; any handler that runs
			// before Load passes null to the controller.
			DAPLayoutManager.Instance.InitializeSecondWindow(this.contentPanel, out this.imageView);
			// Adjustment of Location attribute (It is not decided yet in the Shown event)
			this.Size = Settings.Default.WindowRectangleSecondWindow.Size;

			// A saved location of (-1, -1) marks that no second-window position has been stored
			// yet.
			if (Settings.Default.WindowRectangleSecondWindow.Location.Equals(new Point(-1, -1))) {
				// The second window of the first time
				var displayRectangle = new Rectangle(DAPMainWindow.Instance.Location, this.Size);
				JALLETORUtility.CorrectWindowRectangle(ref displayRectangle);
				var secondWindowLocation = displayRectangle.Location;
				var previewLocation = DAPMainWindow.Instance.Location;
				// Example: with the main window at (100, 100) the candidate is (68, 68); it is
				// used only if it lies on the virtual screen, otherwise the corrected rectangle's
				// location is used.
				previewLocation.Offset(-AdjustLocationOffset.X, -AdjustLocationOffset.Y);
				this.Location = SystemInformation.VirtualScreen.Contains(previewLocation) ?
					previewLocation : secondWindowLocation;
			} else {
				var displayRectangle = new Rectangle(Settings.Default.WindowRectangleSecondWindow.Location, this.Size);
				var count = DAPLayoutManager.Instance.SecondWindowList.Count;
				// The first registered window uses the saved location as is; each further window
				// is shifted by PreviewWindowLocationOffset so windows do not stack exactly.
				displayRectangle.Offset(count == 1 ? Point.Empty : JALLETORConst.PreviewWindowLocationOffset);

				var wakeupRectangle = new Rectangle(Settings.Default.WindowRectangleSecondWindow.Location, this.Size);
				wakeupRectangle.Offset(count == 1 ? Point.Empty : JALLETORConst.PreviewWindowLocationOffset);

				// wakeupRectangle starts equal to displayRectangle, so a difference after this
				// call means the correction moved it; the window then falls back to the
				// constructor's windowLocation, corrected again, keeping only the size.
				JALLETORUtility.CorrectWindowSinglePreviewSecondWindowWakeupRectangle(count == 1, ref wakeupRectangle);
				if (wakeupRectangle != displayRectangle) {
					var fixedRect = new Rectangle(this.windowLocation, displayRectangle.Size);
					JALLETORUtility.CorrectWindowRectangle(ref fixedRect);
					displayRectangle = fixedRect;
				}
				this.Location = displayRectangle.Location;
			}
			// The final placement of the only open window is saved, so the sentinel location is
			// not seen again on later loads.
			if (DAPLayoutManager.Instance.SecondWindowList.Count == 1) {
				Settings.Default.WindowRectangleSecondWindow = this.Bounds;
				Settings.Default.Save();
			}
		}

		private void DAPSecondWindow_Activated(object sender, EventArgs e) {
			// Reports the fixed thumbnail ID and this image view to the controller, then marks
			// this window in the layout manager's top-most handling.
			this.mainController.EventWindowActivated.Request(this.thumbnailID, DAPWindowType.SecondWindow, false, this.imageView);
            DAPLayoutManager.Instance.UpdateTopMostWindow(this,true);
		}

		private void DAPSecondWindow_Shown(object sender, EventArgs e) {
			this.Opacity = 1;
			// The image request is sent only once the window is visible and imageView exists from
			// Load.
			this.mainController.EventShowPreviewImageForWindow.Request(this.thumbnailID, this.defaultCenterPoint, this.imageView);
			// Return activation to parent window.
			DAPWindowUtility.ActivateParentWindow(this.mainController.FocusThumbnailID);
		}


		private void DAPSecondWindow_SizeChanged(object sender, EventArgs e) {
			// Only the size is written here; the saved location stays as it was and is updated on
			// close or after the first placement.
			Settings.Default.WindowRectangleSecondWindow = new Rectangle(Settings.Default.WindowRectangleSecondWindow.Location, this.Size);
			Settings.Default.Save();
		}

		private void DAPSecondWindow_FormClosed(object sender, FormClosedEventArgs e) {
			// The count is read before removal, so a count of 1 means this is the last registered
			// window and its location becomes the stored position.
			int count = DAPLayoutManager.Instance.SecondWindowList.Count;
			if (count > 0) {
				if (count == 1) {
					Settings.Default.WindowRectangleSecondWindow = new Rectangle(this.Location, Settings.Default.WindowRectangleSecondWindow.Size);
					Settings.Default.Save();
				}
				if (DAPLayoutManager.Instance.SecondWindowList.Contains(this)) {
					DAPLayoutManager.Instance.SecondWindowList.Remove(this);
				}
			}
			// The count reported is taken after removal, so closing the last window reports 0.
			this.mainController.EventUpdateSecoundWindowCount.Request(DAPLayoutManager.Instance.SecondWindowList.Count);

            DAPLayoutManager.Instance.UpdateTopMostWindow(this, false);
			// Deregistering comes last, after the count and top-most updates that still refer to
			// this window.
			this.mainController.EventDeregisterImageView.Request(this.imageView);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// Enable arrow keys if the focus is on the window
			if (keyData != (Keys.Alt | Keys.F4)) {
				// Arrow keys are turned into a DAPClickedGo direction and consumed by returning
				// true; all other keys fall through.
				if (DAPLayoutManager.ActiveJalletorWindow.CanChangeFocusImage) {
					switch (keyData) {
						case Keys.Up:
						case Keys.Down:
						case Keys.Left:
						case Keys.Right: {
							DAPClickedGo folloeMode;
							switch (keyData) {
								case Keys.Down: folloeMode = DAPClickedGo.Down; break;
								case Keys.Up: folloeMode = DAPClickedGo.Up; break;
								case Keys.Left: folloeMode = DAPClickedGo.Left; break;
								default: folloeMode = DAPClickedGo.Right; break;
							}
							this.mainController.EventClickedGo.Request(folloeMode, string.Empty, false);
						}
						return true;
					}
				}
				// Otherwise, send the key to the owner window
				if (this.Owner != null) {
					// PostMessage queues the same message, wParam and lParam for the owner without
					// waiting, and the key is still passed on to the base class afterwards.
					NativeMethods.PostMessage(this.Owner.Handle, (uint)msg.Msg, msg.WParam, msg.LParam);
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Title of the window processing
		/// </summary>
		/// <param name="fileName">File name</param>
		private void SetText(string fileName) {
			// Set title
			this.Text = DAPPreviewUtility.SetPreviewWindowText(fileName);
		}

		private void AddNotifyEventHandler() {
			this.mainController.EventShowFocusPreviewImageStateEnabled.Notify += this.NotifyShowFocusPreviewImageStateEnabled;
			this.mainController.EventThumbnailSelectChanged.Notify += this.NotifyThumbnailSelectChanged;
			this.mainController.EventChangeSystemMonitorProfile.Notify += this.NotifyChangeSystemMonitorProfile;
			this.mainController.EventRenameCompleted.Notify += this.NotifyRenameCompleted;
		}

		private void RemoveNotifyEventHandler() {
			this.mainController.EventShowFocusPreviewImageStateEnabled.Notify -= this.NotifyShowFocusPreviewImageStateEnabled;
			this.mainController.EventThumbnailSelectChanged.Notify -= this.NotifyThumbnailSelectChanged;
			this.mainController.EventChangeSystemMonitorProfile.Notify -= this.NotifyChangeSystemMonitorProfile;
			this.mainController.EventRenameCompleted.Notify -= this.NotifyRenameCompleted;
		}

		private void NotifyShowFocusPreviewImageStateEnabled(string fileName) {
			// The title only changes while the controller reports the focus-preview state as
			// enabled for this image view.
			if (this.mainController.EventGetShowFocusPreviewImageState.Request(this.imageView)) {
				this.Text = DAPPreviewUtility.SetPreviewWindowText(fileName);
			}
		}

		private void NotifyThumbnailSelectChanged(DSFImage image,
			DSFImage[] images, JALLETORThumbnailSelectChangedArgs args) {
			if (args.IsFocusChanged) {
				// A null focused image gives an empty file name for the title.
				this.NotifyShowFocusPreviewImageStateEnabled(image != null ? image.Name : string.Empty);
			}
		}

		private void NotifyChangeSystemMonitorProfile(DAPMonitorProfileWindowType monitorProfileWindowType, bool developImage) {
			// Notifications for other window types are ignored; this path passes checkSameProfile
			// false, while the parameterless overload passes true.
			if (monitorProfileWindowType != DAPMonitorProfileWindowType.SecondWindow) {
				return;
			}
			this.SetSystemMonitorProfile(monitorProfileWindowType, false, developImage);
		}

		private void SetSystemMonitorProfile() {
			this.SetSystemMonitorProfile(DAPMonitorProfileWindowType.SecondWindow, true, true);
		}

		private void SetSystemMonitorProfile(DAPMonitorProfileWindowType monitorProfileWindowType, bool checkSameProfile, bool developImage) {
			this.mainController.EventSetSystemMonitorProfile.Request(this, monitorProfileWindowType, this.imageView, checkSameProfile, developImage);
		}

		private void NotifyRenameCompleted() {
			// The thumbnail is looked up from what the image view currently shows, not from the
			// stored thumbnailID; if none matches, the title is left unchanged.
			var thumbnailId = this.mainController.EventGetImageViewThumbnailID.Request(this.imageView);
			var image = this.mainController.TotalThumbnailList.Find(i => i.ThumbnailID == thumbnailId);
			if (image != null) {
				this.SetText(image.Name);
			}
		}

		public new void Show() {
			// Showing an already visible window does nothing, so the owner is not reassigned.
			if (this.Visible) {
				return;
			}
			// The window is first shown owned by the main window, then its Owner is replaced by
			// the layout manager's parent window.
			base.Show(DAPMainWindow.Instance);
			var parentWindow = DAPLayoutManager.Instance.GetParentWindow();
			this.Owner = parentWindow;
		}

		protected override void WndProc(ref Message m) {
			const int WM_ACTIVATE = 0x0006;
			const int WA_ACTIVE = 1;
			const int WA_CLICKACTIVE = 2;

			switch (m.Msg) {
				case WM_ACTIVATE: // Window activated
				case NativeDefinitions.WM_ACTIVATEAPP:
					// For WM_ACTIVATEAPP a wParam of 1 means the application is being activated,
					// so the same check covers both messages.
					if (WA_ACTIVE == (int)m.WParam || WA_CLICKACTIVE == (int)m.WParam) {
						this.SetSystemMonitorProfile();
					}
					break;
				case NativeDefinitions.WM_WINDOWPOSCHANGED: // Event when a window moves to another monitor
					// Windows size change
					NativeDefinitions.WINDOWPOS winPos = (NativeDefinitions.WINDOWPOS)m.GetLParam(typeof(NativeDefinitions.WINDOWPOS));
					// The profile is re-applied unless both SWP_NOSIZE and SWP_NOMOVE are set,
					// that is, whenever the window moved or resized.
					if ((winPos.flags & NativeDefinitions.SWP_NOSIZE) == 0 || (winPos.flags & NativeDefinitions.SWP_NOMOVE) == 0) {
						this.SetSystemMonitorProfile();
					}
					break;
			}

			// Every message, handled or not, still reaches the base class.
			base.WndProc(ref m);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private IContainer components;
		private Panel contentPanel;

		/// <summary>
		/// The 200x200 minimum and 600x600 maximum set here bound the sizes that SizeChanged saves
		/// to settings.
		/// </summary>
		private void InitializeComponent() {
			// Generation of a separate window
			var resources = new ComponentResourceManager(typeof(DAPSecondWindow));
			this.contentPanel = new Panel();
			this.SuspendLayout();
			//
			// contentPanel
			//
			this.contentPanel.Dock = DockStyle.Fill;
			this.contentPanel.Location = new Point(0, 0);
			this.contentPanel.Name = "contentPanel";
			this.contentPanel.Size = new Size(584, 561);
			this.contentPanel.TabIndex = 0;
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.Black;
			this.ClientSize = new Size(584, 561);
			this.Controls.Add(this.contentPanel);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new Size(600, 600);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(200, 200);
			this.Name = "DAPSecondWindow";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "*PreviewWindowTitleFormat";
			this.Activated += new EventHandler(this.DAPSecondWindow_Activated);
			this.FormClosed += new FormClosedEventHandler(this.DAPSecondWindow_FormClosed);
			this.Load += new EventHandler(this.DAPSecondWindow_Load);
			this.Shown += new EventHandler(this.DAPSecondWindow_Shown);
			this.SizeChanged += new EventHandler(this.DAPSecondWindow_SizeChanged);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Subtracted from the main window location to place the first second window up and to the
		/// left of it.
		/// </summary>
		private readonly static Point AdjustLocationOffset = new Point(32, 32);

		private DAPController mainController;
		private ulong thumbnailID;
		private Point defaultCenterPoint = Point.Empty;
		/// <summary>
		/// Used only as the fallback position when the saved rectangle had to be corrected in Load.
		/// </summary>
		private Point windowLocation = Point.Empty;
		private DAPImageView imageView;
	}
}
