using System.Drawing;
using System.Drawing.Drawing2D;

namespace Selnevel.Jalletor.App.View.Theme.Painting
{
    /// <summary>
    /// ペイントの為の処理のデータを保持する基本クラス
    /// </summary>
    public class DAPPaintDataBase
    {
        /// <summary>
        /// 描画矩形
        /// </summary>
        public Rectangle Bounds { get; private set; }

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="bounds">描画矩形</param>
        public DAPPaintDataBase(Graphics g, Rectangle bounds)
        {
            // Only stores the Graphics and bounds passed in, unchecked, so either may be null or
            // empty, and they cannot be reassigned from outside.
            Graphics = g;
            Bounds = bounds;
        }

        /// <summary>
        /// Graphics
        /// </summary>
        public Graphics Graphics { get; private set; }
    }
}
