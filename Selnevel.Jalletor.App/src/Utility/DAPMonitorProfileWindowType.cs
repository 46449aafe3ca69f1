/*
 * Window targets: 0–5 name single windows and 6–9 name groupings (Multi, Single, None, All).
 * Unknown is -1, though it is declared among the others.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPMonitorProfileWindowType {
        MainWindow = 0,
        MainWindowPreview = 1,
        PreviewWindow = 2,
        SecondWindow = 3,
        ToolPalette = 4,
        NavigatorPalette = 5,
        Unknown = -1,
        Multi = 6,
        Single = 7,
        None = 8,
        All = 9,
    }
}
