/*
 * Carries one white-balance map position on two axes, plus whether a drag is still under way; the
 * values are fixed at construction.
 */
using System;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// ホワイトバランス補正マップの値の変更
    /// </summary>
    public class DAPWBValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// isChanging is true while dragging and false on release. Receivers can use it to tell
        /// interim values from the final one.
        /// </summary>
        public DAPWBValueChangedEventArgs(double baValue, double mgValue, bool isChanging)
        {
            this.BAValue = baValue;
            this.MGValue = mgValue;
            this.IsChanging = isChanging;
        }

        /// <summary>B-A 軸の値(B が負、A が正)</summary>
        public double BAValue { get; private set; }

        /// <summary>G-M 軸の値(G が負、M が正)</summary>
        public double MGValue { get; private set; }

        /// <summary>ドラッグ中(離したときは false)</summary>
        public bool IsChanging { get; private set; }
    }
}
