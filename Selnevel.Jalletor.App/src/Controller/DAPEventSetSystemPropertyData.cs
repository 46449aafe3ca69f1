/*
 * Pushes application settings from Settings.Default into the service framework as system
 * properties. Request() collects values in a dictionary keyed by property ID, then sends each one
 * through the generic Request<T>. The cache folder path is the exception: it is written directly
 * as a string. Along the way the output resolution is clamped, written back and the settings
 * saved.
 */
using System.Collections.Generic;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventSetSystemPropertyData : IDAPRequest
    {
        private DAPJalletorServiceFramework _dsf;
        public DAPEventSetSystemPropertyData(DAPJalletorServiceFramework dsf) : base()
        {
            _dsf = dsf ;
        }

        public void Request()
        {
            // Add throws on a repeated key, so each property ID may be added only once per call.
            var setDict = new Dictionary<JalletorSystemPropertyID, object>();

            DAPColorSpaceIndex colorSpaceIndex = Settings.Default.SettingDlgDefaultColorSpace;
            // Stays 0 when the check-color-space setting is on, or when the index matches none of
            // the five cases.
            uint setColorSpace = 0;
            if (!Settings.Default.SettingDlgCheckColorSpace) {
                switch (colorSpaceIndex) {
                    case DAPColorSpaceIndex.sRGB:
                        setColorSpace = (uint)(JalletorDefaultColorSpaceType.JALLETOR_MW_DEFAULT_COLOR_SPACE_TYPE_SRGB);
                        break;
                    case DAPColorSpaceIndex.AdobeRGB:
                        setColorSpace = (uint)(JalletorDefaultColorSpaceType.JALLETOR_MW_DEFAULT_COLOR_SPACE_TYPE_ADOBE_RGB);
                        break;
                    case DAPColorSpaceIndex.WideGamutRGB:
                        setColorSpace = (uint)(JalletorDefaultColorSpaceType.JALLETOR_MW_DEFAULT_COLOR_SPACE_TYPE_WIDE_GAMUT_RGB);
                        break;
                    case DAPColorSpaceIndex.AppleRGB:
                        setColorSpace = (uint)(JalletorDefaultColorSpaceType.JALLETOR_MW_DEFAULT_COLOR_SPACE_TYPE_APPLE_RGB);
                        break;
                    case DAPColorSpaceIndex.ColorMatchRGB:
                        setColorSpace = (uint)(JalletorDefaultColorSpaceType.JALLETOR_MW_DEFAULT_COLOR_SPACE_TYPE_COLOR_MATCH_RGB);
                        break;
                    default:
                        break;
                }
            }
            setDict.Add(JalletorSystemPropertyID.JALLETOR_MW_SYSPROP_ID_DEFAULT_COLOR_SPACE, setColorSpace);

            // Flags in this method are stored as int 1 or 0, not bool, and reach the framework as
            // boxed ints.
            setDict.Add(JalletorSystemPropertyID.JALLETOR_MW_SYSPROP_ID_JPG_NR, Settings.Default.SettingDlgJpegNoiseReduction ? 1 : 0);

            // The stored resolution passes through Clamp with the min and max constants, and the
            // result replaces the setting before Save persists it.
            uint setOutputResolution = JALLETORUtility.Clamp(Settings.Default.SettingDlgOutputImageResolution, 
                        (uint)JALLETORConst.ResolutionMin, (uint)JALLETORConst.ResolutionMax);
            Settings.Default.SettingDlgOutputImageResolution = setOutputResolution;
            setDict.Add(JalletorSystemPropertyID.JALLETOR_MW_SYSPROP_ID_RESOLUTION, setOutputResolution);
            // Save runs here, after the only setting this method changes has been written back;
            // the remaining entries are only read.
            Settings.Default.Save();

            setDict.Add(JalletorSystemPropertyID.JALLETOR_MW_SYSPROP_ID_PER_STYLE, Settings.Default.SettingDlgSettingsPerPictureStyle ? 1 : 0);

            uint setApplyCopyStampToPreview = 0;
            // In a 32-bit process this stays 0 whatever the setting. The copy-stamp preview
            // setting is what goes under the MULTI_THREAD ID.
            if (!JALLETORUtility.Is32BitProcess()) {
                setApplyCopyStampToPreview = (uint)(Settings.Default.SettingDlgApplyCopyStampToPreview ? 1 : 0);
            }
            setDict.Add(JalletorSystemPropertyID.JALLETOR_MW_SYSPROP_ID_MULTI_THREAD, setApplyCopyStampToPreview);

            // Noise reduction and sharpness entries are added only when their init flags are set;
            // otherwise those IDs are not written at all.
            if (Settings.Default.SettingDlgNRSetInitParam) {
                setDict.Add(JalletorSystemPropertyID.JALLETOR_MWSYSPROP_NOISE_REDUCTION_Y, (double)Settings.Default.SettingDlgNoiseReductionY);
                setDict.Add(JalletorSystemPropertyID.JALLETOR_MWSYSPROP_NOISE_REDUCTION_C, (double)Settings.Default.SettingDlgNoiseReductionC);
            }
            if (Settings.Default.SettingDlgSharpnessSetInitParam) {
                bool isSharpnessMode = Settings.Default.SettingDlgIsSharpnessMode;
                // Mode is 0 for sharpness mode and 1 otherwise. Only the chosen mode's parameters
                // follow: one sharpness value, or level, frequency and threshold.
                uint mode = (uint)(isSharpnessMode ? 0 : 1);
                setDict.Add(JalletorSystemPropertyID.JALLETOR_MWSYSPROP_SHARPNESS_MODE, mode);
                if (isSharpnessMode) {
                    setDict.Add(JalletorSystemPropertyID.JALLETOR_MWSYSPROP_SHARPNESS, (double)Settings.Default.SettingDlgSharpness);
                }
                else {
                    setDict.Add(JalletorSystemPropertyID.JALLETOR_MWSYSPROP_SHARPNESS_LEVEL, (double)Settings.Default.SettingDlgSharpnessLevel);
                    setDict.Add(JalletorSystemPropertyID.JALLETOR_MWSYSPROP_SHARPNESS_FREQ, (double)Settings.Default.SettingDlgSharpnessFrequency);
                    setDict.Add(JalletorSystemPropertyID.JALLETOR_MWSYSPROP_SHARPNESS_THR, (double)Settings.Default.SettingDlgSharpnessThreshold);
                }
            }

            // Written immediately, before the dictionary loop, and skipped entirely when the
            // setting is empty.
            if (!Settings.Default.SettingDlgFolderPathForCache.IsNullOrEmpty()) {
                _dsf.Dsf.SetSystemPropertyDataString(JalletorSystemPropertyID.JALLETOR_MWSYSPROP_CACHE_FOLDER_PATH, Settings.Default.SettingDlgFolderPathForCache);
            }

            ulong gb = 1024 * 1024 * 1024;
            // The setting is cast to ulong before multiplying, so the product cannot overflow 32
            // bits. For example, 4 gives 4 × 1073741824 = 4294967296.
            ulong cacheSize = (ulong)Settings.Default.SettingDlgMaxThumbnailCacheSize * gb;
            setDict.Add(JalletorSystemPropertyID.JALLETOR_MWSYSPROP_THUMB_CACHE_SIZE, cacheSize);

            setDict.Add(JalletorSystemPropertyID.JALLETOR_MWSYSPROP_QUICK_SELECT_USE_RECIPE, Settings.Default.SettingDlgQuickSelectUseRecipe ? 1 : 0);
            setDict.Add(JalletorSystemPropertyID.JALLETOR_MW_SYSPROP_ID_CRAW, Settings.Default.SettingDlgCRAW);
            setDict.Add(JalletorSystemPropertyID.JALLETOR_MW_SYSPROP_ID_HDR_COMPATIBILITY, Settings.Default.HDRCompatibility ? 1 : 0);
            setDict.Add(JalletorSystemPropertyID.JALLETOR_MW_SYSPROP_ID_CACHE_PRIORITY, Settings.Default.SettingDlgSpeedFirstMode ? 1 : 0);

            // Depends only on process bitness: 0 for 32-bit, 1 otherwise.
            setDict.Add(JalletorSystemPropertyID.JALLETOR_MW_SYSPROP_ID_KEEP_OLD_DRAW, JALLETORUtility.Is32BitProcess() ? 0 : 1);

            // The dictionary values are typed object, so T is inferred as object for every call.
            // Each value keeps its boxed type (uint, int, double or ulong), and the per-call
            // status codes are discarded here.
            foreach (var prop in setDict) {
                Request(prop.Key, prop.Value);
            }
        }

        /// <summary>
        /// Writes one system property and returns the framework's status code; it can also be
        /// called directly with a specific T.
        /// </summary>
        public uint Request<T>(JalletorSystemPropertyID arg1, T arg2)
        {
            return _dsf.Dsf.SetSystemPropertyData<T>( arg1, arg2);
        }
    }
}
