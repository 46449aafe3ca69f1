/*
 * Label that right-aligns its text inside a fixed box whose size is LabelSize scaled by the
 * display factor computed for the control at construction. UpdateRightAdjustSize pins MinimumSize,
 * MaximumSize and Size to the same scaled value, so AutoSize cannot resize it. Setting LabelSize
 * alone does not resize the label until UpdateRightAdjustSize is called again.
 */
using Selnevel.Jalletor.Jalletor4FocusStackingTool.Utility;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl
{
    /// <summary>
    /// 右寄せを強制したラベルです
    /// </summary>
    public class DAPRightAdjustLabel: Label
    {
        #region プロパティ
        /// <summary>
        /// 画面倍率
        /// </summary>
        private readonly SizeF DPI;

        /// <summary>
        /// ラベルのサイズ
        /// </summary>
        private Size _labelSize;

        /// <summary>
        /// ラベルのサイズ
        /// </summary>
        public Size LabelSize
        {
            get
            {
                return _labelSize;
            }
            set
            {
                _labelSize = value;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public DAPRightAdjustLabel()
            : base()
        {
            // 画面倍率
            DPI = DAPControlUtility.CalcDPI(this);
            TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            AutoSize = true;
            // LabelSize is still its default here, so callers set it and call this method again to
            // apply a real size.
            UpdateRightAdjustSize();
        }

        /// <summary>
        /// サイズを右寄せに更新します
        /// </summary>
        public void UpdateRightAdjustSize()
        {
            // Each dimension is scaled and then truncated. For example, a width of 15 at a factor
            // of 1.25 gives 18.75, stored as 18.
            Size size = new Size((int)(LabelSize.Width * DPI.Width), (int)(LabelSize.Height * DPI.Height));
            MinimumSize = size;
            MaximumSize = size;
            Size = size;
        }
    }
}
