/*
 * Wraps the external CSA Tool: it checks the service plan through a native DLL export, starts the
 * tool's UI process, and reads settings from the HKEY_LOCAL_MACHINE registry. InvokeCSATool_Server
 * keeps a positive plan result in a static flag, so later calls skip the native call.
 * InvokeCSATool gets its language argument from GetDLUPSToolLanguage and its executable from
 * GetCSAToolPath, then starts the process. Each registry reader swallows exceptions and answers
 * null on failure.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary> CSA Toolへの依存処理をまとめたUtilityクラス </summary>
    internal class CSAToolUtility
    {
        /// <summary>
        /// サービスプランをチェックして結果を返す(サーバ)
        /// </summary>
        /// <remarks>
        /// 戻り値はCSATool(CSAToolLib.dll)が返してきた値です。
        /// </remarks>
        internal static uint InvokeCSATool_Server(out bool bAvailablePlan)
        {
            // サービスID
            const string serviceId = "YOUR_SERVICE_ID";

            // クラス全体で最初の一回が見つかるまで、サービスプランのチェックを行う
            if (s_available_plan_cache == true)
            {
                // Nothing clears the flag, so once a plan has been found, every later call returns
                // true and 0 without calling the DLL.
                bAvailablePlan = true;
                return 0;
            }

            bAvailablePlan = false;

            // CSAToolLib.dllのInvokeCSATool_Serverメソッドを呼出
            uint ret = NativeMethods.InvokeCSATool_Server(serviceId, out bAvailablePlan);

            // Only a positive result is cached; a false result leaves the flag unset, so the next
            // call asks the DLL again.
            if (bAvailablePlan == true)
            {
                // 1つでもサービスプランが見付かったらフラグを立てて、以降は確認処理を行わないように
                s_available_plan_cache = true;
            }

            // 戻り値はCSATool(CSAToolLib.dll)が返してきた値
            return ret;
        }


        /// <summary> DL&UPS Toolを起動する(非同期実行)　</summary>
        public static void InvokeCSATool()
        {
            // The language code is put into this format. A stored "zh-Hans" becomes "zh_CN",
            // giving "/gui zh_CN". A null language gives "/gui ", since string.Format renders null
            // as empty.
            const string BatchArgFormat = "/gui {0}";

            using (var dlups = new Process())
            {
                // DPPの言語設定をCSATool側の言語コードに変換して反映
                string language = GetDLUPSToolLanguage;
                // Equals is called on the constant, so a null language from the registry does not
                // throw and stays as it is; any value other than "zh-Hans" is passed through
                // unchanged.
                if (JalletorChinese.Equals(language))
                {
                    language = CSATChinese;
                }

                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.UseShellExecute = false;
                startInfo.Arguments = string.Format(BatchArgFormat, language);
                // The path comes from the "PathUI" value under the CSA Tool key; GetCSAToolPath
                // gives null when that value is missing, is not a string, or names no existing
                // file.
                startInfo.FileName = GetCSAToolPath(RegistryKey_UI);

                // CSAToolのパスが特定できなかったとき
                if (startInfo.FileName == string.Empty)
                {
                    return;
                }

                dlups.StartInfo = startInfo;

                try
                {
                    dlups.Start();
                    // WaitForInputIdle blocks until the started process's message loop is idle, so
                    // the call returns once the tool can take input; it does not wait for the tool
                    // to exit.
                    dlups.WaitForInputIdle();
                }
                catch
                {
                    // Any failure to start or to wait, such as a missing executable or a process
                    // without a message loop, is swallowed and the method returns without
                    // reporting it.
                    return;
                }
            }
        }

        /// <summary> CSAToolのパス取得 </summary>
        public static string GetCSAToolPath(string valueKeyName)
        {
            string dlupsPath = null;

            try
            {
                // dlupsツールの検索
                const string keyName = @"SOFTWARE\Selnevel_Inc_IC\CSA Tool";

                // RegistryView.Default uses the view that matches the current process bitness, so
                // a 32-bit process on 64-bit Windows reads the redirected 32-bit branch.
                using (RegistryKey localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    // OpenSubKey returns null when the key is absent; the following GetValue call
                    // then throws, and the catch below turns that into a null result.
                    using (RegistryKey key = localMachine.OpenSubKey(keyName))
                    {
                        // レジストリキーが見つからなかったとき
                        string regValue = key.GetValue(valueKeyName) as string;
                        // The "as string" cast also treats a value of another registry type, such
                        // as a DWORD, as missing.
                        if (regValue == null)
                        {
                            return null;
                        }

                        // ツールのフルパスが存在しないとき
                        if (!File.Exists(regValue))
                        {
                            return null;
                        }

                        dlupsPath = regValue;
                    }
                }
            }
            catch
            {
                //レジストリキーがなかった場合は、無視
            }

            return dlupsPath;
        }

        /// <summary>「CSA Tool」の国設定取得 </summary>
        public static string GetCSAToolCountry
        {
            get
            {
                try
                {
                    const string keyName = @"SOFTWARE\Selnevel_Inc_IC\CSA Tool";
                    const string valueName = "Country";

                    using (RegistryKey localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                    {
                        using (RegistryKey key = localMachine.OpenSubKey(keyName))
                        {
                            string value;

                            // Works like GetCSAToolPath: a missing key or value, or a value that
                            // is not a string, makes the getter return null.
                            if ((value = key.GetValue(valueName) as string) != null)
                            {
                                return value;
                            }
                        }
                    }
                }
                catch
                {
                    //レジストリキーがなかった場合は、無視
                }

                return null;
            }
        }


        /// <summary> DL&UPS Toolの起動言語取得 </summary>
        public static string GetDLUPSToolLanguage
        {
            get
            {
                try
                {
                    // Reads the application's own key rather than the CSA Tool key; InvokeCSATool
                    // maps this culture name to the tool's language code.
                    const string keyName = @"SOFTWARE\Selnevel_Inc_IC\JALLETOR4";
                    const string valueName = "SelectedCulture";

                    using (RegistryKey localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                    {
                        using (RegistryKey key = localMachine.OpenSubKey(keyName))
                        {
                            string value;

                            if ((value = key.GetValue(valueName) as string) != null)
                            {
                                return value;
                            }
                        }
                    }
                }
                catch
                {
                    //レジストリキーがなかった場合は、無視
                }

                return null;
            }
        }

        /// <summary> P/Invokeメソッドのラップクラス </summary>
        internal static class NativeMethods
        {
            /// <summary> CSAToolLib.dll の InvokeCSATool_Server を呼び出す </summary>
            [DllImport("CSAToolLib.dll", EntryPoint = "InvokeCSATool_Server")]
            public static extern uint InvokeCSATool_Server(string inServiceId,
                out bool bAvailablePlan);
        }

        /// <summary> サービスプランのチェック有無 </summary>
        private static bool s_available_plan_cache = false;

        /// <summary> UI起動用パスのレジストリ値名 </summary>
        private const string RegistryKey_UI = "PathUI";

        /// <summary> サーバ用パスのレジストリ値名 </summary>
        private const string RegistryKey_Server = "PathServer01";

        /// <summary> DPPに設定している言語であることを表すコード </summary>
        private const string JalletorChinese = "zh-Hans";

        /// <summary> CSAToolに設定している言語であることを表すコード </summary>
        private const string CSATChinese = "zh_CN";
    }
}
