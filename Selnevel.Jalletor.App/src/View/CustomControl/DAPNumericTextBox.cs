namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// The focus stacking tool's DAPNumericTextBox under the name the App's views use; it adds nothing.
    /// </summary>
    public class DAPNumericTextBox : Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl.DAPNumericTextBox
    {
    }
}
