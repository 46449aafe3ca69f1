using Selnevel.Jalletor.Common.Win32;
using NativeDefinitions = Selnevel.Jalletor.Common.Win32.NativeDefinitions;
using System.Drawing;

namespace Selnevel.Jalletor.App.View.Theme.Painting
{
    /// <summary>
    /// 全体のフォームの描画に使用するデータクラス
    /// </summary>
    public class DAPSkinningFormPaintData : DAPPaintDataBase
    {
        /// <summary>
        /// キャプションボタンの描画矩形
        /// </summary>
        public DAPCaptionButtonPaintData[] CaptionButtons { get; set; }

        /// <summary>
        /// 境界線矩形情報
        /// </summary>
        public Size Borders { get; set; }

        /// <summary>
        /// アイコンサイズ
        /// </summary>
        public Size IconSize { get; set; }

        /// <summary>
        /// キャプションバーの高さ
        /// </summary>
        public int CaptionHeight { get; set; }

        /// <summary>
        /// アクティブ状態
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// 小さいキャプション状態
        /// </summary>
        public bool IsSmallCaption { get; set; }

        /// <summary>
        /// テキスト
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="bounds">描画矩形</param>
        public DAPSkinningFormPaintData(Graphics g, Rectangle bounds)
            : base(g, bounds)
        {
        }

    }
}
