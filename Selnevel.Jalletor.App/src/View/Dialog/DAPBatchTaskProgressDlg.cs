using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Dialog
{
	/// <summary>
	/// メッセージを表示せずに行える処理の際の進捗表示のダイアログのクラス
	/// </summary>
	public class DAPBatchTaskProgressDlg : DAPProgressDlg
	{
		// メッセージ用のファイル名の最大表示数（5個を超えると"..."で省略する）
		private const int FileCountMaxInMessageBox = 5;

		// メッセージ用ファイル名が5つを超えた場合に表示する文字列
		private const string FileEllipsisStringInMessageBox = "...";

		/// <summary>
		/// Window message and system command values from the Win32 API.
		/// </summary>
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_SYSCOMMAND = 0x0112;
		private const int SC_CLOSE = 0xF060;

		/// <summary>DSFBatchTaskProcess</summary>
		private DSFBatchTaskProcess batchTaskProcess;

		/// <summary>進捗へメッセージボックスを表示するかフラグ</summary>
		private bool showProgress;
		/// <summary>キャンセルフラグ</summary>
		private bool canCancel;
		/// <summary>メモリエラー発生フラグ</summary>
		private bool memoryErrorHandled;
		/// <summary>キャンセルしたときのフラグ</summary>
		private bool isCancel;

		private IContainer components;

		/// <summary>
		/// 処理が成功しようがしまいが, 処理済みであるかどうかを示す
		/// </summary>
		public bool Succeeded
		{
			// Reading this after Dispose throws, because Dispose sets batchTaskProcess to null.
			get { return batchTaskProcess.Succeeded; }
		}

		/// <summary>
		/// キャンセルされたかどうか
		/// </summary>
		public bool Canceled
		{
			get { return batchTaskProcess.Canceled; }
		}

		/// <summary>
		/// メッセージを表示せずに行える処理の際の進捗表示のダイアログのクラス
		/// </summary>
		/// <param name="mainController">ダイアログを表示するもとのコントローラ</param>
		/// <param name="propertyID">処理用ID</param>
		/// <param name="images">処理するイメージリスト</param>
		public DAPBatchTaskProgressDlg(DAPController mainController, uint propertyID, params DSFImage[] images)
			: this(mainController)
		{
			// Every public constructor must create batchTaskProcess; OnLoad and the properties
			// dereference it without a check.
			batchTaskProcess = new DSFBatchTaskProcess(images, propertyID);
		}

		/// <summary>
		/// メッセージを表示せずに行える処理の際の進捗表示のダイアログのクラス
		/// （印刷時は、PropertyIDとBatchModeを使う）
		/// </summary>
		/// <param name="mainController">ダイアログを表示するもとのコントローラ</param>
		/// <param name="propertyID">処理用ID</param>
		/// <param name="printMode">印刷モード</param>
		/// <param name="images">処理するイメージリスト</param>
		public DAPBatchTaskProgressDlg(DAPController mainController, uint propertyID, uint printMode, params DSFImage[] images)
			: this(mainController)
		{
			// The print process subtype is needed so the print mode can be set on it.
			batchTaskProcess = new DSFPrintBatchTaskProcess(images, propertyID);

			// プリントモードを設定する
			((DSFPrintBatchTaskProcess)batchTaskProcess).SetPrintMode(printMode);
		}

		/// <summary>
		/// メッセージを表示せずに行える処理の際の進捗表示のダイアログのクラス
		/// </summary>
		/// <param name="mainController">ダイアログを表示するもとのコントローラ</param>
		/// <param name="recipe">一括レシピ変更条件</param>
		/// <param name="images">処理するイメージリスト</param>
		public DAPBatchTaskProgressDlg(DAPController mainController, DSFRecipe recipe, params DSFImage[] images)
			: this(mainController)
		{
			batchTaskProcess = new DSFBatchTaskProcess(images, recipe);
		}

		/// <summary>処理に失敗したファイルリスト</summary>
		private List<string> failedFileList = new List<string>();

		/// <summary>
		/// メッセージを表示せずに行える処理の際の進捗表示のダイアログのコンストラクタ
		/// </summary>
		/// <param name="mainController">ダイアログを表示するもとのコントローラ</param>
		private DAPBatchTaskProgressDlg(DAPController mainController)
			: base(mainController)
		{
			// The public constructors assign batchTaskProcess only after this runs.
			InitializeComponent();
		}

		/// <summary>
		/// Formロード時に呼ばれるメソッド
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Cleared on every load so failures from an earlier showing are not reported again.
			failedFileList = new List<string>();

			// 処理成功でメモリーエラー処理フラグを戻す
			memoryErrorHandled = false;

			//イベントハンドラを登録する
			batchTaskProcess.NotifyBatchCurrentProgress += BatchTaskCurrentProgress;
			// Handlers are attached before NeedBatchTaskProgressWindow and Execute, so no early
			// notification is missed.
			batchTaskProcess.NotifyBatchCompleted += BatchTaskCompleted;

			// 進捗ウインドウが必要かどうかを求める
			showProgress = batchTaskProcess.NeedBatchTaskProgressWindow();

			// 進捗ウインドウが不要なら
			if (!showProgress)
			{
				// 処理を実行する
				batchTaskProcess.Execute();

				// Formを閉じる
				Close();

				// When no window is needed, the task runs synchronously during load and the form
				// closes before it is ever shown. BatchTaskCompleted therefore must not close it a
				// second time.
				return;
			}

			// 表示させるようにして、進捗表示テキストを空白にする
			Opacity = 1.0;
			// The label stays blank because this dialog only drives the bar and never writes a
			// percentage.
			currentProgressLabel.Text = string.Empty;
		}

		/// <summary>
		/// ダイアログが表示された時に呼ばれるメソッド
		/// </summary>
		/// <param name="e"></param>
		protected override void OnShown(EventArgs e)
		{
			// The task starts only after the window is on screen, so progress has somewhere to
			// draw.
			base.OnShown(e);

			// 処理を実行する
			batchTaskProcess.Execute();

			// キャンセルボタンを有効にできるようにしておく
			canCancel = true;
		}

		/// <summary>
		/// ウィンドウが閉じた時に呼ばれるメソッド
		/// </summary>
		/// <param name="e"></param>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);

			// イベントハンドラを解放する
			batchTaskProcess.NotifyBatchCurrentProgress -= BatchTaskCurrentProgress;
			// The process is disposed here and again in Dispose; the null check there does not
			// guard against disposing it twice.
			batchTaskProcess.NotifyBatchCompleted -= BatchTaskCompleted;

			// DSFBatchTaskProcessを破棄する
			batchTaskProcess.Dispose();
		}

		/// <summary>
		/// クリックイベントのメソッドをオーバーライド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void cancelButton_Click(object sender, EventArgs e)
		{
			if (canCancel)
			{
				isCancel = true;
				// Clicks before OnShown are ignored because the task has not started yet.
				batchTaskProcess.Cancel();
			}
		}

		/// <summary>
		/// コマンドを処理する
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.Msg == WM_KEYDOWN && keyData == Keys.Escape)
			{
				// Escape routes through the cancel button, so it obeys the same canCancel rule.
				cancelButton.PerformClick();
			}
			return base.ProcessCmdKey(ref msg, keyData);

		}

		/// <summary>
		/// ウィンドウメッセージを処理する
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				//ウィンドウメニュー周りの制御
				case WM_SYSCOMMAND:
					// The title-bar close and Alt+F4 are swallowed. The dialog closes only when
					// the batch completes.
					if (m.WParam.ToInt32() == SC_CLOSE)
					{
						//閉じる動作を無視する
						return;
					}
					break;
			}

			base.WndProc(ref m);
		}

		/// <summary>
		/// ダイアログを表示するメソッド
		/// </summary>
		/// <returns></returns>
		public DialogResult ShowDialog(string message = null)
		{
			// Failures are reported only when the caller passes a format message, and never after
			// a user cancel.
			var result = base.ShowDialog();

			//処理に失敗したファイルがあった場合は警告メッセージを表示する
			if (!message.IsNullOrEmpty() && failedFileList.Count > 0 && !isCancel)
			{
				var sb = new StringBuilder();
				// At most five file names are listed, with "..." added when there are more; for 7
				// failures the first 5 are shown.
				var failedFiles = failedFileList.Take(FileCountMaxInMessageBox);
				foreach (var failedFile in failedFiles)
				{
					sb.AppendLine(Path.GetFileName(failedFile));
				}

				if (failedFileList.Count > FileCountMaxInMessageBox)
				{
					sb.AppendLine(FileEllipsisStringInMessageBox);
				}

				// The message must contain {0}, which receives the list of file names.
				DAPMessageBox.Show(string.Format(message, sb.ToString()));
			}

			if (memoryErrorHandled)
			{
				// An out-of-memory error raised while recording failures on the progress thread is
				// rethrown here on the caller's thread.
				throw new OutOfMemoryException();
			}

			isCancel = false;
			return result;
		}

		/// <summary>
		/// バッチ処理進捗ダイアログ表示時のイベントを処理するメソッド
		/// </summary>
		/// <param name="srcFilePath">処理中のファイル</param>
		/// <param name="dstFilePath">処理中のファイル(出力先)</param>
		/// <param name="error">エラー情報</param>
		/// <param name="currentProcessNum">実行中のファイル番号</param>
		/// <param name="processNum">このバッチ処理の全量</param>
		/// <param name="percent">実行中のファイルの実行度合</param>
		private void BatchTaskCurrentProgress(string srcFilepath, string dstFilepath, uint error,
			uint currentProcessNum, uint processNum, uint percent)
		{
			var mySetProgress = new Action(() =>
			{
				SetProgress(currentProcessNum, processNum, percent);
				Invalidate();
			});

			try
			{
				// エラー時、ファイルリストに追加する
				if (DPPMWare.IsError(error))
				{
					// Each file is listed once, even if it reports several errors.
					if (!failedFileList.Contains(srcFilepath))
					{
						failedFileList.Add(srcFilepath);
					}
				}
			}
			catch (OutOfMemoryException)
			{
				memoryErrorHandled = true;
			}

			if (InvokeRequired)
			{
				BeginInvoke(mySetProgress);
				return;
			}

			mySetProgress();
		}

		/// <summary>
		/// プログレスバーの位置設定のリクエスト
		/// </summary>
		/// <param name="currentProcessNum">現在の処理数</param>
		/// <param name="processNum">全処理数</param>
		/// <param name="percent">件数単位のパーセント</param>
		private void SetProgress(uint currentProcessNum, uint processNum, uint percent)
		{
			// 現在の処理数 ÷ 全処理数 + 1件あたりの進捗度
			var progressRate = ((100.0 * currentProcessNum) + percent) * 100.0 / (100.0 * processNum);
			var value = (int)(progressRate);

			progressBar.Value = value.Clamp(progressBar.Minimum, progressBar.Maximum);
		}

		/// <summary>
		/// バッチ処理完了ダイアログ表示時のイベントを処理するメソッド
		/// </summary>
		private void BatchTaskCompleted()
		{
			//表示しない処理を行う場合はここで処理を終わらせる
			if (!showProgress)
			{
				return;
			}

			// Close is queued through the thread pool and BeginInvoke, so it never runs inside the
			// completion callback itself.
			ThreadPool.QueueUserWorkItem(o =>
				{
					var closeAction = new Action(() =>
					{
						// Ends the modal loop as Close() does on Windows; Mono refuses Close() while another
						// modal form (the heavy-process dialog) is still the window manager's active window.
						DialogResult = DialogResult.Cancel;
					});

					if (InvokeRequired)
					{
						BeginInvoke(closeAction);
						return;
					}

					closeAction();
				});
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

			base.Dispose(disposing);

			// batchTaskProcessを破棄する
			if (batchTaskProcess != null)
			{
				batchTaskProcess.Dispose();
				batchTaskProcess = null;
			}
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
			// DAPBatchTaskProgressDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(440, 148);
			this.Name = "DAPBatchTaskProgressDlg";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
