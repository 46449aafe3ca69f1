/*
 * Lists window layouts as a mode prefix plus an arrangement, valued implicitly from 0 (Undecided)
 * to 18 (EachExtractSingleLayout).
 */
namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// Names pair a mode prefix with an arrangement; Undecided is first and thus the default.
    /// </summary>
    public enum DAPLayoutType {
        Undecided,
        MainThumbnailMulti,
        MainThumbnailSingle,
        MainMultiBottom,
        MainMultiLeft,
        SelectMultiBottom,
        SelectMultiLeft,
        QuickMultiBottom,
        QuickMultiLeft,
        TetherThumbnailMulti,
        TetherThumbnailSingle,
        TetherMultiBottom,
        TetherMultiLeft,
        /// <summary>
        /// Values keep counting implicitly (MainSingle is 13), so inserting a member above shifts
        /// every later value.
        /// </summary>
        MainSingle,
        TetherSingle,
        SingleLayout,
        EachDevelopmentSingleLayout,
        ExtractSingleLayout,
        EachExtractSingleLayout,
        /// <summary>
        /// These aliases reuse earlier values, e.g. MainBottom equals MainMultiBottom (3), so
        /// converting 3 back to a name may give either.
        /// </summary>
        MainThumbnail = MainThumbnailMulti,
        MainSingleMount = MainThumbnailSingle,
        MainBottom = MainMultiBottom,
        TetherThumbnail = TetherThumbnailMulti,
        TetherSingleMount = TetherThumbnailSingle,
        TetherBottom = TetherMultiBottom,
    }
}
