/*
 * Base window for the application's forms: on load it installs a shared tool strip renderer and
 * wraps itself in a DAPThemeWindow, and it turns keystrokes into requests on the main controller.
 * When the controller says it is not the main app, each key goes straight to the base Form
 * handling. Alt+arrows, Home and End move the focused image, digit keys set a rating, Alt+numpad
 * keys set a checkmark and Escape leaves modes, and keys that are not consumed reach the shortcut
 * manager. Holding an Alt+arrow key enters a repeat mode in ProcessCmdKey, and OnKeyUp ends it.
 * This class does not assign mainController or statusStripImageStatusBar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.Utility.Design;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.Theme;
using Selnevel.Jalletor.App.View.View.StatusBar;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View.View
{
    public partial class DAPBaseForm : Form
    {
        #region "Constructor"

        public DAPBaseForm()
        {
            // This call is required by the designer.
            InitializeComponent();
        }

        #endregion

        #region "Protected and Public Vars"

        /// <summary>
        /// メインコントローラー
        /// </summary>
        protected DAPController mainController;

        /// <summary>
        /// 親ウィンドウ
        /// </summary>
        public DAPThemeWindow ParentWindow { get; set; }

        /// <summary>
        /// フォーカスしている画像を変更可能
        /// </summary>
        public bool CanChangeFocusImage => canChangeFocusImage;

        /// <summary>
        /// ステータスバーの画像ステータスバー
        /// </summary>
        protected ToolStripControlHost statusStripImageStatusBar;

        /// <summary>
        /// ステータスバーのカラースペースラベル
        /// </summary>
        protected DAPToolStripColorSpaceLabel statusStripColorSpaceLabel;

        /// <summary>
        /// フォーカスしている画像を変更可能
        /// </summary>
        protected bool canChangeFocusImage = false;

        /// <summary>
        /// The first handled Alt+arrow press sets isKeyRepeat. A second press that arrives before
        /// any key-up, as auto-repeat does, sets isKeyRepeatMode. OnKeyUp clears both flags on
        /// every key release.
        /// </summary>
        private bool isKeyRepeat;
        private bool isKeyRepeatMode;

        #endregion

        #region "Base Methods"

        /// <summary>
        /// ToolStripManager.Renderer is process-wide, so each form load replaces the renderer for
        /// every tool strip that uses the manager's render mode, not only this form's strips.
        /// </summary>
        private void DAPBaseForm_Load(object sender, EventArgs e)
        {
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new DAPColorTableForToolStrip());

            ParentWindow = new DAPThemeWindow(this);
        }

        /// <summary>
        /// WinForms calls this before OnKeyDown. Returning true consumes the key, so neither the
        /// shortcut manager nor the base class sees it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (mainController != null && !mainController.IsMainApp)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            // canChangeFocusImage starts false, so unless it is switched on these keys go on to
            // the shortcut manager.
            if (canChangeFocusImage)
            {
                if (keyData == (Keys.Enter | Keys.Alt))
                {
                    DAPLayoutManager.Instance.ChangeFullScreen();
                    return true;
                }

                if (keyData == (Keys.Left | Keys.Alt) ||
                    keyData == (Keys.Up | Keys.Alt) ||
                    keyData == (Keys.Right | Keys.Alt) ||
                    keyData == (Keys.Down | Keys.Alt))
                {
                    DAPClickedGo clickedGo;
                    switch (keyData)
                    {
                        case Keys.Left | Keys.Alt:
                            clickedGo = DAPClickedGo.Prev;
                            break;
                        case Keys.Right | Keys.Alt:
                            clickedGo = DAPClickedGo.Next;
                            break;
                        case Keys.Up | Keys.Alt:
                            clickedGo = DAPClickedGo.Up;
                            break;
                        default:
                            clickedGo = DAPClickedGo.Down;
                            break;
                    }

                    // The status bar's go-enabled flags decide whether the move is allowed: Up
                    // uses the previous flag and Down uses the next flag.
                    var isChangeFocusImageEnabled = ChangeFocusImageEnabled(clickedGo);
                    if (isChangeFocusImageEnabled)
                    {
                        // On the second press before key-up, this switches to repeat mode once. It
                        // asks the controller to skip thumbnail selection until OnKeyUp turns
                        // skipping off, and it raises EventSetThumbnailViewFocus.
                        if (isKeyRepeat && (!isKeyRepeatMode))
                        {
                            isKeyRepeatMode = true;

                            mainController.EventSkipSelectThumbnail.Request(true);
                            mainController.EventSetThumbnailViewFocus.Request();
                        }

                        if (clickedGo == DAPClickedGo.Up || clickedGo == DAPClickedGo.Down)
                        {
                            // 上下の場合は直接移動する
                            ChangeFocusImage(clickedGo, false);
                        }

                        if (!isKeyRepeat)
                        {
                            isKeyRepeat = true;
                        }
                    }

                    // When the move is allowed, Left and Right fall through to the shortcut
                    // manager and base processing; Up, Down and any blocked move stop here.
                    if (clickedGo == DAPClickedGo.Up ||
                        clickedGo == DAPClickedGo.Down ||
                        !isChangeFocusImageEnabled)
                    {
                        //上下の場合はキーリピートされても前画像に動くこと防げるため True 返す
                        //画像移動できない場合もTrue
                        return true;
                    }
                }
            }

            // Keys not consumed above are offered to the shortcut manager. If there is no manager
            // or no shortcut matches, the key falls back to the base Form processing.
            if (mainController != null)
            {
                {
                    if (mainController.ShortcutManager != null &&
                        mainController.ShortcutManager.ExecuteShortcut(keyData, null, null))
                    {
                        return true;
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (mainController != null && !mainController.IsMainApp)
            {
                base.OnKeyDown(e);
                return;
            }

            if (e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.NumPad1:
                    case Keys.NumPad2:
                    case Keys.NumPad3:
                    case Keys.NumPad4:
                    case Keys.NumPad5:
                        // Keys.NumPad0 is 96, so NumPad1 (97) through NumPad5 (101) give
                        // checkmarks 1 to 5. The Alt shortcut lookup still runs afterwards.
                        ChangeCheckmark((int) e.KeyCode - 96);
                        e.Handled = true;
                        break;
                }

                if (mainController.ShortcutManager.ExecuteShortcutWithAlt(e.KeyData, null, null))
                {
                    e.Handled = true;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.Home:
                        if (canChangeFocusImage)
                        {
                            // checkEnabled is true, so the move is dropped when the status bar
                            // says the first image cannot be reached; End does the same with the
                            // last-image flag.
                            ChangeFocusImage(DAPClickedGo.First, true);
                            e.Handled = true;
                        }

                        break;

                    case Keys.End:
                        if (canChangeFocusImage)
                        {
                            ChangeFocusImage(DAPClickedGo.Last, true);
                            e.Handled = true;
                        }

                        break;

                    case Keys.NumPad0:
                    case Keys.NumPad1:
                    case Keys.NumPad2:
                    case Keys.NumPad3:
                    case Keys.NumPad4:
                    case Keys.NumPad5:
                        // NumPad0 to NumPad5 give ratings 0 to 5, e.g. NumPad3 is 99 and 99 - 96 =
                        // 3. SuppressKeyPress also marks the event handled and stops the key from
                        // raising KeyPress.
                        ChangeRating((int) e.KeyCode - 96);
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.D0:
                    case Keys.D1:
                    case Keys.D2:
                    case Keys.D3:
                    case Keys.D4:
                    case Keys.D5:
                        // Keys.D0 is 48, so D4 (52) gives rating 4.
                        ChangeRating((int) e.KeyCode - 48);
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.X:
                        ChangeRating(-1);
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.Escape:
                        // ESCキーハンドル処理
                        ProcessEscapeKey();

                        // Windows標準のメッセージ処理を止める
                        e.Handled = true;
                        break;
                }

                // This runs for every non-Alt key, including keys already handled by the switch
                // above.
                if (mainController.ShortcutManager.ExecuteShortcutNotAlt(e.KeyData, null, null))
                {
                    e.SuppressKeyPress = true;
                }
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// When repeat mode is on, this turns thumbnail-selection skipping back off and, for an
        /// arrow key, sends a Current move request without the enabled check.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (mainController != null && !mainController.IsMainApp)
            {
                base.OnKeyUp(e);
                return;
            }

            try
            {
                if (isKeyRepeatMode)
                {
                    mainController.EventSkipSelectThumbnail.Request(false);

                    switch (e.KeyCode)
                    {
                        case Keys.Left:
                        case Keys.Right:
                        case Keys.Up:
                        case Keys.Down:
                            ChangeFocusImage(DAPClickedGo.Current, false);
                            break;
                    }
                }
            }
            finally
            {
                // The finally block resets both flags even if a controller request throws, so the
                // next press starts a new repeat sequence.
                if (isKeyRepeat)
                {
                    isKeyRepeat = false;
                }

                if (isKeyRepeatMode)
                {
                    isKeyRepeatMode = false;
                }
            }

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Escキー押下時の処理
        /// </summary>
        private void ProcessEscapeKey()
        {
            // 全画面表示モードの場合　専用の処理を行う
            if (DAPLayoutManager.Instance.IsFullScreen)
            {
                // Leaving full screen takes priority, and the other modes stay as they are on this
                // press.
                DAPLayoutManager.Instance.ChangeFullScreen();
                return;
            }

            // WBダイアログが表示された場合はコマンド不要のため処理を行わない
            if (mainController.EventGetClickWhiteBalanceRGBGammaMode.Request() != DSFClickType.None)
            {
                mainController.EventClickWBRGBGammaModeChanged.Request(DSFClickType.None);
            }

            // 各モード解除
            mainController.EventSmallWindowModeChanged.Request(false);
            mainController.EventCopyStampSetMode.Request(DAPCopyStampMode.Scroll);
        }

        #endregion

        #region "Public Methods"

        /// <summary>
        /// スタックの移動を「元に戻す」する
        /// </summary>
        public virtual void StackDraggingUndo()
        {
            // Do Nothing
        }

        #endregion

        #region "Protected and Private Methods"

        /// <summary>
        /// Altキー＋数字キー(チェックマークキー)が押された場合の処理
        /// </summary>
        /// <param name="checkmark">チェックマーク</param>
        private void ChangeCheckmark(int checkmark)
        {
            // The checkmark is ignored unless the status bar hosts a DAPImageStatusBarView with
            // checkmarks enabled; any other control, or none, does nothing.
            if (!(statusStripImageStatusBar.Control is DAPImageStatusBarView view) ||
                !view.CheckmarkEnabled)
            {
                return;
            }

            mainController.EventChangeCheckmark.Request(checkmark, false);
        }

        /// <summary>
        /// 数字キーが押された場合の処理
        /// </summary>
        /// <param name="rating">レーティング値</param>
        private void ChangeRating(int rating)
        {
            // Uses the same guard as ChangeCheckmark, but checks the rating flag.
            if (!(statusStripImageStatusBar.Control is DAPImageStatusBarView view) ||
                !view.RatingEnabled)
            {
                return;
            }

            mainController.EventChangeRating.Request(rating, false);
        }

        /// <summary>
        /// フォーカスしている画像の変更が可能かどうかを返す
        /// </summary>
        /// <param name="clickedGo">フォーカスの次の移動方向</param>
        /// <returns>フォーカスの変更が可能な場合True</returns>
        private bool ChangeFocusImageEnabled(DAPClickedGo clickedGo)
        {
            // Without the image status bar no move is allowed, which makes ProcessCmdKey consume
            // every Alt+arrow key.
            if (!(statusStripImageStatusBar.Control is DAPImageStatusBarView view))
            {
                return false;
            }

            //移動範囲外の場合
            if (
                (clickedGo == DAPClickedGo.First && !view.GoFirstEnabled) ||
                ((clickedGo == DAPClickedGo.Prev || clickedGo == DAPClickedGo.Up) &&
                 !view.GoPrevEnabled) ||
                ((clickedGo == DAPClickedGo.Next || clickedGo == DAPClickedGo.Down) &&
                 !view.GoNextEnabled) ||
                (clickedGo == DAPClickedGo.Last && !view.GoLastEnabled))
            {
                return false;
            }

            // Current, and any direction not listed above, is allowed whenever the view is
            // present.
            return true;
        }

        /// <summary>
        /// フォーカスしている画像を変更する
        /// </summary>
        /// <param name="clickedGo">フォーカスの次の移動方向</param>
        /// <param name="checkEnabled">フォーカスの変更が可能かチェックし可能な場合のみ変更を行う</param>
        protected void ChangeFocusImage(DAPClickedGo clickedGo, bool checkEnabled)
        {
            // Sends a plain directional move with an empty file path and no dropped file.
            ChangeFocusImage(clickedGo, string.Empty, checkEnabled, false);
        }

        /// <summary>
        /// フォーカスしている画像を変更する
        /// </summary>
        /// <param name="clickedGo">フォーカスの次の移動方向</param>
        /// <param name="filePath">更新するファイル名(フルパス)</param>
        /// <param name="checkEnabled">フォーカスの変更が可能かチェックし可能な場合のみ変更を行う</param>
        /// <param name="fileDropped">ドロップされたファイルを表示する場合はTrue</param>
        protected void ChangeFocusImage(DAPClickedGo clickedGo, string filePath, bool checkEnabled, bool fileDropped)
        {
            // With checkEnabled false the request is sent without asking the status bar. Callers
            // that pass false have either checked already (Up and Down in ProcessCmdKey) or
            // request Current (OnKeyUp).
            if (checkEnabled && !ChangeFocusImageEnabled(clickedGo))
            {
                return;
            }

            //フォーカス画像ファイルパス設定
            mainController.EventClickedGo.Request(clickedGo, filePath, fileDropped);
        }

        /// <summary>
        /// 必要なリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private IContainer components;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード・エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager      resources = new ComponentResourceManager(typeof(DAPBaseForm));
            this.SuspendLayout();
            //
            // DAPBaseForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DAPBaseForm";
            this.Text = "DAPBaseForm";
            this.Load += new System.EventHandler(this.DAPBaseForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
