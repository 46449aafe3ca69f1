/*
 * Keeps one raw-gamma state (black, mid and white point in EV plus a cached histogram) in step
 * with a graphical view and three numeric fields. Editing a numeric field or dragging on the view
 * writes the changed point into gammaInfo through Apply, then raises ValueChanged carrying the
 * whole state and the link-mid check state. Values pushed in from outside go through
 * SetNumericValues, which sets isSettingValue so the numeric fields' own change events do not echo
 * back as user edits. SetValue and SetDefaultValue only update the state and the fields, so
 * UpdateView has to be called afterwards to redraw the view.
 */
using System;
using Selnevel.Jalletor.App.View.CustomControl;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.View.CustomControl.Helper
{
    /// <summary>
    /// RAW ガンマ情報の表示（DAPRawGammaInfoView）と黒点・中間点・白点の数値欄、中間点連動のチェックをまとめて扱う。
    /// どれかで値が変わると ValueChanged で知らせる
    /// </summary>
    public class DAPRawGammaInfoViewHelper
    {
        /// <summary>曲線の分割数</summary>
        private const int GammaSteps = 256;
        /// <summary>表示範囲の黒点・白点の外側の余白（EV）</summary>
        private const double LogRangeMargin = 1.0;

        /// <summary>
        /// The view's RangeChangedEvent is subscribed in the constructor, so the view must already
        /// exist when the helper is built.
        /// </summary>
        private readonly DAPRawGammaInfoView view;
        private readonly DAPNumericUpDown blackPointNumeric;
        private readonly DAPNumericUpDown midPointNumeric;
        private readonly DAPNumericUpDown whitePointNumeric;
        private readonly DAPCheckBox linkMidCheckBox;

        /// <summary>今のガンマ情報</summary>
        private JalletorDispRawGammaInfo gammaInfo;
        /// <summary>最後に受け取ったヒストグラム（キャッシュ）</summary>
        private double[] cachedHistogram;
        /// <summary>値をコントロールへ入れている間は通知しない</summary>
        private bool isSettingValue;

        /// <summary>値が変わったときに呼ばれる</summary>
        public event EventHandler<DAPRawGammaInfoViewHelperEventArgs> ValueChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DAPRawGammaInfoViewHelper(DAPRawGammaInfoView view, DAPNumericUpDown blackPointNumeric, DAPNumericUpDown midPointNumeric, DAPNumericUpDown whitePointNumeric, DAPCheckBox linkMidCheckBox)
        {
            this.view = view;
            this.blackPointNumeric = blackPointNumeric;
            this.midPointNumeric = midPointNumeric;
            this.whitePointNumeric = whitePointNumeric;
            this.linkMidCheckBox = linkMidCheckBox;

            view.RangeChangedEvent += View_RangeChangedEvent;
            // Each field reports its own parameter. Numeric values are decimal and are converted
            // to double before going into the EV state.
            blackPointNumeric.ValueChanged += (sender, e) => OnNumericChanged(JalletorRawGammaParam.JALLETOR_RAWGAMMA_PARAM_INPUT_RANGE_MIN, (double)blackPointNumeric.Value);
            midPointNumeric.ValueChanged += (sender, e) => OnNumericChanged(JalletorRawGammaParam.JALLETOR_RAWGAMMA_PARAM_MID_POINT, (double)midPointNumeric.Value);
            whitePointNumeric.ValueChanged += (sender, e) => OnNumericChanged(JalletorRawGammaParam.JALLETOR_RAWGAMMA_PARAM_INPUT_RANGE_MAX, (double)whitePointNumeric.Value);
        }

        /// <summary>
        /// 画像のガンマ情報とヒストグラムを受け取り、数値欄へ入れる
        /// </summary>
        /// <param name="info">ガンマ情報</param>
        /// <param name="histogram">ヒストグラム（useCachedHisto のときは使わない）</param>
        /// <param name="blackPoint">黒点</param>
        /// <param name="midPoint">中間点</param>
        /// <param name="whitePoint">白点</param>
        /// <param name="useCachedHisto">前に受け取ったヒストグラムを使うか</param>
        public void SetValue(JalletorDispRawGammaInfo info, double[] histogram, float blackPoint, float midPoint, float whitePoint, bool useCachedHisto)
        {
            // The info is stored as given; the separate point arguments only go to the numeric
            // fields and are not written into gammaInfo here.
            gammaInfo = info;
            if (!useCachedHisto)
            {
                cachedHistogram = histogram;
            }
            SetNumericValues(blackPoint, midPoint, whitePoint);
        }

        /// <summary>
        /// 無効状態の値（ヒストグラム無し、各点は数値欄の既定）に戻す
        /// </summary>
        public void SetDefaultValue()
        {
            ClearCacheValue();
            // The point fields get 0, clamped into each field's Minimum..Maximum range, while
            // gammaInfo is replaced by a newly constructed value.
            gammaInfo = new JalletorDispRawGammaInfo();
            SetNumericValues(0f, 0f, 0f);
        }

        /// <summary>
        /// キャッシュしたヒストグラムを捨てる
        /// </summary>
        public void ClearCacheValue()
        {
            cachedHistogram = null;
        }

        /// <summary>
        /// 今の黒点・中間点・白点とヒストグラムで表示を描き直す。曲線は黒点から白点まで直線に上がる
        /// </summary>
        public void UpdateView()
        {
            double black = gammaInfo.inputRangeMinEV;
            double white = gammaInfo.inputRangeMaxEV;
            // The plotted EV range reaches 1 EV past both points. For example, black -2 and white
            // 3 give a range of -3..4.
            double logMin = Math.Min(black, white) - LogRangeMargin;
            double logMax = Math.Max(black, white) + LogRangeMargin;
            var gamma = new double[GammaSteps];
            for (int i = 0; i < GammaSteps; i++)
            {
                double ev = logMin + (logMax - logMin) * i / (GammaSteps - 1);
                // The curve is 0 below black, 1 above white, and linear in between, so ev 0.5
                // gives (0.5 + 2) / 5 = 0.5. When white is not above black the whole curve is 0,
                // which also avoids dividing by zero.
                gamma[i] = white > black ? Math.Max(0.0, Math.Min(1.0, (ev - black) / (white - black))) : 0.0;
            }
            // The view receives the same EV range for both the curve and the histogram axis, an
            // output range of 0..1, and the cached histogram, which may be null.
            view.SetRawGamma(gamma, logMin, logMax, black, white, gammaInfo.midPointEV, 0.0, 1.0, logMin, logMax, cachedHistogram);
        }

        /// <summary>数値欄へ値を入れる（範囲外は範囲に収める）</summary>
        private void SetNumericValues(float blackPoint, float midPoint, float whitePoint)
        {
            // Suppresses OnNumericChanged while the fields are set from code. The finally block
            // clears the flag again even if setting a value throws, so later user edits are not
            // silently dropped.
            isSettingValue = true;
            try
            {
                blackPointNumeric.Value = Clamp(blackPointNumeric, blackPoint);
                midPointNumeric.Value = Clamp(midPointNumeric, midPoint);
                whitePointNumeric.Value = Clamp(whitePointNumeric, whitePoint);
            }
            finally
            {
                isSettingValue = false;
            }
        }

        private static decimal Clamp(DAPNumericUpDown numeric, float value)
        {
            // Out-of-range values are moved to the field's limit instead of throwing, as the
            // fields would if given a value outside their range.
            return Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, (decimal)value));
        }

        /// <summary>数値欄で確定した値を知らせる</summary>
        private void OnNumericChanged(JalletorRawGammaParam param, double value)
        {
            if (isSettingValue)
            {
                return;
            }
            Apply(param, value);
            // A numeric edit always counts as committed (isChanging false).
            RaiseValueChanged(false, param, value);
        }

        /// <summary>表示の上でドラッグした値を知らせる（UndoFlag で確定）</summary>
        private void View_RangeChangedEvent(object sender, DAPRawGammaInfoView.RangeChangedEventArgs e)
        {
            JalletorRawGammaParam param;
            switch (e.ChangedParam)
            {
                case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_inputRangeMin:
                    param = JalletorRawGammaParam.JALLETOR_RAWGAMMA_PARAM_INPUT_RANGE_MIN;
                    break;
                case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_inputRangeMax:
                    param = JalletorRawGammaParam.JALLETOR_RAWGAMMA_PARAM_INPUT_RANGE_MAX;
                    break;
                case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_midPoint:
                    param = JalletorRawGammaParam.JALLETOR_RAWGAMMA_PARAM_MID_POINT;
                    break;
                default:
                    // Range types other than the three points are ignored, and no event is raised
                    // for them.
                    return;
            }
            Apply(param, e.ModifiedValue);
            // The fields are refreshed from the updated state under the isSettingValue guard, so
            // the drag does not come back through OnNumericChanged as a second event.
            SetNumericValues((float)gammaInfo.inputRangeMinEV, (float)gammaInfo.midPointEV, (float)gammaInfo.inputRangeMaxEV);
            // While the view reports no UndoFlag, the drag is still in progress (isChanging true).
            // The step with UndoFlag set is the committed one.
            RaiseValueChanged(!e.UndoFlag, param, e.ModifiedValue);
        }

        /// <summary>変わった値を今のガンマ情報へ入れる</summary>
        private void Apply(JalletorRawGammaParam param, double value)
        {
            switch (param)
            {
                case JalletorRawGammaParam.JALLETOR_RAWGAMMA_PARAM_INPUT_RANGE_MIN:
                    gammaInfo.inputRangeMinEV = value;
                    break;
                case JalletorRawGammaParam.JALLETOR_RAWGAMMA_PARAM_INPUT_RANGE_MAX:
                    gammaInfo.inputRangeMaxEV = value;
                    break;
                default:
                    // Any parameter other than the two range ends is treated as the mid point.
                    gammaInfo.midPointEV = value;
                    break;
            }
        }

        private void RaiseValueChanged(bool isChanging, JalletorRawGammaParam param, double value)
        {
            // The event carries the helper's current gammaInfo, so it already includes the value
            // that was just applied.
            ValueChanged?.Invoke(this, new DAPRawGammaInfoViewHelperEventArgs(isChanging, gammaInfo, param, value, linkMidCheckBox.Checked));
        }
    }
}
