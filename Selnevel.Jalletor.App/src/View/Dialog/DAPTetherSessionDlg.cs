/*
 * Shows a modal dialog before a tether shooting session. In it the user picks either the folder
 * the main controller has selected, or a folder of their own plus a subfolder name, and sees the
 * file name made by the file-name rule. The constructor loads the last choices from Settings, and
 * SaveSettings writes them back. OK runs the recipe-save request, creates the user folder when
 * that option is chosen, and sends the final folder path as a tether command; the result decides
 * whether the dialog closes with OK, closes with Cancel, or stays open. The file-name rule button
 * sends a request and disables the form until TetherDataReceived gets the matching reply, through
 * a controller event that the constructor subscribes to and Dispose unsubscribes from.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Dsf.Tether.Interface;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using DAPStrings.Properties;
using Resources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// テザーセッション情報ダイアログクラス
    /// </summary>
    public class DAPTetherSessionDlg : DAPDialog
    {
        #region プロパティ

        /// <summary>
        /// テザーセッションフォルダパス取得
        /// </summary>
        public string SessionFolderPath
        {
            // Computed from the controls on every read and never stored, so the value follows
            // whatever radio choice and text the dialog holds when it is read.
            get
            {
                string sessionFolderPath = string.Empty;

                // When this radio is not checked, the user folder option is taken as chosen,
                // because the constructor always checks one of the two radios.
                if (currentFolderRadioButton.Checked)
                {
                    // For the current folder, the selected path is split into parent and leaf. For
                    // example, C:\Shots\Day1 gives session folder C:\Shots and subfolder Day1.
                    sessionFolderPath = JALLETORUtility.GetParentDirectoryPath(currentFolderTextBox.Text);
                    
                    // 親フォルダパスが空(root:)なら、それがルートフォルダとする
                    if (sessionFolderPath.IsNullOrEmpty())
                    {
                        // A drive root has no parent, so the whole text is used as the session
                        // folder. For example, C:\ gives C:\ again.
                        sessionFolderPath = currentFolderTextBox.Text;
                    }
                }
                else
                {
                    // For the user folder option the parent folder and the subfolder name are
                    // returned separately and not joined here, unlike okButton_Click, which
                    // combines them with Path.Combine.
                    sessionFolderPath = saveFolderPathTextBox.Text;
                }

                return sessionFolderPath;
            }
        }

        /// <summary>
        /// テザーセッションサブフォルダパス取得
        /// </summary>
        public string SessionSubFolderName
        {
            get
            {
                string sessionSubFolderName = string.Empty;

                if (currentFolderRadioButton.Checked)
                {
                    // GetFileName returns the text after the last separator, so C:\Shots\Day1
                    // gives Day1, matching the parent C:\Shots returned by SessionFolderPath.
                    sessionSubFolderName = Path.GetFileName(currentFolderTextBox.Text);

                    // サブフォルダパスが空(root:)なら、それがルートフォルダとする
                    if (sessionSubFolderName.IsNullOrEmpty())
                    {
                        // A root path ends in a separator, so GetFileName returns empty and the
                        // whole path is used as the subfolder name as well. For example, C:\ gives
                        // C:\ for both the folder and the subfolder.
                        sessionSubFolderName = currentFolderTextBox.Text;
                    }
                }
                else
                {
                    sessionSubFolderName = saveSubFolderNameTextBox.Text;
                }

                return sessionSubFolderName;
            }
        }
        #endregion

        //##############################################################################################
        // メソッド定義
        //
        // ・コンストラクタ、デストラクタ
        //   ・コンストラクタ   
        //
        // ・private メソッド
        //   ・referButton_Click
        //   ・fileNameRuleDialogShowButton_Click
        //   ・okButton_Click
        //   ・cancelButton_Click
        //   ・saveSubFolderNameTextBox_TextChanged
        //   ・saveFolderRadioButton_CheckedChanged
        //   ・AddNotifyEventHadler
        //   ・UpdateOKButtonEnable
        //   ・SaveSettings
        //   ・SetText
        //   ・TetherDataReceived
        //
        //##############################################################################################

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="fileNameRuleText">ファイル名ルール文字列</param>
        public DAPTetherSessionDlg(DAPController mainController, string fileNameRuleText)
        {
            InitializeComponent();

            this.mainController = mainController;
            // SetText needs mainController to fill currentFolderTextBox, so it must run after
            // mainController is assigned.
            this.SetText();

            // 保存先初期パスを決める
            saveFolderPathTextBox.Text = Properties.Settings.Default.GetOpenSaveFileDialogInitialDirectoryH();

            // ファイル名ルールから得られるファイル名をセットしている
            saveFileNameTextBox.Text = fileNameRuleText;

            // The handler is added before the dialog is shown so that replies to the file-name
            // rule request are always caught.
            AddNotifyEventHadler();

            // ダイアログ状態によってコントローラの活性状態を制御をするとこができる。
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(
                this.currentFolderRadioButton,
                true,
                this.currentFolderTextBox);
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(
                this.useFolderRadioButton,
                true,
                this.saveFolderPathTextBox,
                this.referFolderButton,
                this.saveSubFolderNameGroupBox);

            // ダイアログを表示した場合も一度ラジオボタンを選択を切り替え直し
            // 状態を適切に更新しているがダイアログを閉じた際の状態を記録し初期選択する。
            if (Properties.Settings.Default.remoteShootingDlgIsCurrentFolderSelected)
            {
                // Setting Checked alone may not raise the change before the disable manager is in
                // effect, so the dependent controls are also disabled here directly.
                this.currentFolderRadioButton.Checked = true;

                this.saveFolderPathTextBox.Enabled = false;
                this.referFolderButton.Enabled     = false;
                this.saveSubFolderNameGroupBox.Enabled = false;
            }
            else
            {
                // The designer checks neither radio, so this is the first selection. The radios
                // share saveFolderPathGroupBox and so exclude each other. In this branch
                // currentFolderRadioButton was already unchecked, so its CheckedChanged handler
                // does not run here.
                this.useFolderRadioButton.Checked = true;
                this.currentFolderTextBox.Enabled = false;
            }
        }
        #endregion

        //##############################################################################################
        // イベント

        //##############################################################################################
        /// <summary>
        /// 参照ボタンのクリックイベント
        /// クリックするとフォルダ選択ダイアログを表示する
        /// </summary>
        /// <param name="sender">ボタンのオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void referButton_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                // The browser opens at the current text. That text box is read-only, so this
                // dialog is the only way the user can change the parent folder.
                dlg.SelectedPath = this.saveFolderPathTextBox.Text;

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // The text changes only when the user confirms. Closing the browser any other
                    // way keeps the previous folder.
                    this.saveFolderPathTextBox.Text = dlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// ルール設定ボタンのクリックイベント
        /// クリックするとファイル名ルールダイアログを表示する
        /// </summary>
        /// <param name="sender">ボタンのオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void fileNameRuleDialogShowButton_Click(object sender, EventArgs e)
        {
            // The request only asks for the rule dialog. The new file name comes back later
            // through TetherDataReceived.
            int regString = this.mainController.EventTetherSendCommand.Request(JalletorEuCommandID.REQUEST_CSTM_FN_INFO);

            // On a send failure the message is shown and the method returns before the form is
            // disabled, so the dialog stays usable and no reply is awaited.
            if (regString != JALLETORConst.SendMessageOK)
            {
                DAPMessageBox.Show(Resources.LOCAL0685, MessageBoxIcon.Exclamation);
                return;
            }

            // The dialog stays disabled until the NOTIFY_FLE_ADDON_UPDATE_FILE_NAME reply arrives
            // and TetherDataReceived enables it again.
            this.Enabled = false;
        }

        /// <summary>
        /// OKボタンのクリックイベント
        /// 下記の場合、強制的にキャンセル終了する
        /// ・通知音とファイル名を取得時にタイムアウト
        /// ・保存先フォルダ作成時にエラー
        /// ・フォルダ選択失敗
        /// </summary>
        /// <param name="sender">ボタンのオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // 保存しない
            if (!mainController.EventShowRecipeSaveDialog.Request())
            {
                // When the recipe is not saved, the folder choices are still kept, and the dialog
                // closes as Cancel.
                SaveSettings();
                // Setting DialogResult on a modal form closes it. The return keeps the folder
                // creation and the path send from running.
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            
            // 保存先フォルダ要求
            if (useFolderRadioButton.Checked &&
                !DAPFileUtility.CreateTetherSessionFolder( this.saveFolderPathTextBox.Text, this.saveSubFolderNameTextBox.Text))
            {
                // If creating the folder fails, the dialog stays open so the user can pick another
                // folder or name.
                return;
            }

            // This folder path must match what SessionFolderPath and SessionSubFolderName give for
            // the same radio choice.
            string folderPath = this.currentFolderRadioButton.Checked ?
                this.currentFolderTextBox.Text:
                Path.Combine(this.saveFolderPathTextBox.Text, this.saveSubFolderNameTextBox.Text);

            // The chosen path is sent to the tether side. For example, D:\Photos with subfolder
            // Session1 sends D:\Photos\Session1, and the current folder option sends
            // currentFolderTextBox.Text unchanged.
            int retValue = mainController.EventTetherSendCommand.Request(JalletorEuCommandID.NOTIFY_TET_ADDON_F_DIR_PATH, folderPath);

            if (retValue != JALLETORConst.SendMessageOK)
            {
                // A timeout shows LOCAL0685, the same text as a failed file-name rule request;
                // every other failure code shows LOCAL1093.
                DAPMessageBox.Show((retValue == JALLETORConst.EuTimeoutErrorCode) ? Resources.LOCAL0685 : Resources.LOCAL1093, MessageBoxIcon.Exclamation);

                // Only a timeout forces the dialog to close. Any other send error shows its
                // message and leaves the dialog open so the user can try again.
                if (retValue == JALLETORConst.EuTimeoutErrorCode)
                {
                    SaveSettings();
                    this.DialogResult = DialogResult.Cancel;
                }

                return;
            }

            // Settings are saved on every closing path except Cancel, so the next session opens
            // with these choices.
            SaveSettings();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンのクリックイベント
        /// </summary>
        /// <param name="sender">ボタンのオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so Esc ends here too. Unlike the Cancel results in okButton_Click,
            // this path does not call SaveSettings.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// テザーシャッワイドで保存する場合のサブフォルダ名テキストボックスのテキスト変更イベント
        /// OKボタンの有効状態を更新する
        /// </summary>
        /// <param name="sender">ボタンのオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void saveSubFolderNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit of the subfolder name. This includes the assignment in SetText
            // when it differs from the designer text, which is how the initially disabled OK
            // button can become enabled.
            UpdateOKButtonEnable();
        }

        /// <summary>
        /// 保存先ラジオボタンの選択状態の変更イベント
        /// OKボタンの有効状態を更新する
        /// </summary>
        /// <param name="sender">ボタンのオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void saveFolderRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only currentFolderRadioButton raises this handler. Because the radios exclude each
            // other, checking useFolderRadioButton unchecks it and still reaches here. The check
            // trims only the space character, so a name made only of tabs counts as non-blank.
            UpdateOKButtonEnable();
        }

        //##############################################################################################
        // プライベート関数

        /// <summary>
        /// イベントハンドラー追加
        /// </summary>
        private void AddNotifyEventHadler()
        {
            // Each += adds another subscription, so this is called once, from the constructor.
            // Dispose removes it with the matching -=.
            this.mainController.EventTetherDataReceived.Notify += TetherDataReceived;
        }

        /// <summary>
        /// 保存下位ダイアログOKボタン有効化設定
        /// </summary>
        private void UpdateOKButtonEnable()
        {
            // OK needs a subfolder name that is not blank after trimming spaces, unless the
            // current folder is used. A name of "   " therefore keeps OK disabled.
            this.okButton.Enabled =
                this.currentFolderRadioButton.Checked ||
                !string.IsNullOrEmpty(this.saveSubFolderNameTextBox.Text.Trim(' '));
        }

        /// <summary>
        /// オプションを保存する
        /// </summary>
        private void SaveSettings()
        {
            // All three values are written whichever radio is checked, so the user folder and
            // subfolder name are kept even when the current folder was used.
            Settings.Default.LastSelectedTetherSessionFolderName = saveSubFolderNameTextBox.Text;
            Settings.Default.SetOpenSaveFileDialogInitialDirectoryH(saveFolderPathTextBox.Text);
            Settings.Default.remoteShootingDlgIsCurrentFolderSelected = currentFolderRadioButton.Checked;
            // Without Save the changed values last only in memory for this run and are not loaded
            // when the application starts again.
            Settings.Default.Save();
        }

        /// <summary>
        /// 文言設定
        /// </summary>
        private void SetText()
        {
            this.Text = Resources.LOCAL0617;
            this.saveSubFolderNameGroupBox.Text              = Resources.LOCAL0618;
            this.currentFolderRadioButton.Text               = Resources.LOCAL1096;    // カレント表示フォルダ
            // The controller's selected folder path. SessionFolderPath, SessionSubFolderName and
            // okButton_Click all derive from this text, and the dialog never lets the user edit
            // it.
            this.currentFolderTextBox.Text                   = mainController.EventGetSelectedFolderPath.Request(null, false);
            this.useFolderRadioButton.Text                   = Resources.LOCAL0469;    // ユーザー指定
            this.referFolderButton.Text                      = Resources.LOCAL0623_E;
            this.saveFolderPathGroupBox.Text                 = Resources.LOCAL0621;    // 保存先
            // An empty saved name falls back to the default resource text, so the OK button starts
            // enabled.
            this.saveSubFolderNameTextBox.Text               = Settings.Default.LastSelectedTetherSessionFolderName.IsNullOrEmpty() ? Resources.LOCAL0753 : Settings.Default.LastSelectedTetherSessionFolderName;
            this.saveFileNameGroupBox.Text                   = Resources.LOCAL1094;
            this.saveFileNameSettingButton.Text              = Resources.LOCAL1079_E;
            this.okButton.Text                               = Resources.LOCAL0002;
            this.cancelButton.Text                           = Resources.LOCAL0003;
        }

        /// <summary>
        /// テザーシャッタイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント名</param>
        /// <param name="e">テザー用イベント引数</param>
        private void TetherDataReceived(object sender, DSFTetherEventArgs e)
        {
            // Every tether notification from the controller reaches this handler, so the command
            // ID filters for the one reply this dialog waits for.
            switch (e.CommandID)
            {
                // This reply completes the request made in fileNameRuleDialogShowButton_Click, so
                // the dialog is enabled again here.
                case JalletorEuCommandID.NOTIFY_FLE_ADDON_UPDATE_FILE_NAME:
                    {
                        // ダイアログの活性はここで戻す
                        this.Enabled = true;

                        // デフォルトのファイル名が取得できたら、その文字列を[ファイル名取得ルール]のテキストボックスにセット
                        this.saveFileNameTextBox.Text = e.Message;
                        // The text box is read-only, so this reply and the constructor's
                        // fileNameRuleText are its only sources of text.
                        break;
                    }

                // Other tether commands arrive on the same event and are not used by this dialog.
                default:
                    break;
            }
        }

        #region ハンドラ解除
        /// <summary>
        /// リソースを破棄する
        /// </summary>
        /// <param name="disposing">管理対象リソースを破棄するかどうかを示す値。破棄する場合は true、破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the handler keeps the controller's event from holding a reference to
                // this dialog and from calling TetherDataReceived on it after disposal.
                this.mainController.EventTetherDataReceived.Notify -= TetherDataReceived;
            }
            // InitializeComponent never assigns components, so it stays null and this branch does
            // nothing in this class.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base Form disposal also disposes the child controls built in
            // InitializeComponent.
            base.Dispose(disposing);
        }
        #endregion

        #region デザイナコードを直編集
        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.saveSubFolderNameGroupBox = new System.Windows.Forms.GroupBox();
            this.saveSubFolderNameTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPFileNameTextBox();
            this.saveFolderPathGroupBox = new System.Windows.Forms.GroupBox();
            this.saveFolderPathTextBox = new System.Windows.Forms.TextBox();
            this.currentFolderTextBox = new System.Windows.Forms.TextBox();
            this.referFolderButton = new System.Windows.Forms.Button();
            this.useFolderRadioButton = new System.Windows.Forms.RadioButton();
            this.currentFolderRadioButton = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.saveFileNameGroupBox = new System.Windows.Forms.GroupBox();
            this.saveFileNameTextBox = new System.Windows.Forms.TextBox();
            this.saveFileNameSettingButton = new System.Windows.Forms.Button();
            this.saveSubFolderNameGroupBox.SuspendLayout();
            this.saveFolderPathGroupBox.SuspendLayout();
            this.saveFileNameGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveSubFolderNameGroupBox
            // 
            this.saveSubFolderNameGroupBox.Controls.Add(this.saveSubFolderNameTextBox);
            this.saveSubFolderNameGroupBox.Location = new System.Drawing.Point(39, 114);
            this.saveSubFolderNameGroupBox.Name = "saveSubFolderNameGroupBox";
            this.saveSubFolderNameGroupBox.Size = new System.Drawing.Size(477, 49);
            this.saveSubFolderNameGroupBox.TabIndex = 5;
            this.saveSubFolderNameGroupBox.TabStop = false;
            this.saveSubFolderNameGroupBox.Text = "*TetherShootSession";
            // 
            // saveSubFolderNameTextBox
            // 
            this.saveSubFolderNameTextBox.Location = new System.Drawing.Point(8, 23);
            this.saveSubFolderNameTextBox.Name = "saveSubFolderNameTextBox";
            this.saveSubFolderNameTextBox.Size = new System.Drawing.Size(463, 19);
            this.saveSubFolderNameTextBox.TabIndex = 0;
            this.saveSubFolderNameTextBox.Text = "TetherShootStudioSession";
            this.saveSubFolderNameTextBox.TextChanged += new System.EventHandler(this.saveSubFolderNameTextBox_TextChanged);
            // 
            // saveFolderPathGroupBox
            // 
            this.saveFolderPathGroupBox.Controls.Add(this.saveFolderPathTextBox);
            this.saveFolderPathGroupBox.Controls.Add(this.currentFolderTextBox);
            this.saveFolderPathGroupBox.Controls.Add(this.saveSubFolderNameGroupBox);
            this.saveFolderPathGroupBox.Controls.Add(this.referFolderButton);
            this.saveFolderPathGroupBox.Controls.Add(this.useFolderRadioButton);
            this.saveFolderPathGroupBox.Controls.Add(this.currentFolderRadioButton);
            this.saveFolderPathGroupBox.Location = new System.Drawing.Point(12, 12);
            this.saveFolderPathGroupBox.Name = "saveFolderPathGroupBox";
            this.saveFolderPathGroupBox.Size = new System.Drawing.Size(524, 171);
            this.saveFolderPathGroupBox.TabIndex = 0;
            this.saveFolderPathGroupBox.TabStop = false;
            this.saveFolderPathGroupBox.Text = "*TetherShootSaveTo";
            // 
            // saveFolderPathTextBox
            // 
            this.saveFolderPathTextBox.Location = new System.Drawing.Point(39, 87);
            this.saveFolderPathTextBox.Name = "saveFolderPathTextBox";
            this.saveFolderPathTextBox.ReadOnly = true;
            this.saveFolderPathTextBox.Size = new System.Drawing.Size(386, 19);
            this.saveFolderPathTextBox.TabIndex = 3;
            this.saveFolderPathTextBox.Text = "*saveFolderPathTex";
            // 
            // currentFolderTextBox
            // 
            this.currentFolderTextBox.Location = new System.Drawing.Point(39, 40);
            this.currentFolderTextBox.Name = "currentFolderTextBox";
            this.currentFolderTextBox.ReadOnly = true;
            this.currentFolderTextBox.Size = new System.Drawing.Size(477, 19);
            this.currentFolderTextBox.TabIndex = 1;
            this.currentFolderTextBox.Text = "*currentFolder";
            // 
            // referFolderButton
            // 
            this.referFolderButton.Location = new System.Drawing.Point(431, 85);
            this.referFolderButton.Name = "referFolderButton";
            this.referFolderButton.Size = new System.Drawing.Size(85, 23);
            this.referFolderButton.TabIndex = 4;
            this.referFolderButton.Text = "*TetherShootSaveToSelection";
            this.referFolderButton.UseVisualStyleBackColor = true;
            this.referFolderButton.Click += new System.EventHandler(this.referButton_Click);
            // 
            // useFolderRadioButton
            // 
            this.useFolderRadioButton.AutoSize = true;
            this.useFolderRadioButton.Location = new System.Drawing.Point(6, 65);
            this.useFolderRadioButton.Name = "useFolderRadioButton";
            this.useFolderRadioButton.Size = new System.Drawing.Size(79, 16);
            this.useFolderRadioButton.TabIndex = 2;
            this.useFolderRadioButton.TabStop = true;
            this.useFolderRadioButton.Text = "*useFolder";
            this.useFolderRadioButton.UseVisualStyleBackColor = true;
            // 
            // currentFolderRadioButton
            // 
            this.currentFolderRadioButton.AutoSize = true;
            this.currentFolderRadioButton.Location = new System.Drawing.Point(6, 18);
            this.currentFolderRadioButton.Name = "currentFolderRadioButton";
            this.currentFolderRadioButton.Size = new System.Drawing.Size(97, 16);
            this.currentFolderRadioButton.TabIndex = 0;
            this.currentFolderRadioButton.TabStop = true;
            this.currentFolderRadioButton.Text = "*currentFolder";
            this.currentFolderRadioButton.UseVisualStyleBackColor = true;
            this.currentFolderRadioButton.CheckedChanged += new System.EventHandler(this.saveFolderRadioButton_CheckedChanged);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(380, 254);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "*CommonDlgOK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(461, 254);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "*CommonDlgCancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveFileNameGroupBox
            // 
            this.saveFileNameGroupBox.Controls.Add(this.saveFileNameTextBox);
            this.saveFileNameGroupBox.Controls.Add(this.saveFileNameSettingButton);
            this.saveFileNameGroupBox.Location = new System.Drawing.Point(12, 189);
            this.saveFileNameGroupBox.Name = "saveFileNameGroupBox";
            this.saveFileNameGroupBox.Size = new System.Drawing.Size(524, 51);
            this.saveFileNameGroupBox.TabIndex = 1;
            this.saveFileNameGroupBox.TabStop = false;
            this.saveFileNameGroupBox.Text = "*saveFileName";
            // 
            // saveFileNameTextBox
            // 
            this.saveFileNameTextBox.Location = new System.Drawing.Point(39, 18);
            this.saveFileNameTextBox.Name = "saveFileNameTextBox";
            this.saveFileNameTextBox.ReadOnly = true;
            this.saveFileNameTextBox.Size = new System.Drawing.Size(386, 19);
            this.saveFileNameTextBox.TabIndex = 0;
            this.saveFileNameTextBox.Text = "*saveFileName";
            // 
            // saveFileNameSettingButton
            // 
            this.saveFileNameSettingButton.Location = new System.Drawing.Point(431, 16);
            this.saveFileNameSettingButton.Name = "saveFileNameSettingButton";
            this.saveFileNameSettingButton.Size = new System.Drawing.Size(85, 23);
            this.saveFileNameSettingButton.TabIndex = 1;
            this.saveFileNameSettingButton.Text = "*saveFileNameSetting";
            this.saveFileNameSettingButton.UseVisualStyleBackColor = true;
            this.saveFileNameSettingButton.Click += new System.EventHandler(this.fileNameRuleDialogShowButton_Click);
            // 
            // DAPTetherSessionDlg
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(547, 289);
            this.Controls.Add(this.saveFileNameGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.saveFolderPathGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPTetherSessionDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "*TetherShootSetting";
            this.saveSubFolderNameGroupBox.ResumeLayout(false);
            this.saveSubFolderNameGroupBox.PerformLayout();
            this.saveFolderPathGroupBox.ResumeLayout(false);
            this.saveFolderPathGroupBox.PerformLayout();
            this.saveFileNameGroupBox.ResumeLayout(false);
            this.saveFileNameGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Stays null because no designer component needs a container, and Dispose checks it before
        /// use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox saveSubFolderNameGroupBox;
        private DAPFileNameTextBox saveSubFolderNameTextBox;
        private System.Windows.Forms.GroupBox saveFolderPathGroupBox;
        private System.Windows.Forms.Button referFolderButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox saveFileNameGroupBox;
        private System.Windows.Forms.TextBox saveFileNameTextBox;
        private System.Windows.Forms.Button saveFileNameSettingButton;
        /// <summary>
        /// Its Checked state is the single flag that the two properties, okButton_Click,
        /// UpdateOKButtonEnable and SaveSettings use to choose between the current folder and the
        /// user folder.
        /// </summary>
        private System.Windows.Forms.RadioButton currentFolderRadioButton;
        private System.Windows.Forms.RadioButton useFolderRadioButton;
        /// <summary>
        /// Parent folder for the user option. It is seeded from Settings in the constructor and
        /// changed only by referButton_Click.
        /// </summary>
        private System.Windows.Forms.TextBox saveFolderPathTextBox;
        private System.Windows.Forms.TextBox currentFolderTextBox;
    }
}
