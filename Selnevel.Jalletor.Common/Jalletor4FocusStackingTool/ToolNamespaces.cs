// DAPRightAdjustLabel, DAPNumericTextBox and DAPTextBoxBase came down here from the focus stacking tool
// (004) so that the App (006) uses the same classes; they keep the tool's namespaces. Their files import
// the tool's Utility namespace and reach DAPControlUtility, which Common builds under the App's
// namespace, through the tool's global using: both are declared again here.
global using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool.Utility
{
}
