/*
 * Holds per-user preferences: the main window's bounds and state, the preview scale, and the brush
 * Feather and Radius. The constructor defaults for Feather and Radius, 100 and 32, equal
 * PreviewPanel's initial _feather and _redius. FileName holds the settings file name.
 */
using Selnevel.Jalletor.Jalletor4FocusStackingTool.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool
{
    public class UserSettingsData
    {
        /// <summary>
        /// ユーザ設定ファイル名
        /// </summary>
        public static readonly string FileName = "Jalletor4FocusStackingTool.dat";

        /// <summary>
        /// メインウィンドウ位置座標とサイズ
        /// </summary>
        public Rectangle LastMainWindowBounds { get; set; }

        /// <summary>
        /// メインウィンドウ最小化/最大化
        /// </summary>
        public FormWindowState LastMainWindowState { get; set; }

        /// <summary>
        /// ViewScale starts at 1.0, the same factor PreviewPanel uses for a fitted preview.
        /// </summary>
        public float ViewScale { get; set; }

        /// <summary>
        /// 範囲のぼかし
        /// </summary>
        public int Feather { get; set; }
        /// <summary>
        /// 範囲の広さ
        /// </summary>
        public int Radius { get; set; }

        public UserSettingsData()
        {
            LastMainWindowBounds = Rectangle.Empty;
            LastMainWindowState = FormWindowState.Normal;
            ViewScale = 1.0f;
            Feather = 100;
            Radius = 32;
        }   
    }
}
