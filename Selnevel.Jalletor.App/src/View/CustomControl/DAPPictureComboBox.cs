/*
 * Owner-draws each combo box item as plain text. In the edit portion only, Icon is drawn scaled to
 * the item height before the text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// 選択中の表示の左にアイコン(Icon)を添えるコンボボックス(ピクチャースタイルの「撮影時の設定」など)。
    /// </summary>
    public class DAPPictureComboBox : DAPComboBox
    {
        private Image icon;

        public DAPPictureComboBox()
        {
            // OwnerDrawFixed routes every item, including the edit portion, through OnDrawItem
            // below.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// 本体の表示に添えるアイコン。null のときはテキストだけを描く。
        /// </summary>
        public Image Icon
        {
            get { return this.icon; }
            set
            {
                this.icon = value;
                // Repaints so a new or cleared icon shows at once.
                this.Invalidate();
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index -1, meaning nothing is selected, draws only the background and the focus
            // rectangle.
            if (e.Index >= 0)
            {
                var bounds = e.Bounds;
                // 本体(ドロップダウンの一覧でない)の表示にだけアイコンを添える
                if (this.icon != null && (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
                {
                    // The icon height is capped at the item height and its width scaled to match.
                    // Example: a 32x16 icon draws at 32x16 in a 20-high item and at 24x12 in a
                    // 12-high item. Max with 1 avoids division by zero.
                    int size = System.Math.Min(this.icon.Height, bounds.Height);
                    e.Graphics.DrawImage(this.icon, bounds.Left + 1, bounds.Top + (bounds.Height - size) / 2, size * this.icon.Width / System.Math.Max(1, this.icon.Height), size);
                    // The text area is moved right by the scaled height plus 3 pixels, and its
                    // width is kept at 0 or more.
                    bounds = new Rectangle(bounds.Left + size + 3, bounds.Top, System.Math.Max(0, bounds.Width - size - 3), bounds.Height);
                }

                TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font, bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }

            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
