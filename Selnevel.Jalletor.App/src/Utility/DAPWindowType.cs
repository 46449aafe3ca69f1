namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// MainWindow is first and so the default.
    /// </summary>
    public enum DAPWindowType {
        MainWindow,
        PreviewMulti, 
        PreviewSingle, 
        SecondWindow,
        // The layout manager and the menus name the main window also Main, Thumbnail and Undecided.
        Main = MainWindow,
        Thumbnail = MainWindow,
        Undecided = MainWindow,
    }
}
