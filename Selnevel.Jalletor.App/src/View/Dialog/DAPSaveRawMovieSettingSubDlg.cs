/*
 * Collects settings for saving raw movie frames, either as a window around CurrentIndex sized by
 * the typed backward and forward counts, or as the span between PointIN and PointOUT. Callers set
 * CurrentIndex, PointIN, PointOUT and NumberOfFrames before showing the dialog, because OnLoad
 * uses them to fill the read-only frame count, and read SelectedIndex and SelectedCount after OK.
 * The range boxes are parsed on every read, so unparsable text counts as zero.
 */
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Dialog
{
    public partial class DAPSaveRawMovieSettingSubDlg : Form
    {
        public ulong backwardRange;
        public ulong forwardRange;

        public ulong CurrentIndex { get; set; }

        /// <summary>
        /// Parses the box text on each read, and text that is not a valid ulong yields 0. Set
        /// writes the decimal form back to the box.
        /// </summary>
        public ulong BackwardRange
        {
            get
            {
                ulong range = 0;
                ulong.TryParse(backwardRangeTextBox.Text, out range);
                return range;
            }
            set
            {
                backwardRangeTextBox.Text = value.ToString();
            }
        }

        public ulong ForwardRange
        {
            get
            {
                ulong range = 0;
                ulong.TryParse(forwardRangeTextBox.Text, out range);
                return range;
            }
            set
            {
                forwardRangeTextBox.Text = value.ToString();
            }
        }

        public ulong PointIN { get; set; }

        public ulong PointOUT { get; set; }

        /// <summary>
        /// Setting writes both radio buttons, so exactly one of them reports checked.
        /// </summary>
        public bool IsUseRange
        {
            get
            {
                return saveByRangeRadioButton.Checked;
            }
            set
            {
                saveByRangeRadioButton.Checked = value;
                saveByRawMovieInfoRadioButton.Checked = !value;
            }
        }

        /// <summary>
        /// In range mode the first frame is CurrentIndex minus BackwardRange, clamped at 0 so the
        /// ulong subtraction cannot wrap. For example, current 3 with backward 5 gives 0, and
        /// backward 2 gives 1. Otherwise PointIN is used, stepped back by one when it equals
        /// NumberOfFrames so that it names the last frame.
        /// </summary>
        public ulong SelectedIndex
        {
            get
            {
                if (IsUseRange)
                {
                    if (BackwardRange < CurrentIndex)
                    {
                        return CurrentIndex - BackwardRange;
                    }
                    return 0;
                }

                ulong inPoint = PointIN;
                if (inPoint == NumberOfFrames)
                {
                    inPoint--;
                }
                return inPoint;
            }
        }

        /// <summary>
        /// Range mode counts inclusively from SelectedIndex to CurrentIndex plus ForwardRange,
        /// capped at the last frame. For example, with 100 frames, current 98, backward 2 and
        /// forward 5, the span is 96 to 99 and the count is 4. In/out mode applies the same
        /// end-of-movie step to both points.
        /// </summary>
        public ulong SelectedCount
        {
            get
            {
                if (IsUseRange)
                {
                    ulong first = SelectedIndex;
                    ulong last = CurrentIndex + ForwardRange;
                    if (NumberOfFrames <= last)
                    {
                        last = NumberOfFrames - 1;
                    }
                    return last - first + 1;
                }

                ulong inPoint = PointIN;
                ulong outPoint = PointOUT;
                if (inPoint == NumberOfFrames)
                {
                    inPoint--;
                }
                if (outPoint == NumberOfFrames)
                {
                    outPoint--;
                }
                return outPoint - inPoint + 1;
            }
        }

        /// <summary>
        /// Starts at 1, so the last valid index, NumberOfFrames - 1, is 0 until a caller sets it.
        /// </summary>
        public ulong NumberOfFrames { get; set; } = 1;

        public DAPSaveRawMovieSettingSubDlg()
        {
            InitializeComponent();
            SetText();
        }

        /// <summary>
        /// Round-trips the text through int, which turns empty or non-numeric text into 0 and drops
        /// leading zeros and surrounding spaces. A sender that is not a TextBox is ignored.
        /// </summary>
        private void textBox_Validated(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }

            int number = 0;
            int.TryParse(textBox.Text, out number);
            textBox.Text = number.ToString();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shows the in/out span length, computed the same way as the in/out branch of
        /// SelectedCount. For example, in 10 and out 19 shows 10.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ulong inPoint = PointIN;
            ulong outPoint = PointOUT;
            if (inPoint == NumberOfFrames)
            {
                inPoint--;
            }
            if (outPoint == NumberOfFrames)
            {
                outPoint--;
            }
            ulong frameCount = outPoint - inPoint + 1;
            numberOfFramesTextBox.Text = frameCount.ToString();
        }

        /// <summary>
        /// Replaces the designer placeholder texts with localized resource strings and seeds the
        /// frame count box with 0 until OnLoad overwrites it.
        /// </summary>
        private void SetText()
        {
            this.Text = DAPStrings.Properties.Resources.LOCAL1579;
            saveByRangeRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1580;
            backwardRangeLabel.Text = DAPStrings.Properties.Resources.LOCAL1532_C;
            forwardRangeLabel.Text = DAPStrings.Properties.Resources.LOCAL1533_C;
            saveByRawMovieInfoRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1581;
            numberOfFramesLabel.Text = DAPStrings.Properties.Resources.LOCAL1582_C;
            numberOfFramesTextBox.Text = "0";
            notificationLabel.Text = DAPStrings.Properties.Resources.LOCAL1583;
            okButton.Text = DAPStrings.Properties.Resources.LOCAL0002;
            cancelButton.Text = DAPStrings.Properties.Resources.LOCAL0003;
        }
    }
}
