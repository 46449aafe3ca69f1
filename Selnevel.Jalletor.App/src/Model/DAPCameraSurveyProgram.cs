using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.Dsf.Batch;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Selnevel.Jalletor.App.Model
{
    public class DAPCameraSurveyProgram
    {
        #region instance

        private uint[] countersForKey = null;
        private Dictionary<string,uint>[] tablesForKey = null;
        private List<long>[] listsForKey = null;
        private Stopwatch JALLETOR4StartStopWatch;

        /// <summary>JALLETOR4_TEST テスト用ログXMLをデスクトップに保存する(通常OFFにすること)</summary>
        public bool IsNeedsDuplicateXML = false;



        /// <summary>Singleton</summary>
        private static DAPCameraSurveyProgram instance = null;

        /// <Summary>インスタンスに入ったかどうか判定。 Singleton</Summary>
        public static DAPCameraSurveyProgram Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DAPCameraSurveyProgram();
                }
                return instance;
            }
        }

        #endregion

        private readonly string[] tags = {
        "RAWConvertSaveNum_All",
        "RAWConvertSaveNum_HDR",
        "RAWConvertSaveNum_HEIF",
        "RAWRecipeSaveNum_All",
        "RAWRecipeSaveNum_HDR",
        "HEIFRecipeSaveNum_All",
        "ModelName",
        "LensName",
        "PPLPrintNum_All",
        "PPLPrintNum_HDR",
        "FocusStackingSaveNum_All",
        "FocusStackingMaterialNum_Min",
        "FocusStackingMaterialNum_Max",
        "FocusStackingMaterialNum_Average",
        "TotalTimeOfJALLETOR_Minute",
        "QuickDevelopMode_Settings",
        "ModelName_2nd",
        "ModelName_3rd",
        "LensName_2nd",
        "LensName_3rd",
        "RAWConvertSaveNum_TIFF",
        "RAWConvertSaveNum_JPEG",
        "RAWConvertSaveNum_QuickDevMode",
        "RAWConvertSaveNum_QualityDevMode",
        "RAWConvertSaveNum_FaceReLighting",
        "RAWConvertSaveNum_RawImageResizeMode",
        "RAWConvertSaveNum_CIP",
        "RAWConvertSaveNum_CRN",
        "JPEGConvertSaveNum_All",
        "TIFFConvertSaveNum_All",
        "HEIFConvertSaveNum_All",
        "RAWRecipeSaveNum_QuickDevMode",
        "RAWRecipeSaveNum_QualityDevMode",
        "RAWRecipeSaveNum_FaceReLighting",
        "RAWRecipeSaveNum_RawImageResizeMode",
        "RAWRecipeSaveNum_CIP",
        "RAWRecipeSaveNum_CRN",
        "JPEGRecipeSaveNum_All",
        "TIFFRecipeSaveNum_All",
        "NormalPrintNum_All",
        "DetailedSettingPrintNum_All",
        "ContactSheetPrintNum_All",
        "PSPPrintNum_All",
        "PSPPatternPrintNum_All",
        "LPrinterPrintNum_All",
        "DPRAWTool_ExecuteNum",
        "FocusStackingTool_ExecuteNum",
        "RenameTool_ExecuteNum",
        "ExpComposite_ExecuteNum",
        "HDRTool_ExecuteNum",
        "RAWBurstModeTool_ExecuteNum",
        "RawMovieTool_ExecuteNum",
        "HDRPQTool_ExecuteNum",
        "ExtensionDLTool_ExecuteNum",
        "PPLPrintNum_DPRAW",
        "ConvertSaveNum_UpscaleON",
        "HdrCompatibility_Settings",
        "HdrMovieViewAssist_Settings",
        "HdrDisplayON_Settings",
        "CrawResize_Settings",
        "GPU1_Name",
        "GPU1_VramByte",
        "GPU2_Name",
        "GPU2_VramByte",
        "TotalGPUNum",
        "RenameToolImageNum_Min",
        "RenameToolImageNum_Max",
        "RenameToolImageNum_Ave",
        "ExtensionDLToolImageNum_Min",
        "ExtensionDLToolImageNum_Max",
        "ExtensionDLToolImageNum_Ave"
        };


        /// <summary>プライベート指定</summary>
        ///
        /// <remarks>インスタンスの作成禁止</remarks>
        private DAPCameraSurveyProgram()
        {
            this.countersForKey = new uint[(int)DAPCameraSurveyProgramKey.Count];
            this.tablesForKey = new Dictionary<string, uint>[(int)DAPCameraSurveyProgramKey.Count];
            this.listsForKey = new List<long>[(int)DAPCameraSurveyProgramKey.Count];
            for(int i = 0; i < ((int)DAPCameraSurveyProgramKey.Count); ++i)
            {
                this.tablesForKey[i] = new Dictionary<string, uint>();
                this.listsForKey[i] = new List<long>();
            }

            this.JALLETOR4StartStopWatch = new Stopwatch();
            this.JALLETOR4StartStopWatch.Start();
        }

        /// <summary>パラメータレコード機能の終了処理</summary>
        public void Terminate()
        {
        }

        /// <summary>処理の回数のアップ</summary>
        /// <param name="key">Keyの指定</param>
        public void IncrementCounter (DAPCameraSurveyProgramKey key)
        {
            if (key == DAPCameraSurveyProgramKey.Count)
            {
#if DEBUG
                System.Diagnostics.Debugger.Break();
#endif
                return;
            }

            if (this.countersForKey[(int)key] == uint.MaxValue)
            {
                return;
            }

            ++this.countersForKey[(int)key];
        }

        /// <summary>値をDictionary型で回数記録</summary>
        /// <param name="key">Keyの指定</param>
        /// <param name="value">記録する値</param>
        public void IncrementCounterWithValue (DAPCameraSurveyProgramKey key, string value)
        {
            if (key == DAPCameraSurveyProgramKey.Count)
            {
#if DEBUG
                System.Diagnostics.Debugger.Break();
#endif
                return;
            }

            if (string.IsNullOrEmpty(value))
            {
#if DEBUG
                System.Diagnostics.Debugger.Break();
#endif
                return;
            }


            Dictionary<string,uint> table = this.tablesForKey[(int)key];

            if (table.ContainsKey(value))
            {
                if (table[value] == uint.MaxValue)
                {
                    return;
                }
                table[value] += 1U;
            }
            else
            {
                table.Add(value, 1U);
            }
        }

        /// <summary>リストに値を記録</summary>
        /// <param name="key">Keyの指定</param>
        /// <param name="value">対象素材枚数</param>
        public void AppendValueToList (DAPCameraSurveyProgramKey key, long value)
        {
            if (key == DAPCameraSurveyProgramKey.Count)
            {
#if DEBUG
                System.Diagnostics.Debugger.Break();
#endif
                return;
            }

            long _value = value;
            if (_value > uint.MaxValue)
            {
                _value = uint.MaxValue;
            }
            this.listsForKey[(int)key].Add(_value);
        }


        /// <summary>SDKへ出力する
        /// </summary>
        /// <param name="isAgreement">
        /// 明示的に真偽値を指定する。規約に使用するときは、trueを設定する。
        /// </param>
        public void Send (bool isAgreement)
        {
            List<(string, string)> elements = null;
            string command = null;

            if (isAgreement)
            {
                // 「パラメータレコード機能利用規約に同意する」が押された時
                elements = new List<(string, string)>();
                command = "ChangeAgreementStatus";
            }
            else
            {
                elements = this.CreateElements();
                command = "SendData_JALLETOR4";
            }

            DateTime now = DateTime.Now;
            string xml_file_name = string.Format("JALLETOR4toCSP_{0:0000}{1:00}{2:00}{3:00}{4:00}{5:00}.xml", now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);

            string xml_file_path = Path.Combine(Path.GetTempPath(), xml_file_name);

            if (this.CreateXmlFile(xml_file_path, elements))
            {
                this.SendXmlFile(xml_file_path, command);
            }
        }

        /// <summary>変換保存でカウントしたい情報取得</summary>
        ///
        /// <param name="param">パラメータ</param>
        public void SurveySaveConvert(DSFBatchSaveParameter param)
        {
            foreach (var info in param.SaveImageInfos)
            {
                DSFImage image = info.Item1;

                if (image.IsRawImage)
                {
                    this.IncrementCounter(DAPCameraSurveyProgramKey.RAWConvertSaveNum_All);
                    if (image.HDRProcessMode.HasValue && image.HDRProcessMode.Value == 1U)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWConvertSaveNum_HDR);
                    }
                    if (param.ImageType == JalletorImageType.DPPIMAGE_HEIF)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWConvertSaveNum_HEIF);
                    }
                    if (param.ImageType == JalletorImageType.DPPIMAGE_TIF_10BIT
                        || param.ImageType == JalletorImageType.DPPIMAGE_TIF_16BIT
                        || param.ImageTypeSub == JalletorImageType.DPPIMAGE_TIF_10BIT
                        || param.ImageTypeSub == JalletorImageType.DPPIMAGE_TIF_16BIT)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWConvertSaveNum_TIFF);
                    }
                    if (param.ImageType == JalletorImageType.DPPIMAGE_JPEG)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWConvertSaveNum_JPEG);
                    }
                    this.IncrementCounterWithValue(DAPCameraSurveyProgramKey.ModelName, image.ModelName);
                    this.IncrementCounterWithValue(DAPCameraSurveyProgramKey.LensName, image.LensName);
                    if (image.IsQuickDevelopMode == true)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWConvertSaveNum_QuickDevMode);
                    }
                    else if (image.IsQuickDevelopMode == false)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWConvertSaveNum_QualityDevMode);
                    }
                    if (image.FaceReLighting == true)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWConvertSaveNum_FaceReLighting);
                    }
                    if ((image.RawImageResizeMode == 2) || (image.RawImageResizeMode == 3))
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWConvertSaveNum_RawImageResizeMode);
                    }
                    if (image.IsCipFile)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWConvertSaveNum_CIP);
                    }
                    if (image.IsCrnFile)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWConvertSaveNum_CRN);
                    }
                }

                if (image.IsJpegImage)
                {
                    this.IncrementCounter(DAPCameraSurveyProgramKey.JPEGConvertSaveNum_All);
                }

                if (image.FileType == Dsf.Utility.DSFFileType.TIFF && !image.IsRawImage)
                {
                    this.IncrementCounter(DAPCameraSurveyProgramKey.TIFFConvertSaveNum_All);
                }
                if (image.FileType == Dsf.Utility.DSFFileType.HEIF)
                {
                    this.IncrementCounter(DAPCameraSurveyProgramKey.HEIFConvertSaveNum_All);
                }

                if (param.IsUpscaling)
                {
                    // 画像をJPEG/TIFF焼き込みで保存中にUpscale条件を満たしているか
                    if (param.ImageType == JalletorImageType.DPPIMAGE_JPEG
                        || param.ImageType == JalletorImageType.DPPIMAGE_TIF_10BIT
                        || param.ImageType == JalletorImageType.DPPIMAGE_TIF_16BIT
                        || param.ImageTypeSub == JalletorImageType.DPPIMAGE_TIF_10BIT
                        || param.ImageTypeSub == JalletorImageType.DPPIMAGE_TIF_16BIT)
                    {
                        image.CanDLResizeForImageServer(out bool dlREsizeDialogInfo);
                        if (dlREsizeDialogInfo)
                        {
                            this.IncrementCounter(DAPCameraSurveyProgramKey.ConvertSaveNum_UpscaleON);
                        }
                    }
                }
            }
        }

        /// <summary>上書き保存でカウントしたい情報取得</summary>
        ///
        /// <param name="images">選択中の画像</param>
        public void SurveySaveOverwrite(IEnumerable<DSFImage> images)
        {
            foreach (DSFImage image in images)
            {
                if (image.IsRawImage)
                {
                    this.IncrementCounter(DAPCameraSurveyProgramKey.RAWRecipeSaveNum_All);
                    if (image.HDRProcessMode.HasValue && image.HDRProcessMode.Value == 1U)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWRecipeSaveNum_HDR);
                    }
                    this.IncrementCounterWithValue(DAPCameraSurveyProgramKey.ModelName, image.ModelName);
                    this.IncrementCounterWithValue(DAPCameraSurveyProgramKey.LensName, image.LensName);
                    if (image.IsQuickDevelopMode == true)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWRecipeSaveNum_QuickDevMode);
                    }
                    else if (image.IsQuickDevelopMode == false)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWRecipeSaveNum_QualityDevMode);
                    }
                    if (image.FaceReLighting == true)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWRecipeSaveNum_FaceReLighting);
                    }
                    if ((image.RawImageResizeMode == 2) || (image.RawImageResizeMode == 3))
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWRecipeSaveNum_RawImageResizeMode);
                    }
                    if (image.IsCipFile)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWRecipeSaveNum_CIP);
                    }
                    if (image.IsCrnFile)
                    {
                        this.IncrementCounter(DAPCameraSurveyProgramKey.RAWRecipeSaveNum_CRN);
                    }
                }

                if (image.IsJpegImage)
                {
                    this.IncrementCounter(DAPCameraSurveyProgramKey.JPEGRecipeSaveNum_All);
                }

                if (image.FileType == Dsf.Utility.DSFFileType.TIFF && !image.IsRawImage)
                {
                    this.IncrementCounter(DAPCameraSurveyProgramKey.TIFFRecipeSaveNum_All);
                }

                if (image.FileType == Dsf.Utility.DSFFileType.HEIF)
                {
                    this.IncrementCounter(DAPCameraSurveyProgramKey.HEIFRecipeSaveNum_All);
                    this.IncrementCounterWithValue(DAPCameraSurveyProgramKey.ModelName, image.ModelName);
                    this.IncrementCounterWithValue(DAPCameraSurveyProgramKey.LensName, image.LensName);
                }
            }
        }

        /// <summary>ツールで印刷した枚数情報を取得</summary>
        ///
        /// <param name="images">選択中の画像</param>
        /// <param name="jalletorPrintMode">印刷モード</param>
        public void SurveyPrintWithMode(IEnumerable<DSFImage> images, uint jalletorPrintMode)
        {
            foreach (DSFImage image in images)
            {
                switch (jalletorPrintMode)
                {
                    case ((uint)JALLETOR_PRINT_MODE.DPPPRN_SIMPLE_MODE):
                        this.IncrementCounter(DAPCameraSurveyProgramKey.NormalPrintNum_All);
                        break;
                    case ((uint)JALLETOR_PRINT_MODE.DPPPRN_SET_MODE):
                        this.IncrementCounter(DAPCameraSurveyProgramKey.DetailedSettingPrintNum_All);
                        break;
                    case ((uint)JALLETOR_PRINT_MODE.DPPPRN_INDEX_MODE):
                        this.IncrementCounter(DAPCameraSurveyProgramKey.ContactSheetPrintNum_All);
                        break;
                    case ((uint)JALLETOR_PRINT_MODE.DPPPRN_PSP_MODE):
                        this.IncrementCounter(DAPCameraSurveyProgramKey.PSPPrintNum_All);
                        break;
                    case ((uint)JALLETOR_PRINT_MODE.DPPPRN_PSP_PATTERN_MODE):
                        this.IncrementCounter(DAPCameraSurveyProgramKey.PSPPatternPrintNum_All);
                        break;
                    case ((uint)JALLETOR_PRINT_MODE.DPPPRN_DIRECT_MODE):
                        this.IncrementCounter(DAPCameraSurveyProgramKey.PPLPrintNum_All);
                        if (image.HDRProcessMode.HasValue && image.HDRProcessMode.Value == 1U)
                        {
                            this.IncrementCounter(DAPCameraSurveyProgramKey.PPLPrintNum_HDR);
                        }
                        if (image.IsDPRAWFile)
                        {
                            this.IncrementCounter(DAPCameraSurveyProgramKey.PPLPrintNum_DPRAW);
                        }
                        break;
                    default:
                        if ((jalletorPrintMode & ((uint)JALLETOR_PRINT_MODE.DPPPRN_LP_MODE)) == ((uint)JALLETOR_PRINT_MODE.DPPPRN_LP_MODE))
                        {
                            this.IncrementCounter(DAPCameraSurveyProgramKey.LPrinterPrintNum_All);
                        }
                        break;
                }
            }
        }

        /// <summary>ツールを実行したかどうかの情報カウント</summary>
        ///
        /// <param name="key">ツールKey</param>
        /// <param name="images">ツールに渡したファイルリスト</param>
        public void SurveyExcecute(DAPCameraSurveyProgramKey key, IEnumerable<DSFImage> images)
        {
            this.IncrementCounter(key);
            if (images != null && images.Count() != 0)
            {
                this.AppendValueToList(key, images.Count());
            }
        }


        #region CSPデータ送信

        /// <summary>アプリの使用ログを含む文字情報の生成
        /// </summary>
        /// <returns>
        /// タグ名と文字列のコレクションを返す
        /// </returns>
        private List<(string, string)> CreateElements()
        {
            var elements = new List<(string, string)>();
            string value = null;

            // 「RAWConvert―composite保存の枚数(All)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.RAWConvertSaveNum_All], this.countersForKey[(int)DAPCameraSurveyProgramKey.RAWConvertSaveNum_All].ToString()));

            // 「RAWConvert―Composite保存の枚数(HDR)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.RAWConvertSaveNum_HDR], this.countersForKey[(int)DAPCameraSurveyProgramKey.RAWConvertSaveNum_HDR].ToString()));

            // 「RAWConvert―Composite保存の枚数(HEIF)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.RAWConvertSaveNum_HEIF], this.countersForKey[(int)DAPCameraSurveyProgramKey.RAWConvertSaveNum_HEIF].ToString()));

            // 「RAWレシピ保存の枚数(All)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.RAWRecipeSaveNum_All], this.countersForKey[(int)DAPCameraSurveyProgramKey.RAWRecipeSaveNum_All].ToString()));

            // 「RAWレシピ保存の枚数(HDR)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.RAWRecipeSaveNum_HDR], this.countersForKey[(int)DAPCameraSurveyProgramKey.RAWRecipeSaveNum_HDR].ToString()));

            // 「HEIFレシピ保存の枚数(All)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.HEIFRecipeSaveNum_All], this.countersForKey[(int)DAPCameraSurveyProgramKey.HEIFRecipeSaveNum_All].ToString()));

            // 「使用したModel情報(トップ1)」
            value = this.GetValueWithMaxCounterFromTable(DAPCameraSurveyProgramKey.ModelName);
            if (value != null)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.ModelName], value));
            }

            // 「使用したLens情報(トップ1)」
            value = this.GetValueWithMaxCounterFromTable(DAPCameraSurveyProgramKey.LensName);
            if (value != null)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.LensName], value));
            }

            // 「PPL印刷の枚数 (All)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.PPLPrintNum_All], this.countersForKey[(int)DAPCameraSurveyProgramKey.PPLPrintNum_All].ToString()));

            // 「PPL印刷の枚数 (HDR)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.PPLPrintNum_HDR], this.countersForKey[(int)DAPCameraSurveyProgramKey.PPLPrintNum_HDR].ToString()));

            // 「フォーカス統合保存の枚数 (All)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.FocusStackingSaveNum_All], this.countersForKey[(int)DAPCameraSurveyProgramKey.FocusStackingSaveNum_All].ToString()));

            // 「フォーカス統合に利用した素材データ枚数(min)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.FocusStackingMaterialNum_Min], this.GetMinValueFromList(DAPCameraSurveyProgramKey.FocusStackingSaveNum_All).ToString()));

            // 「フォーカス統合に利用した素材データ枚数(max)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.FocusStackingMaterialNum_Max], this.GetMaxValueFromList(DAPCameraSurveyProgramKey.FocusStackingSaveNum_All).ToString()));

            // 「フォーカス統合に利用した素材データ枚数(平均)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.FocusStackingMaterialNum_Average], this.GetAverageValueFromList(DAPCameraSurveyProgramKey.FocusStackingSaveNum_All).ToString()));

            // 「DPPを実行してからの使用時間(分)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.TotalTimeOfJALLETOR_Minute], this.GetTotalTimeOfJALLETOR_Minute().ToString()));

            // 「クイック現像モード設定状況」
            value = this.SurveySystemProperty(DAPCameraSurveyProgramKey.QuickDevelopMode_Settings);
            if (value != null)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.QuickDevelopMode_Settings], value));
            }

            // 「使用したModel情報(2番目利用頻度が高い)」
            value = this.GetValueWithNthMaxCounterFromTable(DAPCameraSurveyProgramKey.ModelName, 2);
            if (value != null)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.ModelName_2nd], value));
            }

            // 「使用したModel情報(3番目利用頻度が高い)」
            value = this.GetValueWithNthMaxCounterFromTable(DAPCameraSurveyProgramKey.ModelName, 3);
            if (value != null)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.ModelName_3rd], value));
            }

            // 「使用したLens情報(2番目利用頻度が高い)」
            value = this.GetValueWithNthMaxCounterFromTable(DAPCameraSurveyProgramKey.LensName, 2);
            if (value != null)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.LensName_2nd], value));
            }

            // 「使用したLens情報(3番目利用頻度が高い)」
            value = this.GetValueWithNthMaxCounterFromTable(DAPCameraSurveyProgramKey.LensName, 3);
            if (value != null)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.LensName_3rd], value));
            }

            // 「RAWConvert―TIFF保存の枚数」～「変換保存時にアップスケールを行った枚数」
            for (var key = DAPCameraSurveyProgramKey.RAWConvertSaveNum_TIFF; (int)key <= (int)DAPCameraSurveyProgramKey.ConvertSaveNum_UpscaleON; ++key)
            {
                var v = this.countersForKey[(int)key];
                if (v != 0U)
                {
                    elements.Add((this.tags[(int)key], v.ToString()));
                }
            }

            // 「HDR動画の互換動作モード設定状況」
            value = this.SurveySystemProperty(DAPCameraSurveyProgramKey.HdrCompatibility_Settings);
            if (value != null)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.HdrCompatibility_Settings], value));
            }

            // 「HDR動画視聴アシスト設定状況」
            value = this.SurveySystemProperty(DAPCameraSurveyProgramKey.HdrMovieViewAssist_Settings);
            if (value != null)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.HdrMovieViewAssist_Settings], value));
            }

            // 「HDR表示ONの設定状況」
            value = this.SurveySystemProperty(DAPCameraSurveyProgramKey.HdrDisplayON_Settings);
            if (value != null)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.HdrDisplayON_Settings], value));
            }

            // 「CRAW画像の解像度設定状況」
            value = this.SurveySystemProperty(DAPCameraSurveyProgramKey.CrawResize_Settings);
            if (value != null)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.CrawResize_Settings], value));
            }

            // 「PC内に登録されたGPU情報」
            (List<GPUINFO> infos, ulong totalNum) = GetGpuInfo();
            if (totalNum > 0)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.GPU1_Name], infos[0].name));
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.GPU1_VramByte], infos[0].vramSizeByte.ToString()));
            }
            if (totalNum > 1)
            {
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.GPU2_Name], infos[1].name));
                elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.GPU2_VramByte], infos[1].vramSizeByte.ToString()));
            }
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.TotalGPUNum], totalNum.ToString()));

            // 「リネームツールで処理された枚数(Min)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.RenameToolImageNum_Min], this.GetMinValueFromList(DAPCameraSurveyProgramKey.RenameTool_ExecuteNum).ToString()));

            // 「リネームツールで処理された枚数(Max)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.RenameToolImageNum_Max], this.GetMaxValueFromList(DAPCameraSurveyProgramKey.RenameTool_ExecuteNum).ToString()));

            // 「リネームツールで処理された枚数(Ave.)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.RenameToolImageNum_Ave], this.GetAverageValueFromList(DAPCameraSurveyProgramKey.RenameTool_ExecuteNum).ToString()));

            // 「DL抽出ツールで処理された枚数(Min)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.ExtensionDLToolImageNum_Min], this.GetMinValueFromList(DAPCameraSurveyProgramKey.ExtensionDLTool_ExecuteNum).ToString()));

            // 「DL抽出ツールで処理された枚数(Max)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.ExtensionDLToolImageNum_Max], this.GetMaxValueFromList(DAPCameraSurveyProgramKey.ExtensionDLTool_ExecuteNum).ToString()));

            // 「DL抽出ツールで処理された枚数(Ave.)」
            elements.Add((this.tags[(int)DAPCameraSurveyProgramKey.ExtensionDLToolImageNum_Ave], this.GetAverageValueFromList(DAPCameraSurveyProgramKey.ExtensionDLTool_ExecuteNum).ToString()));

            return elements;
        }

        /// <summary>データベースに記録された中から最も利用回数が多いものを返す
        /// </summary>
        /// <param name="key">
        /// データベースの識別子を指定する。
        /// </param>
        /// <returns>
        /// 利用回数が最も多かった文字列を返す。
        /// </returns>
        /// <remarks>
        /// 文字数オーバーする場合は先頭の64文字を返す。
        /// </remarks>
        private string GetValueWithMaxCounterFromTable(DAPCameraSurveyProgramKey key)
        {
            var table = this.tablesForKey[(int)key];

            uint counter = 0;
            string value = null;

            foreach (var kv in table)
            {
                if (counter < kv.Value)
                {
                    value = kv.Key;
                    counter = kv.Value;
                }
            }

            if (value == null)
            {
                return null;
            }
            else
            {
                // 先頭64文字までに制限する
                if (value.Length > 64)
                {
                    return value.Substring(0, 64);
                }
                return value;
            }
        }


        private string GetValueWithNthMaxCounterFromTable(DAPCameraSurveyProgramKey key, uint NthMax)
        {
            var table = this.tablesForKey[(int)key];

            int index = 0;
            string value = null;

            foreach (var kv in table.OrderByDescending(x => x.Value))
            {
                ++index;
                if (index == NthMax)
                {
                    value = kv.Key;
                }
            }
            if (value == null)
            {
                return null;
            }
            else
            {
                // 先頭64文字までに制限する
                if (value.Length > 64)
                {
                    return value.Substring(0, 64);
                }
                return value;
            }
        }

        /// <summary>データベースに記録されたリストから最低値を返す
        /// </summary>
        /// <param name="key">
        /// データベースの識別子を指定する。
        /// </param>
        /// <returns>
        /// 最低値を返す。
        /// </returns>
        private long GetMinValueFromList(DAPCameraSurveyProgramKey key)
        {
            var list = this.listsForKey[(int)key];

            if (list.Count() == 0)
            {
                return 0;
            }

            return list.Min();
        }

        /// <summary>データベースに記録されたリストから最大値を返す
        /// </summary>
        /// <param name="key">
        /// データベースの識別子を指定する。
        /// </param>
        /// <returns>
        /// 最大値を返す。
        /// </returns>
        private long GetMaxValueFromList(DAPCameraSurveyProgramKey key)
        {
            var list = this.listsForKey[(int)key];

            if (list.Count() == 0)
            {
                return 0;
            }

            return list.Max();
        }

        /// <summary>データベースに記録されたリストから平均値を返す
        /// </summary>
        /// <param name="key">
        /// データベースの識別子を指定する。
        /// </param>
        /// <returns>
        /// 平均値を返す。
        /// </returns>
        private long GetAverageValueFromList(DAPCameraSurveyProgramKey key)
        {
            var list = this.listsForKey[(int)key];

            if (list.Count() == 0)
            {
                return 0;
            }

            return (long)list.Average();
        }


        /// <summary>JALLETOR「初回起動」からデータ送信までの経過分数を返す</summary>
        /// <returns>経過分数を返す。(単位：分)</returns>
        private uint GetTotalTimeOfJALLETOR_Minute()
        {
            this.JALLETOR4StartStopWatch.Stop();
            return ((uint)this.JALLETOR4StartStopWatch.Elapsed.TotalMinutes);
        }

        /// <summary>システム情報のプロパティを返す
        /// </summary>
        /// <param name="key">
        /// 取得する設定項目のKey。
        /// </param>
        /// <returns>
        /// プロパティを返す。
        /// </returns>
        private string SurveySystemProperty(DAPCameraSurveyProgramKey key)
        {
            string property = null;

            switch (key)
            {
                case DAPCameraSurveyProgramKey.QuickDevelopMode_Settings:
                    property = "0";
                    if (Selnevel.Jalletor.App.Properties.Settings.Default.SettingDlgSpeedFirstMode)
                    {
                        property = "1";
                    }
                    break;

                case DAPCameraSurveyProgramKey.HdrCompatibility_Settings:
                    property = "0";
                    if (Selnevel.Jalletor.App.Properties.Settings.Default.HDRCompatibility)
                    {
                        property = "1";
                    }
                    break;

                case DAPCameraSurveyProgramKey.HdrMovieViewAssist_Settings:
                    property = "Mode1";
                    if (Selnevel.Jalletor.App.Properties.Settings.Default.MovieViewAssistMode == 1U)
                    {
                        property = "Mode2";
                    }
                    break;

                case DAPCameraSurveyProgramKey.HdrDisplayON_Settings:
                    property = "1";
                    if (!Selnevel.Jalletor.App.Properties.Settings.Default.SettingDlgHDRDisplay)
                    {
                        property = "0";
                    }
                    break;

                case DAPCameraSurveyProgramKey.CrawResize_Settings:
                    property = "FullRaw";
                    if (Settings.Default.SettingDlgCRAW == 2) // 0:RAW, 2:MRAW, 3:SRAW
                    {
                        property = "MRAW";
                    }
                    else if (Settings.Default.SettingDlgCRAW == 3)
                    {
                        property = "SRAW";
                    }
                    break;
            }
            return property;
        }

        #endregion

        #region XMLファイル処理

        /// <summary>XMLファイルの作成
        /// </summary>
        /// <param name="filePath">
        /// 作成したいXMLのファイル名(フルパス)を指定する。
        /// </param>
        /// <param name="elements">
        /// 書き出したいタグ名とそのデータの文字列を指定する。
        /// </param>
        /// <returns>
        /// XMLファイル作成に成功すれば、true。
        /// </returns>
        private bool CreateXmlFile(string filePath, IEnumerable<(string, string)> elements)
        {
            bool isSuccess = false;

            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                using (var writer = new XmlTextWriter(filePath, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.None;
                    writer.WriteStartDocument();
                    writer.WriteStartElement("CameraSurveyProgram");
                    writer.WriteAttributeString("Format", "", "0001");
                    writer.WriteStartElement("AppInfo");
                    writer.WriteAttributeString("Name", "", System.Windows.Forms.Application.ProductName);
                    writer.WriteAttributeString("Version", "", App.DAPProgram.XmlSettings.ApplicationVersion);

                    foreach (var (name, value) in elements)
                    {
                        writer.WriteStartElement(name);
                            writer.WriteAttributeString("Type", "", "JALLETOR4");
                            writer.WriteString(value);
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
                isSuccess = true;
            }
            catch
            {
            }

            return isSuccess;
        }

        /// <summary>SDKへ送信する
        /// </summary>
        /// <param name="filePath">
        /// 送信したいXMLのファイル名(フルパス)を指定する。
        /// </param>
        /// <param name="command">
        /// 送信用のコマンドを指定する。
        /// </param>
        private void SendXmlFile(string filePath, string command)
        {
            // SDKのインストールパス
            string cspInstallPath = GetCSPInstallPath();
            if (string.IsNullOrEmpty(cspInstallPath))
            {
                return;
            }

            // 送信用コマンド
            string arguments;

            // JALLETOR4_TEST チェック用データログ送信機能をするかどうか
            if (this.IsNeedsDuplicateXML)
            {
                try
                {
                    //フォルダのパス
                    string basePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "JALLETORLog");

                    // フォルダを作成する
                    if (!Directory.Exists(basePath))
                    {
                        Directory.CreateDirectory(basePath);
                    }

                    string fileName = Path.GetFileName(filePath);

                    //コピー先のファイルパス
                    string copyFilePath = Path.Combine(basePath, fileName);

                    //既存のファイルがあったら上書きする
                    File.Copy(filePath, copyFilePath, true);
                }
                catch
                {
                }
            }

            arguments = $"{command} \"{filePath}\"";

            try
            {
                Process.Start(cspInstallPath, arguments);
            }
            catch { }
        }

        #endregion


        /// <summary>CSPの実行ファイルパス情報を取得
        /// </summary>
        /// <returns>
        /// CSPのインストールディレクトリ込みの実行ファイルパス情報を返す
        /// (インストールされていないならばNULL)
        /// </returns>
        private static string GetCSPInstallPath()
        {
            // CSPの実行ファイルパス情報
            string exePath = null;

            // パス取得
            try
            {
                // CSPのレジストリキー
                string keyText = @"SOFTWARE\Selnevel_Inc_IC\CameraSurveyProgram Shared";
                string valueKeyText = @"ExePath";

                // 32-bit Registry
                using (RegistryKey _exeKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    using (RegistryKey openKey = _exeKey.OpenSubKey(keyText))
                    {
                        string keyValue = openKey.GetValue(valueKeyText) as string;
                        if (keyValue == null)
                        {
                            return null;
                        }
                        if (!File.Exists(keyValue))
                        {
                            return null;
                        }
                        exePath = keyValue;
                    }
                }
            }
            catch { }

            return exePath;
        }

        #region DLLインポート用

        /// <summary>該当マシンが所持するGPU情報</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct GPUINFO
        {
            /// <summary>
            /// デバイスドライバのプロパティに表示される製品名(最大128文字)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String name;

            /// <summary>
            /// GPUメモリ量をバイト単位で表示
            /// </summary>
            public ulong vramSizeByte;
        }

        /// <summary>NativeMethodsクラス</summary>
        internal static class NativeMethods
        {
            /// <summary>GPU情報取得</summary>
            /// <param name="gpuInfoArray">GPU情報</param>
            /// <param name="maxGpus">GPU台数情報</param>
            [DllImport("PCInfoSurveylib.dll", EntryPoint = "GetGpuInfo", CharSet = CharSet.Unicode)]
            public static extern ulong GetGpuInfo([In][Out] GPUINFO[] gpuInfoArray, ulong maxGpus);
        }

        #endregion

        /// <summary>
        /// 該当マシンが所持するGPU情報の一覧を取得する
        /// </summary>
        private static (List<GPUINFO>, ulong) GetGpuInfo()
        {
            List<GPUINFO> outInfo = new List<GPUINFO>();
            ulong totalNum = 0;
            try
            {
                ulong maxGpus = 2; // アプリケーションが要求するGPU数
                GPUINFO[] info = new GPUINFO[maxGpus];
                totalNum = NativeMethods.GetGpuInfo(info, maxGpus);
                for (ulong i = 0; i < totalNum; i++)
                {
                    if (maxGpus <= i)
                    {
                        break;
                    }
                    GPUINFO tmp = info[i];
                    outInfo.Add(tmp);
                }
            }
            catch
            {
                totalNum = 0;
                return (outInfo, totalNum);
            }

            return (outInfo, totalNum);
        }
    }
}
