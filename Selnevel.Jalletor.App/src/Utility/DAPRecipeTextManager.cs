/*
 * Turns settings read from a DSFProcessObject into rows of localized label and value text. The
 * constructor fills recipeDataDict, which maps each property ID to a converter holding a title and
 * a delegate. The CreateDisplayText* methods walk an ID list in order. For each ID that has a
 * converter, they ask GetDisplayNameText for the label and GetRecipeDisplayText for the value, and
 * both read the fields set by the constructor. Raw gamma comes from GetRawGammaDisplayText
 * instead, and two variants read IDs without a converter as file information. Static tables map
 * codes to text and group IDs to lists of property IDs.
 */
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// DAP（現像プレビュー画面）の現像レシピを翻訳したテキストを管理するクラス
    /// </summary>
    public class DAPRecipeTextManager : IDisposable
    {
        /// <summary>
        /// These property IDs are keys into recipeDataDict and into the ID lists below.
        /// RecipeIdOrder and the group tables write the same numbers as literals instead of using
        /// these constants, so a changed value must be updated in both places.
        /// </summary>
        private const uint IdOrientation = 65538u;
        private const uint IdArbitraryAngle = 65539u;
        /// <summary>
        /// IsMonochromePictureStyle reads this ID directly through GetPropertyDataWithID. It has no
        /// converter and is not in RecipeIdOrder or either group table, so it never produces a row
        /// of its own. It is separate from IdPictureStyle, which is the recipe field with a
        /// converter.
        /// </summary>
        private const uint IdPictureStyleInfo = 65558u;
        /// <summary>
        /// GetWhiteBalanceAtCaptureString reads this ID as a string, passing a size argument of
        /// 255. Like IdPictureStyleInfo, it has no converter and appears in no ID list. Its text
        /// reaches the screen only through the white balance code 255 branch.
        /// </summary>
        private const uint IdCameraWhiteBalance = 65573u;
        private const uint IdColorSpace = 66048u;
        /// <summary>
        /// This ID is read only inside the color space converter. A successful read that returns 1
        /// replaces the color space text with LOCAL1445, before the file type or the color space
        /// code is looked at.
        /// </summary>
        private const uint IdDpOptions = 66128u;
        private const uint IdFaceReLighting = 69385u;
        private const uint IdDigitalExposure = 131073u;
        private const uint IdWhiteBalance = 131329u;
        /// <summary>
        /// This ID is registered with an empty name and is in no ID list. Its text reaches the
        /// screen only when GetRecipeDisplayText appends it after a white balance value. If it is
        /// passed in directly, DAPRecipeDisplayText builds a row with no label.
        /// </summary>
        private const uint IdWhiteBalanceShift = 131336u;
        private const uint IdLinear = 131584u;
        /// <summary>
        /// This ID is in no ID list. GetRecipeDisplayText and GetDisplayNameText show this
        /// converter in place of IdLinear whenever the recipe has any AtCaptureUserGamma value, so
        /// its row appears only through IdLinear.
        /// </summary>
        private const uint IdAtCaptureUserGamma = 131617u;
        private const uint IdPictureStyle = 131841u;
        /// <summary>
        /// Every CreateDisplayText* method checks for this ID before the normal converter path,
        /// because its value comes from GetRawGammaDisplayText and not from its registered
        /// converter.
        /// </summary>
        private const uint IdRawGamma = 131842u;
        private const uint IdContrast = 131843u;
        /// <summary>
        /// IdColorTone and IdFilterEffect share one display slot, and IdColorSaturation and
        /// IdToningEffect share another. A row for either ID of a pair shows the member chosen by
        /// IsMonochromePictureStyle, for both its label and its value.
        /// </summary>
        private const uint IdColorTone = 131844u;
        private const uint IdColorSaturation = 131845u;
        private const uint IdToningEffect = 131846u;
        private const uint IdFilterEffect = 131847u;
        private const uint IdShadowCorrect = 131851u;
        private const uint IdHilightCorrect = 131852u;
        private const uint IdSharpness = 131856u;
        private const uint IdToneCurve = 132096u;
        private const uint IdAutoLightingOptimizer = 132352u;
        private const uint IdYNoiseReduction = 132608u;
        private const uint IdCNoiseReduction = 132609u;
        private const uint IdDLNoiseReduction = 132640u;
        private const uint IdDLDigitalLensOptimizer = 132641u;
        private const uint IdDLDebayer = 132642u;
        private const uint IdColorMoireReduction = 132720u;
        private const uint IdPeripheralIllumination = 132866u;
        private const uint IdChromaticAberration = 132867u;
        private const uint IdColorBlur = 132868u;
        private const uint IdDistortion = 132869u;
        private const uint IdDigitalLensOptimizer = 132870u;
        private const uint IdDistortionEffect = 132873u;
        /// <summary>
        /// This ID has its own converter but is in no ID list. A row for IdDistortionEffect appends
        /// this text after the effect text, separated by a space, when both are present.
        /// </summary>
        private const uint IdDistortionEffectAdjustment = 132874u;
        private const uint IdDiffraction = 132875u;
        private const uint IdCopyStamp = 133120u;
        private const uint IdDustDelete = 133121u;
        private const uint IdTotalColorTone = 133376u;
        private const uint IdTotalColorSaturation = 133377u;
        /// <summary>
        /// The eight specific color IDs run from 133392 to 133399 without gaps. Each converter
        /// passes its own constant to IsModifiedSpecificColor, so the eight entries differ only in
        /// title and ID.
        /// </summary>
        private const uint IdSpecificColor1 = 133392u;
        private const uint IdSpecificColor2 = 133393u;
        private const uint IdSpecificColor3 = 133394u;
        private const uint IdSpecificColor4 = 133395u;
        private const uint IdSpecificColor5 = 133396u;
        private const uint IdSpecificColor6 = 133397u;
        private const uint IdSpecificColor7 = 133398u;
        private const uint IdSpecificColor8 = 133399u;
        private const uint IdTrimming = 196864u;
        /// <summary>
        /// The IDs from here to IdGetPartAdjustment are small numbers that also serve as group keys
        /// in PropertyGroupIDListEx. Several groups map to a one-element list of the same number.
        /// For example, group 14 expands to [14], so that ID passes through
        /// ConvertPropertyGroupIDToPropertyID unchanged.
        /// </summary>
        private const uint IdColorAdjustment = 10u;
        private const uint IdLensAdjustment = 11u;
        private const uint IdDPRawOptimizer = 14u;
        private const uint IdHDRProcessMode = 17u;
        private const uint IdClarity = 18u;
        private const uint IdRawMovie = 19u;
        private const uint IdQuickDevelop = 20u;
        /// <summary>
        /// This ID is used only as the first entry of group 11 in PropertyGroupIDListEx. Its
        /// converter returns a single space, so the row carries the lens title with a blank value
        /// and works as a header above the lens rows that follow.
        /// </summary>
        private const uint IdLensAdjustmentGroup = 282u;
        /// <summary>
        /// Group 285 in PropertyGroupIDListEx expands to this ID. Because this ID has a converter,
        /// the CreateDisplayText* methods handle it as a recipe setting and do not read it from the
        /// image.
        /// </summary>
        private const uint IdRawImageResizeMode = 285u;
        private const uint IdGetPartAdjustment = 287u;
        /// <summary>
        /// The Basic IDs do not name recipe fields of their own. Their converters combine several
        /// recipe fields into one line for the grouped lists in PropertyGroupIDListEx.
        /// </summary>
        private const uint IdBasicOrientationArbitraryAngle = 4294901762u;
        /// <summary>
        /// Group 2 in PropertyGroupIDListEx expands to this ID, while PropertyGroupIDList uses the
        /// detailed IdWhiteBalance. Both IDs produce the same value text through the IdWhiteBalance
        /// converter, and the labels differ: LOCAL1335 here and LOCAL0498 for the detailed ID.
        /// </summary>
        private const uint IdBasicWhiteBalance = 4294902017u;
        /// <summary>
        /// This is the first entry of group 15 in PropertyGroupIDListEx. It heads the raw gamma,
        /// linear, contrast, shadow, highlight, tone and saturation rows that follow it in that
        /// list.
        /// </summary>
        private const uint IdBasicPictureStyleParameter = 4294902528u;
        private const uint IdBasicPictureStyle = 4294902529u;
        /// <summary>
        /// The converter for this ID follows the same state and mode rules as IdSharpness. It
        /// leaves out the LOCAL0261_C, LOCAL0262_C and LOCAL0263_C labels, so only the numbers are
        /// shown.
        /// </summary>
        private const uint IdBasicSharpness = 4294902544u;
        private const uint IdBasicAutoLightingOptimizer = 4294903040u;
        /// <summary>
        /// Group 7 in PropertyGroupIDListEx uses this ID to put the Y and C noise reduction values
        /// on one line, followed by the separate IdColorMoireReduction row.
        /// </summary>
        private const uint IdBasicNoiseReduction = 4294903296u;
        /// <summary>
        /// The converter for this ID puts the chromatic aberration text and a labeled color blur
        /// part on one line. Group 11 of PropertyGroupIDListEx lists it after the diffraction row.
        /// </summary>
        private const uint IdBasicAberrationCorrection = 4294903555u;
        /// <summary>
        /// The dust-delete loop registers this ID with the same logic as IdDustDelete and the title
        /// LOCAL1338. Group 13 of PropertyGroupIDListEx lists it after IdCopyStamp.
        /// </summary>
        private const uint IdBasicDustCopyStamp = 4294903809u;
        /// <summary>
        /// The converter for this ID puts peripheral illumination and a labeled distortion part on
        /// one line. It is the last entry of group 11 in PropertyGroupIDListEx.
        /// </summary>
        private const uint IdBasicPeripheralDistortion = 268433154u;

        /// <summary>
        /// 設定値を保持します。
        /// </summary>
        private DSFProcessObject _recipe = null;
        /// <summary>
        /// DAPで視聴中の画像の設定値を保持します。
        /// </summary>
        private DSFProcessObject _processObj = null;

        /// <summary>
        /// 表示されるピクチャースタイルがモノクロ系か判定
        /// </summary>
        public bool IsMonochromePictureStyle
        {
            // Reads the style from _processObj on every access. The result is false when there is
            // no process object or the read fails. Only style value 134 counts as monochrome here.
            get
            {
                bool result = false;
                if (_processObj != null)
                {
                    uint dapPictureStyle = 0u;
                    // The style is read by ID through GetPropertyDataWithID, and the out value is
                    // used only when the call reports success. Because the property is evaluated
                    // on every access, GetDisplayNameText and GetRecipeDisplayText each query the
                    // process object again for the same row.
                    uint ret = _processObj.GetPropertyDataWithID<uint>(IdPictureStyleInfo, out dapPictureStyle);
                    if (DPPMWare.IsOK.Invoke(ret))
                    {
                        result = dapPictureStyle == 134u;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// レシピの名前と表示テキストを格納するDictionary
        /// </summary>
        private Dictionary<uint, DAPRecipeValueConverter> recipeDataDict = new Dictionary<uint, DAPRecipeValueConverter>();

        public string atCaptureColorSpaceString = string.Empty;

        /// <summary>
        /// 表示する設定値のIDリスト
        /// </summary>
        public static readonly List<uint> RecipeIdOrder = new List<uint>
        {
            131073u, 131329u, 131365u, 131366u, 131331u, 131330u, 131333u, 131334u,
            131841u, 131843u, 131851u, 131852u, 131844u, 131845u, 131584u, 131842u,
            131856u, 131857u, 131848u, 131849u, 131850u, 132352u, 69385u, 18u,
            132096u, 132608u, 132609u, 132720u, 10u, 133376u, 133377u,
            133392u, 133393u, 133394u, 133395u, 133396u, 133397u, 133398u, 133399u,
            11u, 132870u, 132875u, 132867u, 132868u, 132866u, 132869u, 132873u, 14u,
            65539u, 196864u, 65538u, 133121u, 133120u, 17u, 66048u, 285u, 287u,
            19u, 20u, 132642u, 132640u, 132641u
        };

        /// <summary>
        /// 各設定のPropertyIDリストを格納するDictionary
        /// </summary>
        public static readonly Dictionary<uint, List<uint>> PropertyGroupIDList = new Dictionary<uint, List<uint>>
        {
            { 1u, new List<uint> { 131073u } },
            { 2u, new List<uint> { 131329u } },
            { 3u, new List<uint> { 131841u, 131843u, 131844u, 131845u } },
            { 4u, new List<uint> { 131856u } },
            { 5u, new List<uint> { 132352u } },
            { 6u, new List<uint> { 132096u } },
            { 7u, new List<uint> { 132608u, 132609u, 132720u } },
            { 10u, new List<uint> { 10u } },
            { 11u, new List<uint> { 11u } },
            { 14u, new List<uint> { 14u } },
            { 12u, new List<uint> { 196864u, 65539u } },
            { 8u, new List<uint> { 65538u } },
            { 13u, new List<uint> { 133120u, 133121u } },
            { 9u, new List<uint> { 66048u } }
        };

        /// <summary>
        /// 各設定のPropertyIDリストを格納するDictionary
        /// </summary>
        public static readonly Dictionary<uint, List<uint>> PropertyGroupIDListEx = new Dictionary<uint, List<uint>>
        {
            { 257u, new List<uint> { 257u } },
            { 258u, new List<uint> { 258u } },
            { 259u, new List<uint> { 259u } },
            { 260u, new List<uint> { 260u } },
            { 261u, new List<uint> { 261u } },
            { 262u, new List<uint> { 262u } },
            { 263u, new List<uint> { 263u } },
            { 264u, new List<uint> { 264u } },
            { 265u, new List<uint> { 265u } },
            { 266u, new List<uint> { 266u } },
            { 267u, new List<uint> { 267u } },
            { 268u, new List<uint> { 268u } },
            { 269u, new List<uint> { 269u } },
            { 270u, new List<uint> { 270u } },
            { 271u, new List<uint> { 271u } },
            { 272u, new List<uint> { 272u } },
            { 273u, new List<uint> { 273u } },
            { 274u, new List<uint> { 274u } },
            { 275u, new List<uint> { 275u } },
            { 276u, new List<uint> { 276u } },
            { 277u, new List<uint> { 277u } },
            { 278u, new List<uint> { 278u } },
            { 279u, new List<uint> { 279u } },
            { 283u, new List<uint> { 283u } },
            { 1u, new List<uint> { 131073u } },
            { 2u, new List<uint> { 4294902017u } },
            { 3u, new List<uint> { 4294902529u } },
            { 15u, new List<uint> { 4294902528u, 131842u, 131584u, 131843u, 131851u, 131852u, 131844u, 131845u } },
            { 4u, new List<uint> { 4294902544u } },
            { 5u, new List<uint> { 4294903040u, 69385u } },
            { 6u, new List<uint> { 132096u } },
            { 7u, new List<uint> { 4294903296u, 132720u } },
            { 10u, new List<uint> { 10u } },
            { 11u, new List<uint> { 282u, 132870u, 132875u, 4294903555u, 268433154u } },
            { 14u, new List<uint> { 14u } },
            { 12u, new List<uint> { 196864u } },
            { 8u, new List<uint> { 4294901762u } },
            { 13u, new List<uint> { 133120u, 4294903809u } },
            { 9u, new List<uint> { 66048u } },
            { 285u, new List<uint> { 285u } },
            { 286u, new List<uint> { 286u } },
            { 287u, new List<uint> { 287u } },
            { 17u, new List<uint> { 17u } },
            { 18u, new List<uint> { 18u } },
            { 19u, new List<uint> { 19u } },
            { 20u, new List<uint> { 20u } }
        };

        /// <summary>
        /// ホワイトバランスの文字列
        /// </summary>
        public static readonly Dictionary<uint, string> WhiteBalanceString = new Dictionary<uint, string>(19)
            {
                { 1u, Resources.LOCAL0283 },
                { 2u, Resources.LOCAL0285 },
                { 3u, Resources.LOCAL0286 },
                { 4u, Resources.LOCAL0287 },
                { 5u, Resources.LOCAL0288 },
                { 8u, Resources.LOCAL0284 },
                { 9u, Resources.LOCAL0289 },
                { 6u, Resources.LOCAL0758 },
                { 15u, Resources.LOCAL0758 },
                { 16u, Resources.LOCAL0758 },
                { 18u, Resources.LOCAL0758 },
                { 19u, Resources.LOCAL0758 },
                { 10u, Resources.LOCAL0759 },
                { 11u, Resources.LOCAL0759 },
                { 12u, Resources.LOCAL0759 },
                { 20u, Resources.LOCAL0759 },
                { 21u, Resources.LOCAL0759 },
                { 4294967295u, Resources.LOCAL0290 },
                { 4294967294u, Resources.LOCAL0290 }
            };

        /// <summary>
        /// ピクチャースタイルの文字列
        /// </summary>
        public static readonly Dictionary<uint, string> PictureStyleString = new Dictionary<uint, string>(6)
            {
                { 129u, Resources.LOCAL0296 },
                { 130u, Resources.LOCAL0297 },
                { 131u, Resources.LOCAL0298 },
                { 132u, Resources.LOCAL0299 },
                { 133u, Resources.LOCAL0300 },
                { 134u, Resources.LOCAL0301 }
            };

        /// <summary>
        /// 調色効果の文字列
        /// </summary>
        public static readonly Dictionary<uint, string> ToningEffectString = new Dictionary<uint, string>(5)
            {
                { 0u, Resources.LOCAL0765 },
                { 1u, Resources.LOCAL0766 },
                { 2u, Resources.LOCAL0767 },
                { 3u, Resources.LOCAL0768 },
                { 4u, Resources.LOCAL0769 }
            };

        /// <summary>
        /// フィルター効果の文字列
        /// </summary>
        public static readonly Dictionary<uint, string> FilterEffectString = new Dictionary<uint, string>(5)
            {
                { 0u, Resources.LOCAL0760 },
                { 1u, Resources.LOCAL0761 },
                { 2u, Resources.LOCAL0762 },
                { 3u, Resources.LOCAL0763 },
                { 4u, Resources.LOCAL0764 }
            };


        /// <summary>
        /// オートライティングオプティマイザの文字列
        /// </summary>
        public static readonly Dictionary<uint, string> AutoLightingOptimizerString = new Dictionary<uint, string>(3)
            {
                { 0u, Resources.LOCAL0292 },
                { 1u, Resources.LOCAL0293 },
                { 2u, Resources.LOCAL0294 }
            };

        /// <summary>
        /// 歪曲収差補正指定の文字列
        /// </summary>
        public static readonly Dictionary<uint, string> DistortionEffectString = new Dictionary<uint, string>(5)
            {
                { 0u, Resources.LOCAL0253 },
                { 1u, Resources.LOCAL0254 },
                { 2u, Resources.LOCAL0255 },
                { 3u, Resources.LOCAL0256 },
                { 4u, Resources.LOCAL0257 }
            };


        /// <summary>
        /// 色空間の文字列
        /// </summary>
        public static readonly Dictionary<uint, string> ColorSpaceString = new Dictionary<uint, string>(6)
            {
                { 1u, Resources.LOCAL0932 },
                { 2u, Resources.LOCAL0933 },
                { 3u, Resources.LOCAL0934 },
                { 4u, Resources.LOCAL0935 },
                { 5u, Resources.LOCAL0936 },
                { 48u, Resources.LOCAL1044 }
            };

        /// <summary>
        /// MP4の色空間の文字列
        /// </summary>
        public static readonly Dictionary<uint, string> RawMovieColorSpaceString = new Dictionary<uint, string>()
        {
            { 80u, Resources.LOCAL1637 },
            { 81u, Resources.LOCAL1638 }
        };

        /// <summary>
        /// RawMovieColorSpaceString + SelnevelLog3
        /// </summary>
        public static readonly Dictionary<uint, string> RawMovieColorSpaceString_SelnevelLog3 = new Dictionary<uint, string>()
        {
            { 80u, Resources.LOCAL1637 },
            { 81u, Resources.LOCAL1638 },
            { 82u, Resources.LOCAL1664 }
        };

        /// <summary>
        /// CRAWの文字列
        /// </summary>
        public static readonly Dictionary<uint, string> CRAWString = new Dictionary<uint, string>(3)
            {
                { 1u, Resources.LOCAL1396 },
                { 2u, Resources.LOCAL1398 },
                { 3u, Resources.LOCAL1397 }
            };

        /// <summary>
        /// 設定名と表示テキストを管理するクラス
        /// </summary>
        public class DAPRecipeDisplayText
        {
            /// <summary>プロパティID</summary>
            public uint PropertyID { get; private set; }
            /// <summary>設定名</summary>
            public string Name { get; private set; }
            /// <summary>設定値を文字列に変換したテキスト</summary>
            public string DisplayText { get; private set; }
            /// <summary>フォーマット化された文字列</summary>
            public string FormatDisplayText { get; private set; }

            /// <summary>
            /// Null or empty text becomes DipsplayEmptyText. A non-empty name is joined to the
            /// value with LOCAL9999, and an empty name leaves only the value.
            /// </summary>
            public DAPRecipeDisplayText(uint id, string name, string text)
            {
                PropertyID = id;
                Name = name;
                // The placeholder is substituted before FormatDisplayText is built, so the
                // formatted line shows the placeholder too. For example, a null text with name N
                // gives N + LOCAL9999 + DipsplayEmptyText.
                DisplayText = text.IsNullOrEmpty() ? DipsplayEmptyText : text;

                // Only an empty name skips the separator. A null name is not equal to
                // string.Empty, so it takes this branch. Concatenating null adds nothing, so the
                // line then starts with LOCAL9999.
                if (this.Name != string.Empty)
                {
                    this.FormatDisplayText = this.Name + Resources.LOCAL9999 + this.DisplayText;
                }
                else
                {
                    this.FormatDisplayText = this.DisplayText;
                }
            }
        }

        /// <summary>
        /// 設定値を文字列化するクラス
        /// </summary>
        public class DAPRecipeValueConverter
        {
            /// <summary>設定値文字列化delegate</summary>
            public Func<DSFProcessObject, DSFProcessObject, string> FuncRecipeValueText;

            /// <summary>設定項目を編集するダイアログに表示するタイトル文字列</summary>
            public string Name { get; private set; }

            public DAPRecipeValueConverter(string name, Func<DSFProcessObject, DSFProcessObject, string> methodRecipeValueText)
            {
                // The delegate is stored as given. GetRecipeValueText handles a null delegate, but
                // GetRecipeDisplayText invokes FuncRecipeValueText directly for some IDs. Every
                // registration in CreateRecipeDataDict supplies a lambda.
                FuncRecipeValueText = methodRecipeValueText;
                Name = name;
            }

            /// <summary>
            /// Returns a non-empty string in every case, because a missing delegate or a null or
            /// empty result becomes DipsplayEmptyText. GetRecipeDisplayText calls
            /// FuncRecipeValueText directly where it needs to tell "no value" apart from real text.
            /// </summary>
            public string GetRecipeValueText(DSFProcessObject recipe, DSFProcessObject processObj = null)
            {
                if (FuncRecipeValueText == null)
                {
                    return DipsplayEmptyText;
                }

                // The recipe comes first and the process object second. Most converters read
                // settings only from the first. The second supplies names that only the process
                // object holds, such as additional white balances and the auto, fine detail and
                // user picture style names.
                var text = FuncRecipeValueText(recipe, processObj);
                if (text.IsNullOrEmpty())
                {
                    text = DipsplayEmptyText;
                }
                return text;
            }
        }

        /// <summary>
        /// These are indexes into the list returned by GetRawGammaDisplayText. MaxPointCount is the
        /// number of points, which is 3.
        /// </summary>
        public enum RawGammaPoint
        {
            BlackPoint,
            MiddlePoint,
            WhitePoint,
            /// <summary>
            /// GetRawGammaDisplayText uses this member as the bound when it fills failed reads with
            /// placeholders. Callers cast the other members to int to index the three-entry list.
            /// </summary>
            MaxPointCount
        }

        /// <summary>
        /// This is the same resource as LOCAL0782, which several converters return directly, so
        /// both show the same text.
        /// </summary>
        public static readonly string DipsplayEmptyText = Resources.LOCAL0782;

        /// <summary>ホワイトバランス補正(ケルビン指定)文字列のフォーマット</summary>
        public static readonly string WhiteBalanceKelvinFormat = "{0} {1:F0}" + Resources.LOCAL0780;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="procObj"></param>
        public DAPRecipeTextManager(DSFRecipe recipe, DSFProcessObject procObj)
        {
            this._recipe = procObj;
            this._processObj = procObj;
            // Fills recipeDataDict once for this instance. Dictionary.Add throws on a duplicate
            // key, so each ID may be registered only once.
            CreateRecipeDataDict();
        }

        /// <summary>
        /// The finalizer runs only if Dispose was never called, because Dispose suppresses
        /// finalization. It passes false, so no managed object is released on the finalizer thread.
        /// </summary>
        ~DAPRecipeTextManager()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after the release stops the finalizer from running
            // Dispose(false) again later for an object that has already been cleaned up.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the object held in _recipe only when Dispose is called explicitly. The
        /// finalizer path touches no managed objects, because they may already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_recipe != null)
                {
                    _recipe.Dispose();
                    // Clearing the field means a second call to Dispose finds null and skips the
                    // release, so calling Dispose twice does not dispose the same object twice.
                    _recipe = null;
                }
            }
        }

        /// <summary>
        /// 引数で渡されたプロパティのリストから、表示テキストのリストを作成します。
        /// </summary>
        /// <param name="paramIDList">プロパティIDのリスト</param>
        /// <param name="gammaSyncMode"></param>
        /// <returns></returns>
        public List<DAPRecipeDisplayText> CreateDisplayTextList(List<uint> paramIDList, bool gammaSyncMode = false)
        {
            // The capacity is only a starting size. Raw gamma adds three rows for one ID, so the
            // list can grow beyond paramIDList.Count. IDs without a converter add nothing, so it
            // can also end up shorter.
            var resultList = new List<DAPRecipeDisplayText>(paramIDList.Count);
            // An ID that has no converter is skipped, so the result can be shorter than
            // paramIDList.
            paramIDList.ForEach(id =>
            {
                if (this.recipeDataDict.ContainsKey(id))
                {
                    if (id != IdRawGamma)
                    {
                        // ForEach runs in list order, so rows keep the order of paramIDList. An ID
                        // listed twice produces two rows, each built from the process object's
                        // current values.
                        resultList.Add(new DAPRecipeDisplayText(id, GetDisplayNameText(id), GetRecipeDisplayText(id)));
                    }
                    else
                    {
                        // Raw gamma expands into three rows that all carry IdRawGamma: black,
                        // middle and white point, each with its own label.
                        var rawGammaText = CreateRawGammaDisplayTextEx(gammaSyncMode);
                        resultList.Add(new DAPRecipeDisplayText(id, Resources.LOCAL0308, rawGammaText[(int)RawGammaPoint.BlackPoint]));
                        resultList.Add(new DAPRecipeDisplayText(id, Resources.LOCAL0309, rawGammaText[(int)RawGammaPoint.MiddlePoint]));
                        resultList.Add(new DAPRecipeDisplayText(id, Resources.LOCAL0310, rawGammaText[(int)RawGammaPoint.WhitePoint]));
                    }
                }
            });
            return resultList;
        }

        /// <summary>
        /// 引数で渡されたプロパティのリストから、表示テキストのリストを作成します
        /// </summary>
        /// <param name="paramIDList">プロパティIDのリスト</param>
        /// <param name="image">視聴中の画像</param>
        /// <param name="gammaSyncMode"></param>
        /// <returns></returns>
        public List<DAPRecipeDisplayText> CreateDisplayTextListInfo(List<uint> paramIDList, DSFImage image, bool gammaSyncMode = false)
        {
            // Unlike CreateDisplayTextListEx, this method skips IDs without a converter and reads
            // nothing from the image. It uses image only for the engine test in the raw gamma
            // branch, so image must be non-null whenever the list contains IdRawGamma.
            var resultList = new List<DAPRecipeDisplayText>(paramIDList.Count);
            paramIDList.ForEach(id =>
            {
                if (this.recipeDataDict.ContainsKey(id))
                {
                    if (id != IdRawGamma)
                    {
                        resultList.Add(new DAPRecipeDisplayText(id, GetDisplayNameText(id), GetRecipeDisplayText(id)));
                    }
                    else
                    {
                        // CreateRawGammaDisplayTextEx returns the three bare values in
                        // RawGammaPoint order. Each row below takes its label from LOCAL0308,
                        // LOCAL0309 or LOCAL0310 and its value from the matching index.
                        var rawGammaText = CreateRawGammaDisplayTextEx(gammaSyncMode);
                        resultList.Add(new DAPRecipeDisplayText(id, Resources.LOCAL0308, rawGammaText[(int)RawGammaPoint.BlackPoint]));

                        // Models that use the Jalletor3 engine show only the black and white points,
                        // and the middle point row is left out.
                        if (!image.IsJalletor3EngineModel)
                        {
                            var num = rawGammaText[(int)RawGammaPoint.MiddlePoint];
                            double dNum = 0;
                            // Removes the sign when the middle point reads as zero after rounding.
                            // For example, 0.001 formats as "+0.00", parses as 0 and is shown as
                            // "0.00". double.TryParse uses the current culture, which matches the
                            // culture string.Format used to produce the text.
                            if (double.TryParse(num, out dNum) && dNum == 0)
                            {
                                num = num.Replace("+", "");
                                num = num.Replace("-", "");
                            }
                            resultList.Add(new DAPRecipeDisplayText(id, Resources.LOCAL0309, num));
                        }

                        resultList.Add(new DAPRecipeDisplayText(id, Resources.LOCAL0310, rawGammaText[(int)RawGammaPoint.WhitePoint]));
                    }
                }
            });
            return resultList;
        }

        /// <summary>
        /// CreateDisplayTextListInfoとほとんど同じ
        /// </summary>
        /// <param name="paramIDList"></param>
        /// <param name="image"></param>
        /// <param name="gammaSyncMode"></param>
        /// <returns></returns>
        public List<DAPRecipeDisplayText> CreateDisplayTextListEx(List<uint> paramIDList, DSFImage image, bool gammaSyncMode = false)
        {
            // Each ID takes one of three paths: raw gamma folded into one row, a converter row, or
            // a file information row read from image. Unlike CreateDisplayTextList, raw gamma
            // never adds more than one row here.
            var resultList = new List<DAPRecipeDisplayText>(paramIDList.Count);
            paramIDList.ForEach(id =>
            {
                if (this.recipeDataDict.ContainsKey(id))
                {
                    // In this variant, raw gamma is one row labeled LOCAL0305 with the points
                    // joined by spaces. Jalletor3 engine models show "black white"; other models show
                    // "black middle white".
                    if (id == IdRawGamma)
                    {
                        // When the process object reports an error or throws,
                        // GetRawGammaDisplayText already returns DipsplayEmptyText in each slot.
                        // That is the same resource as the LOCAL0782 text compared below.
                        var rawGammaText = GetRawGammaDisplayText(gammaSyncMode);
                        string text = string.Empty;
                        if (image.IsJalletor3EngineModel)
                        {
                            string black = rawGammaText[(int)RawGammaPoint.BlackPoint];
                            string white = rawGammaText[(int)RawGammaPoint.WhitePoint];
                            if (black.Length == 0 || black == Resources.LOCAL0782 &&
                                white.Length == 0 || white == Resources.LOCAL0782)
                            {
                                text = Resources.LOCAL0782;
                            }
                            else
                            {
                                // The two points are separated by one space and keep their signs.
                                // For example, a black point of -1 and a white point of 2.5 give
                                // "-1.00 +2.50".
                                text = black + " " + white;
                            }
                        }
                        else
                        {
                            string black = rawGammaText[(int)RawGammaPoint.BlackPoint];
                            string white = rawGammaText[(int)RawGammaPoint.WhitePoint];
                            string middle = rawGammaText[(int)RawGammaPoint.MiddlePoint];
                            if (black.Length == 0 || black == Resources.LOCAL0782 &&
                                middle.Length == 0 || middle == Resources.LOCAL0782 &&
                                white.Length == 0 || white == Resources.LOCAL0782)
                            {
                                text = Resources.LOCAL0782;
                            }
                            else
                            {
                                // 中間点が0のときは、0で+-記号を表示しない。
                                double dMiddle = 0;
                                // Removes the sign when the middle point reads as zero after
                                // rounding. For example, "+0.00" becomes "0.00". Text that does
                                // not parse, such as the empty-value text, is left unchanged.
                                if (double.TryParse(middle, out dMiddle) && dMiddle == 0)
                                {
                                    middle = middle.Replace("+", "");
                                    middle = middle.Replace("-", "");
                                }

                                // Example: a black point of -1, a middle point of 0.001 and a
                                // white point of 2.5 format as "-1.00", "+0.00" and "+2.50". The
                                // middle sign is removed, so the row reads "-1.00 0.00 +2.50".
                                text = black + " " + middle + " " + white;
                            }
                        }

                        // The combined row uses IdRawGamma as its ID and LOCAL0305 as its label,
                        // which is the title registered for the raw gamma converter. A caller
                        // looking for the row by ID therefore finds it under the raw gamma ID.
                        resultList.Add(new DAPRecipeDisplayText(IdRawGamma, Resources.LOCAL0305, text));
                    }
                    else
                    {
                        // This is the general path for every other ID with a converter. Paired
                        // IDs, white balance and distortion effect are still resolved inside
                        // GetDisplayNameText and GetRecipeDisplayText.
                        resultList.Add(new DAPRecipeDisplayText(id, GetDisplayNameText(id), GetRecipeDisplayText(id)));
                    }
                }
                else
                {
                    // IDs that have no converter are read as file information from the image. When
                    // image is null, such IDs produce no row.
                    if (image != null)
                    {
                        // Only one ID is requested, so only the first returned entry is used. Its
                        // key becomes the label.
                        image.GetExifInfoEx(new List<uint>() { id }, out var props, null);
                        if (id == 283u)
                        {
                            resultList.Add(new DAPRecipeDisplayText(id, props[0].Key, props[0].Value));
                        }
                        else
                        {
                            resultList.Add(new DAPRecipeDisplayText(id, props[0].Key, props[0].Value));
                        }
                    }
                }
            });
            return resultList;
        }


        /// <summary>
        /// 処理中のプレビューイメージ(DSFPreviewProcess)の現像設定、exifを取得するメソッド
        /// </summary>
        /// <param name="paramIDList"></param>
        /// <param name="previewProcess"></param>
        /// <param name="image"></param>
        /// <param name="gammaSyncMode"></param>
        /// <returns></returns>
        public List<DAPRecipeDisplayText> CreateDisplayTextListPreviewProcess(List<uint> paramIDList, DSFPreviewProcess previewProcess, DSFImage image, bool gammaSyncMode = false)
        {
            // Works like CreateDisplayTextListEx, but the engine test and the file information
            // come from previewProcess. For most IDs, image is passed along to GetExifInfoEx. IDs
            // without a converter produce no row when previewProcess is null.
            var resultList = new List<DAPRecipeDisplayText>(paramIDList.Count);
            paramIDList.ForEach(id =>
            {
                // 現像設定を取得
                if (this.recipeDataDict.ContainsKey(id))
                {
                    if (id == IdRawGamma)
                    {
                        var rawGammaText = GetRawGammaDisplayText(gammaSyncMode);
                        string text = string.Empty;
                        // previewProcess is read here, before the null check in the file
                        // information branch, so it must be non-null whenever IdRawGamma is
                        // requested.
                        if (previewProcess.IsJalletor3EngineModel)
                        {
                            string black = rawGammaText[(int)RawGammaPoint.BlackPoint];
                            string white = rawGammaText[(int)RawGammaPoint.WhitePoint];
                            if (black.Length == 0 || black == Resources.LOCAL0782 &&
                                white.Length == 0 || white == Resources.LOCAL0782)
                            {
                                text = Resources.LOCAL0782;
                            }
                            else
                            {
                                text = black + " " + white;
                            }
                        }
                        else
                        {
                            string black = rawGammaText[(int)RawGammaPoint.BlackPoint];
                            string white = rawGammaText[(int)RawGammaPoint.WhitePoint];
                            string middle = rawGammaText[(int)RawGammaPoint.MiddlePoint];
                            if (black.Length == 0 || black == Resources.LOCAL0782 &&
                                middle.Length == 0 || middle == Resources.LOCAL0782 &&
                                white.Length == 0 || white == Resources.LOCAL0782)
                            {
                                text = Resources.LOCAL0782;
                            }
                            else
                            {
                                // 中間点が0のときは、0で+-記号を表示しない。
                                double dMiddle = 0;
                                // The middle point is parsed from its formatted text, not from the
                                // raw number, so the sign is removed exactly when the rounded text
                                // reads as zero, as in the CreateDisplayTextListEx branch.
                                if (double.TryParse(middle, out dMiddle) && dMiddle == 0)
                                {
                                    middle = middle.Replace("+", "");
                                    middle = middle.Replace("-", "");
                                }

                                text = black + " " + middle + " " + white;
                            }
                        }

                        resultList.Add(new DAPRecipeDisplayText(IdRawGamma, Resources.LOCAL0305, text));
                    }
                    else if ((GetDisplayNameText(id) == Resources.LOCAL1335) || (GetDisplayNameText(id) == Resources.LOCAL1336))
                    {
                        var recipeText = GetRecipeDisplayText(id);
                        var name = GetDisplayNameText(id);
                        resultList.Add(new DAPRecipeDisplayText(id, name, recipeText));
                    }
                    else
                    {
                        resultList.Add(new DAPRecipeDisplayText(id, GetDisplayNameText(id), GetRecipeDisplayText(id)));
                    }
                }
                else
                {
                    // 現像設定以外はexifを取得
                    if (previewProcess != null)
                    {
                        // props is assigned by whichever GetExifInfoEx call runs below. Each call
                        // requests a single ID.
                        List<KeyValuePair<string, string>> props;
                        // IDs 283 and 285 are read without the image and keep the returned label.
                        // All other file information rows are given an empty name, so
                        // FormatDisplayText shows only the value.
                        if (id == 283u || id == 285u)
                        {
                            // Only props[0] is read, so GetExifInfoEx must return at least one
                            // entry for the requested ID, or the indexing fails.
                            previewProcess.GetExifInfoEx(new List<uint>() { id }, out props, null);
                            resultList.Add(new DAPRecipeDisplayText(id, props[0].Key, props[0].Value));
                        }
                        else
                        {
                            previewProcess.GetExifInfoEx(new List<uint>() { id }, out props, image);
                            resultList.Add(new DAPRecipeDisplayText(id, "", props[0].Value));
                        }
                    }
                }
            });
            return resultList;
        }


        /// <summary>
        /// 引数で渡されたプロパティIDから、Name and ValueのTextを作成します
        /// </summary>
        /// <param name="paramID">プロパティID</param>
        /// <returns>Name and ValueのText</returns>
        public string CreateDisplayText(uint paramID)
        {
            // An unknown ID gives an empty string. A known ID without a value gives the label, the
            // separator and the placeholder. Raw gamma is not expanded here; its converter returns
            // empty text, so IdRawGamma gives LOCAL0305, LOCAL9999 and the placeholder.
            if (false == this.recipeDataDict.ContainsKey(paramID))
            {
                return string.Empty;
            }

            // Picture style returns only its value, without the label and separator.
            if (paramID == IdPictureStyle)
            {
                return GetRecipeDisplayText(paramID);
            }

            // The label and value are joined with LOCAL9999, which is the same separator
            // DAPRecipeDisplayText uses.
            return GetDisplayNameText(paramID) + Resources.LOCAL9999 + GetRecipeDisplayText(paramID);
        }

        /// <summary>
        /// RAWガンマ設定値のTextを作成します
        /// 黒点、中間点、白点の順番でListに格納されています。
        /// </summary>
        /// <returns>黒点、中間点、白点のNameとValueを含んだStringのList</returns>
        public List<string> CreateRawGammaDisplayText(bool syncMode = false)
        {
            // Indexes 0 to 2 follow RawGammaPoint: black, middle and white point.
            var text = GetRawGammaDisplayText(syncMode);
            // Each entry joins the point label, the LOCAL9999 separator and the value, in the same
            // form as FormatDisplayText. For example, a black point of -1.5 gives LOCAL0308 +
            // LOCAL9999 + "-1.50".
            return new List<string>(3)
            {
                Resources.LOCAL0308 + Resources.LOCAL9999 + text[0],
                Resources.LOCAL0309 + Resources.LOCAL9999 + text[1],
                Resources.LOCAL0310 + Resources.LOCAL9999 + text[2],
            };
        }

        /// <summary>
        /// RAWガンマ設定値のTextを作成します
        /// 黒点、中間点、白点の順番でListに格納されています。
        /// </summary>
        /// <returns>黒点、中間点、白点のValueを含んだStringのList</returns>
        public List<string> CreateRawGammaDisplayTextEx(bool syncMode = false)
        {
            var text = GetRawGammaDisplayText(syncMode);
            // The three values are copied into a new list without labels, in RawGammaPoint order.
            // CreateDisplayTextList and CreateDisplayTextListInfo then pair each value with its
            // label.
            return new List<string>(3)
            {
                text[0],
                text[1],
                text[2],
            };
        }

        /// <summary>
        /// 設定名と設定値のDictionaryを生成する
        /// </summary>
        private void CreateRecipeDataDict()
        {
            // No converter lambda refers to the instance. Each one reads only its two arguments,
            // static tables and constants, so the same dictionary works for whatever objects
            // GetRecipeDisplayText passes. Digital exposure shows two decimals with a plus sign
            // for positive values; for example, 0.333 gives "+0.33".
            recipeDataDict.Add(IdDigitalExposure, new DAPRecipeValueConverter(Resources.LOCAL0270, (recipe, processObj) =>
            {
                return recipe == null ? string.Empty : NullableDoubleConvertString(recipe.DigitalExposure, "{0:F2}", true);
            }));
            
            // Registers the same value logic under the detailed ID and the Basic ID, each with its
            // own dialog title. The lambda reads neither textid nor dialogtext, so both entries
            // behave the same.
            for (int i = 0; i < 2; i++)
            {
                uint textid;
                string dialogtext;

                if (i == 0)
                {
                    textid = IdWhiteBalance;
                    dialogtext = Resources.LOCAL0498;
                }
                else
                {
                    textid = IdBasicWhiteBalance;
                    dialogtext = Resources.LOCAL1335;
                }
                recipeDataDict.Add(textid, new DAPRecipeValueConverter(dialogtext, (recipe, processObj) =>
                {
                    if (recipe == null)
                    {
                        return string.Empty;
                    }

                    var wb = recipe.WhiteBalance;
                    if (!wb.HasValue)
                    {
                        return string.Empty;
                    }

                    // The lookup gives no text for a code that is not in WhiteBalanceString. Such
                    // a code then goes to the switch below, which covers 23, 0 and 255.
                    string result = WhiteBalanceString.GetValueOrDefault(wb.Value);

                    if (!result.IsNullOrEmpty())
                    {
                        // Code 9 appends the color temperature using WhiteBalanceKelvinFormat. For
                        // example, 5200.4 appears as the table text followed by " 5200" and the
                        // LOCAL0780 suffix.
                        if (wb.Value == 9u)
                        {
                            result = string.Format(WhiteBalanceKelvinFormat, result, recipe.ColorTemperature);
                        }
                    }
                    else
                    {
                        result = string.Empty;
                        // Codes that are not in WhiteBalanceString are resolved here. Code 23
                        // takes its name from the additional white balance list, 0 uses the auto
                        // text and 255 uses the at-capture text. Any other code gives empty text.
                        switch (wb.Value)
                        {
                            case 23u:
                                // Code 23 needs the process object for its name. Without one the
                                // white balance text is empty, and GetRecipeDisplayText then shows
                                // the placeholder and appends no shift.
                                if (processObj == null)
                                {
                                    return string.Empty;
                                }

                                // If IsError reports a failed read, the converter returns empty
                                // text here. On success, whiteBalances holds pairs whose Item1 is
                                // compared with the white balance code and whose Item2 is the name
                                // shown.
                                if (DPPMWare.IsError.Invoke(processObj.GetAdditionalWhiteBalances(out List<Tuple<uint, string>> whiteBalances)))
                                {
                                    return string.Empty;
                                }

                                // The nullable wb is compared with the uint key. A code that is
                                // not in the list gives empty text instead of a name.
                                var additional = whiteBalances.FirstOrDefault(item => item.Item1 == wb);
                                if (additional == null)
                                {
                                    return string.Empty;
                                }

                                result = additional.Item2;
                                break;
                            case 0u:
                                // Code 0 is not in WhiteBalanceString, so the auto text always
                                // comes from GetWhiteBalanceAutoString. That method returns
                                // LOCAL0282, or LOCAL1101 when code 23 is among the additional
                                // white balances.
                                result = GetWhiteBalanceAutoString(processObj);
                                break;
                            case 255u:
                                // Code 255 shows the string read for IdCameraWhiteBalance, wrapped
                                // by Parenthesis(). If the read fails or processObj is null, it
                                // shows LOCAL0253 in parentheses.
                                result = GetWhiteBalanceAtCaptureString(processObj);
                                break;
                        }
                    }
                    return result;
                }));
            }

            recipeDataDict.Add(IdWhiteBalanceShift, new DAPRecipeValueConverter(string.Empty, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }

                var ab = recipe.WhiteBalanceShiftAB;
                var gm = recipe.WhiteBalanceShiftGM;

                if (!ab.HasValue || !gm.HasValue)
                {
                    return string.Empty;
                }

                // Example: ab = -1.5 and gm = 2.0 give "B1.5 G2.0". When gm is zero, the result
                // keeps the trailing space, as in "B1.5 ".
                var AB = string.Empty;
                // Nulls were already excluded above, so this test is true only for a non-zero
                // value. A zero axis adds nothing, so a shift of 0 and 0 gives empty text.
                if (ab != 0)
                {
                    AB += (ab < 0 ? "B" : "A") + $"{Math.Abs(ab.Value):F1} ";
                }

                var GM = string.Empty;
                if (gm != 0)
                {
                    // A negative gm gives M and a positive gm gives G, followed by the absolute
                    // value with one decimal. For example, gm = -0.5 gives "M0.5".
                    GM += (gm < 0 ? "M" : "G") + $"{Math.Abs(gm.Value):F1}";
                }

                return AB + GM;
            }));

            for (int i = 0; i < 2; i++)
            {
                uint textid;
                string dialogtext;

                if (i == 0)
                {
                    textid = IdPictureStyle;
                    dialogtext = Resources.LOCAL0499;
                }
                else
                {
                    textid = IdBasicPictureStyle;
                    dialogtext = Resources.LOCAL1336;
                }
                recipeDataDict.Add(textid, new DAPRecipeValueConverter(dialogtext, (recipe, processObj) =>
                {
                    if (recipe == null)
                    {
                        return string.Empty;
                    }

                    var ps = recipe.PictureStyle;
                    if (!ps.HasValue)
                    {
                        // A missing style returns null, not string.Empty. GetRecipeDisplayText
                        // turns both results into empty text for the picture style IDs, so they
                        // behave the same there.
                        return null;
                    }

                    var text = PictureStyleString.GetValueOrDefault(ps.Value);
                    if (text.IsNullOrEmpty())
                    {
                        text = string.Empty;
                        // Codes that are not in PictureStyleString are resolved here. 240 uses the
                        // at-capture info and 135 and 136 use names from processObj. 255 uses the
                        // recipe's file name wrapped by Bracket(). 33 to 35 use the user style
                        // name wrapped by Parenthesis(). Any other code gives empty text.
                        switch (ps.Value)
                        {
                            case 240u:
                                // GetPictureStyleAtCaptureInfo wraps its result with Parenthesis()
                                // on every path, so code 240 always shows parenthesized text, even
                                // when processObj is null.
                                text = GetPictureStyleAtCaptureInfo(processObj);
                                break;
                            case 135u:
                                // The null-conditional read gives null when processObj is null, so
                                // the auto style then counts as missing and the converter returns
                                // null.
                                var auto = processObj?.AdditionalAutoPictureStyleString;
                                if (auto == null)
                                {
                                    return null;
                                }
                                text = auto;
                                break;
                            case 136u:
                                var fineDetail = processObj?.AdditionalFineDetailPictureStyleString;
                                if (fineDetail == null)
                                {
                                    return null;
                                }
                                text = fineDetail;
                                break;
                            case 255u:
                                // For code 255 the name comes only from recipe. Cases 33 to 35 try
                                // processObj first and fall back to recipe.
                                var filePath = recipe.AdditionalFilePictureStyleString;
                                if (filePath == null)
                                {
                                    return null;
                                }
                                text = filePath.Bracket();
                                break;
                            case 33u:
                            case 34u:
                            case 35u:
                                string userSettingName = processObj?.AdditionalUserPictureStyleString;
                                if (userSettingName == null)
                                {
                                    // ViewされているDSFImageから取得できない場合はrecipe引数から取得する
                                    userSettingName = recipe.AdditionalUserPictureStyleString;
                                    if (userSettingName == null)
                                    {
                                        return null;
                                    }
                                }
                                text = userSettingName.Parenthesis();
                                break;
                        }
                    }

                    return text;
                }));
            }

            recipeDataDict.Add(IdBasicPictureStyleParameter, new DAPRecipeValueConverter(Resources.LOCAL1340, (recipe, processObj) =>
            {
                // Returns a single space, not an empty string, so the value survives the
                // IsNullOrEmpty checks. The row then shows only the group name instead of the
                // empty-value text.
                return " ";
            }));

            // Contrast, and the highlight, shadow, tone and saturation values below it, use one
            // decimal and a plus sign for positive values. For example, 2 gives "+2.0", -1 gives
            // "-1.0" and 0 gives "0.0".
            recipeDataDict.Add(IdContrast, new DAPRecipeValueConverter(Resources.LOCAL0313, (recipe, processObj) =>
            {
                return recipe == null ? string.Empty : NullableDoubleConvertString(recipe.Contrast, "{0:F1}", true);
            }));

            recipeDataDict.Add(IdHilightCorrect, new DAPRecipeValueConverter(Resources.LOCAL0314, (recipe, processObj) =>
            {
                return recipe == null ? string.Empty : NullableDoubleConvertString(recipe.HilightCorrect, "{0:F1}", true);
            }));
            recipeDataDict.Add(IdShadowCorrect, new DAPRecipeValueConverter(Resources.LOCAL0315, (recipe, processObj) =>
            {
                return recipe == null ? string.Empty : NullableDoubleConvertString(recipe.ShadowCorrect, "{0:F1}", true);
            }));
            recipeDataDict.Add(IdColorTone, new DAPRecipeValueConverter(Resources.LOCAL0316, (recipe, processObj) =>
            {
                return recipe == null ? string.Empty : NullableDoubleConvertString(recipe.ColorTone, "{0:F1}", true);
            }));
            recipeDataDict.Add(IdColorSaturation, new DAPRecipeValueConverter(Resources.LOCAL0317, (recipe, processObj) =>
            {
                return recipe == null ? string.Empty : NullableDoubleConvertString(recipe.ColorSaturation, "{0:F1}", true);
            }));
            recipeDataDict.Add(IdFilterEffect, new DAPRecipeValueConverter(Resources.LOCAL0318, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                // Filter and toning values are uint codes. Each is looked up in its own table,
                // FilterEffectString or ToningEffectString, and a missing value returns null
                // before the lookup.
                uint? val = recipe.FilterEffect;
                if (!val.HasValue)
                {
                    return null;
                }

                // A code that is not in FilterEffectString gives no text, and GetRecipeValueText
                // then shows the placeholder.
                return FilterEffectString.GetValueOrDefault(val.Value);
            }));

            recipeDataDict.Add(IdToningEffect, new DAPRecipeValueConverter(Resources.LOCAL0319, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                uint? val = recipe.ToningEffect;
                if (!val.HasValue)
                {
                    return null;
                }

                return ToningEffectString.GetValueOrDefault(val.Value);
            }));
            recipeDataDict.Add(IdLinear, new DAPRecipeValueConverter(Resources.LOCAL0306, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var tLinear = recipe.Linear;
                if (!tLinear.HasValue)
                {
                    return null;
                }

                // Any value other than 1, including 0, is shown as LOCAL0779.
                if (tLinear != 1)
                {
                    return Resources.LOCAL0779;
                }
                else
                {
                    return Resources.LOCAL0778;
                }
            }));
            recipeDataDict.Add(IdAtCaptureUserGamma, new DAPRecipeValueConverter(Resources.LOCAL1304, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var tGamma = recipe.AtCaptureUserGamma;
                if (!tGamma.HasValue)
                {
                    return null;
                }

                // Uses the same mapping as the linear converter: 1 gives LOCAL0778 and any other
                // value gives LOCAL0779. The row wording stays consistent whichever of the two
                // fields GetRecipeDisplayText picks.
                if (tGamma != 1)
                {
                    return Resources.LOCAL0779;
                }
                else
                {
                    return Resources.LOCAL0778;
                }
            }));
            recipeDataDict.Add(IdSharpness, new DAPRecipeValueConverter(Resources.LOCAL0259, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }

                var state = recipe.SharpnessState;
                if (!state.HasValue)
                {
                    return null;
                }

                // LOCAL0779 is the same text BoolConvertStringONOFF gives for false. It is kept
                // when SharpnessState is false, and also for a mode other than 0 or 1.
                var text = Resources.LOCAL0779;
                if (state.Value == true)
                {
                    uint? mode = recipe.SharpnessMode;
                    if (!mode.HasValue)
                    {
                        return null;
                    }
                    // Mode 0 shows one strength value and mode 1 shows level, frequency and
                    // threshold. Any other mode keeps LOCAL0779. If Sharpness is null in mode 0,
                    // the interpolation produces only the prefix.
                    if (mode.Value == 0u)
                    {
                        text = $"{Resources.LOCAL0261_C}{recipe.Sharpness:F1}";
                    }
                    else if (mode.Value == 1u)
                    {
                        // Level and frequency carry a trailing space from their format, so the
                        // next label follows after a gap. For example, 3, 2 and 1 give LOCAL0261_C
                        // + "3.0 " + LOCAL0262_C + "2.0 " + LOCAL0263_C + "1.0".
                        var level = NullableDoubleConvertString(recipe.SharpnessLevel, "{0:F1} ", false);
                        var frequency = NullableDoubleConvertString(recipe.SharpnessFrequency, "{0:F1} ", false);
                        var threshold = NullableDoubleConvertString(recipe.SharpnessThreshold, "{0:F1}", false);
                        // If any one of the three parts is missing, the whole value is missing,
                        // and the row shows the placeholder instead of a partial set.
                        if (level == null || frequency == null || threshold == null)
                        {
                            return null;
                        }
                        text = Resources.LOCAL0261_C + level + Resources.LOCAL0262_C + frequency + Resources.LOCAL0263_C + threshold;
                    }
                }

                return text;
            }));
            recipeDataDict.Add(IdBasicSharpness, new DAPRecipeValueConverter(Resources.LOCAL0259, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }

                var state = recipe.SharpnessState;
                if (!state.HasValue)
                {
                    return null;
                }

                var text = Resources.LOCAL0779;
                if (state.Value == true)
                {
                    uint? mode = recipe.SharpnessMode;
                    if (!mode.HasValue)
                    {
                        return null;
                    }
                    if (mode.Value == 0u)
                    {
                        // Mode 0 shows the bare strength without the LOCAL0261_C prefix. For
                        // example, 4 gives "4.0". A null Sharpness interpolates as empty text and
                        // so ends up as the placeholder.
                        text = $"{recipe.Sharpness:F1}";
                    }
                    else if (mode.Value == 1u)
                    {
                        var level = NullableDoubleConvertString(recipe.SharpnessLevel, "{0:F1} ", false);
                        var frequency = NullableDoubleConvertString(recipe.SharpnessFrequency, "{0:F1} ", false);
                        var threshold = NullableDoubleConvertString(recipe.SharpnessThreshold, "{0:F1}", false);
                        if (level == null || frequency == null || threshold == null)
                        {
                            return null;
                        }
                        // The pieces carry their own trailing spaces from the format. For example,
                        // 3, 2 and 1 give "3.0 2.0 1.0".
                        text = level + frequency + threshold;
                    }
                }

                return text;
            }));
            recipeDataDict.Add(IdToneCurve, new DAPRecipeValueConverter(Resources.LOCAL0500, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }

                // A null result means the modification state is unknown, and the converter returns
                // null before the file type is checked.
                var modified = recipe.ToneCurveIsModified();
                if (!modified.HasValue)
                {
                    return null;
                }

                var text = Resources.LOCAL0782;
                // Movie files always show LOCAL0782 for the tone curve, whether it was modified or
                // not.
                if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                {
                    // modified has a value here, so comparing it with true picks LOCAL0501 for a
                    // modified curve and LOCAL0502 for an unmodified one.
                    text = modified == true ? Resources.LOCAL0501 : Resources.LOCAL0502;
                }

                return text;
            }));

            for (int i = 0; i < 2; i++)
            {
                uint paramID;
                string paramText;
                if (i == 0)
                {
                    paramID = IdAutoLightingOptimizer;
                    paramText = Resources.LOCAL0291;
                }
                else
                {
                    paramID = IdBasicAutoLightingOptimizer;
                    paramText = Resources.LOCAL1337;
                }
                recipeDataDict.Add(paramID, new DAPRecipeValueConverter(paramText, (recipe, processObj) =>
                {
                    if (recipe == null)
                    {
                        return string.Empty;
                    }

                    var optState = recipe.AutoLightingOptimizerState;
                    if (!optState.HasValue)
                    {
                        return null;
                    }

                    // When the optimizer is off, or the file is a movie, the row shows LOCAL0782.
                    // A value that is not in AutoLightingOptimizerString gives null, which is
                    // shown as the placeholder.
                    var text = Resources.LOCAL0782;
                    if (optState.Value == true)
                    {
                        var optVal = recipe.AutoLightingOptimizer;
                        if (!optVal.HasValue)
                        {
                            return null;
                        }

                        if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                        {
                            text = AutoLightingOptimizerString.GetValueOrDefault(optVal.Value);
                        }
                    }

                    return text;
                }));
            }
            recipeDataDict.Add(IdFaceReLighting, new DAPRecipeValueConverter(Resources.LOCAL1635, (recipe, processObj) =>
            {
                // BoolConvertStringONOFF returns null for a missing flag, and GetRecipeValueText
                // then shows the placeholder.
                return recipe == null ? string.Empty : BoolConvertStringONOFF(recipe.FaceReLighting);
            }));

            recipeDataDict.Add(IdYNoiseReduction, new DAPRecipeValueConverter(Resources.LOCAL0268, (recipe, processObj) =>
            {
                // Noise reduction values use one decimal and no plus sign. For example, 2 gives
                // "2.0".
                return recipe == null ? string.Empty : NullableDoubleConvertString(recipe.YNoiseReduction, "{0:F1}", false);
            }));
            recipeDataDict.Add(IdCNoiseReduction, new DAPRecipeValueConverter(Resources.LOCAL0269, (recipe, processObj) =>
            {
                return recipe == null ? string.Empty : NullableDoubleConvertString(recipe.CNoiseReduction, "{0:F1}", false);
            }));
            recipeDataDict.Add(IdBasicNoiseReduction, new DAPRecipeValueConverter(Resources.LOCAL1339, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                // Example: Y = 2 and C = 3.5 give "2.0 3.5". A missing Y leaves only the C text,
                // and a missing C leaves "2.0 ".
                string ret = NullableDoubleConvertString(recipe.YNoiseReduction, "{0:F1}", false);
                if (ret != null)
                {
                    ret = ret + " ";
                }
                string ret2 = NullableDoubleConvertString(recipe.CNoiseReduction, "{0:F1}", false);
                // Concatenating two nulls gives empty text, so when both values are missing the
                // row shows the placeholder.
                return ret + ret2;
            }));
            recipeDataDict.Add(IdColorMoireReduction, new DAPRecipeValueConverter(Resources.LOCAL1303, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var state = recipe.ColorMoireReductionState;
                if (!state.HasValue)
                {
                    return null;
                }
                string text = Resources.LOCAL0779;
                if (state.Value == true)
                {
                    var stength = recipe.ColorMoireReductionStrength;
                    if (!stength.HasValue)
                    {
                        return null;
                    }
                    // The strength is printed with its default formatting, with no sign and no
                    // fixed number of decimals.
                    text = $"{stength.Value}";
                }
                return text;
            }));
            recipeDataDict.Add(IdPeripheralIllumination, new DAPRecipeValueConverter(Resources.LOCAL0246, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var state = recipe.PeripheralIlluminationState;
                if (!state.HasValue)
                {
                    return null;
                }

                string text = Resources.LOCAL0779;
                if (state.Value == true)
                {
                    // When the state is on but the value is missing, the null result becomes the
                    // placeholder instead of LOCAL0779.
                    text = NullableDoubleConvertString(recipe.PeripheralIllumination, "{0:F1}", false);
                }
                return text;
            }));

            recipeDataDict.Add(IdChromaticAberration, new DAPRecipeValueConverter(Resources.LOCAL0247, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var state = recipe.ChromaticAberrationState;
                if (!state.HasValue)
                {
                    return null;
                }
                // The correction value must exist even when the state is off, otherwise the row
                // shows no value.
                var correctionval = recipe.ChromaticAberration;
                if (!correctionval.HasValue)
                {
                    return null;
                }
                string text = Resources.LOCAL0779;
                if (state.Value == true)
                {
                    // The correction value is unsigned, while the R and B adjustments get a plus
                    // sign when they are positive. The trailing spaces in the formats keep each
                    // number apart from the label that follows it.
                    var correction = NullableDoubleConvertString(recipe.ChromaticAberration, "{0:F1} ", false);
                    var adjustR = NullableDoubleConvertString(recipe.ChromaticAberrationAdjustR, "{0:F1} ", true);
                    var adjustB = NullableDoubleConvertString(recipe.ChromaticAberrationAdjustB, "{0:F1}", true);
                    if (correction == null || adjustR == null || adjustB == null)
                    {
                        return null;
                    }
                    // The R and B adjustments are signed and follow their LOCAL0248 and LOCAL0249
                    // labels. For example, 1, -0.5 and 0.3 give "1.0 " + LOCAL0248 + "-0.50"…
                    // formatted with F1, that is "-0.5 ", then LOCAL0249 + "+0.3".
                    text = correction + Resources.LOCAL0248 + adjustR + Resources.LOCAL0249 + adjustB;
                }

                return text;
            }));

            recipeDataDict.Add(IdColorBlur, new DAPRecipeValueConverter(Resources.LOCAL0250, (recipe, processObj) =>
            {
                // Only the color blur flag is shown here. The combined aberration line uses the
                // same mapping but replaces a missing flag with LOCAL0782.
                return recipe == null ? string.Empty : BoolConvertStringONOFF(recipe.ColorBlur);
            }));

            recipeDataDict.Add(IdBasicAberrationCorrection, new DAPRecipeValueConverter(Resources.LOCAL0247, (recipe, processObj) =>
            {
                string ret1 = string.Empty;
                if (recipe == null)
                {
                    // Even without a recipe, this converter returns the full two-part text with
                    // placeholders, so the color blur part of the line is always present.
                    ret1 = Resources.LOCAL0782
                        + " " + Resources.LOCAL0250 + Resources.LOCAL9999 + Resources.LOCAL0782;
                    return ret1;
                }
                var chr_act = recipe.ChromaticAberrationState;
                if (!chr_act.HasValue)
                {
                    ret1 = Resources.LOCAL0782
                        + " " + Resources.LOCAL0250 + Resources.LOCAL9999 + Resources.LOCAL0782;
                    return ret1;

                }
                // The aberration part starts as LOCAL0779, which is kept when the state is off.
                // The color blur part is then appended after a space, with its own LOCAL0250 label
                // and the LOCAL9999 separator.
                ret1 = Resources.LOCAL0779;
                if (chr_act.Value == true)
                {
                    var correction = NullableDoubleConvertString(recipe.ChromaticAberration, "{0:F1} ", false);
                    var adjustR = NullableDoubleConvertString(recipe.ChromaticAberrationAdjustR, "{0:F1} ", true);
                    var adjustB = NullableDoubleConvertString(recipe.ChromaticAberrationAdjustB, "{0:F1}", true);
                    if (correction == null || adjustR == null || adjustB == null)
                    {
                        // Unlike the case with no recipe, a missing correction part returns null.
                        // The whole value, including the color blur part, then becomes the
                        // placeholder.
                        return null;
                    }
                    ret1 = correction + Resources.LOCAL0248 + adjustR + Resources.LOCAL0249 + adjustB;
                }

                // A missing color blur value is shown as LOCAL0782 instead of leaving the part
                // blank.
                string ret2 = BoolConvertStringONOFF(recipe.ColorBlur);
                if (ret2 == string.Empty)
                {
                    ret2 = Resources.LOCAL0782;
                }
                ret1 = ret1
                + " " + Resources.LOCAL0250 + Resources.LOCAL9999 + ret2;
                return ret1;

            }));

            recipeDataDict.Add(IdDistortion, new DAPRecipeValueConverter(Resources.LOCAL0251, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var state = recipe.DistortionState;
                if (!state.HasValue)
                {
                    return null;
                }

                var text = Resources.LOCAL0779;
                if (state.Value == true)
                {
                    // When the state is on, the distortion amount has one decimal and no sign. A
                    // missing amount gives null and so the placeholder.
                    text = NullableDoubleConvertString(recipe.Distortion, "{0:F1}", false);
                }
                return text;
            }));

            //---------------
            // 周辺光量補正 and 歪曲収差
            //---------------
            recipeDataDict.Add(IdBasicPeripheralDistortion, new DAPRecipeValueConverter(Resources.LOCAL0246, (recipe, processObj) =>
            {
                string ret = string.Empty;
                if (recipe == null)
                {
                    // Without a recipe, the combined line still shows both parts with
                    // placeholders.
                    ret = Resources.LOCAL0782
                        + " " + Resources.LOCAL0251 + Resources.LOCAL9999 + Resources.LOCAL0782;
                    return ret;
                }
                var peri_act = recipe.PeripheralIlluminationState;
                if (!peri_act.HasValue)
                {
                    ret = Resources.LOCAL0782
                        + " " + Resources.LOCAL0251 + Resources.LOCAL9999 + Resources.LOCAL0782;
                    return ret;

                }
                ret = Resources.LOCAL0779;
                if (peri_act.Value == true)
                {
                    // When peripheral illumination is on but has no value, ret is null and the
                    // concatenation below treats it as empty.
                    ret = NullableDoubleConvertString(recipe.PeripheralIllumination, "{0:F1}", false);
                }

                var dist_act = recipe.DistortionState;
                if (!dist_act.HasValue)
                {
                    // A missing distortion state drops the whole line, even though the peripheral
                    // part was already built, and the row shows the placeholder.
                    return null;
                }
                string ret2 = Resources.LOCAL0779;
                if (dist_act.Value == true)
                {
                    ret2 = NullableDoubleConvertString(recipe.Distortion, "{0:F1}", false);
                }

                // Example: peripheral illumination on at 2 and distortion off give "2.0 " +
                // LOCAL0251 + LOCAL9999 + LOCAL0779.
                ret = ret + " " + Resources.LOCAL0251 + Resources.LOCAL9999 + ret2;

                return ret;
            }));

            recipeDataDict.Add(IdDistortionEffect, new DAPRecipeValueConverter(Resources.LOCAL0252, (recipe, processObj) =>
            {
                // Converters follow one convention. They return string.Empty when there is no
                // recipe and null when the property has no value. GetRecipeValueText and
                // DAPRecipeDisplayText turn both results into DipsplayEmptyText.
                if (recipe == null)
                {
                    return string.Empty;
                }
                var val = recipe.DistortionEffect;
                if (!val.HasValue)
                {
                    return null;
                }

                return DistortionEffectString.GetValueOrDefault(val.Value);
            }));

            recipeDataDict.Add(IdDistortionEffectAdjustment, new DAPRecipeValueConverter(Resources.LOCAL0252, (recipe, processObj) =>
            {
                // No plus sign is added, so a positive adjustment such as 1 appears as "1.0".
                // GetRecipeDisplayText joins it after the effect text.
                return recipe == null ? string.Empty : NullableDoubleConvertString(recipe.DistortionEffectAdjustment, "{0:F1}", false);
            }));

            recipeDataDict.Add(IdDigitalLensOptimizer, new DAPRecipeValueConverter(Resources.LOCAL0245, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                // When the DL optimizer is in its normal state, this row shows LOCAL0778 before
                // the regular optimizer state is read.
                if (recipe.DLDigitalLensOptimizerState_Normal == true)
                {
                    return Resources.LOCAL0778;
                }
                var state = recipe.DigitalLensOptimizerState;
                if (!state.HasValue)
                {
                    return null;
                }
                var val = recipe.DigitalLensOptimizer;
                if (!val.HasValue)
                {
                    return null;
                }
                string text = Resources.LOCAL0779;
                if (state.Value == true && val.HasValue)
                {
                    // When the state is on, the value has one decimal and no sign. For example, 50
                    // gives "50.0".
                    text = NullableDoubleConvertString(recipe.DigitalLensOptimizer, "{0:F1}", false);
                }

                return text;
            }));

            recipeDataDict.Add(IdDiffraction, new DAPRecipeValueConverter(Resources.LOCAL1159, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                // When the DL optimizer's diffraction state is set, this row shows LOCAL0778
                // regardless of Diffraction.
                if (recipe.DLDigitalLensOptimizerState_Diffraction == true)
                {
                    return Resources.LOCAL0778;
                }

                // Otherwise the Diffraction flag goes through BoolConvertStringONOFF, so a missing
                // flag gives null and the placeholder.
                return BoolConvertStringONOFF(recipe.Diffraction);
            }));

            recipeDataDict.Add(IdOrientation, new DAPRecipeValueConverter(Resources.LOCAL0544, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var val = recipe.Orientation;
                // "{0}" prints the value without a fixed number of decimals. For example, 90
                // followed by the LOCAL0506 suffix.
                var text = NullableDoubleConvertString(val, "{0}", false);
                // A missing orientation returns null before the suffix is added, so LOCAL0506
                // never appears without a number in front of it.
                if (text == null)
                {
                    return null;
                }

                return text + Resources.LOCAL0506;
            }));
            recipeDataDict.Add(IdArbitraryAngle, new DAPRecipeValueConverter(Resources.LOCAL0776, (recipe, processObj) =>
            {
                // The angle has two decimals and a plus sign when positive. For example, 1.5 gives
                // "+1.50" and -0.25 gives "-0.25".
                return recipe == null ? string.Empty : NullableDoubleConvertString(recipe.ArbitraryAngle, "{0:F2}", true);
            }));
            recipeDataDict.Add(IdBasicOrientationArbitraryAngle, new DAPRecipeValueConverter(Resources.LOCAL1331, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var val = recipe.Orientation;
                // Example: orientation 90 and angle 1.5 give "90" + LOCAL0506 + " +1.50". A
                // missing orientation leaves only the angle.
                string ret = NullableDoubleConvertString(val, "{0}", false);
                if (ret != null)
                {
                    ret = ret + Resources.LOCAL0506;
                    ret = ret + " ";
                }
                string ret2 = NullableDoubleConvertString(recipe.ArbitraryAngle, "{0:F2}", true);
                // If both values are missing, null plus null gives empty text, and the row shows
                // the placeholder.
                return ret + ret2;
            }));

            recipeDataDict.Add(IdTrimming, new DAPRecipeValueConverter(Resources.LOCAL0349, (recipe, processObj) =>
            {
                var text = string.Empty;
                if (recipe == null)
                {
                    return string.Empty;
                }
                // Movie files keep the empty text and so show the placeholder. Still images show
                // whether trimming was modified, through BoolConvertStringONOFF.
                if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                {
                    text = BoolConvertStringONOFF(recipe.TrimmingIsModified());
                }
                return text;
            }));

            for (int i = 0; i < 2; i++)
            {
                uint paramID;
                string paramText;
                if (i == 0)
                {
                    paramID = IdDustDelete;
                    paramText = Resources.LOCAL0957;
                }
                else
                {
                    paramID = IdBasicDustCopyStamp;
                    paramText = Resources.LOCAL1338;
                }
                recipeDataDict.Add(paramID, new DAPRecipeValueConverter(paramText, (recipe, processObj) =>
                {
                    if (recipe == null)
                    {
                        return string.Empty;
                    }

                    var state = recipe.DustDeleteData;
                    if (!state.HasValue)
                    {
                        // A missing dust-delete value has its own text, LOCAL0829, instead of the
                        // usual null placeholder.
                        return Resources.LOCAL0829;
                    }

                    // Only the value 1 gives LOCAL0830, and every other value gives LOCAL0831.
                    if (state.Value != 1)
                    {
                        return Resources.LOCAL0831;
                    }
                    return Resources.LOCAL0830;
                }));
            }

            recipeDataDict.Add(IdCopyStamp, new DAPRecipeValueConverter(Resources.LOCAL0507, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var state = recipe.CopyStampData;
                if (!state.HasValue)
                {
                    return null;
                }

                // Only the value 1 gives LOCAL0778. Any other value, including 0, gives LOCAL0779.
                if (state.Value != 1)
                {
                    return Resources.LOCAL0779;
                }
                return Resources.LOCAL0778;
            }));
            recipeDataDict.Add(IdColorSpace, new DAPRecipeValueConverter(Resources.LOCAL0777, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }

                uint? val = recipe.ColorSpace;
                if (!val.HasValue)
                {
                    return null;
                }

                var text = string.Empty;

                uint dp_option = 0u;
                // When the DpOptions property of the recipe reads 1, LOCAL1445 is shown before the
                // color space code is considered.
                uint ret = recipe.GetPropertyDataWithID<uint>(IdDpOptions, out dp_option);
                if (DPPMWare.IsOK.Invoke(ret) && dp_option == 1u)
                {
                    text = Resources.LOCAL1445;
                }
                else if (!recipe.IsMovieFile)
                {
                    // For a still image, a code that is not in ColorSpaceString shows LOCAL0782. A
                    // movie file without the DpOptions text keeps empty text, which
                    // GetRecipeValueText also turns into the placeholder.
                    text = ColorSpaceString.GetValueOrDefault(val.Value) ?? Resources.LOCAL0782;
                }

                return text;
            }));

            recipeDataDict.Add(IdRawImageResizeMode, new DAPRecipeValueConverter(Resources.LOCAL1399, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }

                uint? val = recipe.RawImageResizeMode;
                if (!val.HasValue)
                {
                    return null;
                }

                // A code that is not in CRAWString shows LOCAL0782 instead of null.
                return CRAWString.GetValueOrDefault(val.Value) ?? Resources.LOCAL0782;
            }));

            recipeDataDict.Add(IdGetPartAdjustment, new DAPRecipeValueConverter(Resources.LOCAL1405, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }

                var state = recipe.GetPartAdjustmentData;
                if (!state.HasValue)
                {
                    return null;
                }

                // Only the value 1 gives LOCAL0778. Every other stored value gives LOCAL0779.
                if (state.Value != 1)
                {
                    return Resources.LOCAL0779;
                }
                return Resources.LOCAL0778;
            }));

            recipeDataDict.Add(IdHDRProcessMode, new DAPRecipeValueConverter(Resources.LOCAL1441, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var mode = recipe.HDRProcessMode;
                if (!mode.HasValue)
                {
                    return null;
                }

                // Only mode 1 gives LOCAL1443, and every other value gives LOCAL1442.
                if (mode.Value != 1)
                {
                    return Resources.LOCAL1442;
                }
                else
                {
                    return Resources.LOCAL1443;
                }
            }));
            recipeDataDict.Add(IdClarity, new DAPRecipeValueConverter(Resources.LOCAL1523, (recipe, processObj) =>
            {
                // ClarityString is passed through unchanged. A null or empty string becomes the
                // placeholder in GetRecipeValueText.
                return recipe == null ? string.Empty : recipe.ClarityString;
            }));
            recipeDataDict.Add(IdTotalColorTone, new DAPRecipeValueConverter(Resources.LOCAL0774, (recipe, processObj) =>
            {
                // The total color tone and saturation values use one decimal and a plus sign when
                // positive. For example, -3 gives "-3.0" and 1 gives "+1.0".
                return recipe == null ? string.Empty : NullableDoubleConvertString(recipe.TotalColorTone, "{0:F1}", true);
            }));
            recipeDataDict.Add(IdTotalColorSaturation, new DAPRecipeValueConverter(Resources.LOCAL0775, (recipe, processObj) =>
            {
                return recipe == null ? string.Empty : NullableDoubleConvertString(recipe.TotalColorSaturation, "{0:F1}", true);
            }));

            recipeDataDict.Add(IdSpecificColor1, new DAPRecipeValueConverter(Resources.LOCAL0341, (recipe, processObj) =>
            {
                var text = string.Empty;
                if (recipe == null)
                {
                    return string.Empty;
                }
                // Movie files show no text for the specific color rows, and still images show
                // whether that color was modified.
                if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                {
                    text = BoolConvertStringONOFF(recipe.IsModifiedSpecificColor(IdSpecificColor1));
                }
                return text;
            }));
            recipeDataDict.Add(IdSpecificColor2, new DAPRecipeValueConverter(Resources.LOCAL0342, (recipe, processObj) =>
            {
                var text = string.Empty;
                if (recipe == null)
                {
                    return string.Empty;
                }
                if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                {
                    text = BoolConvertStringONOFF(recipe.IsModifiedSpecificColor(IdSpecificColor2));
                }
                return text;
            }));
            recipeDataDict.Add(IdSpecificColor3, new DAPRecipeValueConverter(Resources.LOCAL0343, (recipe, processObj) =>
            {
                var text = string.Empty;
                if (recipe == null)
                {
                    return string.Empty;
                }
                if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                {
                    text = BoolConvertStringONOFF(recipe.IsModifiedSpecificColor(IdSpecificColor3));
                }
                return text;
            }));
            recipeDataDict.Add(IdSpecificColor4, new DAPRecipeValueConverter(Resources.LOCAL0344, (recipe, processObj) =>
            {
                var text = string.Empty;
                if (recipe == null)
                {
                    return string.Empty;
                }
                if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                {
                    text = BoolConvertStringONOFF(recipe.IsModifiedSpecificColor(IdSpecificColor4));
                }
                return text;
            }));
            recipeDataDict.Add(IdSpecificColor5, new DAPRecipeValueConverter(Resources.LOCAL0345, (recipe, processObj) =>
            {
                var text = string.Empty;
                if (recipe == null)
                {
                    return string.Empty;
                }
                if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                {
                    text = BoolConvertStringONOFF(recipe.IsModifiedSpecificColor(IdSpecificColor5));
                }
                return text;
            }));
            recipeDataDict.Add(IdSpecificColor6, new DAPRecipeValueConverter(Resources.LOCAL0346, (recipe, processObj) =>
            {
                var text = string.Empty;
                if (recipe == null)
                {
                    return string.Empty;
                }
                if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                {
                    text = BoolConvertStringONOFF(recipe.IsModifiedSpecificColor(IdSpecificColor6));
                }
                return text;
            }));
            recipeDataDict.Add(IdSpecificColor7, new DAPRecipeValueConverter(Resources.LOCAL0347, (recipe, processObj) =>
            {
                var text = string.Empty;
                if (recipe == null)
                {
                    return string.Empty;
                }
                if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                {
                    text = BoolConvertStringONOFF(recipe.IsModifiedSpecificColor(IdSpecificColor7));
                }
                return text;
            }));
            recipeDataDict.Add(IdSpecificColor8, new DAPRecipeValueConverter(Resources.LOCAL0348, (recipe, processObj) =>
            {
                var text = string.Empty;
                if (recipe == null)
                {
                    return string.Empty;
                }
                if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                {
                    text = BoolConvertStringONOFF(recipe.IsModifiedSpecificColor(IdSpecificColor8));
                }
                return text;
            }));
            //---------------
            // レンズ補正
            //---------------
            recipeDataDict.Add(IdColorAdjustment, new DAPRecipeValueConverter(Resources.LOCAL0340, (recipe, processObj) =>
            {
                var text = string.Empty;
                if (recipe == null)
                {
                    return string.Empty;
                }
                // Movie files keep the empty text and show the placeholder. Still images map
                // ColorAdjustment through BoolConvertStringONOFF.
                if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                {
                    text = BoolConvertStringONOFF(recipe.ColorAdjustment);
                }
                return text;
            }));
            recipeDataDict.Add(IdLensAdjustment, new DAPRecipeValueConverter(Resources.LOCAL0504, (recipe, processObj) =>
            {
                var text = string.Empty;
                if (recipe == null)
                {
                    return string.Empty;
                }
                // Only a value of exactly true returns early. When it does, the row shows
                // LOCAL0778 even for movie files, because the file type test comes after this
                // check.
                if (recipe.DLLensAdjustment == true)
                {
                    return Resources.LOCAL0778;
                }
                if (recipe.FileType != DSFFileType.MOV && recipe.FileType != DSFFileType.MP4)
                {
                    text = BoolConvertStringONOFF(recipe.LensAdjustment);
                }
                return text;
            }));
            recipeDataDict.Add(IdLensAdjustmentGroup, new DAPRecipeValueConverter(Resources.LOCAL0504, (recipe, processObj) =>
            {
                // Returns a single space for the same reason as the picture style parameter
                // header. The row shows the lens group name with a blank value and is not replaced
                // by DipsplayEmptyText.
                return " ";
            }));
            recipeDataDict.Add(IdDPRawOptimizer, new DAPRecipeValueConverter(Resources.LOCAL1294, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                // Files that are not DPRAW show LOCAL0782 whatever DPRawOptimizer holds, because
                // the converter returns before that field is read.
                if (!processObj.IsDPRAWFile)
                {
                    return Resources.LOCAL0782;
                }
                return BoolConvertStringONOFF(recipe.DPRawOptimizer);
            }));
            // The text for raw gamma is built by GetRawGammaDisplayText. This entry exists so that
            // ContainsKey succeeds and provides the label.
            recipeDataDict.Add(IdRawGamma, new DAPRecipeValueConverter(Resources.LOCAL0305, (recipe, processObj) =>
            {
                return string.Empty;
            }));
            recipeDataDict.Add(IdRawMovie, new DAPRecipeValueConverter(Resources.LOCAL1546, (recipe, processObj) =>
            {
                // HasRawMovieRecipe goes through BoolConvertStringONOFF: true gives LOCAL0778,
                // false gives LOCAL0779 and a missing value gives the placeholder.
                return recipe == null ? string.Empty : BoolConvertStringONOFF(recipe.HasRawMovieRecipe);
            }));
            recipeDataDict.Add(IdQuickDevelop, new DAPRecipeValueConverter(Resources.LOCAL1639, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var quick_dev_mode = recipe.IsQuickDevelopMode;
                if (!quick_dev_mode.HasValue)
                    return null;
                // A quick develop mode of true gives LOCAL1655 and false gives LOCAL1732. Unlike
                // most flags here, these do not use the LOCAL0778 and LOCAL0779 pair.
                if (quick_dev_mode.Value == true)
                {
                    return Resources.LOCAL1655;
                }
                return Resources.LOCAL1732;
            }));
            recipeDataDict.Add(IdDLDebayer, new DAPRecipeValueConverter(Resources.LOCAL1686, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var val = recipe.DLDebayer;
                if (!val.HasValue)
                {
                    return null;
                }
                // Only the value 1 gives LOCAL0778. Every other stored value gives LOCAL0779.
                if (val.Value != 1)
                {
                    return Resources.LOCAL0779;
                }
                return Resources.LOCAL0778;
            }));

            recipeDataDict.Add(IdDLNoiseReduction, new DAPRecipeValueConverter(Resources.LOCAL1687, (recipe, processObj) =>
            {
                // "+#;-#;0" prints whole numbers with an explicit sign. For example, 3 gives "+3",
                // -2 gives "-2" and 0 gives "0". A null value interpolates as empty text.
                return recipe == null ? string.Empty : $"{recipe.DLNoiseReduction:+#;-#;0}";
            }));
            recipeDataDict.Add(IdDLDigitalLensOptimizer, new DAPRecipeValueConverter(Resources.LOCAL1688, (recipe, processObj) =>
            {
                if (recipe == null)
                {
                    return string.Empty;
                }
                var state = recipe.DLDigitalLensOptimizerState;
                if (!state.HasValue)
                {
                    return null;
                }
                var val = recipe.DLDigitalLensOptimizer;
                if (!val.HasValue)
                {
                    return null;
                }
                // When the state is off, the result is null and is shown as the placeholder.
                string text = null;
                if (state.Value == true && val.HasValue)
                {
                    // The value is printed as a signed whole number. For example, 2 gives "+2", -1
                    // gives "-1" and 0 gives "0".
                    text = $"{val:+#;-#;0}";
                }

                return text;
            }));
        }

        /// <summary>
        /// Returns null for a missing value so that callers show the placeholder. Otherwise it
        /// returns LOCAL0778 for true and LOCAL0779 for false.
        /// </summary>
        private static string BoolConvertStringONOFF(bool? param)
        {
            if (!param.HasValue)
            {
                return null;
            }

            return param.Value ? Resources.LOCAL0778 : Resources.LOCAL0779;
        }

        private static string BoolConvertStringONHhyphen(bool? param)
        {
            if (!param.HasValue)
            {
                return null;
            }

            return param.Value ? Resources.LOCAL0778 : Resources.LOCAL0782;
        }


        /// <summary>
        /// Formats a nullable number for display and returns null when the value is missing, so
        /// converters can return that null as "no value". The plus sign is added only when
        /// addPositiveSign is set and the value is strictly greater than zero; negative values get
        /// their minus sign from the format itself. For example, 1.234 with "{0:F2}" and true gives
        /// "+1.23", -0.5 gives "-0.50", and 0 gives "0.00". Some callers pass "{0:F1} " with a
        /// trailing space so that the pieces joined after it are already separated.
        /// </summary>
        private static string NullableDoubleConvertString(double? param, string format, bool addPositiveSign)
        {
            if (!param.HasValue)
            {
                return null;
            }

            string tempPositiveSign = string.Empty;
            if (addPositiveSign && param.Value > 0)
            {
                tempPositiveSign = JALLETORConst.PositiveSign;
            }
            // The value is rounded before it is shown, so a small positive value still gets the
            // sign. For example, 0.001 with "{0:F2}" gives "+0.00". The raw gamma code later
            // strips the sign from such zero-looking middle points.
            return tempPositiveSign + string.Format(format, param);
        }

        /// <summary>
        /// Chooses which converter's Name labels a row. Paired IDs are sent to the same member that
        /// GetRecipeDisplayText picks for the value, and every other ID uses its own registered
        /// title.
        /// </summary>
        private string GetDisplayNameText(uint paramID)
        {
            string resultName = string.Empty;

            switch (paramID)
            {
                case IdColorTone:
                case IdFilterEffect:
                    {
                        // The tone/filter pair and the saturation/toning pair share one display
                        // slot. IsMonochromePictureStyle decides which member's name is shown, and
                        // GetRecipeDisplayText uses the same test so that the label matches the
                        // value.
                        if (IsMonochromePictureStyle)
                        {
                            resultName = this.recipeDataDict[IdFilterEffect].Name;
                        }
                        else
                        {
                            resultName = this.recipeDataDict[IdColorTone].Name;
                        }
                        break;
                    }
                case IdColorSaturation:
                case IdToningEffect:
                    {
                        if (IsMonochromePictureStyle)
                        {
                            resultName = this.recipeDataDict[IdToningEffect].Name;
                        }
                        else
                        {
                            resultName = this.recipeDataDict[IdColorSaturation].Name;
                        }
                        break;
                    }
                case IdLinear:
                    {
                        // The label depends only on whether AtCaptureUserGamma has a value, not on
                        // what that value is. For example, a stored 0 still selects the LOCAL1304
                        // title.
                        if (this._recipe.AtCaptureUserGamma.HasValue)
                        {
                            resultName = this.recipeDataDict[IdAtCaptureUserGamma].Name;
                        }
                        else
                        {
                            resultName = this.recipeDataDict[IdLinear].Name;
                        }
                        break;
                    }
                default:
                    {
                        // The dictionary indexer throws for an ID that has no converter, so every
                        // caller checks ContainsKey before calling this method.
                        resultName = this.recipeDataDict[paramID].Name;
                        break;
                    }
            }

            return resultName;

        }

        /// <summary>
        /// Returns the black, middle and white points in RawGammaPoint order. A non-zero error code
        /// gives three placeholder texts. Exceptions are swallowed, and entries not added before the
        /// exception are filled with placeholder texts.
        /// </summary>
        private List<string> GetRawGammaDisplayText(bool syncMode)
        {
            // A capacity of 3 matches RawGammaPoint.MaxPointCount. Every path below leaves exactly
            // three entries, so callers can index 0 to 2.
            List<string> text = new List<string>(3);
            try
            {
                DPPMWare.JalletorDispRawGammaInfo gammaInfo = new DPPMWare.JalletorDispRawGammaInfo();
                // syncMode is passed through unchanged. These values come from the process
                // object's display gamma info and not from the recipe converters.
                uint errCode = this._processObj.GetDispRawGammaInfo(syncMode, out gammaInfo);
                if (errCode == 0u)
                {
                    // inputRangeMinEV fills index 0, midPointEV fills index 1 and inputRangeMaxEV
                    // fills index 2, matching RawGammaPoint. Each value has two decimals and a
                    // plus sign when positive; for example, -2 gives "-2.00".
                    text.Add(NullableDoubleConvertString(gammaInfo.inputRangeMinEV, "{0:F2}", true));
                    text.Add(NullableDoubleConvertString(gammaInfo.midPointEV, "{0:F2}", true));
                    text.Add(NullableDoubleConvertString(gammaInfo.inputRangeMaxEV, "{0:F2}", true));
                }
                else
                {
                    // A non-zero error code fills all three slots with DipsplayEmptyText, so each
                    // caller shows a placeholder for every point.
                    for (int i = 0; i < (int)RawGammaPoint.MaxPointCount; i++)
                    {
                        text.Add(DipsplayEmptyText);
                    }
                }
            }
            catch (Exception)
            {
                while (text.Count < (int)RawGammaPoint.MaxPointCount)
                {
                    text.Add(DipsplayEmptyText);
                }
            }

            return text;
        }

        /// <summary>
        /// Returns the value text for one ID. Most IDs go through GetRecipeValueText. The special
        /// cases below call FuncRecipeValueText directly where they must tell "no value" apart from
        /// real text before combining parts.
        /// </summary>
        private string GetRecipeDisplayText(uint paramID)
        {
            string resultText = string.Empty;

            switch (paramID)
            {
                case IdWhiteBalance:
                case IdBasicWhiteBalance:
                    {
                        // Both white balance IDs use the IdWhiteBalance converter here. The shift
                        // is appended only when a base text exists, so a shift never appears on
                        // its own.
                        resultText = this.recipeDataDict[IdWhiteBalance].FuncRecipeValueText(this._recipe, this._processObj);
                        if (resultText.IsNullOrEmpty())
                        {
                            resultText = DipsplayEmptyText;
                        }
                        else
                        {
                            // The shift converter returns empty text when both axes are zero, and
                            // in that case nothing is appended.
                            var temptext = this.recipeDataDict[IdWhiteBalanceShift].FuncRecipeValueText(this._recipe, this._processObj);
                            if (!temptext.IsNullOrEmpty())
                            {
                                resultText = resultText + " " + temptext;
                            }
                        }
                        break;
                    }
                case IdPictureStyle:
                case IdBasicPictureStyle:
                    {
                        // paramID is used here, so each picture style ID runs its own
                        // registration. Both registrations share the same logic.
                        var temp = this.recipeDataDict[paramID].FuncRecipeValueText(this._recipe, this._processObj);
                        // Picture style is left empty instead of using the placeholder, so
                        // CreateDisplayText returns an empty string for a missing style.
                        // DAPRecipeDisplayText still substitutes the placeholder when it builds a
                        // row.
                        resultText = temp.IsNullOrEmpty() ? string.Empty : temp;
                        break;
                    }
                case IdColorTone:
                case IdFilterEffect:
                    {
                        if (IsMonochromePictureStyle)
                        {
                            resultText = this.recipeDataDict[IdFilterEffect].GetRecipeValueText(this._recipe, this._processObj);
                        }
                        else
                        {
                            resultText = this.recipeDataDict[IdColorTone].GetRecipeValueText(this._recipe, this._processObj);
                        }
                        break;
                    }
                case IdColorSaturation:
                case IdToningEffect:
                    {
                        if (IsMonochromePictureStyle)
                        {
                            resultText = this.recipeDataDict[IdToningEffect].GetRecipeValueText(this._recipe, this._processObj);
                        }
                        else
                        {
                            resultText = this.recipeDataDict[IdColorSaturation].GetRecipeValueText(this._recipe, this._processObj);
                        }
                        break;
                    }
                case IdDistortionEffect:
                {
                    // The distortion effect row also shows the separate adjustment value after a
                    // space. If only the adjustment has text, the row shows the placeholder,
                    // because an adjustment without an effect is not shown.
                    var effect = this.recipeDataDict[IdDistortionEffect].FuncRecipeValueText(this._recipe, this._processObj);
                    var adjustment = this.recipeDataDict[IdDistortionEffectAdjustment].FuncRecipeValueText(this._recipe, this._processObj);
                    if (!effect.IsNullOrEmpty() && !adjustment.IsNullOrEmpty())
                    {
                        // Example: an effect code that maps to text T and an adjustment of 1.5
                        // give T, a space and "1.5".
                        resultText = effect + " " + adjustment;
                    }
                    else if (!effect.IsNullOrEmpty())
                    {
                        resultText = effect;
                    }
                    else
                    {
                        resultText = DipsplayEmptyText;
                    }
                    break;
                }
                case IdLinear:
                {
                    // When the at-capture user gamma has a value, it is shown instead of the
                    // linear setting. GetDisplayNameText applies the same rule to the label, so
                    // the label and the value stay paired.
                    if (this._recipe.AtCaptureUserGamma.HasValue)
                    {
                        resultText = this.recipeDataDict[IdAtCaptureUserGamma].GetRecipeValueText(this._recipe, this._processObj);
                    }
                    else
                    {
                        resultText = this.recipeDataDict[IdLinear].GetRecipeValueText(this._recipe, this._processObj);
                    }
                    break;
                }
                default:
                {
                    // The indexer throws for an ID without a converter. The CreateDisplayText*
                    // methods in this class check ContainsKey before they get here.
                    resultText = this.recipeDataDict[paramID].GetRecipeValueText(this._recipe, this._processObj);
                    break;
                }
            }

            return resultText;
        }

        /// <summary>
        /// Expands group IDs into property IDs. Order and duplicates are kept, and unknown group
        /// IDs are skipped. For example, [2, 11] gives [4294902017, 282, 132870, 132875,
        /// 4294903555, 268433154].
        /// </summary>
        public static List<uint> ConvertPropertyGroupIDToPropertyID(List<uint> paramPropGrpIDList)
        {
            List<uint> propertyIDList = new List<uint>();
            paramPropGrpIDList.ForEach(groupID =>
            {
                // Only PropertyGroupIDListEx is consulted here, not PropertyGroupIDList. A null
                // lookup result means the group ID is unknown, and that group is skipped.
                var gorupIDList = PropertyGroupIDListEx.GetValueOrDefault(groupID);
                if (gorupIDList != null)
                {
                    propertyIDList.AddRange(gorupIDList);
                }
            });
            return propertyIDList;
        }

        /// <summary>
        /// 撮影時のホワイトバランスの取得
        /// </summary>
        /// <param name="processObj"></param>
        /// <returns></returns>
        public static string GetWhiteBalanceAtCaptureString(DSFProcessObject processObj)
        {
            // base_text starts as LOCAL0253, so a null processObj gives LOCAL0253 in parentheses
            // without any read.
            string base_text = Resources.LOCAL0253;
            if (processObj != null)
            {
                // If the read fails, base_text falls back to LOCAL0253. The result is always
                // wrapped by Parenthesis().
                var ret = processObj.GetPropertyStringDataWithID(IdCameraWhiteBalance, 255, out base_text);
                if (DPPMWare.IsError.Invoke(ret))
                {
                    base_text = Resources.LOCAL0253;
                }
            }
            return base_text.Parenthesis();
        }

        /// <summary>
        /// オートホワイトバランスの文字列を取得します。
        /// </summary>
        /// <param name="processObject"></param>
        /// <returns></returns>
        public static string GetWhiteBalanceAutoString(DSFProcessObject processObject)
        {
            // LOCAL0282 is also the result for a null processObject, because the lookup below is
            // skipped entirely.
            var ret = Resources.LOCAL0282;
            if (processObject != null)
            {
                try
                {
                    List<Tuple<uint, string>> whiteBalances = new List<Tuple<uint, string>>();
                    if (DPPMWare.IsOK.Invoke(processObject.GetAdditionalWhiteBalances(out whiteBalances)))
                    {
                        // The auto text switches to LOCAL1101 only when the additional list
                        // contains code 23. Errors and exceptions leave LOCAL0282.
                        if (whiteBalances.Exists((wb) => wb.Item1 == 23u))
                        {
                            ret = Resources.LOCAL1101;
                        }
                    }
                }
                catch
                {

                }
            }
            return ret;
        }

        /// <summary>
        /// Every return path wraps the text with Parenthesis(), including the early return for a
        /// null processObj.
        /// </summary>
        public static string GetPictureStyleAtCaptureInfo(DSFProcessObject processObj)
        {
            if (processObj == null)
            {
                return DAPStrings.Properties.Resources.LOCAL0253.Parenthesis();
            }

            var text = DAPStrings.Properties.Resources.LOCAL0253;

            Tuple<uint, string> uid = null;
            // uid pairs a picture style code in Item1 with a name in Item2. The text is replaced
            // only when the call reports success and uid is non-null.
            var ret = processObj.GetPictureStyleAtCaptureInfo(out uid);
            if (DPPMWare.IsOK.Invoke(ret) && uid != null)
            {
                // A code found in PictureStyleString uses that text, 240 uses LOCAL0253, and the
                // user, auto and fine detail codes use the name in Item2. When there is no
                // processObj or the read fails, the result is LOCAL0253 in parentheses.
                text = PictureStyleString.GetValueOrDefault(uid.Item1);
                if (text.IsNullOrEmpty())
                {
                    switch (uid.Item1)
                    {
                        case 255u:
                            break;
                        case 240u:
                            text = DAPStrings.Properties.Resources.LOCAL0253;
                            break;
                        case 33u:
                        case 34u:
                        case 35u:
                        case 135u:
                        case 136u:
                            text = uid.Item2;
                            break;
                        default:
                            break;
                    }
                }
            }

            return text.Parenthesis();
        }
    }
}
