namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// 動画のプレビュー方法 (Settings.SettingDlgMoviePreview, DAPController.moviePreview)。
    /// 1 は EOS Movie Utility、2 はプレビュー画面の動画プレーヤ (動画キット) で再生する。
    /// MovieConverter は旧版の値で、起動時に動画プレーヤへ置き換えられる。
    /// </summary>
    public enum DAPMovieMode {
        DontPreview = 0,
        UseEOSMovieUtility = 1,
        BuildInMoviePlayer = 2,
        UseCppKitMoviePlayer = BuildInMoviePlayer,
        MovieConverter = 3,
    }
}
