using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.View.View.PreviewWindow
{
	/// <summary>
	/// プレビューウィンドウ。
	/// マルチ表示 (比較表示) のウィンドウはレイアウトが 1 つ作って使い回し、閉じるときは隠すだけにする。
	/// 1 画像ずつのウィンドウは画像 (ThumbnailID) ごとに開き、閉じると破棄してレイアウトの一覧から外れる。
	/// </summary>
	public class DAPPreviewWindow : DAPBaseForm
	{
		#region variable

		/// <summary>マルチ表示のウィンドウか</summary>
		private readonly bool isMultiPreview;

		/// <summary>ステータスバー</summary>
		private readonly StatusStrip statusStrip = new StatusStrip();

		#endregion

		#region event

		/// <summary>ウィンドウを閉じた (マルチ表示のウィンドウは隠した) ときの通知</summary>
		public event Action NotifyPreviewWindowClosed;

		#endregion

		#region property

		/// <summary>表示している画像のサムネイル ID</summary>
		public ulong ThumbnailID { get; set; }

		/// <summary>ウィンドウを作った日時 (1 画像ずつのウィンドウの並び順)</summary>
		public DateTime CreateDate { get; private set; }

		/// <summary>表示している画像が動画か</summary>
		public bool IsMovieFile
		{
			get
			{
				if (this.mainController == null || this.mainController.thumbnailList == null)
				{
					return false;
				}
				DSFImage image = this.mainController.thumbnailList.Find(i => i.ThumbnailID == this.ThumbnailID);
				return image != null && image.IsMovieFile;
			}
		}

		#endregion

		#region constructor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mainController">メインコントローラ</param>
		/// <param name="isMultiPreview">マルチ表示のウィンドウのとき true</param>
		public DAPPreviewWindow(DAPController mainController, bool isMultiPreview)
		{
			this.mainController = mainController;
			this.isMultiPreview = isMultiPreview;
			this.CreateDate = DateTime.Now;
			this.canChangeFocusImage = true;

			this.Text = DAPStrings.Properties.Resources.LOCAL0001;
			this.KeyPreview = true;
			this.ShowInTaskbar = !isMultiPreview;
			this.StartPosition = FormStartPosition.Manual;
			this.statusStrip.Dock = DockStyle.Bottom;
			this.Controls.Add(this.statusStrip);

			if (isMultiPreview && mainController != null)
			{
				this.ThumbnailID = mainController.FocusThumbnailID;
			}

			this.Activated += this.DAPPreviewWindow_Activated;
			this.Resize += this.DAPPreviewWindow_Resize;
			this.FormClosing += this.DAPPreviewWindow_FormClosing;
			this.FormClosed += this.DAPPreviewWindow_FormClosed;
		}

		#endregion

		#region method

		/// <summary>
		/// ステータスバーの表示/非表示
		/// </summary>
		/// <param name="visible">表示するとき true</param>
		public void VisibleStatusStrip(bool visible)
		{
			this.statusStrip.Visible = visible;
		}

		/// <summary>
		/// 前面になったウィンドウを一覧の先頭へ
		/// </summary>
		private void DAPPreviewWindow_Activated(object sender, EventArgs e)
		{
			if (!this.isMultiPreview)
			{
				DAPLayoutManager.Instance.UpdateTopMostPreviewWindow(this, true, false);
			}
		}

		/// <summary>
		/// 最小化したウィンドウは最小化の一覧へ
		/// </summary>
		private void DAPPreviewWindow_Resize(object sender, EventArgs e)
		{
			if (!this.isMultiPreview && this.WindowState == FormWindowState.Minimized)
			{
				DAPLayoutManager.Instance.UpdateTopMostPreviewWindow(this, false, true);
			}
		}

		/// <summary>
		/// マルチ表示のウィンドウはユーザーが閉じても破棄せずに隠す
		/// </summary>
		private void DAPPreviewWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.isMultiPreview && e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
				this.NotifyPreviewWindowClosed?.Invoke();
			}
		}

		/// <summary>
		/// 1 画像ずつのウィンドウは一覧から外す
		/// </summary>
		private void DAPPreviewWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (!this.isMultiPreview)
			{
				// 開いている一覧・最小化の一覧の両方から外れる
				DAPLayoutManager.Instance.UpdateTopMostPreviewWindow(this, false, false);
			}
			this.NotifyPreviewWindowClosed?.Invoke();
		}

		#endregion
	}
}
