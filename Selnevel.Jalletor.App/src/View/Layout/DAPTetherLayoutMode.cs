namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// テザー専用のレイアウトモード
    /// </summary>
    public class DAPTetherLayoutMode : DAPMainLayoutMode
    {

        /// <summary>
        /// テザー専用レイアウトモードコンストラクタ
        /// </summary>
        public DAPTetherLayoutMode() : base(false) { }
    }
}
