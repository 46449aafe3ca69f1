/*
 * Shows the progress of a batch HDRPQ composite run that a script file drives, and keeps an error
 * count and an error log for it. On Load the form creates the batch process from the script path
 * and assigns it to the BatchProcess property, which wires the progress and completion events.
 * Each progress report is marshalled to the UI thread, where the file labels, both progress bars
 * and the error count are updated. Completion releases the process and turns the Cancel button
 * into Close. User settings are read in the constructor and written back when the form closes.
 */
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf.HDRPQComposite;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Selnevel.Jalletor.Jalletor4HDRPQCompositeBatch
{
	public class Jalletor4HDRPQCompositeBatchProgressForm : Form
	{
		 #region 定数
		 private const string Tab = "    "; // タブ
		 /// <summary>
		 /// The directory label is indented four spaces and the file label eight, so the file name
		 /// sits under its directory.
		 /// </summary>
		 private const string FileNameLabelDirFormat = "    {0}"; // ディレクトリ表示用フォーマット
		 private const string FileNameLabelFileFormat = "        {0}"; // ファイル表示用フォーマット
		 private const string OverallLabelFormat = "{0} / {1}"; // 全体進捗表示ベルファォーマット
		 private const string PercentLabelFormat = "{0} %"; // 現在処理進捗表示ベルファォーマット
		 /// <summary>
		 /// Source name, output name, then the message on an indented second line, e.g. "a.jpg
		 /// ---&gt; b.jpg" followed by the message.
		 /// </summary>
		 private const string ErrorLogFormat = "{0} ---> {1}\r\n        {2}"; // エラー内容表示欄フォーマット
		 #endregion 定数

		 #region メンバ変数
		 private string scriptPath; // 処理ファイルパス
		 /// <summary>
		 /// Once true, the Cancel button closes the form and FormClosing no longer cancels the
		 /// batch.
		 /// </summary>
		 private bool closeByCancelButton; // キャンセルボタンによる画面クローズ
		 private DSFHDRPQCompositeBatchProcess batchProcess; //  HDRPQ合成バッチ処理クラス
		 /// <summary>
		 /// Starts true because the designer client size includes the error text box; Load's
		 /// ShowErrorDetail(false) then shrinks the form once.
		 /// </summary>
		 private bool errorLogVisible = true; // エラーログ表示フラグ
		 #endregion メンバ変数

		 #region コントロール
		 private System.ComponentModel.IContainer components;
		 private TextBox textBoxErrorDetail;
		 private CheckBox checkBoxAutoCloseWhenNoError;
		 private Panel panel1;
		 private Button buttonShowHideErrorDetail;
		 private Button buttonCancel;
		 private Label labelCurrent;
		 private ProgressBar progressBarCurrent;
		 private Label labelOverall;
		 private Label labelErrorCount;
		 private Label labelError;
		 private ProgressBar progressBarOverall;
		 private Label labelDstFile;
		 private Label labelDst;
		 private Label labelSrcFile;
		 private Label labelSrc;
		 private Label labelDstDir;
		 private Label labelSrcDir;
		 #endregion コントロール

		 #region プロパティ
		 /// <summary>
		 /// Holds the running batch; null before creation, after a failed Create and after
		 /// completion.
		 /// </summary>
		 private DSFHDRPQCompositeBatchProcess BatchProcess
		 {
			  get
			  {
					return batchProcess;
			  }

			  set
			  {
					// Replacing the instance detaches both handlers before disposing it, so a
					// released process cannot call back into the form.
					if ( null != batchProcess )
					{
						 // 登録されていたイベントハンドラを削除
						 batchProcess.NotifyBatchCurrentProgress -= BatchProcess_NotifyBatchCurrentProgress;
						 batchProcess.NotifyBatchCompleted -= BatchProcess_NotifyBatchCompleted;

						 // 登録されていた元のインスタンスを削除
						 batchProcess.Dispose();
					}

					batchProcess = value;

					// Assigning null only releases the old instance; handlers are attached only to
					// a non-null value.
					if ( null != batchProcess )
					{
						 // 新規インスタンスにイベントハンドラを登録
						 batchProcess.NotifyBatchCurrentProgress += BatchProcess_NotifyBatchCurrentProgress;
						 batchProcess.NotifyBatchCompleted += BatchProcess_NotifyBatchCompleted;
					}
			  }
		 }

		 private UserSettingsData UserSettings { get; set; } // ユーザー設定
		 private string UserSettingsFilePath
		 {
			  get
			  {
					// The settings file lives in the data folder returned by DSFUtility under
					// UserSettingsData.FileName.
					return Path.Combine( DSFUtility.GetJALLETOR4DataFolderPath(), UserSettingsData.FileName );
			  }
		 }
		 #endregion プロパティ

		 #region メンバ関数
		 /// <summary>
		 /// [Method] HDRPQ合成バッチ処理実行クラス
		 /// </summary>
		 /// <param name="scriptPath">バッチスクリプトのファイルパス</param>
		 public Jalletor4HDRPQCompositeBatchProgressForm(string scriptPath)
		 {
			  // InitializeComponent must run before anything touches the controls, and
			  // LoadUserSettings runs here so UserSettings is never null by the time Load and
			  // Shown read it.
			  InitializeComponent();
			  LoadUserSettings();

			  this.scriptPath = scriptPath;
		 }

		 /// <summary>
		 /// [Method] ログに文章追加関数(メインスレッド用)
		 /// </summary>
		 /// <param name="message">追加メッセージ</param>
		 /// <remarks>
		 /// エラー発生時　エラーの詳細表示用
		 /// </remarks>
		 private void AddToLog( string message )
		 {
			  // エラー詳細欄
			  JALLETORUtility.BeginInvokeIfRequired(
					textBoxErrorDetail,
					() =>
					{
						 // Runs on the UI thread through BeginInvokeIfRequired, so AddToLog may be
						 // called from any thread; the caret is moved to the end so the newest
						 // line scrolls into view.
						 if ( textBoxErrorDetail != null )
						 {
							  textBoxErrorDetail.Text += message + "\r\n"; // ログを追加
							  textBoxErrorDetail.SelectionStart = textBoxErrorDetail.TextLength; // 最後の文字にフォーカスを移動
							  textBoxErrorDetail.ScrollToCaret(); // ログを最下部にスクロール
						 }
					}
				);
		 }


		 /// <summary>
		 /// [Method] テキストデータ設定関数
		 /// </summary>
		 private void SetupResourceText()
		 {
			  // リソース読み込み
			  Text = DAPStrings.Properties.Resources.LOCAL1673; // HDRPQ合成進捗状況
			  labelSrc.Text = DAPStrings.Properties.Resources.LOCAL1486; // ソース
			  labelSrcDir.Text = string.Empty; // ソース ディレクトリ名表示
			  labelSrcFile.Text = string.Empty; // ソース ファイル名表示
			  labelDst.Text = DAPStrings.Properties.Resources.LOCAL0490; // 出力先
			  labelDstDir.Text = string.Empty; // 出力先 ディレクトリ名表示
			  labelDstFile.Text = string.Empty; // 出力先 ファイル名表示

			  labelOverall.Text = string.Empty; // 全体進捗表示
			  labelCurrent.Text = string.Empty; // 現在処理進捗表示
			  labelError.Text = DAPStrings.Properties.Resources.LOCAL0492_C; // エラー：
			  labelErrorCount.Text = "0"; // エラー数表示

			  buttonCancel.Text = DAPStrings.Properties.Resources.LOCAL0003; // キャンセル
			  // The button text depends on errorLogVisible, so this call must follow
			  // ShowErrorDetail in Load to show the text for the hidden state.
			  checkBoxAutoCloseWhenNoError.Text = DAPStrings.Properties.Resources.LOCAL0493; // *HdrpqCompositeBatchCloseDialogFinished
																	// エラー詳細チェックボックス状態に応じてテキストを変換
			  buttonShowHideErrorDetail.Text = errorLogVisible ? DAPStrings.Properties.Resources.LOCAL0495 : DAPStrings.Properties.Resources.LOCAL0494;
			  textBoxErrorDetail.Text = string.Empty; // エラーボックス
		 }


		 /// <summary>
		 /// [Method] エラーログ表示設定関数
		 /// </summary>
		 /// <param name="show">true:表示 / false:非表示</param>
		 private void ShowErrorDetail( bool show )
		 {
			  // フラグの変更が無い場合は抜ける
			  if ( errorLogVisible == show )
			  {
					// Returning on an unchanged flag keeps the height from being added or removed
					// twice.
					return;
			  }

			  // ログ表示フラグ設定
			  errorLogVisible = show;

			  // ボタンのテキスト変更
			  buttonShowHideErrorDetail.Text = show ? DAPStrings.Properties.Resources.LOCAL0495 : DAPStrings.Properties.Resources.LOCAL0494;

			  // エラー詳細編集　使用可能フラグ
			  textBoxErrorDetail.Enabled = show;

			  // 画面サイズ処理
			  if ( show )
			  {
					// At designer sizes the change is 122 + (344 - 338) * 2 = 134 pixels: the text
					// box plus its gap above and an equal gap below.
					Height += ( textBoxErrorDetail.Height + ( textBoxErrorDetail.Top - buttonShowHideErrorDetail.Bottom ) * 2 );
			  }
			  else
			  {
					Height -= ( textBoxErrorDetail.Height + ( textBoxErrorDetail.Top - buttonShowHideErrorDetail.Bottom ) * 2 );
			  }
		 }

		 /// <summary>
		 /// [Method] プログレスバー更新関数
		 /// </summary>
		 /// <param name="inCurrentNum">処理完了数</param>
		 /// <param name="inTotalNum">処理数</param>
		 /// <param name="inPercent">処理進捗</param>
		 private void UpdateProgress( uint inCurrentNum, uint inTotalNum, uint inPercent )
		 {
			  // 全体進捗更新処理
			  var overall = (int)( ( (double)inCurrentNum / (double)inTotalNum ) * 100 ); // 0除算を回避
			  // Overall percent is done divided by total, truncated, then clamped to the bar
			  // range; e.g. 3 of 8 gives 37.5, then 37.
			  progressBarOverall.Value = JALLETORUtility.Clamp( overall, progressBarOverall.Minimum, progressBarOverall.Maximum );
			  // The shown count is clamped to at least 1, so a report of 0 of 8 reads "1 / 8".
			  labelOverall.Text = string.Format( OverallLabelFormat, JALLETORUtility.Clamp( inCurrentNum, 1, inTotalNum ), inTotalNum ); // value/max形式で表示 [0]も[1]と表示

			  // 個別ファイル処理進捗更新
			  progressBarCurrent.Value = JALLETORUtility.Clamp( (int)inPercent, progressBarCurrent.Minimum, progressBarCurrent.Maximum );
			  // The bar value is clamped but the label shows the raw percent.
			  labelCurrent.Text = string.Format( PercentLabelFormat, inPercent );
		 }

		 /// <summary>
		 /// [Method] ファイル名表示アップデート関数
		 /// </summary>
		 /// <param name="srcFile">入力ファイル名</param>
		 /// <param name="dstFile">出力ファイル名</param>
		 private void SetFileLabel( string srcDir, string srcFile, string dstDir, string dstFile )
		 {
			  // 変換前ファイル関連画面表示
			  StringBuilder dirName = new StringBuilder();
			  dirName.Append( srcDir );
			  // A separator is appended only when the directory is non-empty and lacks one;
			  // "C:\in" becomes "C:\in\", and an empty directory stays empty.
			  if ( !srcDir.EndsWith( Path.DirectorySeparatorChar.ToString() ) && ( srcDir.Length > 0 ) )
			  {
					dirName.Append( Path.DirectorySeparatorChar );
			  }
			  labelSrcDir.Text = string.Format( FileNameLabelDirFormat, dirName );
			  labelSrcFile.Text = string.Format( FileNameLabelFileFormat, srcFile );

			  // 変換後ファイル関連画面表示 
			  dirName.Clear();
			  dirName.Append( dstDir );
			  if ( !dstDir.EndsWith( Path.DirectorySeparatorChar.ToString() ) && ( dstDir.Length > 0 ) )
			  {
					dirName.Append( Path.DirectorySeparatorChar );
			  }
			  labelDstDir.Text = string.Format( FileNameLabelDirFormat, dirName );  // 保存先ディレクトリのパス表示
			  labelDstFile.Text = string.Format( FileNameLabelFileFormat, dstFile ); // 保存先ファイルのパス表示
		 }

		 /// <summary>
		 /// [Method] エラーチェック
		 /// </summary>
		 /// <param name="inError">返却されたエラーコード</param>
		 private void UpdateErrorInfomation( uint inPercent, uint inError, string srcFile, string dstFile )
		 {
			  // 全体の進捗が100%になるまで処理を抜ける
			  if ( 100 != inPercent )
			  {
					// Reports below 100 percent leave the error count and log untouched; only a
					// report at exactly 100 is checked.
					return;
			  }

			  // エラーチェック(OK(正常終了)、BATCH_PROCESSED(キャンセル)以外はエラーカウント加算)
			  switch ( inError )
			  {
					// Codes 0 and 5 are not counted as errors.
					case 0: // OK 正常終了
					case 5: // BATCH_PROCESSED
						 break;

					// Any other code adds one to the count and writes a log entry for the file
					// pair.
					default:
						 // エラーカウントを加算
						 CountUp( ref labelErrorCount );

						 // エラーログ作成
						 MakeErroLog( inError, srcFile, dstFile );
						 break;
			  }
		 }

		 /// <summary>
		 /// [Method] ラベルのカウントアップ関数
		 /// </summary>
		 /// <param name="label">カウントアップするラベル</param>
		 private void CountUp( ref Label label )
		 {
			  // The count is stored only in the label text; text that does not parse as an int is
			  // left unchanged.
			  int t = 0;
			  if ( int.TryParse( label.Text, out t ) )
			  {
					label.Text = ( ++t ).ToString();
			  }
		 }

		 /// <summary>
		 /// [Method] エラーログ作成関数
		 /// </summary>
		 /// <param name="errCode">エラーコード</param>
		 /// <param name="srcFile">入力ファイル名</param>
		 /// <param name="dstFile">出力ファイル名</param>
		 private void MakeErroLog( uint errCode, string srcFile, string dstFile )
		 {
			  // OK(正常終了)、cBATCH_PROCESSED(キャンセル)の場合は抜ける
			  if ( DPPMWare.IsOKWithoutException( errCode ) )
			  {
					// MakeErroLog is also called directly from Load, so it checks the code itself
					// instead of relying on the caller's switch.
					return;
			  }

			  var format = ErrorLogFormat;
			  var s1 = srcFile;
			  var s2 = dstFile;
			  string s3;
			  // Each listed code picks its resource message; every other failing code falls
			  // through to LOCAL0707.
			  switch ( errCode )
			  {
					case 64:   // エラー：必要な情報が保存されていません（色調整情報）
						 s3 = DAPStrings.Properties.Resources.LOCAL0702;
						 break;

					case 34:      // エラー：このファイルはサポートしていません。
						 s3 = DAPStrings.Properties.Resources.LOCAL0703;
						 break;

					case 43:      // エラー：必要な情報が保存されていません（撮影画像）
						 s3 = DAPStrings.Properties.Resources.LOCAL0704;
						 break;

					case 42:    // エラー：下地画像とHDRPQ画像の相対位置の調整が行われていません。
						 s3 = DAPStrings.Properties.Resources.LOCAL0705;
						 break;

					case 41: // エラー：下地画像とHDRPQ画像の相対サイズが異なります。
						 s3 = DAPStrings.Properties.Resources.LOCAL0706;
						 break;

					case 7:     // エラー：ファイルが開けません
						 s3 = DAPStrings.Properties.Resources.LOCAL1054;
						 break;

					case 3:
						 s3 = DAPStrings.Properties.Resources.LOCAL0879;
						 break;

					default: // エラー：HDRPQ合成情報が記録されていません。
						 s3 = DAPStrings.Properties.Resources.LOCAL0707;
						 break;
			  }

			  // エラーメッセージの作成
			  string errCodeMessage = string.Format( format, s1, s2, s3 );

			  if ( !errCodeMessage.IsNullOrEmpty() )
			  {
					// The message already gets a line break from AddToLog, so the extra one leaves
					// a blank line between entries.
					AddToLog( errCodeMessage + "\r\n" );
			  }
		 }


		 /// <summary>
		 /// [Method] ユーザ設定ファイル読み込み処理
		 /// </summary>
		 private void LoadUserSettings()
		 {
			  // A missing file, or any exception while reading or deserializing it, leaves the
			  // defaults of a new UserSettingsData.
			  if ( File.Exists( UserSettingsFilePath ) )
			  {
					try
					{
						 XmlSerializer serializer = new XmlSerializer( typeof( UserSettingsData ) );
						 using ( StreamReader stReader = new StreamReader( UserSettingsFilePath ) )
						 {
							  UserSettings = (UserSettingsData)serializer.Deserialize( stReader );
						 }
					}
					catch
					{
						 UserSettings = new UserSettingsData();
					}
			  }
			  else
			  {
					UserSettings = new UserSettingsData();
			  }
		 }

		 /// <summary>
		 /// [Method] ユーザ設定ファイル保存処理
		 /// </summary>
		 private void SaveUserSettings()
		 {
			  XmlSerializer serializer = new XmlSerializer( typeof( UserSettingsData ) );
			  // false means the file is overwritten rather than appended to.
			  using ( StreamWriter stWriter = new StreamWriter( UserSettingsFilePath, false ) )
			  {
					serializer.Serialize( stWriter, UserSettings );
			  }
		 }

		 /// <summary>
		 /// [Method] 設定ファイル保存処理
		 /// </summary>
		 private void SaveAppData()
		 {
			  // Only copies form state into memory; SaveUserSettings must follow for it to reach
			  // the file.
			  UserSettings.CloseDialog = checkBoxAutoCloseWhenNoError.Checked;
			  UserSettings.LastMainWindowPoint = Location;
		 }


		 /// <summary>
		 /// [Method] HDRPQ合成バッチ進捗情報取得時のコールバック
		 /// </summary>
		 /// <param name="srcFilePath">処理対象のファイルパス</param>
		 /// <param name="dstFilePath">出力結果のファイルパス</param>
		 /// <param name="jalletorError">HDRPQ合成バッチ処理の戻り値</param>
		 /// <param name="currentProcessNum">現在の処理済みファイル数</param>
		 /// <param name="processNum">処理対象ファイル数</param>
		 /// <param name="percent">進捗(0-100%)</param>
		 private void BatchProcess_NotifyBatchCurrentProgress( string srcFilePath, string dstFilePath, uint jalletorError, uint currentProcessNum, uint processNum, uint percent )
		 {
			  // Events may come from another thread, so all label and bar updates run through
			  // labelSrcFile's invoke.
			  JALLETORUtility.BeginInvokeIfRequired( labelSrcFile, () =>
			  {
					var sDir = string.Empty;
					var sFile = string.Empty;
					var dDir = string.Empty;
					var dFile = string.Empty;
					try
					{
						 sDir = JALLETORUtility.GetParentDirectoryPath( srcFilePath );
						 sFile = Path.GetFileName( srcFilePath );
						 dDir = JALLETORUtility.GetParentDirectoryPath( dstFilePath );
						 dFile = Path.GetFileName( dstFilePath );
					}
					catch
					{
						 // Failure to split either path blanks all four names, so the labels and
						 // any log entry show empty names rather than mixed ones.
						 sDir = string.Empty;
						 sFile = string.Empty;
						 dDir = string.Empty;
						 dFile = string.Empty;
					}

					// ファイル名表示アップデート
					SetFileLabel( sDir, sFile, dDir, dFile );

					// プログレスバー更新処理
					UpdateProgress( currentProcessNum, processNum, percent );

					// エラーチェック 処理終了時
					UpdateErrorInfomation( percent, jalletorError, sFile, dFile );
			  });
		 }

		 /// <summary>
		 /// [Method] HDRPQ合成バッチ処理完了コールバック 
		 /// </summary>
		 private void BatchProcess_NotifyBatchCompleted()
		 {
			  // Completion is marshalled to the UI thread through buttonCancel before the button
			  // or the property is touched.
			  JALLETORUtility.BeginInvokeIfRequired( buttonCancel, () =>
			  {
					// 処理の完了時にフォームのクローズボタンを出す　クローズ時にはエラーログ等の保存を行うため
					if ( null != buttonCancel )
					{
						 buttonCancel.Text = DAPStrings.Properties.Resources.LOCAL0015; // 閉じるへボタンの表示文言変更
						 // Setting the flag before BatchProcess is set to null (which disposes the
						 // process) means a later close or Cancel click no longer tries to cancel
						 // it.
						 closeByCancelButton = true;
					}

					// バッチ解放
					BatchProcess = null;

					// 完了時にエラーカウントが0でチェックボックス有効の場合はクローズ
					if ( ( checkBoxAutoCloseWhenNoError.Checked ) && ( int.Parse( labelErrorCount.Text ) == 0 ) )
					{
						 // The error count is only changed by CountUp, so it parses; closing here
						 // passes FormClosing because the flag is already set.
						 Close();
					}
			  });
		 }
		 #endregion メンバ関数

		 #region イベントハンドラ
		 /// <summary>
		 /// [Event] フォーム上のコントロールに対するインスタンス化・初期化処理
		 /// </summary>
		 /// <param name="sender">イベントハンドラ</param>
		 /// <param name="e">イベント情報</param>
		 private void Jalletor4HDRPQCompositeBatchProgress_Load( object sender, System.EventArgs e )
		 {
			  // ユーザー設定読み込み
			  checkBoxAutoCloseWhenNoError.Checked = UserSettings.CloseDialog;

			  // 詳細ボタンから押すと表示非表示が切り替わるので
			  // 画面ロードのときは表示されていない状態で描画
			  ShowErrorDetail( false );

			  // テキストデータ設定
			  SetupResourceText();

			  DSFHDRPQCompositeBatchProcess myBatchProcess = null;
			  // Create returns an error code and hands out the instance through the out parameter.
			  uint err = DSFHDRPQCompositeBatchProcess.Create( scriptPath, out myBatchProcess );

			  if ( DPPMWare.IsOK( err ) )
			  {
					// プロパティへの代入(代入処理内でイベント登録とインスタンスの解放が行われる)
					BatchProcess = myBatchProcess;
					// After the assignment, progress and completion reach the form through the
					// handlers the setter registered.
					if ( null != BatchProcess )
					{
						 // バッチスクリプトを実行
						 err = BatchProcess.Execute( false );
					}
			  }
			  else
			  {
					// バッチ処理に入る前にエラーが発生した場合
					CountUp( ref labelErrorCount );
					// A Create failure has no file names, so the log entry shows empty names with
					// the message for that code.
					MakeErroLog( err, string.Empty, string.Empty );

					// 閉じる、に見せてエラーログ残せるように
					if ( null != buttonCancel )
					{
						 // No batch runs on this path, so the button is turned into Close at once
						 // to keep the form and its log open.
						 buttonCancel.Text = DAPStrings.Properties.Resources.LOCAL0015; // 閉じる
						 closeByCancelButton = true;
					}
			  }
		 }

		 /// <summary>
		 /// [Event] フォーム上のコントロールに対するインスタンスの解放処理
		 /// </summary>
		 /// <param name="sender">イベントハンドラ</param>
		 /// <param name="e">イベント情報</param>
		 private void Jalletor4HDRPQCompositeBatchProgress_FormClosing( object sender, FormClosingEventArgs e )
		 {
			  // キャンセルボタンによる画面をクローズ
			  if ( closeByCancelButton )
			  {
					// After completion or a failed start, the window closes normally.
					return;
			  }

			  // バッチキャンセル プロセスが処理状態中の場合
			  if ( null != BatchProcess )
			  {
					// ALTなどのバッチキャンセル時はキャンセル後に画面閉じる
					BatchProcess.Cancel();
					// While a batch is held, closing only asks it to cancel and keeps the form
					// open; the completion callback then sets the Close state or auto-closes.
					e.Cancel = true;
			  }
		 }

		 /// <summary>
		 /// [Event] エラー発生時ログを表示するかのチェックを押したとき
		 /// </summary>
		 /// <param name="sender">イベントハンドラ</param>
		 /// <param name="e">イベント情報</param>
		 private void CheckBoxAutoCloseWhenNoError_CheckedChanged( object sender, System.EventArgs e )
		 {
		 }

		 /// <summary>
		 /// [Event] ログ詳細を閉じるボタンを押下
		 /// </summary>
		 /// <param name="sender">イベントハンドラ</param>
		 /// <param name="e">イベント情報</param>
		 private void ButtonShowHideErrorDetail_Click( object sender, System.EventArgs e )
		 {
			  // Toggles the panel; ShowErrorDetail also switches the button text and resizes the
			  // form.
			  ShowErrorDetail( ( errorLogVisible ? false : true ) );
		 }

		 /// <summary>
		 /// [Event] バッチ処理途中解除
		 /// </summary>
		 /// <param name="sender">イベントハンドラ</param>
		 /// <param name="e">イベント情報</param>
		 private void ButtonCancel_Click( object sender, System.EventArgs e )
		 {
			  // バッチ処理完了時にボタンが閉じるに変換されていた場合画面を閉じる
			  if ( closeByCancelButton )
			  {
					// In the Close state this button shuts the form; saving happens in FormClosed.
					Close();
					return;
			  }

			  // バッチ処理中の場合は完了時のコールバックまで待つ
			  if ( null != BatchProcess )
			  {
					// Only requests cancellation; the form stays open until the completion
					// callback arrives.
					BatchProcess.Cancel();
			  }
		 }

		 /// <summary>
		 /// [Event] ウインドウクローズ時 
		 /// </summary>
		 /// <param name="sender"></param>
		 /// <param name="e"></param>
		 private void Jalletor4HDRPQCompositeBatchProgress_FormClosed( object sender, FormClosedEventArgs e )
		 {
			  // 画面保存
			  SaveAppData();
			  // SaveAppData must run first so the checkbox state and window position are in
			  // UserSettings when it is written.
			  SaveUserSettings();
		 }

		 /// <summary>
		 /// [Event] フォームオープニング時 
		 /// </summary>
		 /// <param name="sender">イベントハンドラ</param>
		 /// <param name="e">イベント情報</param>
		 private void Jalletor4HDRPQCompositeBatchProgress_Shown( object sender, System.EventArgs e )
		 {
			  // Runs after Load, so the saved position is applied once the form is shown.
			  Location = UserSettings.LastMainWindowPoint;
		 }
		 #endregion イベントハンドラ

		 /// <summary>
		 /// [method] リソース解放関数
		 /// </summary>
		 /// <param name="disposing"></param>
		 protected override void Dispose( bool disposing )
		 {
			  // Only the designer components container is released here before the base Form
			  // cleanup.
			  if ( disposing && ( components != null ) )
			  {
					components.Dispose();
			  }
			  base.Dispose( disposing );
		 }

		 /// <summary>
		 /// [method] コントロール初期化関数
		 /// </summary>
		 private void InitializeComponent()
		 {
			  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Jalletor4HDRPQCompositeBatchProgressForm ) );
			  this.textBoxErrorDetail = new TextBox();
			  this.checkBoxAutoCloseWhenNoError = new CheckBox();
			  this.panel1 = new Panel();
			  this.buttonShowHideErrorDetail = new Button();
			  this.buttonCancel = new Button();
			  this.labelCurrent = new Label();
			  this.progressBarCurrent = new ProgressBar();
			  this.labelOverall = new Label();
			  this.labelErrorCount = new Label();
			  this.labelError = new Label();
			  this.progressBarOverall = new ProgressBar();
			  this.labelDstFile = new Label();
			  this.labelDst = new Label();
			  this.labelSrcFile = new Label();
			  this.labelSrc = new Label();
			  this.labelDstDir = new Label();
			  this.labelSrcDir = new Label();
			  this.SuspendLayout();
			  // 
			  // textBoxErrorDetail
			  // 
			  this.textBoxErrorDetail.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.textBoxErrorDetail.Location = new System.Drawing.Point( 13, 344 );
			  this.textBoxErrorDetail.Multiline = true;
			  this.textBoxErrorDetail.Name = "textBoxErrorDetail";
			  this.textBoxErrorDetail.ReadOnly = true;
			  this.textBoxErrorDetail.ScrollBars = ScrollBars.Vertical;
			  this.textBoxErrorDetail.Size = new System.Drawing.Size( 594, 122 );
			  this.textBoxErrorDetail.TabIndex = 3;
			  // 
			  // checkBoxAutoCloseWhenNoError
			  // 
			  this.checkBoxAutoCloseWhenNoError.AutoSize = true;
			  this.checkBoxAutoCloseWhenNoError.Location = new System.Drawing.Point( 13, 322 );
			  this.checkBoxAutoCloseWhenNoError.Name = "checkBoxAutoCloseWhenNoError";
			  this.checkBoxAutoCloseWhenNoError.Size = new System.Drawing.Size( 248, 16 );
			  this.checkBoxAutoCloseWhenNoError.TabIndex = 30;
			  this.checkBoxAutoCloseWhenNoError.Text = "*HdrpqCompositeBatchCloseDialogFinished";
			  this.checkBoxAutoCloseWhenNoError.UseVisualStyleBackColor = true;
			  this.checkBoxAutoCloseWhenNoError.CheckedChanged += new System.EventHandler( this.CheckBoxAutoCloseWhenNoError_CheckedChanged );
			  // 
			  // panel1
			  // 
			  this.panel1.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			  this.panel1.Location = new System.Drawing.Point( 13, 369 );
			  this.panel1.Name = "panel1";
			  this.panel1.Size = new System.Drawing.Size( 594, 1 );
			  this.panel1.TabIndex = 25;
			  // 
			  // buttonShowHideErrorDetail
			  // 
			  this.buttonShowHideErrorDetail.Anchor = ( (AnchorStyles)( ( AnchorStyles.Top | AnchorStyles.Right ) ) );
			  this.buttonShowHideErrorDetail.DialogResult = DialogResult.Cancel;
			  this.buttonShowHideErrorDetail.Location = new System.Drawing.Point( 467, 315 );
			  this.buttonShowHideErrorDetail.Name = "buttonShowHideErrorDetail";
			  this.buttonShowHideErrorDetail.Size = new System.Drawing.Size( 140, 23 );
			  this.buttonShowHideErrorDetail.TabIndex = 2;
			  this.buttonShowHideErrorDetail.Text = "*HdrpqCompositeBatchErrorLog";
			  this.buttonShowHideErrorDetail.UseVisualStyleBackColor = true;
			  this.buttonShowHideErrorDetail.Click += new System.EventHandler( this.ButtonShowHideErrorDetail_Click );
			  // 
			  // buttonCancel
			  // 
			  this.buttonCancel.Anchor = AnchorStyles.Top;
			  this.buttonCancel.DialogResult = DialogResult.Cancel;
			  this.buttonCancel.Location = new System.Drawing.Point( 240, 231 );
			  this.buttonCancel.Name = "buttonCancel";
			  this.buttonCancel.Size = new System.Drawing.Size( 140, 23 );
			  this.buttonCancel.TabIndex = 0;
			  this.buttonCancel.Text = "*CommonDlgCancel";
			  this.buttonCancel.UseVisualStyleBackColor = true;
			  this.buttonCancel.Click += new System.EventHandler( this.ButtonCancel_Click );
			  // 
			  // labelCurrent
			  // 
			  this.labelCurrent.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.labelCurrent.Location = new System.Drawing.Point( 13, 204 );
			  this.labelCurrent.Name = "labelCurrent";
			  this.labelCurrent.Size = new System.Drawing.Size( 594, 24 );
			  this.labelCurrent.TabIndex = 23;
			  this.labelCurrent.Text = "*0%";
			  this.labelCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			  // 
			  // progressBarCurrent
			  // 
			  this.progressBarCurrent.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.progressBarCurrent.Location = new System.Drawing.Point( 13, 176 );
			  this.progressBarCurrent.Name = "progressBarCurrent";
			  this.progressBarCurrent.Size = new System.Drawing.Size( 594, 25 );
			  this.progressBarCurrent.TabIndex = 22;
			  // 
			  // labelOverall
			  // 
			  this.labelOverall.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.labelOverall.Location = new System.Drawing.Point( 13, 149 );
			  this.labelOverall.Name = "labelOverall";
			  this.labelOverall.Size = new System.Drawing.Size( 594, 24 );
			  this.labelOverall.TabIndex = 21;
			  this.labelOverall.Text = "*0/0";
			  this.labelOverall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			  // 
			  // labelErrorCount
			  // 
			  this.labelErrorCount.Anchor = ( (AnchorStyles)( ( AnchorStyles.Top | AnchorStyles.Right ) ) );
			  this.labelErrorCount.Location = new System.Drawing.Point( 457, 288 );
			  this.labelErrorCount.Name = "labelErrorCount";
			  this.labelErrorCount.Size = new System.Drawing.Size( 148, 24 );
			  this.labelErrorCount.TabIndex = 29;
			  this.labelErrorCount.Text = "*0";
			  this.labelErrorCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			  // 
			  // labelError
			  // 
			  this.labelError.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.labelError.Location = new System.Drawing.Point( 11, 288 );
			  this.labelError.Name = "labelError";
			  this.labelError.Size = new System.Drawing.Size( 440, 24 );
			  this.labelError.TabIndex = 1;
			  this.labelError.Text = "*SaveBatchError";
			  this.labelError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			  // 
			  // progressBarOverall
			  // 
			  this.progressBarOverall.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.progressBarOverall.Location = new System.Drawing.Point( 13, 121 );
			  this.progressBarOverall.Name = "progressBarOverall";
			  this.progressBarOverall.Size = new System.Drawing.Size( 594, 25 );
			  this.progressBarOverall.TabIndex = 20;
			  // 
			  // labelDstFile
			  // 
			  this.labelDstFile.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.labelDstFile.AutoEllipsis = true;
			  this.labelDstFile.Location = new System.Drawing.Point( 12, 99 );
			  this.labelDstFile.Name = "labelDstFile";
			  this.labelDstFile.Size = new System.Drawing.Size( 594, 18 );
			  this.labelDstFile.TabIndex = 33;
			  this.labelDstFile.Text = "*file";
			  // 
			  // labelDst
			  // 
			  this.labelDst.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.labelDst.Location = new System.Drawing.Point( 12, 63 );
			  this.labelDst.Name = "labelDst";
			  this.labelDst.Size = new System.Drawing.Size( 594, 18 );
			  this.labelDst.TabIndex = 35;
			  this.labelDst.Text = "*SaveBatchOutputFile";
			  // 
			  // labelSrcFile
			  // 
			  this.labelSrcFile.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.labelSrcFile.AutoEllipsis = true;
			  this.labelSrcFile.Location = new System.Drawing.Point( 12, 45 );
			  this.labelSrcFile.Name = "labelSrcFile";
			  this.labelSrcFile.Size = new System.Drawing.Size( 594, 18 );
			  this.labelSrcFile.TabIndex = 36;
			  this.labelSrcFile.Text = "*file";
			  // 
			  // labelSrc
			  // 
			  this.labelSrc.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.labelSrc.Location = new System.Drawing.Point( 12, 9 );
			  this.labelSrc.Name = "labelSrc";
			  this.labelSrc.Size = new System.Drawing.Size( 594, 18 );
			  this.labelSrc.TabIndex = 38;
			  this.labelSrc.Text = "*SaveBatchProsessingFile";
			  // 
			  // labelDstDir
			  // 
			  this.labelDstDir.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.labelDstDir.AutoEllipsis = true;
			  this.labelDstDir.Location = new System.Drawing.Point( 12, 81 );
			  this.labelDstDir.Name = "labelDstDir";
			  this.labelDstDir.Size = new System.Drawing.Size( 594, 18 );
			  this.labelDstDir.TabIndex = 39;
			  this.labelDstDir.Text = "*dir";
			  // 
			  // labelSrcDir
			  // 
			  this.labelSrcDir.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			  this.labelSrcDir.AutoEllipsis = true;
			  this.labelSrcDir.Location = new System.Drawing.Point( 12, 27 );
			  this.labelSrcDir.Name = "labelSrcDir";
			  this.labelSrcDir.Size = new System.Drawing.Size( 594, 18 );
			  this.labelSrcDir.TabIndex = 40;
			  this.labelSrcDir.Text = "*dir";
			  // 
			  // Jalletor4HDRPQCompositeBatchProgressForm
			  // 
			  this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			  this.AutoScaleMode = AutoScaleMode.Font;
			  this.CancelButton = this.buttonCancel;
			  this.ClientSize = new System.Drawing.Size( 618, 477 );
			  this.Controls.Add( this.labelSrcDir );
			  this.Controls.Add( this.labelDstDir );
			  this.Controls.Add( this.labelDstFile );
			  this.Controls.Add( this.labelDst );
			  this.Controls.Add( this.labelSrcFile );
			  this.Controls.Add( this.labelSrc );
			  this.Controls.Add( this.textBoxErrorDetail );
			  this.Controls.Add( this.checkBoxAutoCloseWhenNoError );
			  this.Controls.Add( this.panel1 );
			  this.Controls.Add( this.buttonShowHideErrorDetail );
			  this.Controls.Add( this.buttonCancel );
			  this.Controls.Add( this.labelCurrent );
			  this.Controls.Add( this.progressBarCurrent );
			  this.Controls.Add( this.labelOverall );
			  this.Controls.Add( this.labelErrorCount );
			  this.Controls.Add( this.labelError );
			  this.Controls.Add( this.progressBarOverall );
			  this.FormBorderStyle = FormBorderStyle.FixedSingle;
			  this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			  this.MaximizeBox = false;
			  this.MinimizeBox = false;
			  this.Name = "Jalletor4HDRPQCompositeBatchProgressForm";
			  this.Text = "Jalletor4HDRPQCompositeBatchProgressForm";
			  this.FormClosing += new FormClosingEventHandler( this.Jalletor4HDRPQCompositeBatchProgress_FormClosing );
			  this.FormClosed += new FormClosedEventHandler( this.Jalletor4HDRPQCompositeBatchProgress_FormClosed );
			  this.Load += new System.EventHandler( this.Jalletor4HDRPQCompositeBatchProgress_Load );
			  this.Shown += new System.EventHandler( this.Jalletor4HDRPQCompositeBatchProgress_Shown );
			  this.ResumeLayout( false );
			  this.PerformLayout();
		 }
	}
}
