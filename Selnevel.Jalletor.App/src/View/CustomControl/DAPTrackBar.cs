/*
 * Extends TrackBar with four behaviours. It keeps its own copy of the ValueChanged subscribers so
 * that SetValue can change the value without raising the event. A drag flag is set on mouse down
 * and cleared on mouse up or Ctrl+Z, and Ctrl+Z during a drag ends the drag, stacks the dragging
 * undo through the main window and raises ValueChanged. The wheel moves the value by one per event
 * and reports it through MouseWheelValueChanged. Background erasing is suppressed, and the focus
 * rectangle is forced visible when focus arrives.
 */
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    using System;

    using Selnevel.Jalletor.Common;
    using Selnevel.Jalletor.Common.Utility;
    using Selnevel.Jalletor.Common.Win32;

    public class DAPTrackBar : TrackBar
    {
        /// <summary>
        /// マウスでドラッグが開始されているか。
        /// </summary>
        private bool mouseDragging;
        /// <summary>
        /// Holds every handler added through this class's ValueChanged, combined into one delegate,
        /// so SetValue can detach and reattach them all in one step. Handlers attached through the
        /// base TrackBar event are not in it and still fire during SetValue.
        /// </summary>
        private EventHandler valueChangedEventHandler;

        /// <summary>
        /// <see cref="TrackBar.ValueChanged"/> イベントをオーバーライド。
        /// </summary>
        /// <remarks>このイベントのサブスクライビングは、呼出し元の責任で解除しなければならない。</remarks>
        public new event EventHandler ValueChanged
        {
            // Each handler goes into both places: the base event raises it, and the field lets
            // SetValue detach it later.
            add
            {
                this.valueChangedEventHandler += value;
                base.ValueChanged += value;
            }

            // Removal mirrors add. Otherwise a removed handler would come back the next time
            // SetValue reattaches the field.
            remove
            {
                this.valueChangedEventHandler -= value;
                base.ValueChanged -= value;
            }
        }

        /// <summary>
        /// マウスホイール操作で値が変更されたとき、通知するコールバック。
        /// </summary>
        public event Func<int, bool> MouseWheelValueChanged;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public DAPTrackBar()
        {
            // Paints through an off-screen buffer. This works together with the WM_ERASEBKGND
            // cancellation in WndProc.
            DoubleBuffered = true;
        }

        /// <summary>
        /// ドラッグ操作開始時の処理。
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The flag is only set here. A second button press during a drag leaves it as it is.
            if (!this.mouseDragging)
            {
                // ドラッグ前の状態を記憶しておく。
                this.mouseDragging = true;
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// ドラッグ操作終了時の処理。
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // base.OnMouseUp runs only while a drag is flagged. After Ctrl+Z has ended the drag,
            // the following mouse-up does not reach MouseUp subscribers.
            if (this.mouseDragging)
            {
                this.mouseDragging = false;

                base.OnMouseUp(e);
            }
        }

        /// <summary>マウスホイール操作を処理する。</summary>
        /// <param name="e">イベント引数。</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // base.OnMouseWheel is never called, so the whole wheel behaviour is defined here.
            var mouseWheel = (HandledMouseEventArgs)e;
            if (mouseWheel == null)
            {
                return;
            }

            // Only the sign of Delta counts, so a Delta of -240 still lowers the value by exactly
            // one. The bounds checks stop Value from leaving Minimum..Maximum. A Delta of zero
            // changes nothing but still notifies below.
            if (0 > e.Delta)
            {
                if (this.Minimum < this.Value)
                {
                    --this.Value;
                }
            }
            else if (0 < e.Delta)
            {
                if (this.Value < this.Maximum)
                {
                    ++this.Value;
                }
            }

            // 既定の操作を無効化する。
            mouseWheel.Handled = true;

            // マウスホイールでの値変更を通知する。
            this.MouseWheelValueChanged?.Invoke(this.Value);
        }

        /// <summary>
        /// ショートカットキー入力時の処理。
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 既定の振る舞いをそのままにする。
            bool? result = null;
            // Set for the Ctrl+Right combinations. The key still goes through base processing, and
            // then true is returned whatever the base said.
            bool riseValueChanged = false;
            switch (keyData)
            {
                // Ctrl+Z is handled here and then still passed to base.ProcessCmdKey, because
                // result stays null.
                case Keys.Z | Keys.Control:
                    // ドラッグ中にCtrl+Zを押すと、マウス操作が中断せずに元の値に戻ってしまう。
                    // マウスキャプチャを解放する。
                    if (this.Capture)
                    {
                        this.Capture = false;
                    }

                    // ドラッグ操作が継続しているのに、元の値に戻ってしまう。
                    // ドラッグ操作を終了する。
                    if (this.mouseDragging)
                    {
                        // The flag is cleared before the undo and event calls, so the mouse-up
                        // that follows does not call base.OnMouseUp.
                        this.mouseDragging = false;

                        // ドラッグ操作前のUndoスタック情報に戻す。
                        DAPMainWindow.BaseInstance.StackDraggingUndo();

                        // ドラッグ中だったので、ドラッグをキャンセルさせて値を戻し、その後値変更されたことを通知する。
                        this.OnValueChanged(new EventArgs());
                    }

                    break;
                // During a drag, result is set to false, so base.ProcessCmdKey is skipped for
                // Ctrl+Y and false is returned. Outside a drag, the key is processed normally.
                case Keys.Y | Keys.Control:
                    // ドラッグ中にCtrl+Yを押すと、Yがテキストボックスに入力されてしまう。
                    if (this.mouseDragging)
                    {
                        // ドラッグ中は入力を受け付けないようにする。
                        result = false;
                    }

                    break;
                // Only these three modifier sets are listed. Ctrl+Shift+Alt+Right, for example,
                // falls through with no special handling.
                case Keys.Right | Keys.Control:
                case Keys.Right | Keys.Shift | Keys.Control:
                case Keys.Right | Keys.Control | Keys.Alt:
                    riseValueChanged = true;
                    break;
            }

            // Reached for every key except Ctrl+Y during a drag.
            if (result == null)
            {
                result = base.ProcessCmdKey(ref msg, keyData);
            }

            if (riseValueChanged == true)
            {
                return true;
            }

            // The cast cannot fail here, because result was assigned either above or in the Ctrl+Y
            // case.
            return (bool)result;
        }

        /// <summary>
        /// フォーカス取得時の処理
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // フォーカス枠を表示する (WM_UPDATEUISTATE: UIS_CLEAR, UISF_HIDEFOCUS)
            const uint WmUpdateUiState = 296;
            // MakeParam(2, 1) gives (1 << 16) | 2 = 65538, so the low word is 2 and the high word
            // is 1.
            NativeMethods.SendMessage(Handle, WmUpdateUiState, (IntPtr)this.MakeParam(2, 1), (IntPtr)0);
        }

        /// <summary>
        /// 下位ワードと上位ワードを結合する
        /// </summary>
        /// <param name="low">下位ワード</param>
        /// <param name="high">上位ワード</param>
        /// <returns>結合した値</returns>
        private int MakeParam(int low, int high)
        {
            // The low word is masked to 16 bits but the high word is not. For example, low 2 and
            // high 1 give 0x00010002.
            return (high << 16) | (low & 0xFFFF);
        }

        /// <summary>
        /// ウインドウメッセージ処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // DoubleBuffered repaints the whole control, so dropping the erase step avoids
            // painting the background twice.
            int intMsg = m.Msg;

            // 背景消去をキャンセル
            if (intMsg == (int)WindowsMessage.WM_ERASEBKGND)
            {
                // Turning the message into WM_NULL lets base.WndProc run without erasing.
                m.Msg = (int)WindowsMessage.WM_NULL;
            }

            // 親クラスの処理を呼び出し
            base.WndProc(ref m);
        }

        /// <summary>
        /// コントロールの値を変更する
        /// </summary>
        /// <param name="value">設定値</param>
        /// <param name="riseEvent">TrackBar.ValueChangedイベントを発生させるか</param>
        public void SetValue(int value, bool riseEvent)
        {
            // With riseEvent false, all tracked subscribers are detached so the Value assignment
            // below raises nothing to them.
            if (!riseEvent)
            {
                base.ValueChanged -= this.valueChangedEventHandler;
            }

            // Valueプロパティに直接値を代入するとValueChangedイベントが発生するため、必要な場合はイベントハンドラを解除しておく。
            this.Value = JALLETORUtility.Clamp(value, this.Minimum, this.Maximum);

            if (!riseEvent)
            {
                // Reattached in the same combined form, so each subscriber is back exactly once.
                base.ValueChanged += this.valueChangedEventHandler;
            }
        }
    }
}
