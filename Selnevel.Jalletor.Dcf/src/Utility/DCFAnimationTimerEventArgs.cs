/*
 * Carries the frame number of an animation timer event, fixed at construction and read-only
 * afterwards.
 */
using System;

namespace Selnevel.Jalletor.Dcf.Utility
{
    public class DCFAnimationTimerEventArgs : EventArgs
    {
        public int CurrentFrame { get; private set; }

        public DCFAnimationTimerEventArgs(int currentFrame)
        {
            this.CurrentFrame = currentFrame;
        }
    }
}
