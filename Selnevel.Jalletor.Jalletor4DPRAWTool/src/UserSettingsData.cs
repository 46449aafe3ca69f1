/*
 * Holds the window bounds and state, a zoom mode number and two border flags, with defaults set in
 * the constructor.
 */
using System.Windows;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using System.Windows.Controls;

namespace Selnevel.Jalletor.Jalletor4DPRAWTool
{
    public class UserSettingsData
    {
        #region Properties

        public static readonly string FileName = "Jalletor4DPRAWTool.dat";

        public Rect MainWindowBounds { get; set; }

        public WindowState WindowState { get; set; }

        public int ZoomModeState { get; set; }
        public bool DPBoBorderState { get; set; }
        public bool DPGoBorderState { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// By default the window sits at the origin at its configured minimum size in Normal state,
        /// with zoom mode 0 and both border flags on.
        /// </summary>
        public UserSettingsData()
        {
            MainWindowBounds = new Rect(0, 0, Properties.Settings.Default.MainWindow_MinWidth, Properties.Settings.Default.MainWindow_MinHeight);
            WindowState = WindowState.Normal;
            ZoomModeState = 0;
            DPBoBorderState = true;
            DPGoBorderState = true;
        }

        #endregion Constructors
    }

}
