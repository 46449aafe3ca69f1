namespace Selnevel.Jalletor.App.Model
{
    /// <summary>
    /// カメラ内のアンケートプログラムに送信するキー情報
    /// </summary>
    public enum DAPCameraSurveyProgramKey
    {
        /// <summary>
        /// RAWデータ現像結果保存枚数（RAW画像）
        /// </summary>
        RAWConvertSaveNum_All = 0,
        /// <summary>
        /// RAWデータ現像結果保存枚数（RAW+HDR画像）
        /// </summary>
        RAWConvertSaveNum_HDR,
        /// <summary>
        /// RAWデータ現像結果保存枚数（HEIF画像）
        /// </summary>
        RAWConvertSaveNum_HEIF,
        /// <summary>
        /// RAWデータ現像設定保存枚数（RAW画像）
        /// </summary>
        RAWRecipeSaveNum_All,
        /// <summary>
        /// RAWデータ現像設定保存枚数（RAW+HDR画像）
        /// </summary>
        RAWRecipeSaveNum_HDR,
        /// <summary>
        /// RAWデータ現像設定保存枚数（HEIF画像）
        /// </summary>
        HEIFRecipeSaveNum_All,
        /// <summary>
        /// カメラ機種のモデルネーム
        /// </summary>
        ModelName,
        /// <summary>
        /// 使用したレンズの名前
        /// </summary>
        LensName,
        /// <summary>
        /// PPL印刷結果保存枚数（RAW画像）
        /// </summary>
        PPLPrintNum_All,
        /// <summary>
        /// PPL印刷結果保存枚数（RAW+HDR画像）
        /// </summary>
        PPLPrintNum_HDR,
        /// <summary>
        /// フォーカススタッキング結果保存枚数
        /// </summary>
        FocusStackingSaveNum_All,
        /// <summary>
        /// フォーカススタッキング時の合成枚数（少ないほう）
        /// </summary>
        FocusStackingMaterialNum_Min,
        /// <summary>
        /// フォーカススタッキング時の合成枚数（多いほう）
        /// </summary>
        FocusStackingMaterialNum_Max,
        /// <summary>
        /// フォーカススタッキング時の合成枚数（平均）
        /// </summary>
        FocusStackingMaterialNum_Average,
        /// <summary>
        /// DPP起動時間（分単位）のトータル時間
        /// </summary>
        TotalTimeOfJALLETOR_Minute,
        /// <summary>
        /// クイック現像モードをONにして使用したか
        /// </summary>
        QuickDevelopMode_Settings,
        /// <summary>
        /// カメラ機種のモデルネーム(2台目以降)
        /// </summary>
        ModelName_2nd,
        /// <summary>
        /// カメラ機種のモデルネーム(3台目以降)
        /// </summary>
        ModelName_3rd,
        /// <summary>
        /// 使用したレンズの名前
        /// </summary>
        LensName_2nd,
        /// <summary>
        /// 使用したレンズの名前
        /// </summary>
        LensName_3rd,
        /// <summary>
        /// RAWデータ現像TIFF保存枚数
        /// </summary>
        RAWConvertSaveNum_TIFF,
        /// <summary>
        /// RAWデータ現像JPEG保存枚数
        /// </summary>
        RAWConvertSaveNum_JPEG,
        /// <summary>
        /// RAWデータ現像結果保存枚数（クイック現像モード）
        /// </summary>
        RAWConvertSaveNum_QuickDevMode,
        /// <summary>
        /// RAWデータ現像結果保存枚数（画質優先現像モード）
        /// </summary>
        RAWConvertSaveNum_QualityDevMode,
        /// <summary>
        /// RAWデータ現像結果保存枚数（人肌補正）
        /// </summary>
        RAWConvertSaveNum_FaceReLighting,
        /// <summary>
        /// RAWデータ現像結果保存枚数（RAW画像サイズ変更機能の状態）
        /// </summary>
        RAWConvertSaveNum_RawImageResizeMode,
        /// <summary>
        /// RAWデータ現像結果保存枚数（色収差補正[2022WEBアンケート]）
        /// </summary>
        RAWConvertSaveNum_CIP,
        /// <summary>
        /// RAWデータ現像結果保存枚数（ニューラルネットワーク ノイズ低減[2022WEBアンケート]）
        /// </summary>
        RAWConvertSaveNum_CRN,
        /// <summary>
        /// JPEG現像結果保存枚数
        /// </summary>
        JPEGConvertSaveNum_All,
        /// <summary>
        /// TIFF現像結果保存枚数
        /// </summary>
        TIFFConvertSaveNum_All,
        /// <summary>
        /// HeiF現像結果保存枚数
        /// </summary>
        HEIFConvertSaveNum_All,
        /// <summary>
        /// RAWデータ変換設定ファイル作成枚数（クイック現像モード）
        /// </summary>
        RAWRecipeSaveNum_QuickDevMode,
        /// <summary>
        /// RAWデータ変換設定ファイル作成枚数（画質優先現像モード）
        /// </summary>
        RAWRecipeSaveNum_QualityDevMode,
        /// <summary>
        /// RAWデータ変換設定ファイル作成枚数（人肌補正）
        /// </summary>
        RAWRecipeSaveNum_FaceReLighting,
        /// <summary>
        /// RAWデータ変換設定ファイル作成枚数（RAW画像サイズ変更機能の状態）
        /// </summary>
        RAWRecipeSaveNum_RawImageResizeMode,
        /// <summary>
        /// RAWデータ変換設定ファイル作成枚数（周辺光量補正/デジタルレンズオプティマイザを有効にしたか[2022WEBアンケート]）
        /// </summary>
        RAWRecipeSaveNum_CIP,
        /// <summary>
        /// RAWデータ変換設定ファイル作成枚数（ニューラルネットワーク ノイズ低減[2022WEBアンケート]）
        /// </summary>
        RAWRecipeSaveNum_CRN,
        /// <summary>
        /// JPEG画像のサイドカー保存枚数
        /// </summary>
        JPEGRecipeSaveNum_All,
        /// <summary>
        /// TIFF画像のサイドカー保存枚数
        /// </summary>
        TIFFRecipeSaveNum_All,
        /// <summary>
        /// 通常印刷で印刷した枚数
        /// </summary>
        NormalPrintNum_All,
        /// <summary>
        /// 詳細設定印刷で印刷した枚数
        /// </summary>
        DetailedSettingPrintNum_All,
        /// <summary>
        /// コンタクトシート印刷で印刷した枚数
        /// </summary>
        ContactSheetPrintNum_All,
        /// <summary>
        /// PSP印刷で印刷した枚数
        /// </summary>
        PSPPrintNum_All,
        /// <summary>
        /// PSPパターン印刷で印刷した枚数
        /// </summary>
        PSPPatternPrintNum_All,
        /// <summary>
        /// L版プリンター印刷で印刷した枚数
        /// </summary>
        LPrinterPrintNum_All,
        /// <summary>
        /// DPRAWツールの起動回数
        /// </summary>
        DPRAWTool_ExecuteNum,
        /// <summary>
        /// フォーカススタッキングツールの起動回数
        /// </summary>
        FocusStackingTool_ExecuteNum,
        /// <summary>
        /// 分割リネームツールの起動回数
        /// </summary>
        RenameTool_ExecuteNum,
        /// <summary>
        /// HDR画像合成の起動回数
        /// </summary>
        ExpComposite_ExecuteNum,
        /// <summary>
        /// 露出段数差のあるRAW画像をHDR編集するためのツールの起動回数
        /// </summary>
        HDRTool_ExecuteNum,
        /// <summary>
        /// RAWバーストモードRAW拡張子変換ツールの起動回数
        /// </summary>
        RAWBurstModeTool_ExecuteNum,
        /// <summary>
        /// RAW動画再生ツールの起動回数
        /// </summary>
        RawMovieTool_ExecuteNum,
        /// <summary>
        /// HDR PQ設定統合ツール
        /// </summary>
        HDRPQTool_ExecuteNum,
        /// <summary>
        /// 拡張子一括変更ツールの起動回数
        /// </summary>
        ExtensionDLTool_ExecuteNum,
        /// <summary>
        /// PPL印刷結果保存枚数（RAW画像）
        /// </summary>
        PPLPrintNum_DPRAW,
        /// <summary>
        /// 解像感アップによるファイル出力ステレオを有効にしたか
        /// </summary>
        ConvertSaveNum_UpscaleON,
        /// <summary>
        /// HDR互換性の設定
        /// </summary>
        HdrCompatibility_Settings,
        /// <summary>
        /// HDR動画用表示アシストの使用有無
        /// </summary>
        HdrMovieViewAssist_Settings,
        /// <summary>
        /// HDR PQ設定統合ツール使用時表示確認をONにしたか
        /// </summary>
        HdrDisplayON_Settings,
        /// <summary>
        /// cRAW値によるストレージ容量の削減機能を実行したか
        /// </summary>
        CrawResize_Settings,
        /// <summary>
        /// GPU1の情報（名前）
        /// </summary>
        GPU1_Name,
        /// <summary>
        /// GPU1の情報（VRAM）
        /// </summary>
        GPU1_VramByte,
        /// <summary>
        /// GPU2の情報（名前）
        /// </summary>
        GPU2_Name,
        /// <summary>
        /// GPU2の情報（VRAM）
        /// </summary>
        GPU2_VramByte,
        /// <summary>
        /// 合計GPU数
        /// </summary>
        TotalGPUNum,
        /// <summary>
        /// 分割リネームツールで扱った画像の枚数（少ないほう）
        /// </summary>
        RenameToolImageNum_Min,
        /// <summary>
        /// 分割リネームツールで扱った画像の枚数 （多いほう）
        /// </summary>
        RenameToolImageNum_Max,
        /// <summary>
        /// 分割リネームツールで扱った画像の枚数 （平均）
        /// </summary>
        RenameToolImageNum_Ave,
        /// <summary>
        /// 拡張子一括変更ツールで扱った画像の枚数（少ないほう）
        /// </summary>
        ExtensionDLToolImageNum_Min,
        /// <summary>
        /// 拡張子一括変更ツールで扱った画像の枚数 （多いほう）
        /// </summary>
        ExtensionDLToolImageNum_Max,
        /// <summary>
        /// 拡張子一括変更ツールで扱った画像の枚数 （平均）
        /// </summary>
        ExtensionDLToolImageNum_Ave,
        /// <summary>
        /// キーの総数
        /// </summary>
        Count,
    }
}
