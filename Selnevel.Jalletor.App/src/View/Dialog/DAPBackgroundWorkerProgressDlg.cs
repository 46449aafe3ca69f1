/*
 * Shows a progress dialog driven both by a BackgroundWorker and by the controller's sort-progress
 * notifications. The form loads fully transparent. When it is shown, it starts the worker and a
 * delay timer, and it becomes visible only if the work is still running when the timer fires, so
 * short jobs never flash a window. Progress from either source goes through
 * SetProgressValueAndLabel, which marshals the update to the UI thread and picks the title and
 * message lines by index. Worker completion stops the timer, fills the bar and closes the form,
 * and Dispose unhooks the controller events that the constructor registered.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Common.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Dialog
{
	/// <summary>
	/// 進捗状況を表示するダイアログのクラス
	/// </summary>
	public class DAPBackgroundWorkerProgressDlg : DAPProgressDlg
	{
		/// <summary>
		/// Delay before the dialog becomes visible. Work that completes within 600 ms closes the
		/// form while its Opacity is still 0.
		/// </summary>
		private static readonly int AppearDelayMilliSec = 600;

		/// <summary>
		/// A Windows Forms timer ticks on the UI thread, so its handler can set Opacity directly.
		/// </summary>
		private readonly Timer appearTimer = new Timer();
		private BackgroundWorker worker;

		/// <summary>
		/// These default to empty arrays, and SetProgressValueAndLabel skips any list that is null
		/// or empty.
		/// </summary>
		private string[] titleList = new string[0];
		private string[] messageList1 = new string[0];
		private string[] messageList2 = new string[0];

		private bool CancelEnabled;

		private IContainer components;

		/// <summary>
		/// もっとも外側のウィンドウの非アクティブ化
		/// </summary>
		protected override bool ShowWithoutActivation
		{
			// Returning true lets the dialog appear without taking activation from the window that
			// is currently active.
			get { return true; }
		}

		/// <summary>
		/// キャンセルされたかどうか
		/// </summary>
		public bool IsCancelled { get; private set; }

		/// <summary>
		/// 進捗状況を表示するダイアログのクラス
		/// </summary>
		/// <param name="ctrl">ダイアログを表示するひもとのコントローラ</param>
		/// <param name="w">ダイナログで管理するBackgroundWorker</param>
		/// <param name="titleList">ダイアログのタイトルメッセージリスト</param>
		/// <param name="msgList1">ダイアログの1行目に表示するメッセージリスト</param>
		/// <param name="msgList2">ダイアログの2行目に表示するメッセージリスト</param>
		public DAPBackgroundWorkerProgressDlg(DAPController ctrl, BackgroundWorker w, string[] titleList, string[] msgList1, string[] msgList2)
			: this(ctrl, w, titleList, msgList1, msgList2, false)
		{
		}

		/// <summary>
		/// Element 0 of each list seeds the base dialog, so every array must have at least one
		/// element here, even though later updates tolerate empty lists. cancelEnabled only sets
		/// whether the Cancel button is visible.
		/// </summary>
		public DAPBackgroundWorkerProgressDlg(DAPController ctrl, BackgroundWorker w, string[] titleList, string[] msgList1, string[] msgList2, bool cancelEnabled) : base(ctrl, titleList[0], msgList1[0], msgList2[0])
		{
			// イベントハンドラを登録する
			mainController.NotifySortProcessCount += SetProgress;
			// These subscriptions last until Dispose removes them; otherwise the controller would
			// keep calling into a disposed form.
			mainController.NotifySortProcessShutCancel += DisableCancel;

			// メンバ変数の初期化
			this.titleList = titleList;
			messageList1 = msgList1;
			messageList2 = msgList2;
			IsCancelled = false;

			// BackgroundWorkerの設定
			worker = w;
			// Progress reported by the worker always shows the messages at index 0.
			worker.ProgressChanged += worker_ProgressChanged;
			worker.RunWorkerCompleted += worker_RunWorkerCompleted;
			// The flag is stored here and applied in OnLoad.
			CancelEnabled = cancelEnabled;

			// The timer is only configured here; OnShown starts it.
			appearTimer.Interval = AppearDelayMilliSec;
			appearTimer.Tick += appearTimer_Tick;
		}

		/// <summary>
		/// Formロード時に呼ばれるメソッド
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// キャンセル可能かどうか
			IsCancelVisible = CancelEnabled;

			// 最初は表示されていないようにしておく
			Opacity = 0;
		}

		/// <summary>
		/// ダイアログが表示された時に呼ばれるメソッド
		/// </summary>
		/// <param name="e"></param>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			this.Focus();

			// BackgroundWorkerスレッドを開始する
			worker.RunWorkerAsync();
			// The timer starts right after the worker, so the delay is measured from the start of
			// the work.
			appearTimer.Start();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// Stops a pending tick so it cannot set Opacity on a form that is closing.
			appearTimer.Stop();
		}

		void appearTimer_Tick(object sender, EventArgs e)
		{
			// Stopping on the first tick makes the timer fire only once.
			appearTimer.Stop();
			Opacity = 1;
		}

		/// <summary>
		/// BacgroundWorkerの進行状態が変化した時に呼ばれるメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			SetProgressValueAndLabel(0, e.ProgressPercentage);
		}

		/// <summary>
		/// BackgroundWorkerの処理完了時に呼ばれるメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// If the work finishes before the delay, stopping the timer here keeps the form
			// invisible until it closes.
			appearTimer.Stop();

			// プログレスバーを最大にする
			progressBar.Value = progressBar.Maximum;

			Close();	// 当処理がUIスレッドで動いている可能性があるため、BeginInvokeで呼ぶ必要はない
		}

		/// <summary>
		/// クリックイベントのメソッドをオーバーライド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void cancelButton_Click(object sender, EventArgs e)
		{
			// The button is disabled first so that repeated clicks do not issue repeated cancel
			// requests.
			cancelButton.Enabled = false;
			//キャンセル処理で待つ場合があるので、常にキャンセル可能にする
			worker.WorkerSupportsCancellation = true;
			// キャンセルする
			worker.CancelAsync();
			// キャンセルされたかどうかにtrueをセット
			IsCancelled = true;
		}

		/// <summary>
		/// プログレスバーの位置設定のリクエスト
		/// </summary>
		/// <param name="messageIndex">メッセージリスト用のインデックス</param>
		/// <param name="maxCount">最大値</param>
		/// <param name="processCount">今の経過値</param>
		private void SetProgress(int messageIndex, int maxCount, int processCount)
		{
			// Converts a count into a percentage; for example, processCount 30 of maxCount 120
			// gives 0.25 × 100 = 25.
			SetProgressValueAndLabel(messageIndex, (int)(((double)processCount / (double)maxCount) * 100.0));
		}

		/// <summary>
		/// キャンセル要求を削る
		/// </summary>
		private void DisableCancel()
		{
			// If the window handle does not exist yet, BeginInvoke cannot be used, so the request
			// is dropped.
			if (IsHandleCreated)
			{
				BeginInvoke(new Action(() =>
				{
					cancelButton.Enabled = false;
				}));
			}
		}

		/// <summary>
		/// プログレスバーとパーセント表示の設定
		/// </summary>
		/// <param name="messageIndex">messageIndex 取得するメッセージのインデックス</param>
		/// <param name="val">プログレスバーおよびパーセント表示の設定値</param>
		private void SetProgressValueAndLabel(int messageIndex, int val)
		{
			// Callers may run on worker or controller threads; in that case the method posts
			// itself to the UI thread with the same arguments and returns.
			if (InvokeRequired)
			{
				BeginInvoke(new Action(() =>
				{
					SetProgressValueAndLabel(messageIndex, val);
				}));
				return;
			}

			// プログレスバー表示のセット
			progressBar.Value = val.Clamp(progressBar.Minimum, progressBar.Maximum);
			currentProgressLabel.Text = string.Format(PercentLabelFormat, progressBar.Value);

			if (titleList != null && titleList.Length > 0)
			{
				// The index is clamped separately for each list, so lists of different lengths
				// work; for example, index 3 with a two-item list shows item 1.
				Text = titleList[messageIndex.Clamp(0, titleList.Length - 1)];
			}

			// メッセージ表示のセット
			if (messageList1 != null && messageList1.Length > 0)
			{
				meessageLabel.Text = messageList1[messageIndex.Clamp(0, messageList1.Length - 1)];
			}

			// メッセージ表示のセット
			if (messageList2 != null && messageList2.Length > 0)
			{
				message2Label.Text = messageList2[messageIndex.Clamp(0, messageList2.Length - 1)];
			}
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Removes the handlers added in the constructor, even when disposing is false.
			mainController.NotifySortProcessCount -= SetProgress;
			mainController.NotifySortProcessShutCancel -= DisableCancel;

			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DAPBackgroundWorkerProgressDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(440, 115);
			this.Name = "DAPBackgroundWorkerProgressDlg";
			this.Text = "DAPBackgroundWorkerProgressDlg";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
