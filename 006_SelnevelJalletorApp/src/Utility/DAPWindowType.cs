namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// MainWindow is first and so the default.
    /// </summary>
    public enum DAPWindowType {
        MainWindow,
        PreviewMulti, 
        PreviewSingle, 
        SecondWindow,
    }
}
