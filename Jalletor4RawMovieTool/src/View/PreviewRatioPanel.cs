/*
 * Provides a preview zoom selector with three modes: fit to window, actual size, or a ratio picked
 * from a hidden four-entry list. Each user click goes through SetPreviewRatio and then raises
 * PreviewRatioChanged. SetPreviewRatio syncs the button selection, which zoom steps are enabled,
 * the list index and the scaleButton images. PreviewRatio reads the mode back from the button
 * states. The list's SelectedIndex is kept while fit or actual size is active, so scaleButton and
 * the zoom steps resume from the last list ratio. The static arrays tie each list position to its
 * ratio, text and images.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using D42Control = Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton;
using Properties = Jalletor4RawMovieTool.Properties;
namespace Jalletor4RawMovieTool.View
{
    public class PreviewRatioPanel : UserControl
    {
        #region const

        /// <summary>
        /// Indexed by combo box position, so this array, previewRatioStrings and the five bitmap
        /// arrays must keep the same order and length.
        /// </summary>
        private static readonly JalletorPreviewRatio[] previewRatios = { JalletorPreviewRatio.Zoom100percent, JalletorPreviewRatio.Zoom200percent, JalletorPreviewRatio.Zoom300percent, JalletorPreviewRatio.Zoom400percent };
        /// <summary>
        /// Maps the integer value of a JalletorPreviewRatio to a list index. Values 0 to 6 all land on
        /// the first entry, and 7, 8 and 9 land on the second to fourth. Example: (int)value 8
        /// gives index 2, the third entry. A value of 10 or more throws IndexOutOfRangeException.
        /// </summary>
        private static readonly int[] previewRatioIndexes = { 0, 0, 0, 0, 0, 0, 0, 1, 2, 3 };
        /// <summary>
        /// Shown as the list entries and placed into the scaleButton tooltip, in previewRatios
        /// order.
        /// </summary>
        private static readonly string[] previewRatioStrings = { DAPStrings.Properties.Resources.LOCAL1293, DAPStrings.Properties.Resources.LOCAL1006, DAPStrings.Properties.Resources.LOCAL1007, DAPStrings.Properties.Resources.LOCAL1008 };

        /// <summary>
        /// Each array holds one image per list position; UpdateScaleButtonBitmap shows which
        /// scaleButton image slot each array fills.
        /// </summary>
        private static readonly Bitmap[] previewRatioBitmapsD = { Properties.Resources.Pre_Zoom_100_D, Properties.Resources.Pre_Zoom_200_D, Properties.Resources.Pre_Zoom_300_D, Properties.Resources.Pre_Zoom_400_D };
        private static readonly Bitmap[] previewRatioBitmapsC = { Properties.Resources.Pre_Zoom_100_C, Properties.Resources.Pre_Zoom_200_C, Properties.Resources.Pre_Zoom_300_C, Properties.Resources.Pre_Zoom_400_C };
        private static readonly Bitmap[] previewRatioBitmapsR = { Properties.Resources.Pre_Zoom_100_R, Properties.Resources.Pre_Zoom_200_R, Properties.Resources.Pre_Zoom_300_R, Properties.Resources.Pre_Zoom_400_R };
        private static readonly Bitmap[] previewRatioBitmapsS = { Properties.Resources.Pre_Zoom_100_S, Properties.Resources.Pre_Zoom_200_S, Properties.Resources.Pre_Zoom_300_S, Properties.Resources.Pre_Zoom_400_S };
        private static readonly Bitmap[] previewRatioBitmapsN = { Properties.Resources.Pre_Zoom_100_N, Properties.Resources.Pre_Zoom_200_N, Properties.Resources.Pre_Zoom_300_N, Properties.Resources.Pre_Zoom_400_N };

        #endregion

        /// <summary>
        /// True only while the actual-size button is selected. Picking Zoom100percent from the list
        /// through SetPreviewRatio(…, false) leaves it false.
        /// </summary>
        [Browsable(false)]
        public bool IsPreviewRatio100 => this.sameSizeButton.Selected;

        /// <summary>
        /// Hidden from the designer's property grid, as are the other state properties here, since
        /// the value depends on runtime button state.
        /// </summary>
        [Browsable(false)]
        public JalletorPreviewRatio PreviewRatio
        {
            // The fit and actual-size buttons take precedence over the list. The list ratio counts
            // only when neither is selected.
            get
            {
                if (this.fitButton.Selected)
                {
                    return JalletorPreviewRatio.AdjustToWindow;
                }
                else if (this.sameSizeButton.Selected)
                {
                    return JalletorPreviewRatio.Zoom100percent;
                }

                int comboBoxIndex = this.scaleComboBox.SelectedIndex;
                return PreviewRatioPanel.previewRatios[comboBoxIndex];
            }
        }

        [Browsable(false)]
        public JalletorPreviewRatio SelectedPreviewRatio
        {
            // Reads the list alone, whatever mode the buttons are in. This relies on SelectedIndex
            // never being -1, which InitializeComboBox ensures by selecting 0.
            get
            {
                int comboBoxIndex = this.scaleComboBox.SelectedIndex;
                return PreviewRatioPanel.previewRatios[comboBoxIndex];
            }
            set
            {
                // Only moves the list and the scaleButton image. The fit and actual-size buttons
                // keep their state, and PreviewRatioChanged is not raised.
                int comboBoxIndex = PreviewRatioPanel.previewRatioIndexes[(int)value];
                // The bitmap and tooltip are refreshed only when the index actually moves.
                if (this.scaleComboBox.SelectedIndex != comboBoxIndex)
                {
                    this.scaleComboBox.SelectedIndex = comboBoxIndex;
                    this.UpdateScaleButtonBitmap();
                }
            }
        }

        public PreviewRatioPanel()
        {
            // Must run first, because the tooltip and combo box setup use the buttons created
            // here, and the combo box layout reads scaleButton's size and location. The panel
            // starts in fit mode because the designer selects fitButton.
            this.InitializeComponent();
            this.InitializeTooltip();
            this.InitializeComboBox();
        }
        #region Event

        /// <summary>
        /// Raised by the click and list handlers after the state is updated. It is not raised by
        /// SetPreviewRatio, the SelectedPreviewRatio setter or scaleSelectButton. A zoom step at
        /// either end of the list still raises it, even though the index was clamped back.
        /// </summary>
        public event System.EventHandler PreviewRatioChanged;

        #endregion

        #region Event handlers

        private void fitButton_Click(object sender, System.EventArgs e)
        {
            this.SetPreviewRatio(JalletorPreviewRatio.AdjustToWindow, false);
            // Raised after SetPreviewRatio, so handlers reading PreviewRatio see the new mode. The
            // other click handlers keep the same order.
            PreviewRatioChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// The flag true makes SetPreviewRatio leave the list untouched and disable zoomInButton,
        /// because the ratio passed is Zoom100percent.
        /// </summary>
        private void sameSizeButton_Click(object sender, System.EventArgs e)
        {
            this.SetPreviewRatio(JalletorPreviewRatio.Zoom100percent, true);
            this.PreviewRatioChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Returns from fit or actual size to the ratio the list still holds. Passing false clears
        /// both of those buttons.
        /// </summary>
        private void scaleButton_Click(object sender, System.EventArgs e)
        {
            int index = this.scaleComboBox.SelectedIndex;
            JalletorPreviewRatio previewRatio = PreviewRatioPanel.previewRatios[index];
            this.SetPreviewRatio(previewRatio, false);
            this.PreviewRatioChanged?.Invoke(this, System.EventArgs.Empty);
        }

        private void scaleSelectButton_Click(object sender, System.EventArgs e)
        {
            // The combo box itself is hidden and out of the tab order, so its list opens only from
            // here.
            this.scaleComboBox.DroppedDown = !this.scaleComboBox.DroppedDown;
        }

        private void scaleComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            int index = this.scaleComboBox.SelectedIndex;
            JalletorPreviewRatio previewRatio = PreviewRatioPanel.previewRatios[index];
            // SelectionChangeCommitted fires only for a user choice, not when SetPreviewRatio sets
            // SelectedIndex, so one change raises the event once.
            this.SetPreviewRatio(previewRatio, false);
            this.PreviewRatioChanged?.Invoke(this, System.EventArgs.Empty);
        }

        private void zoomInOutButton_Click(object sender, System.EventArgs e)
        {
            // Both zoom buttons share this handler. zoomInButton steps toward the start of the
            // list and zoomOutButton toward the end.
            bool isZoomIn = sender == this.zoomInButton;

            // Both branches below assign previewRatio, so this initial 0 never reaches
            // SetPreviewRatio.
            JalletorPreviewRatio previewRatio = 0;
            // In actual-size mode the list index may hold any earlier ratio, so fixed targets are
            // used instead of a step. PreviewRatio afterwards reports the list entry that
            // previewRatioIndexes maps the chosen value to.
            if (this.IsPreviewRatio100)
            {
                previewRatio = isZoomIn ? JalletorPreviewRatio.Zoom150percent : JalletorPreviewRatio.Zoom200percent;
            }
            else
            {
                // In fit mode IsPreviewRatio100 is false, so the step starts from the kept list
                // index and fit mode is left.
                int index = this.scaleComboBox.SelectedIndex;
                if (isZoomIn)
                {
                    --index;
                }
                else
                {
                    ++index;
                }

                // At either end of the list the index stays put, e.g. 0 - 1 clamps back to 0.
                index = JALLETORUtility.Clamp(index, 0, this.scaleComboBox.Items.Count - 1);
                previewRatio = PreviewRatioPanel.previewRatios[index];
            }
            this.SetPreviewRatio(previewRatio, false);
            this.PreviewRatioChanged?.Invoke(this, System.EventArgs.Empty);
        }

        private void scaleComboBox_DropDown(object sender, System.EventArgs e)
        {
            // Keeps scaleSelectButton looking pressed while the list is open; it is cleared again
            // on close.
            this.scaleSelectButton.IsChecked = true;
        }

        private void scaleComboBox_DropDownClosed(object sender, System.EventArgs e)
        {
            this.scaleSelectButton.IsChecked = false;
        }

        private void scaleComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // With OwnerDrawVariable this runs for each entry. Every call computes the same
            // height, so DropDownHeight ends up the same whichever entry is measured last.
            e.ItemHeight = JALLETORFont.DefaultUIFont.Height + (int)JALLETORUtility.ScaleY(2);
            // IntegralHeight is false, so this height is used as set: four entries of one font
            // height plus 2 scaled pixels each, plus 2, so every entry shows without scrolling.
            this.scaleComboBox.DropDownHeight = e.ItemHeight * this.scaleComboBox.MaxDropDownItems + 2;
        }

        private void scaleComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw; nothing is drawn then.
            if (e.Index == -1)
            {
                return;
            }

            // The background painted here is covered by the FillRectangle calls below, which use
            // the same bounds.
            e.DrawBackground();

            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;
            // This handler is attached only to scaleComboBox, so the cast yields that control.
            ComboBox comboBox = sender as ComboBox;

            using (StringFormat stringFormat = new StringFormat())
            using (var selectedBackBrush = new SolidBrush(Color.FromArgb(110, 110, 110)))
            using (var unselectedBackBrush = new SolidBrush(Color.FromArgb(64, 64, 64)))
            using (var textBrush = new SolidBrush(Color.FromArgb(200, 200, 200)))
            {
                // Text is right-aligned within textRect and centred vertically.
                stringFormat.Alignment = StringAlignment.Far;
                stringFormat.LineAlignment = StringAlignment.Center;

                // The arrow bitmap width is kept clear on both sides of the text, matching the
                // margin reserved in DropDownWidth.
                Rectangle textRect = new Rectangle(
                    rect.X + Properties.Resources.Pre_Arrow_Right_D.Width,
                    rect.Y,
                    rect.Width - Properties.Resources.Pre_Arrow_Right_D.Width * 2,
                    rect.Height);

                //日本語はIPAexProMSゴシックのフォント幅が適正では無いので、textRectの位置をずらす
                if(comboBox.Items[0].ToString() == DAPStrings.Properties.Resources.LOCAL1003)
                {
                    // Only the first entry's text is compared, so the 3-pixel shift applies to
                    // every row or to none.
                    textRect.X = textRect.X - 3;
                }

                // The highlighted row gets white text on the lighter grey; other rows get the
                // dimmer text colour on the darker grey.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    g.FillRectangle(selectedBackBrush, rect);
                    g.DrawString(comboBox.Items[e.Index].ToString(), JALLETORFont.DefaultUIFont, Brushes.White, textRect, stringFormat);
                }
                else
                {
                    g.FillRectangle(unselectedBackBrush, rect);
                    g.DrawString(comboBox.Items[e.Index].ToString(), JALLETORFont.DefaultUIFont, textBrush, textRect, stringFormat);
                }
            }
        }

        #endregion

        #region Method for Initialize

        private void InitializeTooltip()
        {
            // scaleButton is absent here because UpdateScaleButtonBitmap sets its tooltip, which
            // changes with the list entry. InitializeComboBox calls it right after this method.
            D42Control[] cs = new[]
            {
                this.fitButton, this.sameSizeButton, this.zoomInButton, this.zoomOutButton
            };
            // Paired by position with cs. The actual-size tooltip uses the same format and text as
            // the scaleButton tooltip for the first list entry.
            string[] ss = new[]
            {
                DAPStrings.Properties.Resources.LOCAL1462,
                string.Format(DAPStrings.Properties.Resources.LOCAL0713, DAPStrings.Properties.Resources.LOCAL1293),
                DAPStrings.Properties.Resources.LOCAL0714,
                DAPStrings.Properties.Resources.LOCAL0715
            };
            DAPToolTipManager.Instance.SetToolTip(this, cs, ss);
        }

        private void InitializeComboBox()
        {
            try
            {
                // EndUpdate in the finally runs even if measuring the text throws.
                this.scaleComboBox.BeginUpdate();

                this.scaleComboBox.BackColor = DAPConst.ControlBackColor;
                this.scaleComboBox.Items.Clear();
                this.scaleComboBox.Items.AddRange(PreviewRatioPanel.previewRatioStrings);
                this.scaleComboBox.SelectedIndex = 0;
                // Equal to the entry count of four, and MeasureItem multiplies by it, so the
                // drop-down is sized to show the whole list.
                this.scaleComboBox.MaxDropDownItems = PreviewRatioPanel.previewRatioStrings.Length;

                // Holds the widest entry text in pixels as measured with the UI font. The cast
                // below truncates it, e.g. 40.7 becomes 40.
                float width = 0;
                // The Graphics object is only needed for measuring and is disposed right after.
                using (Graphics g = this.scaleComboBox.CreateGraphics())
                {
                    foreach (string text in PreviewRatioPanel.previewRatioStrings)
                    {
                        width = System.Math.Max(width, g.MeasureString(text, JALLETORFont.DefaultUIFont).Width);
                    }
                }
                // Reserves the text width plus 3 pixels, plus the arrow bitmap width on each side,
                // the same margins DrawItem keeps clear.
                this.scaleComboBox.DropDownWidth = (int)width + 3 + Properties.Resources.Pre_Arrow_Right_D.Width * 2;
                // Widened so the combo box spans at least scaleButton and scaleSelectButton, 53 +
                // 11 = 64 at designer size.
                if (this.scaleComboBox.DropDownWidth < this.scaleButton.Width + this.scaleSelectButton.Width)
                {
                    this.scaleComboBox.Width = this.scaleButton.Width + this.scaleSelectButton.Width;
                }

                // Puts the drop-down's right edge at the right edge of scaleSelectButton and its
                // bottom at the buttons' bottom. Example at designer size with DropDownWidth 80: X
                // = 64 - 80 + 53 + 11 = 48.
                this.scaleComboBox.Location = new Point(
                    this.scaleButton.Location.X - this.scaleComboBox.DropDownWidth + this.scaleButton.Width + this.scaleSelectButton.Width,
                    this.scaleButton.Location.Y + this.scaleButton.Height - this.scaleComboBox.Height);

                // Replaces the designer's Pre_Zoom_200 images with those of the first entry
                // selected above.
                this.UpdateScaleButtonBitmap();
            }
            finally
            {
                this.scaleComboBox.EndUpdate();
            }
        }
        #endregion

        /// <summary>
        /// Public entry point for setting the mode from code without raising PreviewRatioChanged.
        /// The ratio and the flag are independent: passing AdjustToWindow with true selects both
        /// fitButton and sameSizeButton.
        /// </summary>
        public void SetPreviewRatio(JalletorPreviewRatio previewRatio, bool isPreviewRatio100Selected)
        {
            // scaleButton below is selected only when neither fit nor actual size is selected, so
            // it marks list mode.
            this.fitButton.Selected = previewRatio == JalletorPreviewRatio.AdjustToWindow;
            this.fitButton.Invalidate();

            this.sameSizeButton.Selected = isPreviewRatio100Selected;
            this.sameSizeButton.Invalidate();

            this.scaleButton.Selected = !this.fitButton.Selected && !this.sameSizeButton.Selected;
            this.scaleButton.Invalidate();

            // While fitting, the zoom buttons are enabled from the list ratio, the position a zoom
            // step would start from.
            JalletorPreviewRatio previewRatioTemp = previewRatio;
            if (previewRatio == JalletorPreviewRatio.AdjustToWindow)
            {
                previewRatioTemp = this.SelectedPreviewRatio;
            }

            // 拡大ボタンと縮小ボタンの可否を設定
            this.zoomInButton.Enabled = (previewRatioTemp != JalletorPreviewRatio.Zoom100percent);
            // zoomOutButton steps toward the end of the list, so it is disabled at the last entry,
            // Zoom400percent. The line above disables zoomInButton at the first entry.
            this.zoomOutButton.Enabled = (previewRatioTemp != JalletorPreviewRatio.Zoom400percent);

            // Fit and actual size leave the list index and scaleButton image as they were, so
            // clicking scaleButton restores the last list ratio.
            if (previewRatio == JalletorPreviewRatio.AdjustToWindow)
            {
                return;
            }
            if (isPreviewRatio100Selected)
            {
                return;
            }
            // Ratios that map to the current entry leave SelectedIndex unchanged. Setting it here
            // does not fire SelectionChangeCommitted.
            int index = PreviewRatioPanel.previewRatioIndexes[(int)previewRatio];
            if (this.scaleComboBox.SelectedIndex != index)
            {
                this.scaleComboBox.SelectedIndex = index;
            }
            // Unlike the SelectedPreviewRatio setter, this refreshes the images and tooltip even
            // when the index did not change.
            this.UpdateScaleButtonBitmap();
        }

        /// <summary>
        /// Copies the images for the current list entry into scaleButton's eight image slots.
        /// Disable and down images are shared by the normal and selected states. Hover differs: the
        /// R image for normal, the S image for selected.
        /// </summary>
        private void UpdateScaleButtonBitmap()
        {
            int index = this.scaleComboBox.SelectedIndex;
            Bitmap bitmapD = PreviewRatioPanel.previewRatioBitmapsD[index];
            Bitmap bitmapC = PreviewRatioPanel.previewRatioBitmapsC[index];
            Bitmap bitmapR = PreviewRatioPanel.previewRatioBitmapsR[index];
            Bitmap bitmapS = PreviewRatioPanel.previewRatioBitmapsS[index];
            Bitmap bitmapN = PreviewRatioPanel.previewRatioBitmapsN[index];
            this.scaleButton.NormalDisableImage = bitmapD;
            this.scaleButton.NormalDownImage = bitmapC;
            this.scaleButton.NormalHoverImage = bitmapR;
            this.scaleButton.NormalImage = bitmapN;
            this.scaleButton.SelectDisableImage = bitmapD;
            this.scaleButton.SelectDownImage = bitmapC;
            this.scaleButton.SelectHoverImage = bitmapS;
            this.scaleButton.SelectImage = bitmapS;
            // Refresh repaints at once, whereas SetPreviewRatio's Invalidate calls only queue a
            // repaint.
            this.scaleButton.Refresh();

            //ツールチップ
            DAPToolTipManager.Instance.SetToolTip(
                this.scaleButton,
                string.Format(DAPStrings.Properties.Resources.LOCAL0713, PreviewRatioPanel.previewRatioStrings[index]));
        }

        #region Component Designer

        private IContainer components = null;
        private DAPBitmapButton scaleButton;
        private DAPBitmapButton scaleSelectButton;
        private DAPBitmapButton zoomInButton;
        private DAPBitmapButton fitButton;
        private DAPBitmapButton zoomOutButton;
        private DAPBitmapButton sameSizeButton;
        /// <summary>
        /// Never shown itself; only its drop-down list appears, opened by scaleSelectButton and
        /// placed by InitializeComboBox.
        /// </summary>
        private DAPComboBox scaleComboBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the buttons out left to right in a 200 by 28 panel: fitButton at 0, sameSizeButton
        /// at 32, scaleButton at 64 (53 wide), scaleSelectButton at 117 (11 wide), zoomInButton at
        /// 136 and zoomOutButton at 168. The combo box position here is replaced by
        /// InitializeComboBox.
        /// </summary>
        private void InitializeComponent()
        {
            this.scaleButton = new DAPBitmapButton();
            this.scaleSelectButton = new DAPBitmapButton();
            this.zoomInButton = new DAPBitmapButton();
            this.fitButton = new DAPBitmapButton();
            this.zoomOutButton = new DAPBitmapButton();
            this.sameSizeButton = new DAPBitmapButton();
            this.scaleComboBox = new DAPComboBox();
            this.SuspendLayout();
            //
            // scaleButton
            //
            this.scaleButton.BorderColor = Color.Empty;
            this.scaleButton.Down = false;
            this.scaleButton.DrawBorder = false;
            this.scaleButton.IconDisable = null;
            this.scaleButton.IconDown = null;
            this.scaleButton.IconHover = null;
            this.scaleButton.IconNormal = null;
            this.scaleButton.IconOffest = -1;
            this.scaleButton.IconTextMargin = 0;
            this.scaleButton.IsChecked = false;
            this.scaleButton.IsValiableWidth = false;
            this.scaleButton.Location = new Point(64, 0);
            this.scaleButton.Name = "scaleButton";
            this.scaleButton.NormalDisableImage = Properties.Resources.Pre_Zoom_200_D;
            this.scaleButton.NormalDisableImageLeft = null;
            this.scaleButton.NormalDisableImageRight = null;
            this.scaleButton.NormalDownImage = Properties.Resources.Pre_Zoom_200_C;
            this.scaleButton.NormalDownImageLeft = null;
            this.scaleButton.NormalDownImageRight = null;
            this.scaleButton.NormalHoverImage = Properties.Resources.Pre_Zoom_200_R;
            this.scaleButton.NormalHoverImageLeft = null;
            this.scaleButton.NormalHoverImageRight = null;
            this.scaleButton.NormalImage = Properties.Resources.Pre_Zoom_200_N;
            this.scaleButton.NormalImageLeft = null;
            this.scaleButton.NormalImageRight = null;
            this.scaleButton.SelectDisableImage = Properties.Resources.Pre_Zoom_200_D;
            this.scaleButton.SelectDisableImageLeft = null;
            this.scaleButton.SelectDisableImageRight = null;
            this.scaleButton.SelectDownImage = Properties.Resources.Pre_Zoom_200_C;
            this.scaleButton.SelectDownImageLeft = null;
            this.scaleButton.SelectDownImageRight = null;
            this.scaleButton.Selected = false;
            this.scaleButton.SelectHoverImage = Properties.Resources.Pre_Zoom_200_S;
            this.scaleButton.SelectHoverImageLeft = null;
            this.scaleButton.SelectHoverImageRight = null;
            this.scaleButton.SelectImage = Properties.Resources.Pre_Zoom_200_S;
            this.scaleButton.SelectImageLeft = null;
            this.scaleButton.SelectImageRight = null;
            this.scaleButton.Size = new Size(53, 28);
            this.scaleButton.TabIndex = 2;
            this.scaleButton.Tag = "2.0";
            this.scaleButton.TextAlign = ContentAlignment.TopCenter;
            this.scaleButton.Toggle = false;
            this.scaleButton.UseVisualStyleBackColor = true;
            this.scaleButton.VisibleText = true;
            this.scaleButton.Click += new System.EventHandler(this.scaleButton_Click);
            //
            // scaleSelectButton
            //
            this.scaleSelectButton.BorderColor = Color.Empty;
            this.scaleSelectButton.Down = false;
            this.scaleSelectButton.DrawBorder = false;
            this.scaleSelectButton.IconDisable = null;
            this.scaleSelectButton.IconDown = null;
            this.scaleSelectButton.IconHover = null;
            this.scaleSelectButton.IconNormal = null;
            this.scaleSelectButton.IconOffest = -1;
            this.scaleSelectButton.IconTextMargin = 0;
            this.scaleSelectButton.ImageAlign = ContentAlignment.BottomCenter;
            this.scaleSelectButton.IsChecked = false;
            this.scaleSelectButton.IsValiableWidth = false;
            this.scaleSelectButton.Location = new Point(117, 0);
            this.scaleSelectButton.Name = "scaleSelectButton";
            this.scaleSelectButton.NormalDisableImage = Properties.Resources.Pre_Arrow_Right_D;
            this.scaleSelectButton.NormalDisableImageLeft = null;
            this.scaleSelectButton.NormalDisableImageRight = null;
            this.scaleSelectButton.NormalDownImage = Properties.Resources.Pre_Arrow_Right_C;
            this.scaleSelectButton.NormalDownImageLeft = null;
            this.scaleSelectButton.NormalDownImageRight = null;
            this.scaleSelectButton.NormalHoverImage = Properties.Resources.Pre_Arrow_Right_R;
            this.scaleSelectButton.NormalHoverImageLeft = null;
            this.scaleSelectButton.NormalHoverImageRight = null;
            this.scaleSelectButton.NormalImage = Properties.Resources.Pre_Arrow_Right_N;
            this.scaleSelectButton.NormalImageLeft = null;
            this.scaleSelectButton.NormalImageRight = null;
            this.scaleSelectButton.SelectDisableImage = Properties.Resources.Pre_Arrow_Right_D;
            this.scaleSelectButton.SelectDisableImageLeft = null;
            this.scaleSelectButton.SelectDisableImageRight = null;
            this.scaleSelectButton.SelectDownImage = Properties.Resources.Pre_Arrow_Right_C;
            this.scaleSelectButton.SelectDownImageLeft = null;
            this.scaleSelectButton.SelectDownImageRight = null;
            this.scaleSelectButton.Selected = false;
            this.scaleSelectButton.SelectHoverImage = Properties.Resources.Pre_Arrow_Right_S;
            this.scaleSelectButton.SelectHoverImageLeft = null;
            this.scaleSelectButton.SelectHoverImageRight = null;
            this.scaleSelectButton.SelectImage = Properties.Resources.Pre_Arrow_Right_S;
            this.scaleSelectButton.SelectImageLeft = null;
            this.scaleSelectButton.SelectImageRight = null;
            this.scaleSelectButton.Size = new Size(11, 28);
            this.scaleSelectButton.TabIndex = 3;
            this.scaleSelectButton.Tag = "ScaleSelect";
            this.scaleSelectButton.Toggle = false;
            this.scaleSelectButton.UseVisualStyleBackColor = true;
            this.scaleSelectButton.VisibleText = false;
            this.scaleSelectButton.Click += new System.EventHandler(this.scaleSelectButton_Click);
            //
            // zoomInButton
            //
            this.zoomInButton.BorderColor = Color.Empty;
            this.zoomInButton.Down = false;
            this.zoomInButton.DrawBorder = false;
            this.zoomInButton.IconDisable = null;
            this.zoomInButton.IconDown = null;
            this.zoomInButton.IconHover = null;
            this.zoomInButton.IconNormal = null;
            this.zoomInButton.IconOffest = -1;
            this.zoomInButton.IconTextMargin = 0;
            this.zoomInButton.IsChecked = false;
            this.zoomInButton.IsValiableWidth = false;
            this.zoomInButton.Location = new Point(136, 0);
            this.zoomInButton.Name = "zoomInButton";
            this.zoomInButton.NormalDisableImage = Properties.Resources.Pre_ZoomOut_D;
            this.zoomInButton.NormalDisableImageLeft = null;
            this.zoomInButton.NormalDisableImageRight = null;
            this.zoomInButton.NormalDownImage = Properties.Resources.Pre_ZoomOut_C;
            this.zoomInButton.NormalDownImageLeft = null;
            this.zoomInButton.NormalDownImageRight = null;
            this.zoomInButton.NormalHoverImage = Properties.Resources.Pre_ZoomOut_R;
            this.zoomInButton.NormalHoverImageLeft = null;
            this.zoomInButton.NormalHoverImageRight = null;
            this.zoomInButton.NormalImage = Properties.Resources.Pre_ZoomOut_N;
            this.zoomInButton.NormalImageLeft = null;
            this.zoomInButton.NormalImageRight = null;
            this.zoomInButton.SelectDisableImage = null;
            this.zoomInButton.SelectDisableImageLeft = null;
            this.zoomInButton.SelectDisableImageRight = null;
            this.zoomInButton.SelectDownImage = null;
            this.zoomInButton.SelectDownImageLeft = null;
            this.zoomInButton.SelectDownImageRight = null;
            this.zoomInButton.Selected = false;
            this.zoomInButton.SelectHoverImage = null;
            this.zoomInButton.SelectHoverImageLeft = null;
            this.zoomInButton.SelectHoverImageRight = null;
            this.zoomInButton.SelectImage = null;
            this.zoomInButton.SelectImageLeft = null;
            this.zoomInButton.SelectImageRight = null;
            this.zoomInButton.Size = new Size(32, 28);
            this.zoomInButton.TabIndex = 4;
            this.zoomInButton.Tag = "ZoomOut";
            this.zoomInButton.Toggle = false;
            this.zoomInButton.UseVisualStyleBackColor = true;
            this.zoomInButton.VisibleText = false;
            this.zoomInButton.Click += new System.EventHandler(this.zoomInOutButton_Click);
            //
            // fitButton
            //
            this.fitButton.BorderColor = Color.Empty;
            this.fitButton.Down = false;
            this.fitButton.DrawBorder = false;
            this.fitButton.IconDisable = null;
            this.fitButton.IconDown = null;
            this.fitButton.IconHover = null;
            this.fitButton.IconNormal = null;
            this.fitButton.IconOffest = -1;
            this.fitButton.IconTextMargin = 0;
            this.fitButton.IsChecked = false;
            this.fitButton.IsValiableWidth = false;
            this.fitButton.Location = new Point(0, 0);
            this.fitButton.Name = "fitButton";
            this.fitButton.NormalDisableImage = Properties.Resources.Pre_Fit_D;
            this.fitButton.NormalDisableImageLeft = null;
            this.fitButton.NormalDisableImageRight = null;
            this.fitButton.NormalDownImage = Properties.Resources.Pre_Fit_C;
            this.fitButton.NormalDownImageLeft = null;
            this.fitButton.NormalDownImageRight = null;
            this.fitButton.NormalHoverImage = Properties.Resources.Pre_Fit_R;
            this.fitButton.NormalHoverImageLeft = null;
            this.fitButton.NormalHoverImageRight = null;
            this.fitButton.NormalImage = Properties.Resources.Pre_Fit_N;
            this.fitButton.NormalImageLeft = null;
            this.fitButton.NormalImageRight = null;
            this.fitButton.SelectDisableImage = Properties.Resources.Pre_Fit_D;
            this.fitButton.SelectDisableImageLeft = null;
            this.fitButton.SelectDisableImageRight = null;
            this.fitButton.SelectDownImage = Properties.Resources.Pre_Fit_C;
            this.fitButton.SelectDownImageLeft = null;
            this.fitButton.SelectDownImageRight = null;
            this.fitButton.Selected = true;
            this.fitButton.SelectHoverImage = Properties.Resources.Pre_Fit_S;
            this.fitButton.SelectHoverImageLeft = null;
            this.fitButton.SelectHoverImageRight = null;
            this.fitButton.SelectImage = Properties.Resources.Pre_Fit_S;
            this.fitButton.SelectImageLeft = null;
            this.fitButton.SelectImageRight = null;
            this.fitButton.Size = new Size(32, 28);
            this.fitButton.TabIndex = 0;
            this.fitButton.Tag = "0.0";
            this.fitButton.Toggle = false;
            this.fitButton.UseVisualStyleBackColor = true;
            this.fitButton.VisibleText = false;
            this.fitButton.Click += new System.EventHandler(this.fitButton_Click);
            //
            // zoomOutButton
            //
            this.zoomOutButton.BorderColor = Color.Empty;
            this.zoomOutButton.Down = false;
            this.zoomOutButton.DrawBorder = false;
            this.zoomOutButton.IconDisable = null;
            this.zoomOutButton.IconDown = null;
            this.zoomOutButton.IconHover = null;
            this.zoomOutButton.IconNormal = null;
            this.zoomOutButton.IconOffest = -1;
            this.zoomOutButton.IconTextMargin = 0;
            this.zoomOutButton.IsChecked = false;
            this.zoomOutButton.IsValiableWidth = false;
            this.zoomOutButton.Location = new Point(168, 0);
            this.zoomOutButton.Name = "zoomOutButton";
            this.zoomOutButton.NormalDisableImage = Properties.Resources.Pre_ZoomIn_D;
            this.zoomOutButton.NormalDisableImageLeft = null;
            this.zoomOutButton.NormalDisableImageRight = null;
            this.zoomOutButton.NormalDownImage = Properties.Resources.Pre_ZoomIn_C;
            this.zoomOutButton.NormalDownImageLeft = null;
            this.zoomOutButton.NormalDownImageRight = null;
            this.zoomOutButton.NormalHoverImage = Properties.Resources.Pre_ZoomIn_R;
            this.zoomOutButton.NormalHoverImageLeft = null;
            this.zoomOutButton.NormalHoverImageRight = null;
            this.zoomOutButton.NormalImage = Properties.Resources.Pre_ZoomIn_N;
            this.zoomOutButton.NormalImageLeft = null;
            this.zoomOutButton.NormalImageRight = null;
            this.zoomOutButton.SelectDisableImage = null;
            this.zoomOutButton.SelectDisableImageLeft = null;
            this.zoomOutButton.SelectDisableImageRight = null;
            this.zoomOutButton.SelectDownImage = null;
            this.zoomOutButton.SelectDownImageLeft = null;
            this.zoomOutButton.SelectDownImageRight = null;
            this.zoomOutButton.Selected = false;
            this.zoomOutButton.SelectHoverImage = null;
            this.zoomOutButton.SelectHoverImageLeft = null;
            this.zoomOutButton.SelectHoverImageRight = null;
            this.zoomOutButton.SelectImage = null;
            this.zoomOutButton.SelectImageLeft = null;
            this.zoomOutButton.SelectImageRight = null;
            this.zoomOutButton.Size = new Size(32, 28);
            this.zoomOutButton.TabIndex = 5;
            this.zoomOutButton.Tag = "ZoomIn";
            this.zoomOutButton.Toggle = false;
            this.zoomOutButton.UseVisualStyleBackColor = true;
            this.zoomOutButton.VisibleText = false;
            this.zoomOutButton.Click += new System.EventHandler(this.zoomInOutButton_Click);
            //
            // sameSizeButton
            //
            this.sameSizeButton.BorderColor = Color.Empty;
            this.sameSizeButton.Down = false;
            this.sameSizeButton.DrawBorder = false;
            this.sameSizeButton.IconDisable = null;
            this.sameSizeButton.IconDown = null;
            this.sameSizeButton.IconHover = null;
            this.sameSizeButton.IconNormal = null;
            this.sameSizeButton.IconOffest = -1;
            this.sameSizeButton.IconTextMargin = 0;
            this.sameSizeButton.IsChecked = false;
            this.sameSizeButton.IsValiableWidth = false;
            this.sameSizeButton.Location = new Point(32, 0);
            this.sameSizeButton.Name = "sameSizeButton";
            this.sameSizeButton.NormalDisableImage = Properties.Resources.Pre_100_D;
            this.sameSizeButton.NormalDisableImageLeft = null;
            this.sameSizeButton.NormalDisableImageRight = null;
            this.sameSizeButton.NormalDownImage = Properties.Resources.Pre_100_C;
            this.sameSizeButton.NormalDownImageLeft = null;
            this.sameSizeButton.NormalDownImageRight = null;
            this.sameSizeButton.NormalHoverImage = Properties.Resources.Pre_100_R;
            this.sameSizeButton.NormalHoverImageLeft = null;
            this.sameSizeButton.NormalHoverImageRight = null;
            this.sameSizeButton.NormalImage = Properties.Resources.Pre_100_N;
            this.sameSizeButton.NormalImageLeft = null;
            this.sameSizeButton.NormalImageRight = null;
            this.sameSizeButton.SelectDisableImage = Properties.Resources.Pre_100_D;
            this.sameSizeButton.SelectDisableImageLeft = null;
            this.sameSizeButton.SelectDisableImageRight = null;
            this.sameSizeButton.SelectDownImage = Properties.Resources.Pre_100_C;
            this.sameSizeButton.SelectDownImageLeft = null;
            this.sameSizeButton.SelectDownImageRight = null;
            this.sameSizeButton.Selected = false;
            this.sameSizeButton.SelectHoverImage = Properties.Resources.Pre_100_S;
            this.sameSizeButton.SelectHoverImageLeft = null;
            this.sameSizeButton.SelectHoverImageRight = null;
            this.sameSizeButton.SelectImage = Properties.Resources.Pre_100_S;
            this.sameSizeButton.SelectImageLeft = null;
            this.sameSizeButton.SelectImageRight = null;
            this.sameSizeButton.Size = new Size(32, 28);
            this.sameSizeButton.TabIndex = 1;
            this.sameSizeButton.Tag = "1.0";
            this.sameSizeButton.Toggle = false;
            this.sameSizeButton.UseVisualStyleBackColor = true;
            this.sameSizeButton.VisibleText = false;
            this.sameSizeButton.Click += new System.EventHandler(this.sameSizeButton_Click);
            //
            // scaleComboBox
            //
            this.scaleComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            this.scaleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.scaleComboBox.FormattingEnabled = true;
            this.scaleComboBox.IntegralHeight = false;
            this.scaleComboBox.ItemHeight = 22;
            this.scaleComboBox.Location = new Point(70, 0);
            this.scaleComboBox.Name = "scaleComboBox";
            this.scaleComboBox.Size = new Size(57, 28);
            this.scaleComboBox.TabIndex = 0;
            this.scaleComboBox.TabStop = false;
            this.scaleComboBox.Visible = false;
            this.scaleComboBox.DrawItem += new DrawItemEventHandler(this.scaleComboBox_DrawItem);
            this.scaleComboBox.DropDown += new System.EventHandler(this.scaleComboBox_DropDown);
            this.scaleComboBox.MeasureItem += new MeasureItemEventHandler(this.scaleComboBox_MeasureItem);
            this.scaleComboBox.SelectionChangeCommitted += new System.EventHandler(this.scaleComboBox_SelectionChangeCommitted);
            this.scaleComboBox.DropDownClosed += new System.EventHandler(this.scaleComboBox_DropDownClosed);
            //
            // PreviewRatioPanel
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.scaleButton);
            this.Controls.Add(this.scaleSelectButton);
            this.Controls.Add(this.zoomInButton);
            this.Controls.Add(this.fitButton);
            this.Controls.Add(this.zoomOutButton);
            this.Controls.Add(this.sameSizeButton);
            this.Controls.Add(this.scaleComboBox);
            this.Name = "PreviewRatioPanel";
            this.Size = new Size(200, 28);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
