/*
 * Shows the native Win32 save-file dialog from an invisible WinForms form and embeds a
 * caller-supplied control below its buttons. The constructor allocates native buffers and fills
 * the OPENFILENAME record; ShowDialog records the owner handle and starts the modal loop, and
 * OnShown then blocks in GetSaveFileName. While that call runs, HookProc enlarges the dialog and
 * reparents the control on WM_INITDIALOG, repositions it on WM_SIZE, reports filter changes
 * through NotifyFileTypeSelectedIndexChanged, and turns cancel commands into a Cancel click. After
 * ShowDialog returns, GetSelectedFilePath and SelectedExtIndex read the result from the same
 * buffers, so they must be called before Dispose frees them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.Win32;
using Selnevel.Jalletor.Jalletor4FocusStackingTool.Properties;
using Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl;
using DRE = DAPStrings.Properties.Resources;
using static Selnevel.Jalletor.Common.Win32.NativeDefinitions;
using static Selnevel.Jalletor.Common.Win32.NativeMethods;

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool.View.Dialog
{
    /// <summary>
    /// DAPSaveFileDialog class.
    /// </summary>
    public class DAPSaveFileDialog : Form
    {
        /// <summary>
        /// OKボタンのコントロールID
        /// </summary>
        private const int IDOK = 1;
        /// <summary>
        /// キャンセルボタンのコントロールID
        /// </summary>
        private const int IDCANCEL = 2;
        /// <summary>
        /// ユーザサイズ調整Panelローカルマージン
        /// </summary>
        private readonly Padding AddUserControlMargin = new Padding(5, 25, 0, 5);
        /// <summary>
        /// ウィンドウハンドルを保持するのメンバ宣言
        /// </summary>
        private IntPtr hWndHook = IntPtr.Zero;
        /// <summary>
        /// ダイアログ表示結果を保持する
        /// </summary>
        private DialogResult dialogResult = DialogResult.Abort;
        /// <summary>
        /// 親ウィンドウハンドルを保持するメンバ
        /// </summary>
        private IntPtr hOwner = IntPtr.Zero;
        /// <summary>
        /// ファイル名バッファを保持するメンバ
        /// </summary>
        private IntPtr fileNameBuffer;
        /// <summary>
        /// ファイルタイトルバッファを保持するメンバ
        /// </summary>
        private IntPtr fileTitleBuffer;
        /// <summary>
        /// OPENFILE構造体を保持するメンバ
        /// </summary>
        private OPENFILENAME saveFileName;
        /// <summary>
        /// ダイアログテンプレートを保持するメンバ
        /// </summary>
        private IntPtr dialogTemplate;
        /// <summary>
        /// 右下に表示する追加ユーザサイズ調整欄
        /// </summary>
        private Control addUserControl;
        /// <summary>
        /// 右下調整欄の初期化幅
        /// </summary>
        private int initAddUserControlWidth;
        /// <summary>
        /// ダイアログの最小化幅
        /// </summary>
        private int dialogMinWidth;
        /// <summary>
        /// 初期化ダイアログ完了されているかどうかのフラグ
        /// </summary>
        private bool initDialogDone = false;
        /// <summary>
        /// GetSaveFileName が戻るまで true (ネイティブのダイアログが開いている)
        /// </summary>
        private bool nativeDialogOpen = false;
        /// <summary>
        /// メインウィンドウ
        /// </summary>
        private MainWindow mainController;

        /// <summary>
        /// ユーザ指定（選択）したファイルタイプを通知する
        /// </summary>
        public event Action<int> NotifyFileTypeSelectedIndexChanged = (i) => { };

        /// <summary>
        /// GetSaveFileName writes the user's final filter choice back into the record as a 1-based
        /// index; this converts it, so 2 becomes 1. Before the dialog runs, it returns
        /// initialFilterIndex.
        /// </summary>
        public int SelectedExtIndex => saveFileName.nFilterIndex - 1;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインウィンドウ</param>
        /// <param name="dialogTitle">ダイアログタイトル</param>
        /// <param name="initialDir">初期フォルダ</param>
        /// <param name="defaultExtension">既定の拡張子</param>
        /// <param name="defaultFileName">既定のファイル名</param>
        /// <param name="overWritePrompt">上書き確認を行うか</param>
        /// <param name="filter">ファイルフィルタ</param>
        /// <param name="initialFilterIndex">初期フィルタインデックス</param>
        /// <param name="userControl">追加するユーザコントロール</param>
        public DAPSaveFileDialog(MainWindow mainController, string dialogTitle, string initialDir, string defaultExtension,
            string defaultFileName, bool overWritePrompt, string filter, int initialFilterIndex, 
            Control userControl)
        {
            this.mainController = mainController;

            // Both buffers are MAX_PATH2x bytes of CoTaskMem owned by this object and freed in
            // Dispose; nMaxFile and nMaxFileTitle below are given in characters as MAX_PATH.
            fileNameBuffer = Marshal.AllocCoTaskMem(NativeDefinitions.MAX_PATH2x);
            fileTitleBuffer = Marshal.AllocCoTaskMem(NativeDefinitions.MAX_PATH2x);

            byte[] temporaryBytes = new byte[NativeDefinitions.MAX_PATH2x + 2];
            for (int i = 0; i < NativeDefinitions.MAX_PATH2x + 2; i++)
            {
                temporaryBytes[i] = 0;
            }

            // Zeroing the buffers leaves the title buffer empty and makes the default name copied
            // in at the end null-terminated.
            Marshal.Copy(temporaryBytes, 0, fileNameBuffer, NativeDefinitions.MAX_PATH2x);
            Marshal.Copy(temporaryBytes, 0, fileTitleBuffer, NativeDefinitions.MAX_PATH2x);

            // The template memory goes into hInstance, which OFN_ENABLETEMPLATEHANDLE makes the
            // dialog use as an in-memory child template; the hook procedure is attached to that
            // child.
            dialogTemplate = BuildDialogTemplate();

            this.saveFileName.lpstrInitialDir = Marshal.StringToCoTaskMemUni(initialDir);
            this.saveFileName.lStructSize = Marshal.SizeOf(this.saveFileName);

            this.saveFileName.lpstrFile = this.fileNameBuffer;
            this.saveFileName.nMaxFile = NativeDefinitions.MAX_PATH;
            this.saveFileName.lpstrDefExt = Marshal.StringToCoTaskMemUni(defaultExtension);
            this.saveFileName.lpstrFileTitle = this.fileTitleBuffer;
            this.saveFileName.lpstrTitle = Marshal.StringToCoTaskMemUni(dialogTitle);
            this.saveFileName.nMaxFileTitle = NativeDefinitions.MAX_PATH;
            this.saveFileName.lpstrFilter = Marshal.StringToCoTaskMemUni(filter);
            // OFN_EXPLORER is required for the explorer-style hook and the WM_NOTIFY messages
            // handled in HookProc, and OFN_ENABLESIZING lets the user resize, which produces the
            // WM_SIZE messages that move the added control.
            OFN ofnAttribute = OFN.OFN_HIDEREADONLY | OFN.OFN_ENABLEHOOK | OFN.OFN_ENABLETEMPLATEHANDLE |
                               OFN.OFN_PATHMUSTEXIST | OFN.OFN_EXPLORER;
            ofnAttribute |= OFN.OFN_ENABLESIZING;
            if (overWritePrompt)
            {
                ofnAttribute |= OFN.OFN_OVERWRITEPROMPT;
            }
            this.saveFileName.Flags = (int)ofnAttribute;
            this.saveFileName.hInstance = dialogTemplate;
            // The native filter index is 1-based, so a caller's 0 selects the first filter.
            this.saveFileName.nFilterIndex = initialFilterIndex + 1;

            // The delegate is held in a field of this form, so it stays reachable while the native
            // dialog can call it.
            this.saveFileName.lpfnHook = this.HookProc;

            var encoder = new UnicodeEncoding();
            // UnicodeEncoding gives UTF-16 little-endian bytes with no byte order mark, matching
            // the wide-character buffer.
            byte[] fileNameBytes = encoder.GetBytes(defaultFileName);

            Marshal.Copy(fileNameBytes, 0, fileNameBuffer, fileNameBytes.Length);

            // ユーザデータセット
            this.addUserControl = userControl;
            // The control's width at construction becomes the floor restored when the user makes
            // the dialog narrower than its minimum width.
            this.initAddUserControlWidth = userControl.Width;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">true or false</param>
        protected override void Dispose(bool disposing)
        {
            // Any native dialog still open is cancelled. The cancel is only posted, so while the
            // dialog is open the buffers it uses are kept, and OnShown frees them once it returns.
            CancelAll();
            if (this.nativeDialogOpen)
            {
                base.Dispose(disposing);
                return;
            }

            if (this.fileNameBuffer != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(this.fileNameBuffer);
                this.fileNameBuffer = IntPtr.Zero;
            }
            if (this.fileTitleBuffer != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(this.fileTitleBuffer);
                this.fileTitleBuffer = IntPtr.Zero;
            }
            if (this.dialogTemplate != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(this.dialogTemplate);
                this.dialogTemplate = IntPtr.Zero;
            }

            this.saveFileName.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// フォーム表示時のイベント処理メソッド
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            try
            {
                // The owner handle is known only after ShowDialog runs, so it is copied into the
                // record just before the blocking call.
                this.saveFileName.hwndOwner = this.hOwner;
                this.nativeDialogOpen = true;
                // GetSaveFileName returns false for both Cancel and errors, and both map to
                // Cancel; if the call throws, dialogResult keeps its initial Abort.
                this.dialogResult = NativeMethods.GetSaveFileName(ref this.saveFileName) ? DialogResult.OK : DialogResult.Cancel;
            }
            catch
            {
                this.CancelAll();
            }
            finally
            {
                this.nativeDialogOpen = false;
                // Disposed while the native dialog was open: its buffers are freed now that it has returned.
                if (this.IsDisposed)
                {
                    this.Dispose();
                }
                // Ends the modal loop as Close() does on Windows; Mono refuses Close() while another
                // modal form (the main window) is still the window manager's active window.
                DialogResult = this.dialogResult;
            }
        }

        /// <summary>
        /// ShowDialogメソッドをオーバーロード
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <returns>ダイアログ結果</returns>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            // owner must be a Form, because it is cast to read its bounds. The form is borderless,
            // hidden from the taskbar and fully transparent, and exists only to host the modal
            // loop in which OnShown runs the native dialog.
            this.hOwner = owner.Handle;
            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Location = ((Form)owner).Location;
            this.Size = ((Form)owner).Size;
            this.Opacity = 0;
            this.StartPosition = FormStartPosition.CenterScreen;

            // Mono moves the focus to this form when it shows it and leaves it nowhere when the form closes: only a
            // WM_ACTIVATE of the owner gives it back, sent when the window manager had made this form active, which it
            // does not when the form comes and goes inside a menu item's click. The control that had it gets it back.
            Control focused = (Form)owner;
            // The loop walks down the chain of ActiveControl properties to the innermost focused
            // control, such as a text box inside a panel inside the owner.
            while (focused is ContainerControl container && container.ActiveControl != null)
            {
                focused = container.ActiveControl;
            }
            base.ShowDialog(owner);
            focused.Focus();

            // The field is returned, not base.ShowDialog's result, so a GetSaveFileName call that
            // throws gives Abort.
            return dialogResult;
        }

        /// <summary>
        /// ダイアログテンプレートを作成するメソッド
        /// </summary>
        /// <returns>ダイアログテンプレート</returns>
        private IntPtr BuildDialogTemplate()
        {
            // A default DlgTemplate is marshalled into CoTaskMem that stays allocated until
            // Dispose frees dialogTemplate.
            DlgTemplate buf = new DlgTemplate();

            IntPtr mem = Marshal.AllocCoTaskMem(Marshal.SizeOf(buf));

            Marshal.StructureToPtr(buf, mem, true);

            return mem;
        }

        /// <summary>
        /// コールバック関数
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <param name="msg">メッセージ</param>
        /// <param name="wParam">UIntPtr型の変数</param>
        /// <param name="lParam">IntPtr型の変数</param>
        /// <returns>処理結果</returns>
        private IntPtr HookProc(IntPtr hWnd, ushort msg, UIntPtr wParam, IntPtr lParam)
        {
            // Every message returns IntPtr.Zero, so the dialog always carries on with its default
            // processing.
            if (hWnd != IntPtr.Zero)
            {
                switch (msg)
                {
                    case (ushort)WM.INITDIALOG:
                        this.InitSaveFileDialog(hWnd);
                        break;

                    case (ushort)WM.SIZE:
                        this.ResizeSaveFileDialog(hWnd);
                        break;

                    case (ushort)WM.NOTIFY:
                        // lParam points at an OFNOTIFY, and its header code picks the
                        // notification; it is compared with the constants codeTypeChange and
                        // codeDone.
                        var param = (NativeDefinitions.OFNOTIFY)Marshal.PtrToStructure(lParam, typeof(NativeDefinitions.OFNOTIFY));
                        uint code = param.hdr.code;
                        const uint codeTypeChange = 0xFFFFFDA1;
                        const uint codeDone = 0xFFFFFDA7;
                        if (code == codeTypeChange)
                        {
                            // The OPENFILENAME behind lpOfn already holds the newly picked 1-based
                            // index, so listeners receive it 0-based, like SelectedExtIndex.
                            var ofn = (NativeDefinitions.OPENFILENAME)Marshal.PtrToStructure(param.lpOfn, typeof(NativeDefinitions.OPENFILENAME));
                            NotifyFileTypeSelectedIndexChanged(ofn.nFilterIndex - 1);
                        }
                        else if (code == codeDone)
                        {
                            // Setting initDialogDone and posting WM_SIZE runs ResizeSaveFileDialog
                            // again once the dialog has its real size, now with the minimum-width
                            // check active.
                            initDialogDone = true;
                            NativeMethods.PostMessage(hWnd, (uint)WM.SIZE, IntPtr.Zero, IntPtr.Zero);
                        }
                        break;

                    case (ushort)WM.COMMAND:
                        // The low 16 bits of wParam carry the control ID. When it is the cancel ID
                        // 2, as CancelAll sends, a BM_CLICK is posted to the parent dialog's own
                        // Cancel button, which closes it and makes GetSaveFileName return false.
                        ushort buttonId = (ushort)(wParam.ToUInt64() & 0xffff);
                        const ushort BTN_ID_CANCEL = 0x02;
                        const uint BM_CLICK = 0x00F5;
                        if (buttonId == BTN_ID_CANCEL)
                        {
                            var hWndControl = NativeMethods.GetDlgItem(NativeMethods.GetParent(hWnd), buttonId);
                            NativeMethods.PostMessage(hWndControl, BM_CLICK, IntPtr.Zero, IntPtr.Zero);
                        }
                        break;

                    default:
                        break;
                }
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// 出力形式ダイアログの初期化
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        private void InitSaveFileDialog(IntPtr hWnd)
        {
            // hWnd is the hook's child dialog; its parent is the visible file dialog whose window
            // and buttons are measured and resized.
            IntPtr hWndParent = NativeMethods.GetParent(hWnd);

            // 親のウィンドウサイズ
            RECT rectParent;
            rectParent = new RECT();
            NativeMethods.GetWindowRect(hWndParent, ref rectParent);

            // OKボタン、キャンセルボタン
            Rectangle rcOk = Rectangle.Empty;
            GetRectangle(hWndParent, IDOK, out rcOk);
            Rectangle rcCancel = Rectangle.Empty;
            GetRectangle(hWndParent, IDCANCEL, out rcCancel);

            // コントロールを右寄せに変更
            bool isSizeControl = this.addUserControl is DAPSaveFileImageSizeControl;
            // A DAPSaveFileImageSizeControl is measured from the Cancel button's width; any other
            // control is measured from Cancel's right edge.
            int initAddX = isSizeControl ? rcCancel.Width : rcCancel.Right;

            // ダイアログ幅の再設定（最小幅を保つ）
            int diffWidth = rectParent.Right - rectParent.Left - initAddX;
            // A 600-pixel-wide dialog with Cancel's right edge at 580 gives diffWidth 20, so a
            // 300-pixel control makes dialogMinWidth 320.
            this.dialogMinWidth = this.initAddUserControlWidth + diffWidth;

            // コントロールの高さを追加してダイアログの高さ計算
            int initAddY = (isSizeControl ? (rcCancel.Top - rcOk.Bottom) : this.AddUserControlMargin.Top) + 
                           this.addUserControl.Height + this.AddUserControlMargin.Bottom;

            // For other controls, the added height is the 25-pixel top margin plus the control's
            // height plus the 5-pixel bottom margin, so a 40-pixel control adds 70; a size control
            // uses the gap between OK and Cancel in place of the 25.
            var rectNewFileDialog = Rectangle.Empty;
            rectNewFileDialog.X = rectParent.Left;
            rectNewFileDialog.Y = rectParent.Top;
            rectNewFileDialog.Width = rectParent.Right - rectParent.Left;
            rectNewFileDialog.Height = rectParent.Bottom - rectParent.Top + initAddY;

            // ダイアログの再設定
            NativeMethods.MoveWindow(hWndParent, rectNewFileDialog.X, rectNewFileDialog.Y,
                (int)rectNewFileDialog.Width, (int)rectNewFileDialog.Height, false);
            
            // 自パネルを親コントロールの子に変更
            NativeMethods.SetParent(this.addUserControl.Handle, (IntPtr)hWndParent);

            // hWndHook is set only after the control has been reparented into the native dialog,
            // and from then on CancelAll can post to it.
            this.hWndHook = hWnd;
        }

        /// <summary>
        /// 出力形式ダイアログのサイズ変更
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        private void ResizeSaveFileDialog(IntPtr hWnd)
        {
            IntPtr hWndParent = NativeMethods.GetParent(hWnd);

            // 親のウィンドウサイズ
            RECT rectParent;
            rectParent = new RECT();
            NativeMethods.GetWindowRect(hWndParent, ref rectParent);

            Rectangle rcOk = Rectangle.Empty;
            GetRectangle(hWndParent, IDOK, out rcOk);
            Rectangle rcCancel = Rectangle.Empty;
            // 右寄せでパネルを配置するために、キャンセルボタンの位置座標を取得する
            GetRectangle(hWndParent, IDCANCEL, out rcCancel); 

            bool isSizeControl = this.addUserControl is DAPSaveFileImageSizeControl;
            // A size control is right-aligned to Cancel's right edge, and other controls start 5
            // pixels from the left. Both sit below Cancel, by the OK-to-Cancel gap for a size
            // control or by 25 pixels otherwise.
            int cmbTypeRight = isSizeControl ? (rcCancel.Right - this.addUserControl.Width) : this.AddUserControlMargin.Left;
            int cmbLowerTop = rcCancel.Bottom + (isSizeControl ? (rcCancel.Top - rcOk.Bottom) : this.AddUserControlMargin.Top);

            // Other controls span from the left to Cancel's right edge, so they are 580 pixels
            // wide in the example above; a size control's width and height are passed through
            // ClampMin with Cancel's width and height.
            int userControlWidth = isSizeControl ? JALLETORUtility.ClampMin(this.addUserControl.Width, rcCancel.Width) : rcCancel.Right;
            int userControlHeight = isSizeControl ? JALLETORUtility.ClampMin(this.addUserControl.Height, rcCancel.Height) : this.addUserControl.Height;

            // ダイアログ表示前は、ダイアログの大きさが、ほぼ最大のため再設定し、
            // ダイアログが現れた後に画像サイズ変更コントロールを再設定
            if (this.initDialogDone && !isSizeControl)
            {
                var rectNewFileDialog = Rectangle.Empty;
                rectNewFileDialog.X = rectParent.Left;
                rectNewFileDialog.Y = rectParent.Top;
                rectNewFileDialog.Width = rectParent.Right - rectParent.Left;

                // ダイアログ幅が最小幅を下回る場合は最小幅に修正する
                if (rectNewFileDialog.Width < this.dialogMinWidth)
                {
                    // With dialogMinWidth 320, dragging the dialog to 280 pixels widens it back to
                    // 320 and returns the control to its constructed width.
                    rectNewFileDialog.Width = this.dialogMinWidth;
                    // 追加調整欄の幅を初期幅に戻す
                    userControlWidth = this.initAddUserControlWidth;
                }
                rectNewFileDialog.Height = rectParent.Bottom - rectParent.Top;

                NativeMethods.MoveWindow(hWndParent, rectNewFileDialog.X, rectNewFileDialog.Y,
                        (int)rectNewFileDialog.Width, (int)rectNewFileDialog.Height, true);
            }
            // The control is moved on every WM_SIZE, including before codeDone, so it follows the
            // buttons as the user resizes.
            NativeMethods.MoveWindow(this.addUserControl.Handle, cmbTypeRight, cmbLowerTop, userControlWidth, userControlHeight, true);
        }

        /// <summary>
        /// コントロールの矩形（クライアント座標）を取得するメソッド
        /// </summary>
        /// <param name="hWndParent">ウィンドウハンドル</param>
        /// <param name="controlID">コントロールID</param>
        /// <param name="outRect">RECT</param>
        private void GetRectangle(IntPtr hWndParent, int controlID, out Rectangle outRect)
        {
            // A missing control leaves the rectangle empty, and callers then compute with zeros.
            outRect = Rectangle.Empty;
            IntPtr hWndControl = NativeMethods.GetDlgItem(hWndParent, controlID);
            if (hWndControl == IntPtr.Zero)
            {
                return;
            }
            // コントロールの位置取得 (スクリーン座標) 
            RECT rectCancel = new RECT();
            NativeMethods.GetWindowRect(hWndControl, ref rectCancel);

            // コントロールの位置取得 (クライアント座標) 
            var pt1 = new POINT
            {
                x = rectCancel.Left,
                y = rectCancel.Top
            };
            var pt2 = new POINT
            {
                x = rectCancel.Right,
                y = rectCancel.Bottom
            };

            // Both corners are converted from screen coordinates to the parent's client
            // coordinates, the frame MoveWindow uses for a child window.
            NativeMethods.ScreenToClient(hWndParent, ref pt1);
            NativeMethods.ScreenToClient(hWndParent, ref pt2);
            outRect.X = pt1.x;
            outRect.Y = pt1.y;
            outRect.Width = pt2.x - pt1.x;
            outRect.Height = pt2.y - pt1.y;
        }

        /// <summary>
        /// ダイアログをキャンセルするとき。
        /// </summary>
        public void CancelAll()
        {
            // Setting DialogResult closes this form while it is shown modally. The native dialog
            // is cancelled only after the hook has seen WM_INITDIALOG, by posting WM_COMMAND with
            // the cancel ID in wParam so that HookProc clicks Cancel.
            DialogResult = DialogResult.Abort;
            if (this.hWndHook != IntPtr.Zero)
            {
                Enabled = true;
                var lParam = new IntPtr(IDCANCEL);
                NativeMethods.PostMessage(this.hWndHook, (uint)WM.COMMAND, lParam, IntPtr.Zero);
            }
        }

        /// <summary>
        /// 選択したファイルのパスを取得する
        /// </summary>
        /// <returns>選択したファイルのパス</returns>
        public string GetSelectedFilePath()
        {
            // The buffer holds the null-terminated UTF-16 path that GetSaveFileName wrote.
            string selectedFilePath = Marshal.PtrToStringUni(this.fileNameBuffer);

            // 長すぎるパスの場合エラー表示
            if (selectedFilePath.IsTooLongPath())
            {
                string caption = DRE.LOCAL0001;
                MessageBox.Show(string.Format(DRE.LOCAL0875, ""), caption, MessageBoxButtons.OK);
                // A rejected path comes back as an empty string after the message box, so callers
                // must treat an empty result as no selection.
                selectedFilePath = string.Empty;
            }
            // ファイル名先頭にドットのあるファイル名を禁止
            else if (Path.GetFileName(selectedFilePath).StartsWithDot())
            {
                string caption = DRE.LOCAL0001;
                MessageBox.Show(string.Format(DRE.LOCAL1048, ""), caption, MessageBoxButtons.OK);
                selectedFilePath = string.Empty;
            }

            return selectedFilePath;
        }    
    }
}
