using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Jalletor 共通定数 (本体アプリケーションが使う定数)
	/// </summary>
	public static partial class JALLETORConst
	{
		#region 外部ツール

		// The tools the App starts; each name is the executable its project builds (see README).
		/// <summary>露出合成ツール</summary>
		public const string ExpCompositeToolName = "ExpCompositeTool.exe";
		/// <summary>HDR 合成ツール</summary>
		public const string HDRCompositeToolName = "HDRCompositeTool.exe";
		/// <summary>HDR PQ 合成ツール</summary>
		public const string HDRPQCompositeToolName = "HDRPQCompositeTool.exe";
		/// <summary>深度合成ツール (004): /MAIN n /OWNERWND h /PATH "script"</summary>
		public const string FocusStackingToolName = "FocusStackingTool.exe";
		/// <summary>RAW バーストモードツール (007): /MAIN n /OWNERWND h /PATH "script"</summary>
		public const string RAWBurstModeToolName = "RAWBurstModeTool.exe";

		/// <summary>印刷ツールの実行ファイル名 (本体と同じフォルダー)</summary>
		public const string PrinterExeName = "JalletorPrint.exe";
		/// <summary>印刷ツールの引数: {0} 親ウィンドウハンドル, {1} スクリプトファイルのパス</summary>
		public const string PrinterArgFormat = "/OWNERWND {0} /PATH \"{1}\"";
		/// <summary>印刷スクリプトのファイル名 (一時フォルダー内)</summary>
		public const string PrinterScriptFileName = "PrintScript.xml";
		/// <summary>32 ビットプロセスで一度に印刷できる画像の最大枚数</summary>
		public const int PrinterMaxCount = 100;

		/// <summary>リネームツールの実行ファイル名</summary>
		public const string RenamerExeName = "JalletorRenamer.exe";
		/// <summary>リネームツールの引数: {0} 親ウィンドウハンドル, {1} スクリプトファイルのパス</summary>
		public const string RenamerArgFormat = "/OWNERWND {0} /PATH \"{1}\"";
		/// <summary>リネームスクリプトのファイル名 (一時フォルダー内)</summary>
		public const string RenameScriptFileName = "RenameScript.xml";

		/// <summary>レンズ登録ツールの起動オプション (後ろにレンズ ID の並びが続く)</summary>
		public const string EOSLensRegToolArgument = "/LENSID ";

		/// <summary>補助アプリケーションのフォルダー名 (起動フォルダーの後ろにそのまま付ける)</summary>
		public const string SubApplicationFolderName = "SubApp";

		/// <summary>Photoshop のインストール情報のレジストリキー (HKLM)</summary>
		public const string PhotoshopKeyName = @"SOFTWARE\Adobe\Photoshop";
		/// <summary>Photoshop のインストール先を持つ値の名前</summary>
		public const string PhotoshopValueInstallPathName = "ApplicationPath";
		/// <summary>Photoshop の実行ファイル名</summary>
		public const string PhotoshopExeName = "Photoshop.exe";
		/// <summary>Photoshop へ渡す画像を置く一時フォルダーの名前</summary>
		public const string PhotoshopTempFolderName = "Photoshop";

		#endregion

		#region テザー撮影 (EOS Utility 連携)

		/// <summary>EOS Utility へのメッセージ送信の成功</summary>
		public const int SendMessageOK = 0;
		/// <summary>EOS Utility へのメッセージ送信がタイムアウトしたときの戻り値</summary>
		public const int EuTimeoutErrorCode = -1;
		/// <summary>EOS Utility の起動を待つ時間 (ミリ秒)</summary>
		public const int EuWakeUpTimeout = 30000;
		/// <summary>EOS Utility からファイル名規則を受け取るまで待つ時間 (ミリ秒)</summary>
		public const int EuRecvSendNameRuleText = 5000;
		/// <summary>EOS Utility との通信プロトコルのバージョン 1.0</summary>
		public const string EOSUtilityProtocolVersion1_0 = "1.0";

		#endregion

		#region 起動・ファイル

		/// <summary>起動時に受け取るファイルの種類 (大文字、先頭のドット付き)</summary>
		public static readonly string[] BootJalletorFileTypeList =
		{
			".CR2", ".CR3", ".CRW", ".TIF", ".TIFF", ".JPG", ".JPEG", ".HIF", ".HEIF", ".HEIC", ".PNG", ".MOV", ".MP4", ".CRM",
		};
		/// <summary>先に起動している本体へファイルを渡す試行の回数</summary>
		public const int StartupRecieveFileSendRetryCount = 10;
		/// <summary>先に起動している本体へファイルを渡す試行の間隔 (ミリ秒)</summary>
		public const int StartupRecieveFileSendWait = 500;

		/// <summary>アプリケーションのデータフォルダー内で本体が使うフォルダーの名前</summary>
		public const string ApplicationDataFolder = "App";

		/// <summary>
		/// 画像ファイルの種類 (DSFFileType の番号順) ごとの、拡張子 (ドットなし) とその説明
		/// </summary>
		public static readonly Tuple<string, string>[] FileTypeList =
		{
			Tuple.Create("MOV", "Movie"),                   // MOVIE
			Tuple.Create("JPG", "JPEG"),                    // JPEG
			Tuple.Create("JP2", "JPEG 2000"),               // JPEG2000
			Tuple.Create("HIF", "HEIF"),                    // HEIF
			Tuple.Create("PNG", "PNG"),                     // PNG
			Tuple.Create(string.Empty, string.Empty),       // UNKNOWN
			Tuple.Create("CR2", "RAW"),                     // CR2
			Tuple.Create("CR3", "RAW"),                     // DSTILL_IMAGE_CR3
			Tuple.Create("CR3", "RAW"),                     // DSTILL_IMAGE_CR3_CRM
			Tuple.Create("MOV", "MOV"),                     // MOV
			Tuple.Create("MP4", "MP4"),                     // MP4
			Tuple.Create("TIF", "TIFF"),                    // TIFF
			Tuple.Create("CR3", "RAW"),                     // CR3
			Tuple.Create("JPG", "JPEG"),                    // DSFFILE_TYPE_JPEG
			Tuple.Create("TIF", "TIFF"),                    // DSFFILE_TYPE_TIF
			Tuple.Create("MP4", "MP4"),                     // DSFFILE_TYPE_MP4
			Tuple.Create("MOV", "MOV"),                     // DSFFILE_TYPE_MOV
			Tuple.Create("HIF", "HEIF"),                    // DSFFILE_TYPE_HEIF
			Tuple.Create(string.Empty, string.Empty),       // Other
			Tuple.Create("CRM", "RAW Movie"),               // MIE_MOVIE
			Tuple.Create("MOV", "Movie"),                   // Move
		};

		/// <summary>JPEG で保存するファイルの拡張子</summary>
		public const string JpgExtension = ".JPG";
		/// <summary>8 ビット TIFF で保存するファイルの拡張子</summary>
		public const string Tiff8Extension = ".TIF";
		/// <summary>16 ビット TIFF で保存するファイルの拡張子</summary>
		public const string Tiff16Extension = ".TIF";
		/// <summary>HEIF で保存するファイルの拡張子</summary>
		public const string HEIFExtension = ".HIF";
		/// <summary>サムネイルファイル (THM) の拡張子</summary>
		public const string ThmExtension = ".THM";

		/// <summary>保存ファイルの連番の最大値</summary>
		public const int SaveFileSeqNoMax = 99999999;
		/// <summary>保存ファイルの連番の最大桁数</summary>
		public const int SaveFileSeqNoMaxLength = 8;

		/// <summary>レシピをクリップボードに置くときのデータ形式名</summary>
		public const string RecipeDataFormat = "Jalletor.Recipe";

		// ドラッグ & ドロップのデータ形式名 (どこからドラッグしたかの印)
		/// <summary>サムネイルからのドラッグ</summary>
		public const string IsDragFromThumbnail = "Jalletor.IsDragFromThumbnail";
		/// <summary>コレクションのサムネイルからのドラッグ</summary>
		public const string IsDragFromCollectionThumbnail = "Jalletor.IsDragFromCollectionThumbnail";
		/// <summary>ブックマークからのドラッグ</summary>
		public const string IsDragFromBookmark = "Jalletor.IsDragFromBookmark";
		/// <summary>フォルダーブックマークからのドラッグ (値はフォルダー名)</summary>
		public const string IsDragFromFolderBookmark = "Jalletor.IsDragFromFolderBookmark";

		/// <summary>ソートキーの一時的なユーザー設定を示す接尾辞</summary>
		public const string TemporaryUserCustom = "*";

		/// <summary>プラス記号</summary>
		public const string PositiveSign = "+";

		#endregion

		#region 画面・ウィンドウ

		/// <summary>動作に必要な画面の幅</summary>
		public const int MinimumScreenWidth = 1024;
		/// <summary>動作に必要な画面の高さ</summary>
		public const int MinimumScreenHeight = 768;
		/// <summary>動作に必要な画面の色深度 (ビット)</summary>
		public const int MinimumScreenColorDepth = 24;

		/// <summary>メインウィンドウの既定のサイズ (96 DPI)</summary>
		public static readonly Size DefaultMainWindowSize = new Size(1280, 800);

		/// <summary>待機ダイアログが現れるまでの時間 (ミリ秒)</summary>
		public const int AppearDelayMilliSec = 600;

		/// <summary>同時に開けるサブウィンドウの最大数</summary>
		public const int SecoundWindowMaxCount = 4;
		/// <summary>同時に開ける単一プレビューウィンドウの最大数 (動画のウィンドウは数えない)</summary>
		public const int SinglePreviewWindowMaxCount = 4;
		/// <summary>選択プレビューで比べられる画像の最大数</summary>
		public const int SelectPreviewCountMax = 4;

		/// <summary>2 つ目以降のプレビューウィンドウをずらす量</summary>
		public static readonly Point PreviewWindowLocationOffset = new Point((int)JALLETORUtility.ScaleX(20), (int)JALLETORUtility.ScaleY(20));
		/// <summary>フローティングウィンドウの位置が未設定であることを示す位置</summary>
		public static readonly Point FloatingWindowInitialLocation = new Point(int.MinValue, int.MinValue);
		/// <summary>初めて浮かせるパレットの間隔</summary>
		public static readonly int InitialFloatingPaletteSpace = (int)JALLETORUtility.ScaleX(10);

		/// <summary>スプリッターの太さ</summary>
		public static readonly int SplitterSize = (int)JALLETORUtility.ScaleX(4);
		/// <summary>スプリッターの色</summary>
		public static readonly Color SplitterColor = Color.FromArgb(32, 32, 32);
		/// <summary>表示/非表示バーの太さ</summary>
		public static readonly int ShowHideBarSize = (int)JALLETORUtility.ScaleX(8);

		/// <summary>水平スクロールバーの高さ</summary>
		public static readonly int HScrollbarHeight = (int)JALLETORUtility.ScaleY(16);
		/// <summary>垂直スクロールバーの幅</summary>
		public static readonly int VScrollbarWidth = (int)JALLETORUtility.ScaleX(16);

		/// <summary>アクティブなウィンドウのタイトルバーの色</summary>
		public static readonly Color WindowTitleBarActiveColor = Color.FromArgb(40, 40, 40);
		/// <summary>非アクティブなウィンドウのタイトルバーの色</summary>
		public static readonly Color WindowTitleBarInactiveColor = Color.FromArgb(56, 56, 56);
		/// <summary>アクティブなウィンドウのタイトル文字の色</summary>
		public static readonly Color WindowTitleTextActiveColor = Color.FromArgb(230, 230, 230);
		/// <summary>非アクティブなウィンドウのタイトル文字の色</summary>
		public static readonly Color WindowTitleTextInactiveColor = Color.FromArgb(140, 140, 140);
		/// <summary>アクティブなウィンドウの外枠の色</summary>
		public static readonly Color WindowOuterFrameActiveColor = Color.FromArgb(96, 96, 96);
		/// <summary>非アクティブなウィンドウの外枠の色</summary>
		public static readonly Color WindowOuterFrameInactiveColor = Color.FromArgb(72, 72, 72);
		/// <summary>メニューの枠線の色</summary>
		public static readonly Color MenuBorderLineColor = Color.FromArgb(96, 96, 96);
		/// <summary>通常の文字の色</summary>
		public static readonly Color TextNomalColor = Color.FromArgb(220, 220, 220);
		/// <summary>編集できるテキストボックスの背景色</summary>
		public static readonly Color TextEditBackground = Color.FromArgb(64, 64, 64);

		#endregion

		#region サムネイル

		/// <summary>サムネイルの台紙の色</summary>
		public static readonly Color ThumbnailBackgroundColor = Color.FromArgb(56, 56, 56);
		/// <summary>フォーカスのあるサムネイルの台紙の色</summary>
		public static readonly Color ThumbnailFocusBackgroundColor = Color.FromArgb(88, 88, 88);
		/// <summary>選択されたサムネイルの台紙の色</summary>
		public static readonly Color ThumbnailSelectBackgroundColor = Color.FromArgb(72, 72, 72);
		/// <summary>サムネイルの内枠の色</summary>
		public static readonly Color ThumbnailInnerBorderColor = Color.FromArgb(40, 40, 40);
		/// <summary>サムネイルの外枠の色</summary>
		public static readonly Color ThumbnailOuterBorderColor = Color.FromArgb(80, 80, 80);
		/// <summary>フォーカスのあるサムネイルの外枠の色</summary>
		public static readonly Color ThumbnailFocusOuterBorderColor = Color.FromArgb(255, 136, 0);
		/// <summary>選択されたサムネイルの外枠の色</summary>
		public static readonly Color ThumbnailSelectOuterBorderColor = Color.FromArgb(160, 160, 160);
		/// <summary>サムネイルの内枠の太さ</summary>
		public static readonly int ThumbnailInnerBorderThickness = (int)JALLETORUtility.ScaleX(1);
		/// <summary>サムネイルの外枠の太さ</summary>
		public static readonly int ThumbnailOuterBorderThickness = (int)JALLETORUtility.ScaleX(1);
		/// <summary>フォーカスのあるサムネイルの外枠の太さ</summary>
		public static readonly int ThumbnailFocusOuterBorderThickness = (int)JALLETORUtility.ScaleX(2);
		/// <summary>選択されたサムネイルの外枠の太さ</summary>
		public static readonly int ThumbnailSelectOuterBorderThickness = (int)JALLETORUtility.ScaleX(2);

		#endregion

		#region プレビュー

		/// <summary>画像を表示領域に合わせるときの余白</summary>
		public static readonly int FitBoundsMargin = (int)JALLETORUtility.ScaleX(8);
		/// <summary>プレビューのフォーカス枠の太さ</summary>
		public static readonly int PreviewFocusFrameThickness = (int)JALLETORUtility.ScaleX(2);
		/// <summary>スモールウィンドウの画像の背景色</summary>
		public static readonly Color SmallWindowImageBackgroundColor = Color.FromArgb(32, 32, 32);
		/// <summary>半透明の塗りつぶし (プレビュー上の文字の下敷き)</summary>
		public static readonly Brush TranslucencyBrush = new SolidBrush(Color.FromArgb(128, 0, 0, 0));
		/// <summary>比較表示の画像の境目の線</summary>
		public static readonly Pen ImageSplitterLinePen = new Pen(Color.FromArgb(128, 128, 128), JALLETORUtility.ScaleX(1));
		/// <summary>プレビューの分割線 (暗・明・暗の 3 本を並べて引く)</summary>
		public static readonly Pen[] PreviewSplitterLinePenList =
		{
			new Pen(Color.FromArgb(32, 32, 32)),
			new Pen(Color.FromArgb(160, 160, 160)),
			new Pen(Color.FromArgb(32, 32, 32)),
		};
		/// <summary>撮影情報を描き始める位置</summary>
		public static readonly Point PreviewPropertyDrawStartPoint = new Point((int)JALLETORUtility.ScaleX(10), (int)JALLETORUtility.ScaleY(10));
		/// <summary>ピン留め候補アイコンを描く位置 (右上からの距離)</summary>
		public static readonly Point PreviewPinCandidateIconDrawPoint = new Point((int)JALLETORUtility.ScaleX(8), (int)JALLETORUtility.ScaleY(8));
		/// <summary>編集できない印のアイコンの余白</summary>
		public static readonly Padding PreviewUneditableIconMargin = new Padding((int)JALLETORUtility.ScaleX(8));
		/// <summary>SDR へ変換した印のアイコンの右余白</summary>
		public static readonly int PreviewConvertedToSDRIconMarginX = (int)JALLETORUtility.ScaleX(8);
		/// <summary>SDR へ変換した印のアイコンの下余白</summary>
		public static readonly int PreviewConvertedToSDRIconMarginY = (int)JALLETORUtility.ScaleY(8);
		/// <summary>補正前/補正後アイコンの X 位置 (右端からの距離)</summary>
		public static readonly int PreviewBeforeAfterIconX = (int)JALLETORUtility.ScaleX(8);
		/// <summary>補正前/補正後アイコンの Y 位置</summary>
		public static readonly int PreviewBeforeAfterIconY = (int)JALLETORUtility.ScaleY(8);
		/// <summary>補正前/補正後アイコンの高さ</summary>
		public static readonly int PreviewBeforeAfterIconHeigh = (int)JALLETORUtility.ScaleY(20);
		/// <summary>補正前/補正後アイコンの文字の左右の余白の合計</summary>
		public static readonly int PreviewBeforeAfterIconStringWidthPadding = (int)JALLETORUtility.ScaleX(12);

		/// <summary>グリッド間隔の既定値</summary>
		public const int PreviewGridIntervalDefault = 32;
		/// <summary>グリッド間隔の最小値</summary>
		public const int PreviewGridIntervalMin = 8;
		/// <summary>グリッド間隔の最大値</summary>
		public const int PreviewGridIntervalMax = 256;
		/// <summary>白飛びアラートの既定の表示</summary>
		public const bool PreviewHighlightEnableDefault = true;
		/// <summary>白飛びアラートの既定の閾値</summary>
		public const uint PreviewHighlightThresholdDefault = 250;
		/// <summary>白飛びアラートの既定の色 (Win32 の色値)</summary>
		public const int PreviewHighlightColorDefault = -65536;
		/// <summary>黒つぶれアラートの既定の表示</summary>
		public const bool PreviewShadowEnableDefault = true;
		/// <summary>黒つぶれアラートの既定の閾値</summary>
		public const uint PreviewShadowThresholdDefault = 5;
		/// <summary>黒つぶれアラートの既定の色 (Win32 の色値)</summary>
		public const int PreviewShadowColorDefault = -16776961;

		/// <summary>トリミング枠の角のつまみの判定を広げる量</summary>
		public static readonly int CropRectInflateSize = (int)JALLETORUtility.ScaleX(4);

		/// <summary>コピースタンプの円カーソルの最小の直径</summary>
		public static readonly int CopyStampCircleCursorMinSize = (int)JALLETORUtility.ScaleX(4);
		/// <summary>コピースタンプの円カーソル (通常)</summary>
		public static readonly Pen CopyStampCircleCursorNormalPen = new Pen(Color.White);
		/// <summary>コピースタンプの円カーソル (明るい画像の上)</summary>
		public static readonly Pen CopyStampCircleCursorDarkPen = new Pen(Color.Black);
		/// <summary>コピースタンプの円カーソル (暗い画像の上)</summary>
		public static readonly Pen CopyStampCircleCursorLightPen = new Pen(Color.White);
		/// <summary>コピースタンプの円カーソルの影</summary>
		public static readonly Pen CopyStampCircleCursorDropShadowPen = new Pen(Color.FromArgb(128, 0, 0, 0));
		/// <summary>コピー元が無効な印の円の半径</summary>
		public static readonly int CopyStampFailureCircleRadius = (int)JALLETORUtility.ScaleX(8);
		/// <summary>コピー元が無効な印の円の塗り</summary>
		public static readonly Brush CopyStampFailureCircleBodyBrush = new SolidBrush(Color.FromArgb(128, 255, 255, 255));
		/// <summary>コピー元が無効な印の円の線</summary>
		public static readonly Pen CopyStampFailureCircleLinePen = new Pen(Color.Red, JALLETORUtility.ScaleX(2));
		/// <summary>コピー元が無効な印の斜線</summary>
		public static readonly Pen CopyStampFailureDiagonalLinePen = new Pen(Color.Red, JALLETORUtility.ScaleX(2));

		#endregion

		#region ヒストグラム

		/// <summary>ヒストグラムの背景の色</summary>
		public static readonly Color HistogramBackFillColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
		/// <summary>ヒストグラムのグリッド線の色</summary>
		public static readonly Color HistogramBackLineColor = Color.FromArgb(0xb8, 0xb8, 0xb8);
		/// <summary>RGB ヒストグラムの塗りの色</summary>
		public static readonly Color HistogramRGBFillColor = Color.FromArgb(0xc8, 0xc8, 0xc8);
		/// <summary>RGB ヒストグラムの線の色</summary>
		public static readonly Color HistogramRGBLineColor = Color.FromArgb(0x50, 0x50, 0x50);

		#endregion
	}
}
