using System;
using System.Threading;

namespace Selnevel.Jalletor.Dcf.Utility
{
    /// <summary>
    /// Timer that steps an animation. Every FrameInterval milliseconds Tick reports the frame number, cycling from 0 to
    /// FrameCount - 1. Tick is raised on a timer thread, so the receiver must marshal back to the UI thread.
    /// </summary>
    public class DCFAnimationTimer : IDisposable
    {
        private readonly object lockObject = new object();

        private Timer timer;

        private int currentFrame;

        private bool disposed;

        /// <summary>
        /// Interval between frames (milliseconds)
        /// </summary>
        public int FrameInterval { get; set; } = 100;

        /// <summary>
        /// Number of frames
        /// </summary>
        public int FrameCount { get; set; } = 1;

        /// <summary>
        /// Whether the timer is running
        /// </summary>
        public bool Enable
        {
            get
            {
                lock (this.lockObject)
                {
                    return this.timer != null;
                }
            }
        }

        /// <summary>
        /// Reports a frame step
        /// </summary>
        public event EventHandler<DCFAnimationTimerEventArgs> Tick;

        /// <summary>
        /// Starts the timer. Does nothing while it is running (the frame number is not reset).
        /// </summary>
        public void Start()
        {
            lock (this.lockObject)
            {
                if (this.disposed || this.timer != null)
                {
                    return;
                }

                this.currentFrame = 0;
                int interval = Math.Max(1, this.FrameInterval);
                this.timer = new Timer(this.OnTimer, null, interval, interval);
            }
        }

        /// <summary>
        /// Stops the timer
        /// </summary>
        public void Stop()
        {
            lock (this.lockObject)
            {
                if (this.timer != null)
                {
                    this.timer.Dispose();
                    this.timer = null;
                }
            }
        }

        public void Dispose()
        {
            lock (this.lockObject)
            {
                this.disposed = true;
            }

            this.Stop();
        }

        private void OnTimer(object state)
        {
            int frame;
            lock (this.lockObject)
            {
                if (this.timer == null)
                {
                    return;
                }

                this.currentFrame = (this.currentFrame + 1) % Math.Max(1, this.FrameCount);
                frame = this.currentFrame;
            }

            this.Tick?.Invoke(this, new DCFAnimationTimerEventArgs(frame));
        }
    }
}
