/*
 * Contract for a preview mouse handler. Initialize and Terminate are its setup and teardown entry
 * points. Down, move, up and wheel take MouseEventArgs with a position and buttons, while enter
 * and leave take plain EventArgs.
 */
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.MouseEvent {
    public interface IPreviewMouseEvent {
        void Initialize();
        void Terminate();
        void MouseDown(MouseEventArgs e);
        void MouseMove(MouseEventArgs e);
        void MouseUp(MouseEventArgs e);
        /// <summary>
        /// マウスが対象画像領域のキャンバスに入ってきた時に発生するイベント
        /// </summary>
        void MouseEnter(EventArgs e);
        /// <summary>
        /// マウスが対象画像領域のキャンバスから出て行った時に発生するイベント
        /// </summary>
        void MouseLeave(EventArgs e);
        void MouseWheel(MouseEventArgs e);
    }
}
