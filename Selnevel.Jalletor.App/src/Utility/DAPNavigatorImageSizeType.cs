/*
 * Navigator image sizes, declared largest first: Large 0 to Small 2.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPNavigatorImageSizeType {
        Large,
        Medium,
        Small,
    }
}
