using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// プレビューの背景色を選ぶコンボボックス。項目は色見本で描く(項目の位置が ColorList の位置)。
    /// </summary>
    public class DAPBackgroundColorComboBox : ComboBox
    {
        /// <summary>
        /// 選べる背景色(設定には位置を保存する)
        /// </summary>
        public static readonly Color[] ColorList =
        {
            Color.FromArgb(0, 0, 0),
            Color.FromArgb(48, 48, 48),
            Color.FromArgb(96, 96, 96),
            Color.FromArgb(160, 160, 160),
            Color.FromArgb(255, 255, 255),
        };

        public DAPBackgroundColorComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 選択中の色。未選択のときは Color.Empty。
        /// </summary>
        public Color SelectedColor
        {
            get
            {
                int index = this.SelectedIndex;
                return (0 <= index && index < ColorList.Length) ? ColorList[index] : Color.Empty;
            }
        }

        /// <summary>
        /// 色の数だけ(表示名のない)項目を入れる
        /// </summary>
        public void SetPlaceholderItems()
        {
            foreach (var unused in ColorList)
            {
                this.Items.Add(string.Empty);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (0 <= e.Index && e.Index < ColorList.Length)
            {
                var swatch = Rectangle.Inflate(e.Bounds, -3, -2);
                using (var brush = new SolidBrush(ColorList[e.Index]))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }

                e.Graphics.DrawRectangle(Pens.Gray, swatch.X, swatch.Y, swatch.Width - 1, swatch.Height - 1);
            }

            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
