// Files of this tool import its own Utility and Common.Utility namespaces. What
// they use from there (DAPControlUtility, DAPControlDisableInvisibleManager, the string and number
// extensions) is built once, in Selnevel.Jalletor.Common, for every part; the tool's namespaces are
// declared here so that those using directives still resolve.
namespace Selnevel.Jalletor.Jalletor4FocusStackingTool.Utility
{
}

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool.Common.Utility
{
}
