// Selnevel.Jalletor.App.Properties.Settings: the App's user settings (ApplicationSettingsBase,
// saved per user), each typed and defaulted as the App's code reads and writes it.
namespace Selnevel.Jalletor.App.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// クラウドにログインしたことがある
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool CloudLoggedIn {
            get {
                return ((bool)(this["CloudLoggedIn"]));
            }
            set {
                this["CloudLoggedIn"] = value;
            }
        }
        
        /// <summary>
        /// クラウドのアンケートを表示した
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool CloudSurveyDisplayed {
            get {
                return ((bool)(this["CloudSurveyDisplayed"]));
            }
            set {
                this["CloudSurveyDisplayed"] = value;
            }
        }
        
        /// <summary>
        /// レシピファイルへコピーする項目 (レシピ項目IDのカンマ区切り)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string CopyRecipeCheckedItem {
            get {
                return ((string)(this["CopyRecipeCheckedItem"]));
            }
            set {
                this["CopyRecipeCheckedItem"] = value;
            }
        }
        
        /// <summary>
        /// レシピのコピー: 0=すべて, 1=選択した項目
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public int CopyRecipeSelectedIndex {
            get {
                return ((int)(this["CopyRecipeSelectedIndex"]));
            }
            set {
                this["CopyRecipeSelectedIndex"] = value;
            }
        }
        
        /// <summary>
        /// RAW動画切り出しの警告を今後表示しない
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool CutRawMovieWarningDisplayed {
            get {
                return ((bool)(this["CutRawMovieWarningDisplayed"]));
            }
            set {
                this["CutRawMovieWarningDisplayed"] = value;
            }
        }
        
        /// <summary>
        /// 前回終了時の言語 ((Default)=インバリアント: 未保存)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"(Default)")]
        public global::System.Globalization.CultureInfo DefaultCultureInfo {
            get {
                return ((global::System.Globalization.CultureInfo)(this["DefaultCultureInfo"]));
            }
            set {
                this["DefaultCultureInfo"] = value;
            }
        }
        
        /// <summary>
        /// フィルター項目0の選択 (カンマ区切り)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string DefaultFilterItems0 {
            get {
                return ((string)(this["DefaultFilterItems0"]));
            }
            set {
                this["DefaultFilterItems0"] = value;
            }
        }
        
        /// <summary>
        /// フィルター項目1の選択 (カンマ区切り)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string DefaultFilterItems1 {
            get {
                return ((string)(this["DefaultFilterItems1"]));
            }
            set {
                this["DefaultFilterItems1"] = value;
            }
        }
        
        /// <summary>
        /// フィルター項目2の選択 (カンマ区切り)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string DefaultFilterItems2 {
            get {
                return ((string)(this["DefaultFilterItems2"]));
            }
            set {
                this["DefaultFilterItems2"] = value;
            }
        }
        
        /// <summary>
        /// フィルター項目0のキー (2: 詳細情報)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"2")]
        public int DefaultFilterKey0 {
            get {
                return ((int)(this["DefaultFilterKey0"]));
            }
            set {
                this["DefaultFilterKey0"] = value;
            }
        }
        
        /// <summary>
        /// フィルター項目1のキー (3: レーティング)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"3")]
        public int DefaultFilterKey1 {
            get {
                return ((int)(this["DefaultFilterKey1"]));
            }
            set {
                this["DefaultFilterKey1"] = value;
            }
        }
        
        /// <summary>
        /// フィルター項目2のキー (0: ファイルの種類)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public int DefaultFilterKey2 {
            get {
                return ((int)(this["DefaultFilterKey2"]));
            }
            set {
                this["DefaultFilterKey2"] = value;
            }
        }
        
        /// <summary>
        /// メタデータフィルターの設定 (未設定は null: 旧版から引き継ぐ設定がない)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Selnevel.Jalletor.Dsf.Image.DSFFilterInfo InfoFilterSetting {
            get {
                return ((global::Selnevel.Jalletor.Dsf.Image.DSFFilterInfo)(this["InfoFilterSetting"]));
            }
            set {
                this["InfoFilterSetting"] = value;
            }
        }
        
        /// <summary>
        /// 前回起動時の画面DPI (ウィンドウ位置の換算基準)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"96, 96")]
        public global::System.Drawing.SizeF DisplayDpi {
            get {
                return ((global::System.Drawing.SizeF)(this["DisplayDpi"]));
            }
            set {
                this["DisplayDpi"] = value;
            }
        }
        
        /// <summary>
        /// ソフト校正を行う
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool EnableSoftProof {
            get {
                return ((bool)(this["EnableSoftProof"]));
            }
            set {
                this["EnableSoftProof"] = value;
            }
        }
        
        /// <summary>
        /// 撮影情報の表示項目 (ID のカンマ区切り, 旧形式)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string ExifIdList {
            get {
                return ((string)(this["ExifIdList"]));
            }
            set {
                this["ExifIdList"] = value;
            }
        }
        
        /// <summary>
        /// HDR互換モード
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool HDRCompatibility {
            get {
                return ((bool)(this["HDRCompatibility"]));
            }
            set {
                this["HDRCompatibility"] = value;
            }
        }
        
        /// <summary>
        /// プレビューにHDRアイコンを表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool HDRIconOnPreview {
            get {
                return ((bool)(this["HDRIconOnPreview"]));
            }
            set {
                this["HDRIconOnPreview"] = value;
            }
        }
        
        /// <summary>
        /// サムネイルにHDRアイコンを表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool HDRIconOnThumbnail {
            get {
                return ((bool)(this["HDRIconOnThumbnail"]));
            }
            set {
                this["HDRIconOnThumbnail"] = value;
            }
        }
        
        /// <summary>
        /// プレビュー操作パネルの設定 (DAPImageBarInfo の XML)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?><DAPImageBarInfo xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><GridVisible>false</GridVisible><GridInterval>32</GridInterval><AFFrameVisible>false</AFFrameVisible><AFFrameFocusOnly>false</AFFrameFocusOnly><HighlightShadowAlertVisible>false</HighlightShadowAlertVisible><HighlightEnable>true</HighlightEnable><HighlightThreshold>250</HighlightThreshold><HighlightColor>-65536</HighlightColor><ShadowEnable>true</ShadowEnable><ShadowThreshold>5</ShadowThreshold><ShadowColor>-16776961</ShadowColor><PreviewPropertyVisible>false</PreviewPropertyVisible></DAPImageBarInfo>")]
        public string ImageBarInfo {
            get {
                return ((string)(this["ImageBarInfo"]));
            }
            set {
                this["ImageBarInfo"] = value;
            }
        }
        
        /// <summary>
        /// 撮影情報ウィンドウを表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool ImageInfoWindowVisible {
            get {
                return ((bool)(this["ImageInfoWindowVisible"]));
            }
            set {
                this["ImageInfoWindowVisible"] = value;
            }
        }
        
        /// <summary>
        /// プレビューの右ペインを表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool IsPreviewRightPaneShow {
            get {
                return ((bool)(this["IsPreviewRightPaneShow"]));
            }
            set {
                this["IsPreviewRightPaneShow"] = value;
            }
        }
        
        /// <summary>
        /// 並べ替え/フィルターパレットを表示 (メイン/マルチ1)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool IsSortFilterPaletteShowMainMulti1 {
            get {
                return ((bool)(this["IsSortFilterPaletteShowMainMulti1"]));
            }
            set {
                this["IsSortFilterPaletteShowMainMulti1"] = value;
            }
        }
        
        /// <summary>
        /// 並べ替え/フィルターパレットを表示 (メイン/マルチ2)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool IsSortFilterPaletteShowMainMulti2 {
            get {
                return ((bool)(this["IsSortFilterPaletteShowMainMulti2"]));
            }
            set {
                this["IsSortFilterPaletteShowMainMulti2"] = value;
            }
        }
        
        /// <summary>
        /// 並べ替え/フィルターパレットを表示 (メイン/サムネイル)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool IsSortFilterPaletteShowMainThumbnail {
            get {
                return ((bool)(this["IsSortFilterPaletteShowMainThumbnail"]));
            }
            set {
                this["IsSortFilterPaletteShowMainThumbnail"] = value;
            }
        }
        
        /// <summary>
        /// 並べ替え/フィルターパレットを表示 (テザー/マルチ1)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool IsSortFilterPaletteShowTetherMulti1 {
            get {
                return ((bool)(this["IsSortFilterPaletteShowTetherMulti1"]));
            }
            set {
                this["IsSortFilterPaletteShowTetherMulti1"] = value;
            }
        }
        
        /// <summary>
        /// 並べ替え/フィルターパレットを表示 (テザー/マルチ2)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool IsSortFilterPaletteShowTetherMulti2 {
            get {
                return ((bool)(this["IsSortFilterPaletteShowTetherMulti2"]));
            }
            set {
                this["IsSortFilterPaletteShowTetherMulti2"] = value;
            }
        }
        
        /// <summary>
        /// 並べ替え/フィルターパレットを表示 (テザー/サムネイル)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool IsSortFilterPaletteShowTetherThumbnail {
            get {
                return ((bool)(this["IsSortFilterPaletteShowTetherThumbnail"]));
            }
            set {
                this["IsSortFilterPaletteShowTetherThumbnail"] = value;
            }
        }
        
        /// <summary>
        /// メイン編集モードのレイアウト (XML, 空=既定のレイアウト)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?><DefaultLayout Dpi=""96, 96""><Pane Name=""LeftPane"" IsOpen=""True"" Size=""208, 600"" Dock=""3"" UsePaneSplitter=""True"" UsePaletteSplitter=""True"" ExistsPalettes=""True"" OpenedSize=""200, 600"" AutoSize=""False""><Palette Name=""FolderPalette"" IsOpen=""True"" Size=""200, 400"" UseCaptionBar=""True"" AutoSize=""False"" OpenedSize=""200, 400"" SavedDockStyle=""1"" FloatingLocation=""-2147483648, -2147483648"" FloatingSize=""200, 400"" MainPaletteState=""0"" PreviewPaletteState=""0"" /><Palette Name=""CollectionPalette"" IsOpen=""True"" Size=""200, 200"" UseCaptionBar=""True"" AutoSize=""False"" OpenedSize=""200, 200"" SavedDockStyle=""5"" SelectedTabIndex=""0"" FloatingLocation=""-2147483648, -2147483648"" FloatingSize=""200, 200"" MainPaletteState=""0"" PreviewPaletteState=""0"" /></Pane><Pane Name=""TopPane"" IsOpen=""True"" Size=""1264, 54"" Dock=""1"" UsePaneSplitter=""False"" UsePaletteSplitter=""False"" ExistsPalettes=""True"" OpenedSize=""1264, 46"" AutoSize=""True""><Palette Name=""ToolBarPalette"" IsOpen=""True"" Size=""1264, 46"" UseCaptionBar=""False"" AutoSize=""True"" OpenedSize=""1264, 46"" SavedDockStyle=""5"" SelectedTabIndex=""0"" FloatingLocation=""-2147483648, -2147483648"" FloatingSize=""1264, 46"" MainPaletteState=""0"" PreviewPaletteState=""0"" /></Pane><Pane Name=""RightPane"" IsOpen=""True"" Size=""308, 600"" Dock=""4"" UsePaneSplitter=""True"" UsePaletteSplitter=""True"" ExistsPalettes=""True"" OpenedSize=""300, 600"" AutoSize=""False""><Palette Name=""NavigatorPalette"" IsOpen=""True"" Size=""300, 200"" UseCaptionBar=""True"" AutoSize=""False"" OpenedSize=""300, 200"" SavedDockStyle=""1"" SelectedTabIndex=""0"" FloatingLocation=""-2147483648, -2147483648"" FloatingSize=""300, 200"" MainPaletteState=""0"" PreviewPaletteState=""0"" /><Palette Name=""HistogramPalette"" IsOpen=""True"" Size=""300, 150"" UseCaptionBar=""True"" AutoSize=""False"" OpenedSize=""300, 150"" SavedDockStyle=""1"" SelectedTabIndex=""0"" FloatingLocation=""-2147483648, -2147483648"" FloatingSize=""300, 150"" MainPaletteState=""0"" PreviewPaletteState=""0"" /><Palette Name=""ToolPalette"" IsOpen=""True"" Size=""300, 450"" UseCaptionBar=""True"" AutoSize=""False"" OpenedSize=""300, 450"" SavedDockStyle=""5"" FloatingLocation=""-2147483648, -2147483648"" FloatingSize=""300, 450"" MainPaletteState=""0"" PreviewPaletteState=""0"" /></Pane><Pane Name=""BottomPane"" IsOpen=""False"" Size=""800, 8"" Dock=""2"" UsePaneSplitter=""False"" UsePaletteSplitter=""False"" ExistsPalettes=""False"" OpenedSize=""0, 0"" AutoSize=""False""></Pane><PaletteOrder Palette0=""NavigatorPalette"" Palette1=""HistogramPalette"" Palette2=""ToolPalette"" /></DefaultLayout>")]
        public string JALLETORMainEditLayout {
            get {
                return ((string)(this["JALLETORMainEditLayout"]));
            }
            set {
                this["JALLETORMainEditLayout"] = value;
            }
        }
        
        /// <summary>
        /// クイックチェックモードのレイアウト (XML, 空=既定のレイアウト)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string JALLETORQuickCheckLayout {
            get {
                return ((string)(this["JALLETORQuickCheckLayout"]));
            }
            set {
                this["JALLETORQuickCheckLayout"] = value;
            }
        }
        
        /// <summary>
        /// セレクト＆アジャストモードのレイアウト (XML, 空=既定のレイアウト)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string JALLETORSelectEditLayout {
            get {
                return ((string)(this["JALLETORSelectEditLayout"]));
            }
            set {
                this["JALLETORSelectEditLayout"] = value;
            }
        }
        
        /// <summary>
        /// テザー撮影モードのレイアウト (XML, 空=既定のレイアウト)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string JALLETORTetherLayout {
            get {
                return ((string)(this["JALLETORTetherLayout"]));
            }
            set {
                this["JALLETORTetherLayout"] = value;
            }
        }
        
        /// <summary>
        /// 最後に選択したコレクション名
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string LastSelectedCollectionName {
            get {
                return ((string)(this["LastSelectedCollectionName"]));
            }
            set {
                this["LastSelectedCollectionName"] = value;
            }
        }
        
        /// <summary>
        /// 最後に選択したフォルダーのパス
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string LastSelectedFolderNodePath {
            get {
                return ((string)(this["LastSelectedFolderNodePath"]));
            }
            set {
                this["LastSelectedFolderNodePath"] = value;
            }
        }
        
        /// <summary>
        /// 最後に指定したテザー撮影のサブフォルダー名
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string LastSelectedTetherSessionFolderName {
            get {
                return ((string)(this["LastSelectedTetherSessionFolderName"]));
            }
            set {
                this["LastSelectedTetherSessionFolderName"] = value;
            }
        }
        
        /// <summary>
        /// メインウィンドウの状態
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Normal")]
        public global::System.Windows.Forms.FormWindowState LastWindowState {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["LastWindowState"]));
            }
            set {
                this["LastWindowState"] = value;
            }
        }
        
        /// <summary>
        /// レイアウトモード
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"MainEdit")]
        public global::Selnevel.Jalletor.App.Utility.DAPLayoutMode LayoutMode {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPLayoutMode)(this["LayoutMode"]));
            }
            set {
                this["LayoutMode"] = value;
            }
        }
        
        /// <summary>
        /// 作業領域のレイアウト (メイン, Undecided=既定)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Undecided")]
        public global::Selnevel.Jalletor.App.Utility.DAPLayoutType LayoutTypeMain {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPLayoutType)(this["LayoutTypeMain"]));
            }
            set {
                this["LayoutTypeMain"] = value;
            }
        }
        
        /// <summary>
        /// 作業領域のレイアウト (クイックチェック, Undecided=既定)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Undecided")]
        public global::Selnevel.Jalletor.App.Utility.DAPLayoutType LayoutTypeQuick {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPLayoutType)(this["LayoutTypeQuick"]));
            }
            set {
                this["LayoutTypeQuick"] = value;
            }
        }
        
        /// <summary>
        /// 作業領域のレイアウト (セレクト, Undecided=既定)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Undecided")]
        public global::Selnevel.Jalletor.App.Utility.DAPLayoutType LayoutTypeSelect {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPLayoutType)(this["LayoutTypeSelect"]));
            }
            set {
                this["LayoutTypeSelect"] = value;
            }
        }
        
        /// <summary>
        /// 作業領域のレイアウト (テザー, Undecided=既定)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Undecided")]
        public global::Selnevel.Jalletor.App.Utility.DAPLayoutType LayoutTypeTether {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPLayoutType)(this["LayoutTypeTether"]));
            }
            set {
                this["LayoutTypeTether"] = value;
            }
        }
        
        /// <summary>
        /// 動画にビューイングLUTを適用
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool MovieLUTEnabled {
            get {
                return ((bool)(this["MovieLUTEnabled"]));
            }
            set {
                this["MovieLUTEnabled"] = value;
            }
        }
        
        /// <summary>
        /// 動画プレビューの操作パネルを表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool MoviePreviewControlPanelVisible {
            get {
                return ((bool)(this["MoviePreviewControlPanelVisible"]));
            }
            set {
                this["MoviePreviewControlPanelVisible"] = value;
            }
        }
        
        /// <summary>
        /// 動画の音声をミュート
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool MovieSoundMute {
            get {
                return ((bool)(this["MovieSoundMute"]));
            }
            set {
                this["MovieSoundMute"] = value;
            }
        }
        
        /// <summary>
        /// 動画の音量 (スライダー値 / 10)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0.5")]
        public float MovieSoundVolume {
            get {
                return ((float)(this["MovieSoundVolume"]));
            }
            set {
                this["MovieSoundVolume"] = value;
            }
        }
        
        /// <summary>
        /// HDR動画のビューアシスト (0, 1)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public uint MovieViewAssistMode {
            get {
                return ((uint)(this["MovieViewAssistMode"]));
            }
            set {
                this["MovieViewAssistMode"] = value;
            }
        }
        
        /// <summary>
        /// ナビゲーター画像のサイズ
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Medium")]
        public global::Selnevel.Jalletor.App.Utility.DAPNavigatorImageSizeType NavigatorImageSizeType {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPNavigatorImageSizeType)(this["NavigatorImageSizeType"]));
            }
            set {
                this["NavigatorImageSizeType"] = value;
            }
        }
        
        /// <summary>
        /// ファイルダイアログの初期フォルダー A (RAWADJUST)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string OpenSaveFileDialogInitialDirectoryA {
            get {
                return ((string)(this["OpenSaveFileDialogInitialDirectoryA"]));
            }
            set {
                this["OpenSaveFileDialogInitialDirectoryA"] = value;
            }
        }
        
        /// <summary>
        /// ファイルダイアログの初期フォルダー B (EXIFMODIFY)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string OpenSaveFileDialogInitialDirectoryB {
            get {
                return ((string)(this["OpenSaveFileDialogInitialDirectoryB"]));
            }
            set {
                this["OpenSaveFileDialogInitialDirectoryB"] = value;
            }
        }
        
        /// <summary>
        /// ファイルダイアログの初期フォルダー C (ATTACH)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string OpenSaveFileDialogInitialDirectoryC {
            get {
                return ((string)(this["OpenSaveFileDialogInitialDirectoryC"]));
            }
            set {
                this["OpenSaveFileDialogInitialDirectoryC"] = value;
            }
        }
        
        /// <summary>
        /// ファイルダイアログの初期フォルダー D (LUT)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string OpenSaveFileDialogInitialDirectoryD {
            get {
                return ((string)(this["OpenSaveFileDialogInitialDirectoryD"]));
            }
            set {
                this["OpenSaveFileDialogInitialDirectoryD"] = value;
            }
        }
        
        /// <summary>
        /// ファイルダイアログの初期フォルダー E (2BINARYFILE)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string OpenSaveFileDialogInitialDirectoryE {
            get {
                return ((string)(this["OpenSaveFileDialogInitialDirectoryE"]));
            }
            set {
                this["OpenSaveFileDialogInitialDirectoryE"] = value;
            }
        }
        
        /// <summary>
        /// ファイルダイアログの初期フォルダー F (DLL)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string OpenSaveFileDialogInitialDirectoryF {
            get {
                return ((string)(this["OpenSaveFileDialogInitialDirectoryF"]));
            }
            set {
                this["OpenSaveFileDialogInitialDirectoryF"] = value;
            }
        }
        
        /// <summary>
        /// ファイルダイアログの初期フォルダー G (PROCESS/Cnd/BASIC)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string OpenSaveFileDialogInitialDirectoryG {
            get {
                return ((string)(this["OpenSaveFileDialogInitialDirectoryG"]));
            }
            set {
                this["OpenSaveFileDialogInitialDirectoryG"] = value;
            }
        }
        
        /// <summary>
        /// ファイルダイアログの初期フォルダー H (NHCSD)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string OpenSaveFileDialogInitialDirectoryH {
            get {
                return ((string)(this["OpenSaveFileDialogInitialDirectoryH"]));
            }
            set {
                this["OpenSaveFileDialogInitialDirectoryH"] = value;
            }
        }
        
        /// <summary>
        /// ファイルダイアログの初期フォルダー J (IMAGEMERGE)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string OpenSaveFileDialogInitialDirectoryJ {
            get {
                return ((string)(this["OpenSaveFileDialogInitialDirectoryJ"]));
            }
            set {
                this["OpenSaveFileDialogInitialDirectoryJ"] = value;
            }
        }
        
        /// <summary>
        /// プレビューの比較表示の種類
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"SplitLeftRight")]
        public global::Selnevel.Jalletor.App.Utility.DAPPreviewCompareType PreviewCompareType {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPPreviewCompareType)(this["PreviewCompareType"]));
            }
            set {
                this["PreviewCompareType"] = value;
            }
        }
        
        /// <summary>
        /// プレビューの操作パネルを表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool PreviewControlPanelVisible {
            get {
                return ((bool)(this["PreviewControlPanelVisible"]));
            }
            set {
                this["PreviewControlPanelVisible"] = value;
            }
        }
        
        /// <summary>
        /// ピン/候補表示の並び
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"LeftRight")]
        public global::Selnevel.Jalletor.App.Utility.DAPPreviewPinCandidateType PreviewPinCandidateType {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPPreviewPinCandidateType)(this["PreviewPinCandidateType"]));
            }
            set {
                this["PreviewPinCandidateType"] = value;
            }
        }
        
        /// <summary>
        /// 情報表示の設定対象 (DAPPreviewPropatyDisplayIndex)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public int PreviewPropatyDisplayIndex {
            get {
                return ((int)(this["PreviewPropatyDisplayIndex"]));
            }
            set {
                this["PreviewPropatyDisplayIndex"] = value;
            }
        }
        
        /// <summary>
        /// サムネイル(マウント)に情報を表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool PreviewPropatyDisplayThumbnailMount {
            get {
                return ((bool)(this["PreviewPropatyDisplayThumbnailMount"]));
            }
            set {
                this["PreviewPropatyDisplayThumbnailMount"] = value;
            }
        }
        
        /// <summary>
        /// サムネイル(マウント)にレシピ情報を表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool PreviewPropatyDisplayThumbnailMountRecipe {
            get {
                return ((bool)(this["PreviewPropatyDisplayThumbnailMountRecipe"]));
            }
            set {
                this["PreviewPropatyDisplayThumbnailMountRecipe"] = value;
            }
        }
        
        /// <summary>
        /// 情報表示のフォント名 (JALLETOR4720Flag=起動時にUIフォントへ置き換える)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"JALLETOR4720Flag")]
        public string PreviewPropatyFontName {
            get {
                return ((string)(this["PreviewPropatyFontName"]));
            }
            set {
                this["PreviewPropatyFontName"] = value;
            }
        }
        
        /// <summary>
        /// 情報表示のフォントサイズ
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"9")]
        public float PreviewPropatyFontSize {
            get {
                return ((float)(this["PreviewPropatyFontSize"]));
            }
            set {
                this["PreviewPropatyFontSize"] = value;
            }
        }
        
        /// <summary>
        /// 情報表示のフォントスタイル
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Regular")]
        public global::System.Drawing.FontStyle PreviewPropatyFontStyle {
            get {
                return ((global::System.Drawing.FontStyle)(this["PreviewPropatyFontStyle"]));
            }
            set {
                this["PreviewPropatyFontStyle"] = value;
            }
        }
        
        /// <summary>
        /// プレビューに表示する情報項目 (ID のカンマ区切り)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string PreviewPropatyShowItemPreview {
            get {
                return ((string)(this["PreviewPropatyShowItemPreview"]));
            }
            set {
                this["PreviewPropatyShowItemPreview"] = value;
            }
        }
        
        /// <summary>
        /// サムネイル1に表示する情報項目 (ID のカンマ区切り)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string PreviewPropatyShowItemThumbnail {
            get {
                return ((string)(this["PreviewPropatyShowItemThumbnail"]));
            }
            set {
                this["PreviewPropatyShowItemThumbnail"] = value;
            }
        }
        
        /// <summary>
        /// サムネイル2に表示する情報項目 (ID のカンマ区切り)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string PreviewPropatyShowItemThumbnail2 {
            get {
                return ((string)(this["PreviewPropatyShowItemThumbnail2"]));
            }
            set {
                this["PreviewPropatyShowItemThumbnail2"] = value;
            }
        }
        
        /// <summary>
        /// プレビューの情報表示の種類 (旧形式)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Recipe")]
        public global::Selnevel.Jalletor.App.Utility.DAPPreviewPropertyType PreviewPropertyType {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPPreviewPropertyType)(this["PreviewPropertyType"]));
            }
            set {
                this["PreviewPropertyType"] = value;
            }
        }
        
        /// <summary>
        /// プレビューの登録倍率
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"1")]
        public float PreviewRegistryScale {
            get {
                return ((float)(this["PreviewRegistryScale"]));
            }
            set {
                this["PreviewRegistryScale"] = value;
            }
        }
        
        /// <summary>
        /// 単独プレビューの操作パネルを表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool PreviewSingleControlPanelVisible {
            get {
                return ((bool)(this["PreviewSingleControlPanelVisible"]));
            }
            set {
                this["PreviewSingleControlPanelVisible"] = value;
            }
        }
        
        /// <summary>
        /// プレビューの倍率を同期
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool PreviewSyncRatio {
            get {
                return ((bool)(this["PreviewSyncRatio"]));
            }
            set {
                this["PreviewSyncRatio"] = value;
            }
        }
        
        /// <summary>
        /// 速度優先モードの警告を今後表示しない
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool QuickDevelopModeWarningDisplayed {
            get {
                return ((bool)(this["QuickDevelopModeWarningDisplayed"]));
            }
            set {
                this["QuickDevelopModeWarningDisplayed"] = value;
            }
        }
        
        /// <summary>
        /// 画像の保存ダイアログの設定 (DAPSaveDlgSettings の XML, 空=既定)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string SaveDlgSettings {
            get {
                return ((string)(this["SaveDlgSettings"]));
            }
            set {
                this["SaveDlgSettings"] = value;
            }
        }
        
        /// <summary>
        /// 設定を保存したアプリのバージョン
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string SavedMainAppVersion {
            get {
                return ((string)(this["SavedMainAppVersion"]));
            }
            set {
                this["SavedMainAppVersion"] = value;
            }
        }
        
        /// <summary>
        /// 印刷処理ID (ID_PRINT_STAT_NONE など)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public uint SelectPrintType {
            get {
                return ((uint)(this["SelectPrintType"]));
            }
            set {
                this["SelectPrintType"] = value;
            }
        }
        
        /// <summary>
        /// コピースタンプをプレビューに反映
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool SettingDlgApplyCopyStampToPreview {
            get {
                return ((bool)(this["SettingDlgApplyCopyStampToPreview"]));
            }
            set {
                this["SettingDlgApplyCopyStampToPreview"] = value;
            }
        }
        
        /// <summary>
        /// CMYKシミュレーションのマッチング方法
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public uint SettingDlgCMYKIntent {
            get {
                return ((uint)(this["SettingDlgCMYKIntent"]));
            }
            set {
                this["SettingDlgCMYKIntent"] = value;
            }
        }
        
        /// <summary>
        /// CMYKシミュレーションのプロファイル
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string SettingDlgCMYKProfileFile {
            get {
                return ((string)(this["SettingDlgCMYKProfileFile"]));
            }
            set {
                this["SettingDlgCMYKProfileFile"] = value;
            }
        }
        
        /// <summary>
        /// CRAW の画質 (1:RAW, 2:MRAW, 3:SRAW)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"1")]
        public int SettingDlgCRAW {
            get {
                return ((int)(this["SettingDlgCRAW"]));
            }
            set {
                this["SettingDlgCRAW"] = value;
            }
        }
        
        /// <summary>
        /// シングルクリックで全体/拡大表示を切り替える
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool SettingDlgChangeFitZoomOperationSingleClick {
            get {
                return ((bool)(this["SettingDlgChangeFitZoomOperationSingleClick"]));
            }
            set {
                this["SettingDlgChangeFitZoomOperationSingleClick"] = value;
            }
        }
        
        /// <summary>
        /// 色空間を確認する
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool SettingDlgCheckColorSpace {
            get {
                return ((bool)(this["SettingDlgCheckColorSpace"]));
            }
            set {
                this["SettingDlgCheckColorSpace"] = value;
            }
        }
        
        /// <summary>
        /// モニタープロファイルの種類
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"OSSetting")]
        public global::Selnevel.Jalletor.App.Utility.DAPColorMatchingType SettingDlgColorMatching {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPColorMatchingType)(this["SettingDlgColorMatching"]));
            }
            set {
                this["SettingDlgColorMatching"] = value;
            }
        }
        
        /// <summary>
        /// 既定の作業色空間
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"sRGB")]
        public global::Selnevel.Jalletor.App.Utility.DAPColorSpaceIndex SettingDlgDefaultColorSpace {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPColorSpaceIndex)(this["SettingDlgDefaultColorSpace"]));
            }
            set {
                this["SettingDlgDefaultColorSpace"] = value;
            }
        }
        
        /// <summary>
        /// 起動時のフォルダー (0:前回のフォルダー, 1:指定フォルダー)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public int SettingDlgDefaultFolder {
            get {
                return ((int)(this["SettingDlgDefaultFolder"]));
            }
            set {
                this["SettingDlgDefaultFolder"] = value;
            }
        }
        
        /// <summary>
        /// サムネールの既定の並び替えキー
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public int SettingDlgDefaultSortKeyIndex {
            get {
                return ((int)(this["SettingDlgDefaultSortKeyIndex"]));
            }
            set {
                this["SettingDlgDefaultSortKeyIndex"] = value;
            }
        }
        
        /// <summary>
        /// サムネールの既定の並び順 (昇順)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool SettingDlgDefaultSortOrderAscend {
            get {
                return ((bool)(this["SettingDlgDefaultSortOrderAscend"]));
            }
            set {
                this["SettingDlgDefaultSortOrderAscend"] = value;
            }
        }
        
        /// <summary>
        /// キャッシュの保存先 (空=既定の場所)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string SettingDlgFolderPathForCache {
            get {
                return ((string)(this["SettingDlgFolderPathForCache"]));
            }
            set {
                this["SettingDlgFolderPathForCache"] = value;
            }
        }
        
        /// <summary>
        /// HDR表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool SettingDlgHDRDisplay {
            get {
                return ((bool)(this["SettingDlgHDRDisplay"]));
            }
            set {
                this["SettingDlgHDRDisplay"] = value;
            }
        }
        
        /// <summary>
        /// プレビュー背景色 (-1: 未設定, 起動時に 2 になる)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"-1")]
        public int SettingDlgImageBGColor {
            get {
                return ((int)(this["SettingDlgImageBGColor"]));
            }
            set {
                this["SettingDlgImageBGColor"] = value;
            }
        }
        
        /// <summary>
        /// 次回起動時に画面を初期状態に戻す
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool SettingDlgInitUILocSize {
            get {
                return ((bool)(this["SettingDlgInitUILocSize"]));
            }
            set {
                this["SettingDlgInitUILocSize"] = value;
            }
        }
        
        /// <summary>
        /// 画面を初期状態に戻す範囲
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"SizePosition")]
        public global::Selnevel.Jalletor.App.Utility.DAPRestoreUIType SettingDlgInitUIType {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPRestoreUIType)(this["SettingDlgInitUIType"]));
            }
            set {
                this["SettingDlgInitUIType"] = value;
            }
        }
        
        /// <summary>
        /// シャープネスモード (False: アンシャープマスク)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool SettingDlgIsSharpnessMode {
            get {
                return ((bool)(this["SettingDlgIsSharpnessMode"]));
            }
            set {
                this["SettingDlgIsSharpnessMode"] = value;
            }
        }
        
        /// <summary>
        /// JPEG にノイズ緩和を適用
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool SettingDlgJpegNoiseReduction {
            get {
                return ((bool)(this["SettingDlgJpegNoiseReduction"]));
            }
            set {
                this["SettingDlgJpegNoiseReduction"] = value;
            }
        }
        
        /// <summary>
        /// サムネイルキャッシュの最大サイズ (GB)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"4")]
        public int SettingDlgMaxThumbnailCacheSize {
            get {
                return ((int)(this["SettingDlgMaxThumbnailCacheSize"]));
            }
            set {
                this["SettingDlgMaxThumbnailCacheSize"] = value;
            }
        }
        
        /// <summary>
        /// 指定したモニタープロファイル
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string SettingDlgMonitorProfileFileName {
            get {
                return ((string)(this["SettingDlgMonitorProfileFileName"]));
            }
            set {
                this["SettingDlgMonitorProfileFileName"] = value;
            }
        }
        
        /// <summary>
        /// 動画のプレビュー方法 (DAPMovieMode)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"2")]
        public int SettingDlgMoviePreview {
            get {
                return ((int)(this["SettingDlgMoviePreview"]));
            }
            set {
                this["SettingDlgMoviePreview"] = value;
            }
        }
        
        /// <summary>
        /// ノイズ緩和の初期値を指定する
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool SettingDlgNRSetInitParam {
            get {
                return ((bool)(this["SettingDlgNRSetInitParam"]));
            }
            set {
                this["SettingDlgNRSetInitParam"] = value;
            }
        }
        
        /// <summary>
        /// ノイズ緩和 (色) の初期値
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public decimal SettingDlgNoiseReductionC {
            get {
                return ((decimal)(this["SettingDlgNoiseReductionC"]));
            }
            set {
                this["SettingDlgNoiseReductionC"] = value;
            }
        }
        
        /// <summary>
        /// ノイズ緩和 (輝度) の初期値
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public decimal SettingDlgNoiseReductionY {
            get {
                return ((decimal)(this["SettingDlgNoiseReductionY"]));
            }
            set {
                this["SettingDlgNoiseReductionY"] = value;
            }
        }
        
        /// <summary>
        /// 出力画像の解像度 (dpi)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"350")]
        public uint SettingDlgOutputImageResolution {
            get {
                return ((uint)(this["SettingDlgOutputImageResolution"]));
            }
            set {
                this["SettingDlgOutputImageResolution"] = value;
            }
        }
        
        /// <summary>
        /// 印刷のマッチング方法
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public uint SettingDlgPrintIntent {
            get {
                return ((uint)(this["SettingDlgPrintIntent"]));
            }
            set {
                this["SettingDlgPrintIntent"] = value;
            }
        }
        
        /// <summary>
        /// 印刷のプロファイル
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string SettingDlgPrintProfileFile {
            get {
                return ((string)(this["SettingDlgPrintProfileFile"]));
            }
            set {
                this["SettingDlgPrintProfileFile"] = value;
            }
        }
        
        /// <summary>
        /// クイックチェックでレシピを使う
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool SettingDlgQuickSelectUseRecipe {
            get {
                return ((bool)(this["SettingDlgQuickSelectUseRecipe"]));
            }
            set {
                this["SettingDlgQuickSelectUseRecipe"] = value;
            }
        }
        
        /// <summary>
        /// 受信したファイルを自動で選択
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool SettingDlgReceiveFileAutoFocus {
            get {
                return ((bool)(this["SettingDlgReceiveFileAutoFocus"]));
            }
            set {
                this["SettingDlgReceiveFileAutoFocus"] = value;
            }
        }
        
        /// <summary>
        /// レシピの保存 (0:確認する, 1:自動で保存)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public int SettingDlgRecipeSave {
            get {
                return ((int)(this["SettingDlgRecipeSave"]));
            }
            set {
                this["SettingDlgRecipeSave"] = value;
            }
        }
        
        /// <summary>
        /// ピクチャースタイルごとの設定
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool SettingDlgSettingsPerPictureStyle {
            get {
                return ((bool)(this["SettingDlgSettingsPerPictureStyle"]));
            }
            set {
                this["SettingDlgSettingsPerPictureStyle"] = value;
            }
        }
        
        /// <summary>
        /// シャープネスの初期値
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"3")]
        public decimal SettingDlgSharpness {
            get {
                return ((decimal)(this["SettingDlgSharpness"]));
            }
            set {
                this["SettingDlgSharpness"] = value;
            }
        }
        
        /// <summary>
        /// アンシャープマスク 細かさの初期値
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"4")]
        public decimal SettingDlgSharpnessFrequency {
            get {
                return ((decimal)(this["SettingDlgSharpnessFrequency"]));
            }
            set {
                this["SettingDlgSharpnessFrequency"] = value;
            }
        }
        
        /// <summary>
        /// アンシャープマスク 強さの初期値
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"3")]
        public decimal SettingDlgSharpnessLevel {
            get {
                return ((decimal)(this["SettingDlgSharpnessLevel"]));
            }
            set {
                this["SettingDlgSharpnessLevel"] = value;
            }
        }
        
        /// <summary>
        /// シャープネスの初期値を指定する
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool SettingDlgSharpnessSetInitParam {
            get {
                return ((bool)(this["SettingDlgSharpnessSetInitParam"]));
            }
            set {
                this["SettingDlgSharpnessSetInitParam"] = value;
            }
        }
        
        /// <summary>
        /// アンシャープマスク しきい値の初期値
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"4")]
        public decimal SettingDlgSharpnessThreshold {
            get {
                return ((decimal)(this["SettingDlgSharpnessThreshold"]));
            }
            set {
                this["SettingDlgSharpnessThreshold"] = value;
            }
        }
        
        /// <summary>
        /// 速度優先モード
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool SettingDlgSpeedFirstMode {
            get {
                return ((bool)(this["SettingDlgSpeedFirstMode"]));
            }
            set {
                this["SettingDlgSpeedFirstMode"] = value;
            }
        }
        
        /// <summary>
        /// サムネイルの並び順を保存
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool SettingDlgThumbnailSeq {
            get {
                return ((bool)(this["SettingDlgThumbnailSeq"]));
            }
            set {
                this["SettingDlgThumbnailSeq"] = value;
            }
        }
        
        /// <summary>
        /// ツールチップを表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool SettingDlgToolTip {
            get {
                return ((bool)(this["SettingDlgToolTip"]));
            }
            set {
                this["SettingDlgToolTip"] = value;
            }
        }
        
        /// <summary>
        /// 動画を外部ユーティリティでプレビュー (旧設定)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool SettingDlgUseEMUPreview {
            get {
                return ((bool)(this["SettingDlgUseEMUPreview"]));
            }
            set {
                this["SettingDlgUseEMUPreview"] = value;
            }
        }
        
        /// <summary>
        /// GPU を使う
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool SettingDlgUseGPU {
            get {
                return ((bool)(this["SettingDlgUseGPU"]));
            }
            set {
                this["SettingDlgUseGPU"] = value;
            }
        }
        
        /// <summary>
        /// プレビューに表示するレシピ項目 (旧形式)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string ShowRecipeCheckedItem {
            get {
                return ((string)(this["ShowRecipeCheckedItem"]));
            }
            set {
                this["ShowRecipeCheckedItem"] = value;
            }
        }
        
        /// <summary>
        /// 単独プレビュー+サムネイル配置 (メイン)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool SinglePreviewThumbnailLayoutMain {
            get {
                return ((bool)(this["SinglePreviewThumbnailLayoutMain"]));
            }
            set {
                this["SinglePreviewThumbnailLayoutMain"] = value;
            }
        }
        
        /// <summary>
        /// 単独プレビュー+サムネイル配置 (テザー)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool SinglePreviewThumbnailLayoutTether {
            get {
                return ((bool)(this["SinglePreviewThumbnailLayoutTether"]));
            }
            set {
                this["SinglePreviewThumbnailLayoutTether"] = value;
            }
        }
        
        /// <summary>
        /// ソフト校正の種類
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"PrinterProfile")]
        public global::Selnevel.Jalletor.App.Utility.DAPSoftProofMode SoftProofMode {
            get {
                return ((global::Selnevel.Jalletor.App.Utility.DAPSoftProofMode)(this["SoftProofMode"]));
            }
            set {
                this["SoftProofMode"] = value;
            }
        }
        
        /// <summary>
        /// 並べ替え/フィルターパレットの高さ (メイン/マルチ1)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"160")]
        public int SortFilterPaletteHeightMainMulti1 {
            get {
                return ((int)(this["SortFilterPaletteHeightMainMulti1"]));
            }
            set {
                this["SortFilterPaletteHeightMainMulti1"] = value;
            }
        }
        
        /// <summary>
        /// 並べ替え/フィルターパレットの高さ (メイン/マルチ2)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"160")]
        public int SortFilterPaletteHeightMainMulti2 {
            get {
                return ((int)(this["SortFilterPaletteHeightMainMulti2"]));
            }
            set {
                this["SortFilterPaletteHeightMainMulti2"] = value;
            }
        }
        
        /// <summary>
        /// 並べ替え/フィルターパレットの高さ (メイン/サムネイル)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"160")]
        public int SortFilterPaletteHeightMainThumbnail {
            get {
                return ((int)(this["SortFilterPaletteHeightMainThumbnail"]));
            }
            set {
                this["SortFilterPaletteHeightMainThumbnail"] = value;
            }
        }
        
        /// <summary>
        /// 並べ替え/フィルターパレットの高さ (テザー/マルチ1)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"160")]
        public int SortFilterPaletteHeightTetherMulti1 {
            get {
                return ((int)(this["SortFilterPaletteHeightTetherMulti1"]));
            }
            set {
                this["SortFilterPaletteHeightTetherMulti1"] = value;
            }
        }
        
        /// <summary>
        /// 並べ替え/フィルターパレットの高さ (テザー/マルチ2)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"160")]
        public int SortFilterPaletteHeightTetherMulti2 {
            get {
                return ((int)(this["SortFilterPaletteHeightTetherMulti2"]));
            }
            set {
                this["SortFilterPaletteHeightTetherMulti2"] = value;
            }
        }
        
        /// <summary>
        /// 並べ替え/フィルターパレットの高さ (テザー/サムネイル)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"160")]
        public int SortFilterPaletteHeightTetherThumbnail {
            get {
                return ((int)(this["SortFilterPaletteHeightTetherThumbnail"]));
            }
            set {
                this["SortFilterPaletteHeightTetherThumbnail"] = value;
            }
        }
        
        /// <summary>
        /// サムネイルにAFフレームを表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool ThumbnailAFFrame {
            get {
                return ((bool)(this["ThumbnailAFFrame"]));
            }
            set {
                this["ThumbnailAFFrame"] = value;
            }
        }
        
        /// <summary>
        /// サムネイルの操作パネルを表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool ThumbnailControlPanelVisible {
            get {
                return ((bool)(this["ThumbnailControlPanelVisible"]));
            }
            set {
                this["ThumbnailControlPanelVisible"] = value;
            }
        }
        
        /// <summary>
        /// レイアウトモードごとのサムネイル表示 (DAPThumbnailDrawType)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?><ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><string>Mount</string><string>Mount</string><string>Mount</string><string>Mount</string></ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection ThumbnailDrawTypes {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["ThumbnailDrawTypes"]));
            }
            set {
                this["ThumbnailDrawTypes"] = value;
            }
        }
        
        /// <summary>
        /// ファイル分割のスタック表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool ThumbnailFileBreakStack {
            get {
                return ((bool)(this["ThumbnailFileBreakStack"]));
            }
            set {
                this["ThumbnailFileBreakStack"] = value;
            }
        }
        
        /// <summary>
        /// RAW+JPEG をまとめて表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool ThumbnailRawJpegStack {
            get {
                return ((bool)(this["ThumbnailRawJpegStack"]));
            }
            set {
                this["ThumbnailRawJpegStack"] = value;
            }
        }
        
        /// <summary>
        /// レイアウトモードごとのサムネイルサイズの添え字
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?><ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><string>2</string><string>2</string><string>2</string><string>2</string></ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection ThumbnailSizeIndices {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["ThumbnailSizeIndices"]));
            }
            set {
                this["ThumbnailSizeIndices"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: 絞り数値
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"60")]
        public int ThumbnailTableApertureWidth {
            get {
                return ((int)(this["ThumbnailTableApertureWidth"]));
            }
            set {
                this["ThumbnailTableApertureWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: チェックマーク
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"60")]
        public int ThumbnailTableCheckMarkWidth {
            get {
                return ((int)(this["ThumbnailTableCheckMarkWidth"]));
            }
            set {
                this["ThumbnailTableCheckMarkWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: 拡張子
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"60")]
        public int ThumbnailTableExtensionWidth {
            get {
                return ((int)(this["ThumbnailTableExtensionWidth"]));
            }
            set {
                this["ThumbnailTableExtensionWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: ファイル名
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"160")]
        public int ThumbnailTableFileNameWidth {
            get {
                return ((int)(this["ThumbnailTableFileNameWidth"]));
            }
            set {
                this["ThumbnailTableFileNameWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: 焦点距離
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"80")]
        public int ThumbnailTableFocalLengthWidth {
            get {
                return ((int)(this["ThumbnailTableFocalLengthWidth"]));
            }
            set {
                this["ThumbnailTableFocalLengthWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: 画像サイズ
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"100")]
        public int ThumbnailTableImageSizeWidth {
            get {
                return ((int)(this["ThumbnailTableImageSizeWidth"]));
            }
            set {
                this["ThumbnailTableImageSizeWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: ISO感度
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"60")]
        public int ThumbnailTableIsoSpeedWidth {
            get {
                return ((int)(this["ThumbnailTableIsoSpeedWidth"]));
            }
            set {
                this["ThumbnailTableIsoSpeedWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: レンズ名
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"160")]
        public int ThumbnailTableLensNameWidth {
            get {
                return ((int)(this["ThumbnailTableLensNameWidth"]));
            }
            set {
                this["ThumbnailTableLensNameWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: カメラ名
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"120")]
        public int ThumbnailTableModelNameWidth {
            get {
                return ((int)(this["ThumbnailTableModelNameWidth"]));
            }
            set {
                this["ThumbnailTableModelNameWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: PSF スコア
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"60")]
        public int ThumbnailTablePSFScoreWidth {
            get {
                return ((int)(this["ThumbnailTablePSFScoreWidth"]));
            }
            set {
                this["ThumbnailTablePSFScoreWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: 撮影日時
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"140")]
        public int ThumbnailTablePhotoDateWidth {
            get {
                return ((int)(this["ThumbnailTablePhotoDateWidth"]));
            }
            set {
                this["ThumbnailTablePhotoDateWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: レーティング
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"80")]
        public int ThumbnailTableRatingWidth {
            get {
                return ((int)(this["ThumbnailTableRatingWidth"]));
            }
            set {
                this["ThumbnailTableRatingWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: RAW の種類
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"60")]
        public int ThumbnailTableRawKindWidth {
            get {
                return ((int)(this["ThumbnailTableRawKindWidth"]));
            }
            set {
                this["ThumbnailTableRawKindWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: レシピ変更
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"60")]
        public int ThumbnailTableRecipeChangeWidth {
            get {
                return ((int)(this["ThumbnailTableRecipeChangeWidth"]));
            }
            set {
                this["ThumbnailTableRecipeChangeWidth"] = value;
            }
        }
        
        /// <summary>
        /// テーブル表示の列幅: シャッター速度
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"80")]
        public int ThumbnailTableShutterSpeedWidth {
            get {
                return ((int)(this["ThumbnailTableShutterSpeedWidth"]));
            }
            set {
                this["ThumbnailTableShutterSpeedWidth"] = value;
            }
        }
        
        /// <summary>
        /// ツールバーの背景色
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"64, 64, 64")]
        public global::System.Drawing.Color ToolAreaBkGrandColor {
            get {
                return ((global::System.Drawing.Color)(this["ToolAreaBkGrandColor"]));
            }
            set {
                this["ToolAreaBkGrandColor"] = value;
            }
        }
        
        /// <summary>
        /// ツールバーに追加したボタン (XML)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?><DAPToolBarAddButtonXmlData xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><AddButtonInfos /></DAPToolBarAddButtonXmlData>")]
        public string ToolBarAddButtons {
            get {
                return ((string)(this["ToolBarAddButtons"]));
            }
            set {
                this["ToolBarAddButtons"] = value;
            }
        }
        
        /// <summary>
        /// ツールバーのモードタブの並び
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"SelectEdit,QuickSelect,Tether")]
        public string ToolBarSetting {
            get {
                return ((string)(this["ToolBarSetting"]));
            }
            set {
                this["ToolBarSetting"] = value;
            }
        }
        
        /// <summary>
        /// ブラシのぼかし
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"100")]
        public int ToolPaletteBrushFeather {
            get {
                return ((int)(this["ToolPaletteBrushFeather"]));
            }
            set {
                this["ToolPaletteBrushFeather"] = value;
            }
        }
        
        /// <summary>
        /// ブラシの半径
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"32")]
        public int ToolPaletteBrushRadius {
            get {
                return ((int)(this["ToolPaletteBrushRadius"]));
            }
            set {
                this["ToolPaletteBrushRadius"] = value;
            }
        }
        
        /// <summary>
        /// コピー元の位置を固定
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool ToolPaletteCopyStampFixSourcePosition {
            get {
                return ((bool)(this["ToolPaletteCopyStampFixSourcePosition"]));
            }
            set {
                this["ToolPaletteCopyStampFixSourcePosition"] = value;
            }
        }
        
        /// <summary>
        /// コピースタンプのペン: ブラシ (False: 鉛筆)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool ToolPaletteCopyStampPenTypeBrush {
            get {
                return ((bool)(this["ToolPaletteCopyStampPenTypeBrush"]));
            }
            set {
                this["ToolPaletteCopyStampPenTypeBrush"] = value;
            }
        }
        
        /// <summary>
        /// コピースタンプの半径
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"32")]
        public int ToolPaletteCopyStampRadius {
            get {
                return ((int)(this["ToolPaletteCopyStampRadius"]));
            }
            set {
                this["ToolPaletteCopyStampRadius"] = value;
            }
        }
        
        /// <summary>
        /// 中間点を連動して移動
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool ToolPaletteMoveMidpointToMatch {
            get {
                return ((bool)(this["ToolPaletteMoveMidpointToMatch"]));
            }
            set {
                this["ToolPaletteMoveMidpointToMatch"] = value;
            }
        }
        
        /// <summary>
        /// 切り抜き外側の不透明度 (%)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"50")]
        public int ToolPaletteTrimRotateBorderLineOpacity {
            get {
                return ((int)(this["ToolPaletteTrimRotateBorderLineOpacity"]));
            }
            set {
                this["ToolPaletteTrimRotateBorderLineOpacity"] = value;
            }
        }
        
        /// <summary>
        /// 切り抜きのグリッド間隔
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"8")]
        public int ToolPaletteTrimRotateGridDistance {
            get {
                return ((int)(this["ToolPaletteTrimRotateGridDistance"]));
            }
            set {
                this["ToolPaletteTrimRotateGridDistance"] = value;
            }
        }
        
        /// <summary>
        /// 切り抜きの境界線を表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool ToolPaletteTrimRotateVisibleBorderLine {
            get {
                return ((bool)(this["ToolPaletteTrimRotateVisibleBorderLine"]));
            }
            set {
                this["ToolPaletteTrimRotateVisibleBorderLine"] = value;
            }
        }
        
        /// <summary>
        /// 切り抜きのグリッドを表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool ToolPaletteTrimRotateVisibleGrid {
            get {
                return ((bool)(this["ToolPaletteTrimRotateVisibleGrid"]));
            }
            set {
                this["ToolPaletteTrimRotateVisibleGrid"] = value;
            }
        }
        
        /// <summary>
        /// 前のバージョンの設定を引き継いだ
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool Upgraded {
            get {
                return ((bool)(this["Upgraded"]));
            }
            set {
                this["Upgraded"] = value;
            }
        }
        
        /// <summary>
        /// 4.7.20 形式へ変換済み
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool UpgradedTo4720 {
            get {
                return ((bool)(this["UpgradedTo4720"]));
            }
            set {
                this["UpgradedTo4720"] = value;
            }
        }
        
        /// <summary>
        /// 4.8.20 形式へ変換済み
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool UpgradedTo4820 {
            get {
                return ((bool)(this["UpgradedTo4820"]));
            }
            set {
                this["UpgradedTo4820"] = value;
            }
        }
        
        /// <summary>
        /// 4.9.20 形式へ変換済み
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool UpgradedTo4920 {
            get {
                return ((bool)(this["UpgradedTo4920"]));
            }
            set {
                this["UpgradedTo4920"] = value;
            }
        }
        
        /// <summary>
        /// プレビューのスクロールバーを表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool VisiblePreviewScrollBars {
            get {
                return ((bool)(this["VisiblePreviewScrollBars"]));
            }
            set {
                this["VisiblePreviewScrollBars"] = value;
            }
        }
        
        /// <summary>
        /// 撮影情報ウィンドウの位置とサイズ (-1,-1: 中央)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"-1, -1, 320, 480")]
        public global::System.Drawing.Rectangle WindowRectangleExifInfo {
            get {
                return ((global::System.Drawing.Rectangle)(this["WindowRectangleExifInfo"]));
            }
            set {
                this["WindowRectangleExifInfo"] = value;
            }
        }
        
        /// <summary>
        /// メインウィンドウの位置とサイズ
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0, 0, 1280, 800")]
        public global::System.Drawing.Rectangle WindowRectangleMainWindow {
            get {
                return ((global::System.Drawing.Rectangle)(this["WindowRectangleMainWindow"]));
            }
            set {
                this["WindowRectangleMainWindow"] = value;
            }
        }
        
        /// <summary>
        /// 複数プレビューウィンドウの位置とサイズ (-1,-1: 中央)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"-1, -1, 800, 600")]
        public global::System.Drawing.Rectangle WindowRectanglePreviewMulti {
            get {
                return ((global::System.Drawing.Rectangle)(this["WindowRectanglePreviewMulti"]));
            }
            set {
                this["WindowRectanglePreviewMulti"] = value;
            }
        }
        
        /// <summary>
        /// 単独プレビューウィンドウの位置とサイズ (-1,-1: 中央)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"-1, -1, 800, 600")]
        public global::System.Drawing.Rectangle WindowRectanglePreviewSingle {
            get {
                return ((global::System.Drawing.Rectangle)(this["WindowRectanglePreviewSingle"]));
            }
            set {
                this["WindowRectanglePreviewSingle"] = value;
            }
        }
        
        /// <summary>
        /// セカンドウィンドウの位置とサイズ (-1,-1: 中央)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"-1, -1, 800, 600")]
        public global::System.Drawing.Rectangle WindowRectangleSecondWindow {
            get {
                return ((global::System.Drawing.Rectangle)(this["WindowRectangleSecondWindow"]));
            }
            set {
                this["WindowRectangleSecondWindow"] = value;
            }
        }

    }
}
