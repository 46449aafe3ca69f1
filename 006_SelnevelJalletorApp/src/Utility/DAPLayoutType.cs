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
        MainThumbnail = MainThumbnailMulti,
        MainSingleMount = MainThumbnailSingle,
        MainBottom = MainMultiBottom,
        MainSingle = MainMultiLeft,
        TetherThumbnail = TetherThumbnailMulti,
        TetherSingleMount = TetherThumbnailSingle,
        TetherBottom = TetherMultiBottom,
        TetherSingle = TetherMultiLeft,
        SingleLayout,
        EachDevelopmentSingleLayout,
        ExtractSingleLayout,
        EachExtractSingleLayout,
    }
}
