/*
 * User control that hosts a RawGammaView filling its client area and wraps it. SetRawGamma stores
 * the log-range bounds and passes the gamma, range and histogram data to the inner view under a
 * lock, then repaints. Range edits raised by the inner view are raised again from this control,
 * with this control as sender. A resize makes the inner view redraw under the same lock.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    public class DAPRawGammaInfoView : UserControl
    {
        #region フィールド

        /// <summary>
        /// Payload of a range edit, made up of the changed parameter, its new value and an undo
        /// flag; the same instance is passed on unchanged when raised again.
        /// </summary>
        public class RangeChangedEventArgs
        {
            public DAPRawGammaInfoRangeType ChangedParam;
            public double ModifiedValue;
            public bool UndoFlag;
        }

        public delegate void RangeChangedEventHandler(object sender, RangeChangedEventArgs e);
        public event RangeChangedEventHandler RangeChangedEvent;

        /// <summary>
        /// 更新ロック用オブジェクト
        /// </summary>
        private Object m_updateLockObj = new Object();

        /// <summary>
        /// 対数スケールの最小値
        /// </summary>
        private double m_LogRangeMin;

        /// <summary>
        /// 対数スケールの最大値
        /// </summary>
        private double m_LogRangeMax;

        /// <summary>
        /// オフスクリーンビットマップ
        /// </summary>
        private Bitmap m_offScreen = null;

        private IContainer components;

        private RawGammaView rawGammaView1;
        #endregion フィールド

        #region メソッド
        public DAPRawGammaInfoView()
        {
            InitializeComponent();

            // Subscribing after InitializeComponent has created rawGammaView1 is what lets edits
            // made in the inner view reach RangeChangedEvent subscribers.
            rawGammaView1.RangeChangedEvent += new RangeChangedEventHandler(RangeChangedEventMethod);

            // Sized from the client area that InitializeComponent sets, 258x130 unless scaling
            // changes it; the Resize handler does not recreate it.
            m_offScreen = new Bitmap(ClientSize.Width, ClientSize.Height);
        }

        /// <summary>
        /// Raw現像ガンマ情報の設定
        /// </summary>
        /// <param name="gamma">ガンマ値配列</param>
        /// <param name="inputLimitRangeMin">入力リミットMIN</param>
        /// <param name="inputLimitRangeMax">入力リミットMAX</param>
        /// <param name="inputRangeMin">入力リニアMIN</param>
        /// <param name="inputRangeMax">入力リニアMAX</param>
        /// <param name="midPoint">中間点</param>
        /// <param name="outputRangeMin">出力リニアMIN</param>
        /// <param name="outputRangeMax">出力リニアMAX</param>
        /// <param name="logRangeMin">ヒストグラム耿ｺﾓ陋ｻ隰ｨ還敖MIN</param>
        /// <param name="logRangeMax">ヒストグラム耿ｺﾓ陋ｻ隰ｨ還敖MAX</param>
        /// <param name="histogram">ヒストグラムデータ配列</param>
        public void SetRawGamma(double[] gamma,
                                double inputLimitRangeMin,
                                double inputLimitRangeMax,
                                double inputRangeMin,
                                double inputRangeMax,
                                double midPoint,
                                double outputRangeMin,
                                double outputRangeMax,
                                double logRangeMin,
                                double logRangeMax,
                                double[] histogram)
        {
            // Sharing this lock with the resize handler keeps the stored log range and the inner
            // view's data from changing while a resize redraw runs.
            lock (m_updateLockObj)
            {
                m_LogRangeMin = logRangeMin;
                m_LogRangeMax = logRangeMax;

                rawGammaView1.SetRawGammaAndHistogram(gamma, inputLimitRangeMin, inputLimitRangeMax, inputRangeMin, inputRangeMax,
                                                      midPoint, outputRangeMin, outputRangeMax, logRangeMin, logRangeMax, histogram);
            }

            // Refresh runs after the lock is released and repaints at once rather than waiting for
            // the next paint cycle.
            Refresh();
        }

        private void RangeChangedEventMethod(object sender, RangeChangedEventArgs args)
        {
            // The event is null when nobody has subscribed, and raising it without this check
            // would throw.
            if (RangeChangedEvent != null)
            {
                RangeChangedEvent(this, args);
            }
        }

        private void DAPRawGammaInfoView_Resize(object sender, EventArgs e)
        {
            lock (m_updateLockObj)
            {
                // The inner view is anchored on all four sides, so it has already taken its new
                // size; it redraws first, and Invalidate then schedules this control's repaint.
                rawGammaView1.Redraw();

                Invalidate();
            }
        }

        /// <summary>
        /// Enabled変更イベント
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The base call comes first, so EnabledChanged subscribers are notified before the
            // paint style changes; only disabling touches the style.
            base.OnEnabledChanged(e);

            // 無効の場合
            if (!Enabled)
            {
                // OnPaintをキャンセル
                SetStyle(ControlStyles.UserPaint, true);
            }
        }

        /// <summary>
        /// 中間点の有効／無効設定
        /// </summary>
        /// <param name="enable">有効／無効</param>
        public void SetEnableMidLine(bool enable)
        {
            rawGammaView1.SetEnableMidLine(enable);
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on explicit disposal, and setting m_offScreen to
            // null keeps a second Dispose call from disposing it again.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (m_offScreen != null)
                {
                    m_offScreen.Dispose();
                    m_offScreen = null;
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rawGammaView1 = new Selnevel.Jalletor.App.View.CustomControl.RawGammaView();
            this.SuspendLayout();
            // 
            // rawGammaView1
            // 
            this.rawGammaView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rawGammaView1.Location = new System.Drawing.Point(1, 1);
            this.rawGammaView1.Margin = new System.Windows.Forms.Padding(22, 2, 22, 20);
            this.rawGammaView1.Name = "rawGammaView1";
            this.rawGammaView1.Size = new System.Drawing.Size(256, 128);
            this.rawGammaView1.TabIndex = 0;
            // 
            // DAPRawGammaInfoView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.Controls.Add(this.rawGammaView1);
            this.Name = "DAPRawGammaInfoView";
            this.Size = new System.Drawing.Size(258, 130);
            this.Resize += new System.EventHandler(this.DAPRawGammaInfoView_Resize);
            this.ResumeLayout(false);
        }

        #endregion メソッド
    }
}
