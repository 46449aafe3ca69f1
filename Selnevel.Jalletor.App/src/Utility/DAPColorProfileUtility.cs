/*
 * Builds the colour settings that preview rendering receives, reading them from the saved user
 * settings: a simulation profile and rendering intent used for soft proofing, plus the monitor
 * profile.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>カラープロファイルに関するユーティリティクラス</summary>
    public static class DAPColorProfileUtility
    {
        /// <summary>現在設定されているカラープロファイル情報から、DSFで利用するためのカラー情報を取得する</summary>
        /// <returns>カラー情報</returns>
        public static DSFPreviewColorProfileInfo CreatePreviewColorProfileInfoFromCurrentSettings()
        {
            DSFPreviewColorProfileInfo ret = new DSFPreviewColorProfileInfo();
            // When soft proofing is off, or the mode is neither printer nor CMYK, the simulation
            // path and intent stay at the values the new object starts with.
            if (Properties.Settings.Default.EnableSoftProof)
            {
                switch (Properties.Settings.Default.SoftProofMode)
                {
                    case DAPSoftProofMode.PrinterProfile:
                        {
                            ret.SimulationProfileFilePath = Properties.Settings.Default.SettingDlgPrintProfileFile;
                            ret.SimulationRenderingIntent = Properties.Settings.Default.SettingDlgPrintIntent;
                            break;
                        }
                    case DAPSoftProofMode.CMYKSimulationProfile:
                        {
                            ret.SimulationProfileFilePath = Properties.Settings.Default.SettingDlgCMYKProfileFile;
                            ret.SimulationRenderingIntent = Properties.Settings.Default.SettingDlgCMYKIntent;
                            break;
                        }
                }
            }

            // The monitor profile is filled in whether or not soft proofing is enabled.
            ret.MonitorProfileFilePath = Properties.Settings.Default.SettingDlgMonitorProfilePath();

            return ret;
        }

    }
}
