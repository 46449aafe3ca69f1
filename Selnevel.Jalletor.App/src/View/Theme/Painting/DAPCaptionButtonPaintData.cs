using Selnevel.Jalletor.Common.Win32;
using NativeDefinitions = Selnevel.Jalletor.Common.Win32.NativeDefinitions;
using System.Drawing;

namespace Selnevel.Jalletor.App.View.Theme.Painting
{
    /// <summary>
    /// キャプションボタン描画データクラス
    /// </summary>
    public class DAPCaptionButtonPaintData : DAPPaintDataBase
    {
        /// <summary>
        /// 押下状態
        /// </summary>
        public bool Pressed { get; set; }

        /// <summary>
        /// マウスオーバー状態
        /// </summary>
        public bool Hovered { get; set; }

        /// <summary>
        /// 有効化状態
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// ヒットテスト値
        /// </summary>
        internal NativeDefinitions.HitTest HitTest { get; set; }

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="bounds">描画矩形</param>
        public DAPCaptionButtonPaintData(Graphics g, Rectangle bounds)
            : base(g, bounds)
        {

        }

    }

}
