namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// The focus stacking tool's DAPRightAdjustLabel under the name the App's views use; it adds nothing.
    /// </summary>
    public class DAPRightAdjustLabel : Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl.DAPRightAdjustLabel
    {
    }
}
