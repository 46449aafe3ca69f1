namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// Unknown is -1; valid windows are numbered from 0.
    /// </summary>
    public enum DAPMonitorProfileWindowType {
        MainWindow = 0,
        MainWindowPreview = 1,
        PreviewWindow = 2,
        SecondWindow = 3,
        ToolPalette = 4,
        NavigatorPalette = 5,
        All = 6,
        Unknown = -1
    }
}
