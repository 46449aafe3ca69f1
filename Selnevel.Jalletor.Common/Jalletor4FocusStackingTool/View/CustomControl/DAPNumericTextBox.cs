/*
 * Restricts a text box to numeric input and keeps a clamped numeric value alongside the displayed
 * text. IsValidKey filters keystrokes, and ValidatePasteText checks pasted text against a pattern
 * built from the system decimal separator and negative sign. Setting Text reparses and reformats
 * it. GetValue parses the text, ClampValue bounds it to Minimum and Maximum, and Format writes the
 * optionally adjusted value back using FormatString. When IsText is true, formatting is skipped
 * and the box keeps whatever text it holds.
 */
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Jalletor4FocusStackingTool.Utility;
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl
{
    /// <summary>
    /// 数値のみのテキストボックスのクラスです
    /// </summary>
    public class DAPNumericTextBox : DAPTextBoxBase
    {
        /// <summary>
        /// システム設定の数値の小数点区切り文字
        /// </summary>
        private readonly char NumberDecimalSeparator;

        /// <summary>
        /// システム設定のマイナス記号
        /// </summary>
        private readonly char NegativeSign;

        /// <summary>
        /// 現在値
        /// </summary>
        private double currentValue;

        /// <summary>
        /// 入力可能な最大値
        /// </summary>
        public double Maximum { get; set; }

        /// <summary>
        /// 入力可能な最少値
        /// </summary>
        public double Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                minimum = value;
                // The negative sign is optional and allowed only when Minimum is negative. The
                // separator sits inside the character class, so the pattern alone does not limit
                // how many separators appear; ValidatePasteText counts them separately.
                regexNumberString = value < 0 ? string.Format("^{0}?[0-9{1}]*$", NegativeSign, NumberDecimalSeparator) : string.Format("^[0-9{0}]*$", NumberDecimalSeparator);
            }
        }
        private double minimum;

        /// <summary>
        /// テキストボックスに表示された現在値です
        /// </summary>
        public double CurrentValue
        {
            get
            {
                // Reparses the current text and clamps it into currentValue first. The value read
                // therefore reflects text typed since the last Format, even though the text itself
                // is not reformatted here.
                ValidateValue();
                return this.currentValue;
            }
        }

        /// <summary>
        /// 編集可能なテキストの値です
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Assigning Text immediately parses and reformats it unless IsText is set, so the
                // text read back may differ from what was assigned.
                ValidateEditText();
            }
        }

        /// <summary>
        /// 文字列かどうかを取得・設定します
        /// </summary>
        public bool IsText { get; set; }

        /// <summary>
        /// 小数点か?
        /// </summary>
        public bool IsDecimal { get; set; }

        /// <summary>
        /// フォーマット文字列の設定
        /// </summary>
        public string FormatString { get; set; }

        /// <summary>
        /// 表示文字列を調整する処理
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Func<double, double> AdjustDigitsFunc { get; set; }

        /// <summary>
        /// Replaced in the constructor and rebuilt whenever Minimum is set; ValidatePasteText
        /// matches pasted text against it.
        /// </summary>
        private string regexNumberString = string.Empty;

        /// <summary>
        /// DAPNumericTextBoxのコンストラクタです
        /// </summary>
        public DAPNumericTextBox() : base()
        {
            // Only the first character of each configured string is used.
            NumberDecimalSeparator = JALLETORConst.NumberDecimalSeparator[0];
            NegativeSign = JALLETORConst.NegativeSign[0];

            regexNumberString = string.Format("^[0-9{0}]*$", NumberDecimalSeparator);
        }

        #region Override
        
        /// <summary>
        /// キー入力が許可されたキーか判定する
        /// </summary>
        /// <param name="keyChar">入力されたキー</param>
        /// <returns>入力されたキーが使用できるキーか</returns>
        protected override bool IsValidKey(char keyChar)
        {
            // 数値
            bool result = base.IsValidKey(keyChar);
            // Keys the base class accepts are allowed without the numeric checks below.
            if(result)
            {
                return true;
            }
            
            // 0 - 9 の文字
            bool isNumChar = ('0' <= keyChar && keyChar <= '9');
            
            // BackSpace
            bool isBsChar = (keyChar == (char)Keys.Back);

            // A negative sign is accepted only when Minimum allows negatives and the caret is at
            // the start, so it can only become the first character.
            bool isNegative = false;
            // マイナス記号入力
            if (keyChar == NegativeSign && Minimum < 0 && SelectionStart == 0)
            {
                isNegative = true;
            }

            bool isDecimal = false;
            // A separator is accepted only when none remains after the selection is replaced. For
            // example, with text 1.5 and .5 selected, the remaining text is 1, so typing the
            // separator is allowed.
            if(IsDecimal)
            {
                // 選択されている文字列を削除した文字列
                string changedText = Text.Remove(SelectionStart, SelectionLength);
                
                isDecimal = (NumberDecimalSeparator == keyChar && !changedText.Contains(NumberDecimalSeparator.ToString()));
            }

            return (isNumChar || isBsChar || isNegative || isDecimal);
        }

        /// <summary>
        /// ペースト後のテキストが妥当な値か判定し、違う場合ペースト前の値に戻します
        /// </summary>
        protected override void ValidatePasteText()
        {
            //マイナス, 小数点以外の文字
            bool matchResult = Regex.IsMatch(Text, regexNumberString);

            //小数点の個数 (小数点以外->1, 小数点有り->2 になる想定)
            int splitCount = Text.Split(NumberDecimalSeparator).Length;

            //小数点入力可 && 小数点個数1以上 || 小数点入力禁止 && 小数点個数1
            bool useDecimalSeparator = (!IsDecimal && splitCount == 1) || (IsDecimal && (splitCount == 1 || splitCount == 2));

            // A split count of 1 means no separator and 2 means exactly one. For example, 1.2.3
            // splits into three parts and is rejected even though it matches the pattern. A
            // rejected paste restores the last accepted text, and an accepted one becomes the new
            // restore point.
            if (!matchResult || !useDecimalSeparator)
            {
                base.Text = beforePasteText;
            }
            else
            {
                beforePasteText = Text;
            } 
        }

        /// <summary>
        /// 編集可能なテキストの物理値
        /// </summary>
        protected override void ValidateEditText()
        {
            // 数値のみの場合
            if (!IsText)
            {
                // Text that cannot be parsed becomes 0 through GetValue before being clamped and
                // formatted.
                Format(GetValue(), true);
            }
        }

        #endregion

        #region Other functions

        /// <summary>
        /// 現在値から表示文字列を決定する
        /// </summary>
        public void Format(double value, bool ignoreSameValue = true)
        {
            // テキストの場合フォーマットを変更しない
            if (IsText)
            {
                return;
            }
            // 現在値と同じであれば更新しない
            if (ignoreSameValue && currentValue == value)
            {
                // When the value equals the stored one, the text is not reassigned, so text that
                // parses to the current value keeps its typed form.
                return;
            }

            // currentValue receives the clamped value before any AdjustDigitsFunc adjustment, so
            // the stored value and the displayed text can differ when an adjustment is set.
            ValidateValue(value);

            // 文字列調整関数がある場合は使用する
            if (AdjustDigitsFunc != null)
            {
                value = AdjustDigitsFunc.Invoke(value);
            }

            // The adjusted value is clamped again before display. For example, with Minimum 0,
            // Maximum 10 and no adjustment function, a value of 12 is stored as 10 and shown as 10
            // in FormatString's format.
            base.Text = ClampValue(value).ToString(this.FormatString);
        }
        
        /// <summary>
        /// 現在値のバリデーション
        /// </summary>
        private void ValidateValue()
        {
            double value = GetValue();
            ValidateValue(value);
        }

        /// <summary>
        /// 現在値のバリデーション（値指定）
        /// </summary>
        private void ValidateValue(double value)
        {
            if (currentValue != value)
            {
                // Assigns only when the value differs from the stored one, and then stores the
                // clamped form.
                currentValue = ClampValue(value);
            }
        }

        /// <summary>
        /// テキストの取得
        /// </summary>
        private double GetValue()
        {
            double value = 0;
            // A failed parse, including empty text, leaves value at 0; parsing follows the current
            // culture's number format.
            double.TryParse(Text, out value);
            return value;
        }

        /// <summary>
        /// 最少値、最大値に収める
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>収めた値</returns>
        private double ClampValue(double value)
        {
            // Both bounds are read at call time, so changing Minimum or Maximum affects only later
            // parses and formats; existing text is not re-clamped.
            return JALLETORUtility.Clamp(value, Minimum, Maximum);
        }

        #endregion
    }
}
