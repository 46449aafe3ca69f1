/*
 * Subclasses a form's window through NativeWindow so a DAPTheme can reapply its region whenever
 * the form is resized. Setting ParentForm first detaches from the old form, unhooking
 * HandleCreated and releasing the handle, and then attaches to the new one. Attaching assigns the
 * handle at once if it exists, or waits for HandleCreated otherwise. Either path calls
 * theme.OnSetRegion once with the form's current size. Dispose detaches first and then disposes
 * the theme.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Theme
{
    /// <summary>
    /// フォームの外枠をアプリのテーマ（DAPTheme）で塗るためのウィンドウ。ParentForm のメッセージを受け、
    /// 大きさが変わったら領域を合わせ直す。ParentForm を null にするとフォームから外れる（全画面表示の間）
    /// </summary>
    public class DAPThemeWindow : NativeWindow, IDisposable
    {
        /// <summary>WM_SIZE</summary>
        private const int WM_SIZE = 0x0005;

        /// <summary>外枠を塗るテーマ</summary>
        private DAPTheme theme = new DAPTheme();

        /// <summary>テーマを当てているフォーム</summary>
        private Form parentForm;

        /// <summary>
        /// テーマを当てるフォーム。null で外す
        /// </summary>
        public Form ParentForm
        {
            get { return parentForm; }
            set
            {
                // Assigning the same form again returns early, so it is not detached and
                // reattached.
                if (parentForm == value)
                {
                    return;
                }
                // Detach must run while parentForm still holds the old form, because it unhooks
                // the handler from that form.
                Detach();
                parentForm = value;
                Attach();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="form">テーマを当てるフォーム</param>
        public DAPThemeWindow(Form form)
        {
            ParentForm = form;
        }

        /// <summary>フォームのメッセージを受け始める（ハンドルがまだなら作られたとき）</summary>
        private void Attach()
        {
            if (parentForm == null)
            {
                return;
            }
            // The handler stays hooked after the handle is assigned, so a handle the form creates
            // again later is picked up by ParentForm_HandleCreated.
            parentForm.HandleCreated += ParentForm_HandleCreated;
            if (parentForm.IsHandleCreated)
            {
                AssignHandle(parentForm.Handle);
                theme.OnSetRegion(parentForm, parentForm.Size);
            }
        }

        /// <summary>フォームのメッセージを受けるのをやめる</summary>
        private void Detach()
        {
            if (parentForm == null)
            {
                return;
            }
            parentForm.HandleCreated -= ParentForm_HandleCreated;
            // ReleaseHandle is called only when a handle is held. The form may never have created
            // one, or the window may already have let go of it when the form's window was
            // destroyed.
            if (Handle != IntPtr.Zero)
            {
                ReleaseHandle();
            }
        }

        /// <summary>フォームのハンドルができたらメッセージを受ける</summary>
        private void ParentForm_HandleCreated(object sender, EventArgs e)
        {
            // The Handle check keeps an already assigned window from being assigned a second time.
            if (Handle == IntPtr.Zero && parentForm != null)
            {
                AssignHandle(parentForm.Handle);
                theme.OnSetRegion(parentForm, parentForm.Size);
            }
        }

        /// <summary>
        /// 大きさが変わったらフォームの領域を合わせ直す（フォームが壊れたときは NativeWindow が自分で外れる）
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The base call runs first, so the form processes WM_SIZE before the region is
            // recalculated.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case WM_SIZE:
                    // Minimized forms are skipped, and the region is reapplied on the next WM_SIZE
                    // after the form is restored.
                    if (parentForm != null && parentForm.WindowState != FormWindowState.Minimized)
                    {
                        theme.OnSetRegion(parentForm, parentForm.Size);
                    }
                    break;
            }
        }

        /// <summary>
        /// フォームから外れ、テーマを破棄する
        /// </summary>
        public void Dispose()
        {
            // Clearing ParentForm reuses Detach. Nulling theme afterwards makes a second Dispose
            // skip disposing it.
            ParentForm = null;
            if (theme != null)
            {
                theme.Dispose();
                theme = null;
            }
        }
    }
}
