/*
 * Gathers the application's fixed look and layout values as static read-only fields: colors, pens,
 * brushes and fonts for the preview, histogram and navigator, pixel sizes, default preview modes
 * and settings dialog tab indices. Most sizes pass through JALLETORUtility scaling when the class
 * is first initialized and then stay fixed for the rest of the process. Several fields are
 * computed from fields above them, and static initializers in one file run top to bottom, so
 * moving a field above a value it uses makes it read zero or an empty rectangle. Pens, brushes and
 * fonts are single shared instances, so disposing one affects every user.
 */
using System;
using System.Drawing;
using Selnevel.Jalletor.App.Utility;


namespace Selnevel.Jalletor.Common.Utility {
    public static partial class DAPConst {
        public static readonly Color ControlBackColor = Color.FromArgb(64, 64, 64);
        /// <summary>
        /// 255 / 4 is integer division giving 63, so the focus color is orange (255, 136, 0) at
        /// about a quarter opacity.
        /// </summary>
        public static readonly Color ControlFocusColor = Color.FromArgb(255 / 4, 255, 136, 0);
        /// <summary>
        /// The cast truncates the scaled float toward zero, as it does for every int size here; a
        /// scaled value of 2.5 becomes 2.
        /// </summary>
        public static readonly int ControlFocusLineWidth = (int)JALLETORUtility.ScaleX(2);
        public static readonly Color ThemeBackColor = Color.FromArgb(48, 48, 48);

        public static readonly int FolderBookmarkTabWidth = (int)JALLETORUtility.ScaleX(84);
        public static readonly int CollectionTabWidth = (int)JALLETORUtility.ScaleX(172);

        public static readonly int VScrollbarWidth = (int)JALLETORUtility.ScaleX(16);
        /// <summary>
        /// Heights go through ScaleY and widths through ScaleX, so both scrollbar sizes start at 16
        /// but each follows its own axis.
        /// </summary>
        public static readonly int HScrollbarHeight = (int)JALLETORUtility.ScaleY(16);
        public static readonly int MinimumSplitterDistance = (int)JALLETORUtility.ScaleX(50);
        public static readonly int MinimumSplitterDistanceCollection = (int)JALLETORUtility.ScaleX(150);

        // プレビュー
        // 初期表示倍率 画面にフィットする倍率
        public static readonly float DefaultPreviewImageScale = JALLETORPreviewRegistryScales.ScaleFit;
        /// <summary>
        /// In the Qct case the image scale is fit-to-screen while the registry scale is Scale50, so
        /// the two are kept in separate fields.
        /// </summary>
        public static readonly float DefaultPreviewImageScaleForQct = JALLETORPreviewRegistryScales.ScaleFit;
        public static readonly float DefaultPreviewRegistryScaleForQct = JALLETORPreviewRegistryScales.Scale50;
        // プレビューレイアウトのデフォルト
        public static readonly DAPPreviewLayoutType DefaultPreviewLayoutType = DAPPreviewLayoutType.SingleAfter;
        // プレビュー表示形態のデフォルト
        public static readonly DAPPreviewDisplayType DefaultPreviewDisplayType = DAPPreviewDisplayType.Single;
        // プレビュー単独表示時の表示種別のデフォルト
        public static readonly DAPPreviewSingleType DefaultPreviewSingleType = DAPPreviewSingleType.AfterImage;
        // プレビュー並列表示時の表示種別のデフォルト
        public static readonly DAPPreviewCompareType DefaultPreviewCompareType = DAPPreviewCompareType.CompareLeftRight;
        // PIN候補表示時の表示種別のデフォルト
        public static readonly DAPPreviewPinCandidateType DefaultPreviewPinCandidateType = DAPPreviewPinCandidateType.LeftRight;
        // プレビュー非表示モードのデフォルト
        public static readonly DAPSelectPreviewMode DefaultSelectPreviewMode = DAPSelectPreviewMode.SelectPreviewMulti;

        // プレビューオーバーレイ　ポイント指定
        public static readonly Font PreviewOverlayFileNameFont = new Font(JALLETORFont.DefaultUIFont.FontFamily, (float)JALLETORUtility.ScaleX(12f), FontStyle.Regular, GraphicsUnit.Point);
        // プレビューオーバーレイ　ピクセル指定
        public static readonly Font PreviewOverlayExcludeStringFont = new Font(JALLETORFont.DefaultUIFont.FontFamily, (float)JALLETORUtility.ScaleX(20f), FontStyle.Regular, GraphicsUnit.Pixel);
        // プレビューオーバーレイ
        public static readonly Font PreviewOverlayStringFont = new Font(JALLETORFont.DefaultUIFont, FontStyle.Regular);
        // プレビュー　グリッド
        public static readonly Pen PreviewGridLinePen = new Pen(Color.FromArgb(128, 128, 128));

        /// <summary>
        /// Unlike the sizes above, this value and the ones down to the crop settings are plain
        /// numbers with no scaling applied.
        /// </summary>
        public static readonly int ToolPaletteFloatingMinimumSize = 400;

        /// <summary>
        /// Defaults for the color temperature and saturation controls, stored as raw integers.
        /// </summary>
        public static readonly int ColorTemparatureDefaultValue = 5200;
        public static readonly int SaturationDefaultValue = 100;

        /// <summary>
        /// A ratio, so 0.01 means one percent of the relevant dimension.
        /// </summary>
        public static readonly float CropRotateRatioXYMinimumSize = 0.01f;     // トリミング最小倍率
        /// <summary>
        /// Declared float but given the integer literal 8, which converts implicitly to 8.0f.
        /// </summary>
        public static readonly float CropRotateWHMinimumSize = 8;                 // トリミングを確定するマウスの移動距離

        /// <summary>
        /// Shared alpha of 128, about half opacity (128/255), used by the HistogramToneAlpha colors
        /// below.
        /// </summary>
        private static readonly byte Alpha = 128;
        /// <summary>
        /// Each tone curve channel has an active and an inactive color, the inactive one lighter;
        /// red, for example, is 255,0,0 against 255,150,150.
        /// </summary>
        public static readonly Color HistogramToneCurveRGBYActiveColor = Color.FromArgb(48, 48, 48);
        public static readonly Color HistogramToneCurveRGBYInactiveColor = Color.FromArgb(160, 160, 160);
        public static readonly Color HistogramToneCurveRActiveColor = Color.FromArgb(0xFF, 0, 0);
        public static readonly Color HistogramToneCurveRInactiveColor = Color.FromArgb(0xFF, 0x96, 0x96);
        public static readonly Color HistogramToneCurveGActiveColor = Color.FromArgb(0, 0xFF, 0);
        public static readonly Color HistogramToneCurveGInactiveColor = Color.FromArgb(0x64, 0xDC, 0x64);
        public static readonly Color HistogramToneCurveBActiveColor = Color.FromArgb(0, 0, 0xc8);
        public static readonly Color HistogramToneCurveBInactiveColor = Color.FromArgb(0x96, 0x96, 0xff);
        public static readonly Color HistogramToneMemoryColor = Color.FromArgb(0xb8, 0xb8, 0xb8);
        /// <summary>
        /// All five in/out level line colors share the same gray, 0x68 on each channel, yet stay
        /// separate fields per channel.
        /// </summary>
        public static readonly Color HistogramToneRGBInOutLevelLineColor = Color.FromArgb(0x68, 0x68, 0x68);
        public static readonly Color HistogramToneYInOutLevelLineColor = Color.FromArgb(0x68, 0x68, 0x68);
        public static readonly Color HistogramToneRInOutLevelLineColor = Color.FromArgb(0x68, 0x68, 0x68);
        public static readonly Color HistogramToneGInOutLevelLineColor = Color.FromArgb(0x68, 0x68, 0x68);
        public static readonly Color HistogramToneBInOutLevelLineColor = Color.FromArgb(0x68, 0x68, 0x68);
        public static readonly Color HistogramToneBackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
        public static readonly Color HistogramToneYLineColor = Color.FromArgb(0x50, 0x50, 0x50);
        public static readonly Color HistogramToneYFillColor = Color.FromArgb(0xc8, 0xc8, 0xc8);
        public static readonly Color HistogramToneRLineColor = Color.FromArgb(0xd6, 0x56, 0x56);
        public static readonly Color HistogramToneRFillColor = Color.FromArgb(0xff, 0xcc, 0xcc);
        public static readonly Color HistogramToneGLineColor = Color.FromArgb(0x38, 0xa5, 0x38);
        public static readonly Color HistogramToneGFillColor = Color.FromArgb(0xcc, 0xff, 0xcc);
        public static readonly Color HistogramToneBLineColor = Color.FromArgb(0x34, 0x34, 0xf1);
        public static readonly Color HistogramToneBFillColor = Color.FromArgb(0xc2, 0xc2, 0xf2);
        /// <summary>
        /// These repeat the RGB of the line and fill colors above with alpha 128 added, so each
        /// channel's opaque and translucent forms match.
        /// </summary>
        public static readonly Color HistogramToneAlphaYLineColor = Color.FromArgb(Alpha, 0x50, 0x50, 0x50);
        public static readonly Color HistogramToneAlphaYFillColor = Color.FromArgb(Alpha, 0xc8, 0xc8, 0xc8);
        public static readonly Color HistogramToneAlphaRLineColor = Color.FromArgb(Alpha, 0xd6, 0x56, 0x56);
        public static readonly Color HistogramToneAlphaRFillColor = Color.FromArgb(Alpha, 0xff, 0xcc, 0xcc);
        public static readonly Color HistogramToneAlphaGLineColor = Color.FromArgb(Alpha, 0x38, 0xa5, 0x38);
        public static readonly Color HistogramToneAlphaGFillColor = Color.FromArgb(Alpha, 0xcc, 0xff, 0xcc);
        public static readonly Color HistogramToneAlphaBLineColor = Color.FromArgb(Alpha, 0x34, 0x34, 0xf1);
        public static readonly Color HistogramToneAlphaBFillColor = Color.FromArgb(Alpha, 0xc2, 0xc2, 0xf2);
        public static readonly Color HistogramXYRGBBackColor = Color.FromArgb(0x30, 0x30, 0x30);
        public static readonly Color HistogramYColor = Color.FromArgb(0x80, 0x80, 0x80);
        public static readonly Color HistogramRColor = Color.FromArgb(192, 0, 0);
        public static readonly Color HistogramGColor = Color.FromArgb(0x00, 0xcc, 0x00);
        public static readonly Color HistogramBColor = Color.FromArgb(44, 44, 242);

        // ナビゲーター
        public static readonly Rectangle NavigatorSmallImageDrawRect = JALLETORUtility.Scale(new Rectangle(44, 8, 80, 80));
        /// <summary>
        /// Before scaling, the three rectangles are centered in the same 168-wide area: 44+80+44,
        /// 24+120+24 and 4+160+4 all equal 168.
        /// </summary>
        public static readonly Rectangle NavigatorMediumImageDrawRect = JALLETORUtility.Scale(new Rectangle(24, 8, 120, 120));
        public static readonly Rectangle NavigatorLargeImageDrawRect = JALLETORUtility.Scale(new Rectangle(4, 8, 160, 160));
        /// <summary>
        /// Extra view height beyond the image rectangle, 16 before scaling.
        /// </summary>
        private static readonly int NavigatorViewHeightAddition = (int)JALLETORUtility.ScaleY(16);
        /// <summary>
        /// The small view adds the extra height twice and the others once. At a scale of 1 the
        /// heights are 80+32=112, 120+16=136 and 160+16=176. This relies on the rectangles and the
        /// addition being initialized above.
        /// </summary>
        public static readonly int SmallNavigatorViewHeight = NavigatorSmallImageDrawRect.Height + NavigatorViewHeightAddition * 2;
        public static readonly int MediumNavigatorViewHeight = NavigatorMediumImageDrawRect.Height + NavigatorViewHeightAddition;
        public static readonly int LargeNavigatorViewHeight = NavigatorLargeImageDrawRect.Height + NavigatorViewHeightAddition;
        /// <summary>
        /// Negative on both axes; given to Rectangle.Inflate, a size of -4,-4 shrinks a rectangle
        /// by 4 on each side, 8 in total per axis.
        /// </summary>
        public static readonly Size NavigatorInfoRectTextInflateSize = JALLETORUtility.Scale(new Size(-4, -4), false);
        public static readonly int NavigatorInfoWidth = (int)JALLETORUtility.ScaleX(134);
        public static readonly int NavigatorInfoVerticalMargin = (int)JALLETORUtility.ScaleY(4);

        public static readonly int NavigatorCrossLineLength = (int)JALLETORUtility.ScaleX(3);
        public static readonly Rectangle NavigatorCrossLineRect = JALLETORUtility.Scale(new Rectangle(0, 0, 14, 14));
        /// <summary>
        /// The white and black pens share one scaled width, cast to int before the Pen takes it as
        /// a float.
        /// </summary>
        public static readonly Pen NavigatorCrossLineTopPen = new Pen(Color.White, (int)JALLETORUtility.ScaleX(1));
        public static readonly Pen NavigatorCrossLineBottomPen = new Pen(Color.Black, (int)JALLETORUtility.ScaleX(1));

        public static readonly Brush NavigatorTrianglePolygonBrush = new SolidBrush(Color.White);
        public static readonly Pen NavigatorTriangleLinesPen = new Pen(Color.Black, (int)JALLETORUtility.ScaleX(1));
        public static readonly Pen NavigatorImageBorderLinePen = new Pen(Color.Black, (int)JALLETORUtility.ScaleX(1));

        public static readonly Color NavigatorSimpleExifInfoColor = Color.White;
        /// <summary>
        /// Built from the color field just above, so that field must stay declared first.
        /// </summary>
        public static readonly Brush NavigatorSimpleExifInfoBrush = new SolidBrush(NavigatorSimpleExifInfoColor);

        public static readonly string ColorProfileFolderNamesRGB = "icc"; // 読込フォルダ名
        public static readonly string ColorProfileFileNamesRGB = "sRGB Color Space Profile.icm"; // 読込ファイル名

        // 設定ダイアログの各タブのインデックス
        public static readonly int SettingDialogGeneralTabIndex = 0;
        /// <summary>
        /// Indices run without gaps from 0 for the general tab up to 6, one per tab.
        /// </summary>
        public static readonly int SettingDialogImageProcessingTabIndex = 1;
        public static readonly int SettingDialogImageProcessing2TabIndex = 2;
        public static readonly int SettingDialogColorManagementTabIndex = 3;
        public static readonly int SettingDialogViewSettingsTabIndex = 4;
        public static readonly int SettingDialogMetaDataViewSettingsTabIndex = 5;
        public static readonly int SettingDialogCameraSurveyProgramTabIndex = 6;
    }
}
