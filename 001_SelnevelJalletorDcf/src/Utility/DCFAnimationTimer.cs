using System;
using System.Threading;

namespace Selnevel.Jalletor.Dcf.Utility
{
    /// <summary>
    /// アニメーションのコマ送り用タイマー。FrameInterval ミリ秒ごとに、0 から FrameCount - 1 を繰り返すコマ番号を
    /// Tick で通知する。Tick はタイマースレッドで発生するので、受け手が UI スレッドに戻すこと。
    /// </summary>
    public class DCFAnimationTimer : IDisposable
    {
        private readonly object lockObject = new object();

        private Timer timer;

        private int currentFrame;

        private bool disposed;

        /// <summary>
        /// コマの間隔(ミリ秒)
        /// </summary>
        public int FrameInterval { get; set; } = 100;

        /// <summary>
        /// コマ数
        /// </summary>
        public int FrameCount { get; set; } = 1;

        /// <summary>
        /// 動作中か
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
        /// コマ送りの通知
        /// </summary>
        public event EventHandler<DCFAnimationTimerEventArgs> Tick;

        /// <summary>
        /// 開始する。動作中なら何もしない(コマ番号を戻さない)。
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
        /// 停止する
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
