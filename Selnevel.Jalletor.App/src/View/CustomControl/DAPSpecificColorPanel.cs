/*
 * Builds its child controls in code: an icon, a name label, a clear button, and three rows, each
 * pairing a DAPTrackBarEx with a DAPNumericUpDown over -4 to 4. Each row is wrapped in a
 * DCFSliderEditHelper. All three helpers' ValueChanged events feed one handler, which records the
 * in-progress flag and re-raises ValueChanged with all three current values. Rows 0, 1 and 2 are
 * hue, saturation and luminance, the order SetValue writes and CreateEventArgs reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// 特定色(赤・橙・黄…)の色相・彩度・輝度の調整欄。色のアイコン(ImageResource)と名前(ColorString)、
    /// クリアボタン、3組のスライダーとスピンを持つ。値の変更とクリアは、ColorId を PropertyId に載せて通知する(sender はこのパネル)。
    /// </summary>
    public class DAPSpecificColorPanel : UserControl
    {
        /// <summary>
        /// 色相・彩度・輝度の範囲
        /// </summary>
        private const int ValueMinimum = -4;
        private const int ValueMaximum = 4;

        /// <summary>
        /// Vertical pitch of the rows. Row i (from 0) sits at y = 22 * (i + 1) - 6, which gives 16,
        /// 38 and 60.
        /// </summary>
        private const int RowHeight = 22;

        /// <summary>
        /// The icon box is 16x16, and CenterImage shows a larger image cropped around its center
        /// rather than scaled.
        /// </summary>
        private readonly PictureBox colorIcon = new PictureBox { Location = new Point(2, 2), Size = new Size(16, 16), SizeMode = PictureBoxSizeMode.CenterImage };

        private readonly DAPLabel colorLabel = new DAPLabel { Location = new Point(22, 2), AutoSize = true };

        private readonly DAPBitmapButton clearButton = new DAPBitmapButton
        {
            Size = new Size(64, 20),
            NormalImage = Resources.Palette_Tool_Undo_N,
            NormalHoverImage = Resources.Palette_Tool_Undo_R,
            NormalDownImage = Resources.Palette_Tool_Undo_C,
            NormalDisableImage = Resources.Palette_Tool_Undo_D,
        };

        private readonly DCFSliderEditHelper[] helpers = new DCFSliderEditHelper[3];

        /// <summary>
        /// Holds the IsChanging flag of the most recent helper event, exposed as IsEditing.
        /// </summary>
        private bool isChanging;

        public event EventHandler<DCFTripleSliderEditSpinHelperEventArgs> ValueChanged;

        public event EventHandler<DCFTripleSliderEditSpinHelperEventArgs> ClearButtonClicked;

        public DAPSpecificColorPanel()
        {
            this.Controls.Add(this.colorIcon);
            this.Controls.Add(this.colorLabel);
            this.clearButton.Location = new Point(231, 0);
            // Anchoring to the top right keeps the button at the right edge when the panel is
            // resized.
            this.clearButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // The clear event carries the values as they are, with changing false. It does not
            // reset any row itself.
            this.clearButton.Click += (s, e) => this.ClearButtonClicked?.Invoke(this, this.CreateEventArgs(false));
            this.Controls.Add(this.clearButton);

            for (int i = 0; i < this.helpers.Length; i++)
            {
                // SmallChange and LargeChange of 1 make every keyboard or page step move one unit,
                // and no ticks are drawn.
                var trackBar = new DAPTrackBarEx
                {
                    AutoSize = false,
                    Minimum = ValueMinimum,
                    Maximum = ValueMaximum,
                    SmallChange = 1,
                    LargeChange = 1,
                    TickStyle = TickStyle.None,
                    Location = new Point(26, RowHeight * (i + 1) - 6),
                    Size = new Size(204, 20),
                };
                var numeric = new DAPNumericUpDown
                {
                    Minimum = ValueMinimum,
                    Maximum = ValueMaximum,
                    Location = new Point(236, RowHeight * (i + 1) - 6),
                    Size = new Size(56, 19),
                };
                this.Controls.Add(trackBar);
                this.Controls.Add(numeric);
                // The two converters are identity and rounding half away from zero, so 2.5 becomes
                // 3 and -2.5 becomes -3.
                this.helpers[i] = new DCFSliderEditHelper(trackBar, numeric, v => v, f => (int)Math.Round(f, MidpointRounding.AwayFromZero), this);
                this.helpers[i].ValueChanged += this.helper_ValueChanged;
            }
        }

        /// <summary>
        /// 調整する色のレシピ ID(通知の PropertyId)
        /// </summary>
        public uint ColorId { get; set; }

        /// <summary>
        /// 色の名前
        /// </summary>
        public string ColorString
        {
            get { return this.colorLabel.Text; }
            set { this.colorLabel.Text = value; }
        }

        /// <summary>
        /// 色のアイコン
        /// </summary>
        public Image ImageResource
        {
            get { return this.colorIcon.Image; }
            set { this.colorIcon.Image = value; }
        }

        /// <summary>
        /// スライダーのドラッグなど、変更の途中か
        /// </summary>
        public bool IsEditing
        {
            get { return this.isChanging; }
        }

        /// <summary>
        /// 値を表示する(通知しない)。null のときは空欄にする。
        /// </summary>
        public void SetValue(JalletorHSL? value)
        {
            // A null value blanks all three rows together. Otherwise each component is shown in
            // its own row.
            this.helpers[0].SetValue(value.HasValue ? (float?)value.Value.hue : null);
            this.helpers[1].SetValue(value.HasValue ? (float?)value.Value.saturation : null);
            this.helpers[2].SetValue(value.HasValue ? (float?)value.Value.luminance : null);
        }

        /// <summary>
        /// 既定値(すべて 0)を表示する(通知しない)
        /// </summary>
        public void SetDefaultValue()
        {
            // Each helper resets its own row without raising ValueChanged.
            foreach (var helper in this.helpers)
            {
                helper.SetDefaultValue();
            }
        }

        private void helper_ValueChanged(object sender, DCFSliderEditSpinHelperEventArgs e)
        {
            // isChanging is set before the event is raised, so handlers that read IsEditing see
            // the new state.
            this.isChanging = e.IsChanging;
            this.ValueChanged?.Invoke(this, this.CreateEventArgs(e.IsChanging));
        }

        private DCFTripleSliderEditSpinHelperEventArgs CreateEventArgs(bool changing)
        {
            // All three helpers are read on every call, so each event carries the full triple,
            // with ColorId as the property id.
            return new DCFTripleSliderEditSpinHelperEventArgs(this, this.helpers[0].GetValue(), this.helpers[1].GetValue(), this.helpers[2].GetValue(), this.ColorId, changing);
        }
    }
}
