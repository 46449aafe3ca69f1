/*
 * Yes or No for one item or all, plus Cancel, values 0–4.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPRecipeResultType {
        Yes,
        YesAll,
        No,
        NoAll,
        Cancel,
    }
}
