/*
 * Runs a local WCF net.tcp server for the DCC host application and turns the encoded JSON
 * responses it receives into .NET events. Initialize opens a ServiceHost on PortNumber and moves
 * up one port at a time while opening fails, and Terminate closes it again. EnableLoopbackOnDcc
 * reads the Windows network-isolation configuration and, if the DCC app container SID is not yet
 * listed, runs CheckNetIsolation.exe with elevation to add a loopback exemption. ReceiveResponse
 * decodes a response, reads its request name and result, and then, on a thread-pool task, hands
 * the JSON to a matching Receive* handler that raises AvailableUpdated, Uploaded, Developed,
 * DevelopCanceled, LoggedIn, LoggedOff or ErrorResponsed.
 */
using Selnevel.Jalletor.Common.Utility;
using DCC;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Security.Principal;
using System.ServiceModel;

using System.Text;
using System.Threading.Tasks;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// One shared instance is reached through Instance, so PortNumber and serviceHost are the same
    /// for every caller.
    /// </summary>
    class DCFDccReceiver
    {
        // 
        // Win32 API
        // 

        [DllImport("FirewallAPI.dll")]
        internal static extern void NetworkIsolationFreeAppContainers(IntPtr pPublicAppCs);

        /// <summary>
        /// Returns zero on success and gives the number of entries and a pointer to a native array
        /// of SID_AND_ATTRIBUTES, which EnableLoopbackOnDcc walks entry by entry.
        /// </summary>
        [DllImport("FirewallAPI.dll")]
        internal static extern uint NetworkIsolationGetAppContainerConfig(out uint pdwNumPublicAppCs, out IntPtr appContainerSids);

        [DllImport("FirewallAPI.dll")]
        internal static extern uint NetworkIsolationSetAppContainerConfig(uint dwNumPublicAppCs, SID_AND_ATTRIBUTES[] appContainerSids);

        /// <summary>
        /// Sequential layout mirrors the native structure, so Marshal.SizeOf of this type is the
        /// stride used to step through the array returned by NetworkIsolationGetAppContainerConfig.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct SID_AND_ATTRIBUTES
        {
            public IntPtr Sid;
            public uint Attributes;
        }

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool ConvertStringSidToSid(string strSid, out IntPtr pSid);

        [DllImport("advapi32", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool ConvertSidToStringSid([MarshalAs(UnmanagedType.LPArray)] byte[] pSID, out IntPtr ptrSid);

        /// <summary>
        /// This is the overload EnableLoopbackOnDcc uses: it takes a native SID pointer and gives
        /// back its string form for comparison with sidForDcc.
        /// </summary>
        [DllImport("advapi32", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool ConvertSidToStringSid(IntPtr pSid, out string strSid);

        // 
        // Event Handler
        // 

        /// <summary>
        /// <br>
        /// ホスト PC (DCC) で対応できる画像枚数を受け取った時に発生する。<br/>
        /// </br>
        /// </summary>
        public event EventHandler<JALLETOREventArgs<(int available, int requested, int downloaded)>> AvailableUpdated;

        /// <summary>
        /// <br>
        /// 画像のアップロードが完了した時に発生する。<br/>
        /// </br>
        /// </summary>
        public event EventHandler<JALLETOREventArgs<(string imagePath, string imageID)>> Uploaded;

        /// <summary>
        /// <br>
        /// 写真の現像が完了した時に発生する。<br/>
        /// </br>
        /// </summary>
        public event EventHandler<JALLETOREventArgs<string>> Developed;

        /// <summary>
        /// <br>
        /// 現像のキャンセルに対する応答メッセージを受信した時に発生する。<br/>
        /// </br>
        /// </summary>
        public event EventHandler<JALLETOREventArgs<string>> DevelopCanceled;

        /// <summary>
        /// <br>
        /// ログインに対する応答メッセージを受信した時に発生する。<br/>
        /// </br>
        /// </summary>
        public event EventHandler LoggedIn;

        /// <summary>
        /// <br>
        /// ログオフに対する応答メッセージを受信した時に発生する。<br/>
        /// </br>
        /// </summary>
        public event EventHandler LoggedOff;

        /// <summary>
        /// <br>
        /// エラーレスポンスを受信した時に発生する。<br/>
        /// </br>
        /// </summary>
        public event EventHandler<JALLETOREventArgs<(string request, string errorCode, string errorMessage)>> ErrorResponsed;

        /// <summary>
        /// Status codes returned by Initialize and EnableLoopbackOnDcc; callers compare the
        /// returned uint against these values.
        /// </summary>
        private const uint S_OK = 0;
        private const uint ERROR_INVALID_HANDLE = 2;
        private const uint E_FAIL = 3;
        /// <summary>
        /// Initialize treats this code as "try the next port", and InitializeServiceHost returns it
        /// for any failure of ServiceHost.Open.
        /// </summary>
        private const uint ERROR_ADDRESS_ALREADY_ASSOCIATED = 163;

        /// <summary>
        /// The SID string is compared against every entry of the isolation configuration and is
        /// also passed in the -p= argument to CheckNetIsolation.exe.
        /// </summary>
        private static readonly string sidForDcc = "S-1-15-2-3859497091-836813498-304464582-966502240-1657371445-1428121603-4256581458";
        /// <summary>
        /// Holds the open host between Initialize and Terminate; it is null before Initialize,
        /// after an Open failure and after Terminate.
        /// </summary>
        private ServiceHost serviceHost;
        /// <summary>
        /// Created lazily by Instance on first access; the private constructor keeps this the only
        /// way to get an object.
        /// </summary>
        private static DCFDccReceiver instance = null;

        /// <summary>
        /// サーバーのポート番号を取得または設定する。
        /// </summary>
        public int PortNumber { get; private set; } = 49512;

        /// <summary>
        /// Creates the instance on the first read and returns that same object on every later read.
        /// </summary>
        public static DCFDccReceiver Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DCFDccReceiver();
                }
                return instance;
            }
        }

        private DCFDccReceiver()
        {
        }

        /// <summary>
        /// サーバー側を初期化する。
        /// </summary>
        /// <returns>初期化に成功したら S_OK を返す。</returns>
        public uint Initialize()
        {
            // Starts from the current PortNumber, which is 49512 on the first call or the last
            // port tried if Initialize has run before.
            uint err = InitializeServiceHost(this.PortNumber);
            // Example: if opening on 49512 fails, PortNumber becomes 49513 and the host is built
            // again; this repeats until Open succeeds or some other code is returned.
            while (err == ERROR_ADDRESS_ALREADY_ASSOCIATED)
            {
                // ポートは既に利用されています。ポート番号を変更してもう一度トライします。
                PortNumber++;
                err = InitializeServiceHost(this.PortNumber);
            }

            // PortNumber now holds the port the host is listening on when the result is S_OK.
            return err;
        }

        /// <summary>
        /// サーバー側で終了処理を行う。
        /// </summary>
        public void Terminate()
        {
            // Calling this when no host is open, or calling it twice, does nothing.
            this.TerminateServiceHost();
        }


        /// <summary>
        /// <para>
        /// DCC アプリケーションのネットワーク分離を無効にする。
        /// </para>
        /// </summary>
        /// <param name="hwnd"> エラーメッセージの親ウインドウハンドル </param>
        /// <returns> S_OK, E_FAIL または ERROR_INVALID_HANDLE を返す。<br/>
        /// </returns>
        public uint EnableLoopbackOnDcc(IntPtr hwnd)
        {
            // Set only when sidForDcc is found among the SIDs that already have an exemption; then
            // no process is started.
            bool enabled = false;

            // アプリケーションのネットワーク分離が無効の状態か調べる。
            try
            {
                uint numPublicAppCs = 0;
                GCHandle hNumber = GCHandle.Alloc(numPublicAppCs, GCHandleType.Pinned);

                IntPtr pSids = IntPtr.Zero;
                GCHandle hSids = GCHandle.Alloc(pSids, GCHandleType.Pinned);

                // A zero result means success; on any other result enabled stays false and the
                // code goes on to run CheckNetIsolation.exe.
                if (NetworkIsolationGetAppContainerConfig(out numPublicAppCs, out pSids) == 0)
                {
                    int size = Marshal.SizeOf(typeof(SID_AND_ATTRIBUTES));
                    // The count comes back as uint, so the int index is compared against it after
                    // conversion.
                    for (int i = 0; i < numPublicAppCs; i++)
                    {
                        SID_AND_ATTRIBUTES sidAttributes = (SID_AND_ATTRIBUTES)Marshal.PtrToStructure(pSids, typeof(SID_AND_ATTRIBUTES));

                        // Moves the pointer forward by one structure size so the next pass reads
                        // the next array entry; the value read in this pass is already copied into
                        // sidAttributes.
                        pSids = new IntPtr(pSids.ToInt64() + size);

                        string strSid = string.Empty;
                        // Entries whose SID cannot be converted to a string are skipped and do not
                        // count as a match.
                        if (ConvertSidToStringSid(sidAttributes.Sid, out strSid))
                        {
                            // An ordinal string match against the fixed SID decides whether the
                            // exemption already exists.
                            if (strSid == sidForDcc)
                            {
                                enabled = true;
                                break;
                            }
                        }
                    }
                }

                hNumber.Free();
                hSids.Free();
            }
            catch
            {
                // Any exception while reading the configuration ends the method here, without
                // trying to add the exemption.
                return ERROR_INVALID_HANDLE;
            }

            // ネットワーク分離が解除されている場合
            if (enabled)
            {
                // S_OK を返す。
                return S_OK;
            }

            // ネットワーク分離が有効である場合
            ProcessStartInfo startInfo = new ProcessStartInfo();
            if (startInfo == null)
            {
                // E_FAIL を返す。
                return E_FAIL;
            }

            // The loopback exemption is added by an external tool rather than through
            // NetworkIsolationSetAppContainerConfig.
            startInfo.FileName = "CheckNetIsolation.exe";
            // The "runas" verb asks Windows to start the tool elevated, so the user may see an
            // elevation prompt.
            startInfo.Verb = "runas";
            // LoopbackExempt -a adds a loopback exemption for the package SID given with -p.
            startInfo.Arguments = $"LoopbackExempt -a -p={sidForDcc}";
            // Error dialogs get an owner window only when the caller passed a non-zero window
            // handle.
            if (hwnd != IntPtr.Zero)
            {
                startInfo.ErrorDialog = true;
                startInfo.ErrorDialogParentHandle = hwnd;
            }

            try
            {
                // Process.Start can return null when no new process is started; that case is
                // reported as ERROR_INVALID_HANDLE.
                Process proc = Process.Start(startInfo);
                if (proc == null)
                {
                    // ERROR_INVALID_HANDLE を返す。
                    return ERROR_INVALID_HANDLE;
                }

                // Blocks the calling thread until the tool exits; its exit code is not read, so
                // S_OK below only means the tool ran to completion.
                proc.WaitForExit();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Process.Start throws Win32Exception when the program cannot be started, for
                // example when the elevation prompt is declined.
                return ERROR_INVALID_HANDLE;
            }

            // S_OK を返す。
            return S_OK;
        }

        private uint InitializeServiceHost(int portNumber)
        {
            // localhost に着信する URI を生成する。
            this.serviceHost = new ServiceHost(typeof(DCFDccServer), new Uri[] { new Uri($"net.tcp://localhost:{portNumber}") });
            if (this.serviceHost == null)
            {
                // E_FAIL
                return E_FAIL;
            }

            // The relative address "Jalletor4DccServer" is appended to the base URI. The DCC side has
            // to use the same path and a NetTcpBinding with default settings.
            this.serviceHost.AddServiceEndpoint(typeof(IDCFDccServer), new NetTcpBinding(), "Jalletor4DccServer");

            try
            {
                // Open binds the TCP port; this is the step that throws when the port is already
                // taken.
                this.serviceHost.Open();
            }
            catch
            {
                // ポートは既に利用されています。
                this.serviceHost = null;
                // The host is dropped so Terminate finds nothing to close, and the caller is told
                // to try another port.
                return ERROR_ADDRESS_ALREADY_ASSOCIATED;
            }

            // On success serviceHost stays set and accepts calls until TerminateServiceHost closes
            // it.
            return S_OK;
        }

        /// <summary>
        /// Shuts down the host opened by InitializeServiceHost.
        /// </summary>
        private void TerminateServiceHost()
        {
            if (this.serviceHost == null)
            {
                return;
            }

            try
            {
                // Errors while closing are swallowed so that shutdown always completes.
                this.serviceHost.Close();
            }
            catch
            {
            }
            finally
            {
                // Clearing the field in finally makes a second Terminate a no-op even when Close
                // threw.
                this.serviceHost = null;
            }
        }

        /// <summary>
        /// <para>
        /// DCC で作成されたレスポンスデータをオブジェクト化して取得する。<br/>
        /// DCC から POST されたレスポンスは、暗号化されてデータが送られる。<br/>
        /// この関数は暗号化されたデータから原本のデータを復元し、オブジェクト化したレスポンスを取得する。
        /// </para>
        /// </summary>
        /// <param name="encoded"> 暗号化されているレスポンスのデータ </param>
        /// <returns> 成功したら true、失敗したら false が返る。 </returns>
        public bool ReceiveResponse(string encoded)
        {
            // The Decode helper turns the received text into JSON; a null result means it could
            // not be decoded, and false is returned without raising any event.
            string json = DCCObfuscation.Decode(encoded);
            if (json == null)
            {
                return false;
            }

            (string request, bool isSuccess) = GetResponseFromJson(json);
            // A null request name means the JSON did not parse as DCFDccResponse; nothing is
            // dispatched.
            if (request == null)
            {
                return false;
            }

            // Dispatch runs on a thread-pool task, so the method returns before the events fire
            // and every event handler runs on a background thread.
            Task.Run(() =>
            {
                // Each handler gets a fresh stream over the same JSON, read from the start into
                // the response type that belongs to that request.
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                {
                    // Request names are matched exactly; a name not listed here raises no event,
                    // but the method still returns true.
                    if (request == "available")
                    {
                        if (isSuccess)
                        {
                            ReceiveAvailableResponse(stream);
                        }
                        else
                        {
                            ReceiveAvailableErrorResponse(stream);
                        }
                    }
                    else if (request == "upload")
                    {
                        if (isSuccess)
                        {
                            ReceiveUploadResponse(stream);
                        }
                        else
                        {
                            ReceiveUploadErrorResponse(stream);
                        }
                    }
                    else if (request == "develop")
                    {
                        if (isSuccess)
                        {
                            ReceiveDevelopResponse(stream);
                        }
                        else
                        {
                            ReceiveDevelopeErrorResponse(stream);
                        }
                    }
                    else if (request == "develop_cancel")
                    {
                        if (isSuccess)
                        {
                            ReceiveDevelopCancelResponse(stream);
                        }
                        else
                        {
                            ReceiveDevelopCancelErrorResponse(stream);
                        }
                    }
                    else if (request == "login")
                    {
                        if (isSuccess)
                        {
                            ReceiveLoginResponse(stream);
                        }
                        else
                        {
                            ReceiveLoginErrorResponse(stream);
                        }
                    }
                    else if (request == "logoff")
                    {
                        if (isSuccess)
                        {
                            ReceiveLogoffResponse(stream);
                        }
                        else
                        {
                            ReceiveLogoffErrorResponse(stream);
                        }
                    }
                    else if (request == "upload&develop")
                    {
                        if (isSuccess)
                        {
                            ReceiveUploadAndDevelopResponse(stream);
                        }
                        else
                        {
                            ReceiveUploadAndDevelopErrorResponse(stream);
                        }
                    }
                    else if (request == "port_number")
                    {
                        if (isSuccess)
                        {
                            ReceivePortNumberResponse(stream);
                        }
                        else
                        {
                            ReceivePortNumberErrorResponse(stream);
                        }
                    }
                }
            });

            // true only means the response was decoded and its request name was read, not that a
            // handler ran or an event was raised.
            return true;
        }

        /// <summary>
        /// Reads only the common envelope of a response: the request name and whether its result is
        /// "success".
        /// </summary>
        private (string request, bool isSuccess) GetResponseFromJson(string json)
        {
            if (json == null)
            {
                return (null, false);
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccResponse));
            if (serializer == null)
            {
                return (null, false);
            }

            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                if (stream == null)
                {
                    return (null, false);
                }

                if (serializer.ReadObject(stream) is DCFDccResponse response)
                {
                    // Only the exact string "success" counts as success; any other value, or a
                    // missing result, sends the response to the error handler.
                    bool isSuccess = response.Result == "success";
                    return (response.Request, isSuccess);
                }
                else
                {
                    // JSON that deserializes to something other than DCFDccResponse yields (null,
                    // false), which ReceiveResponse treats as unreadable.
                    return (null, false);
                }
            }
        }

        /// <summary>
        /// Handles a successful "available" response.
        /// </summary>
        private void ReceiveAvailableResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccAvailableResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccAvailableResponse response)
            {
                // The tuple is built in the order (Available, Requested, Downloaded), matching the
                // names declared on AvailableUpdated.
                AvailableUpdated?.Invoke(this, new JALLETOREventArgs<(int, int, int)>((response.Available, response.Requested, response.Downloaded)));
            }
        }

        /// <summary>
        /// Handles a failed "available" response by raising ErrorResponsed only.
        /// </summary>
        private void ReceiveAvailableErrorResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccErrorResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccErrorResponse response)
            {
                // Passes the request name, error code and message from the response as the event
                // tuple.
                this.ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string, string, string)>((response.Request, response.ErrorCode, response.ErrorMessage)));
            }
        }

        /// <summary>
        /// Handles a successful "upload" response.
        /// </summary>
        private void ReceiveUploadResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccUploadResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccUploadResponse response)
            {
                // The event carries the local image path together with the ID that DCC assigned to
                // the uploaded image.
                this.Uploaded?.Invoke(this, new JALLETOREventArgs<(string, string)>((response.ImagePath, response.ImageID)));
            }
        }

        /// <summary>
        /// A failed upload raises two events: ErrorResponsed first, then Uploaded.
        /// </summary>
        private void ReceiveUploadErrorResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccUploadErrorResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccUploadErrorResponse response)
            {
                // ErrorResponsed fires before Uploaded, so a listener handling both sees the error
                // first.
                this.ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string, string, string)>((response.Request, response.ErrorCode, response.ErrorMessage)));

                // アップロードできないので、画像 ID なしでイベントを上げる。
                Uploaded?.Invoke(this, new JALLETOREventArgs<(string, string)>((response.ImagePath, null)));
            }
        }

        /// <summary>
        /// Handles a successful "develop" response.
        /// </summary>
        private void ReceiveDevelopResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccDevelopResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccDevelopResponse response)
            {
                // Only the image path from the response is passed on.
                this.Developed?.Invoke(this, new JALLETOREventArgs<string>(response.ImagePath));
            }
        }

        /// <summary>
        /// A failed develop also raises two events, ErrorResponsed first and then Developed with
        /// the image path.
        /// </summary>
        private void ReceiveDevelopeErrorResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccDevelopErrorResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccDevelopErrorResponse response)
            {
                this.ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string, string, string)>((response.Request, response.ErrorCode, response.ErrorMessage)));

                // 現像できなかった場合も現像完了としてイベントを上げる。
                this.Developed?.Invoke(this, new JALLETOREventArgs<string>(response.ImagePath));
            }
        }

        /// <summary>
        /// Handles a successful "develop_cancel" response.
        /// </summary>
        private void ReceiveDevelopCancelResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccDevelopCancelResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccDevelopCancelResponse response)
            {
                // Unlike the other events, this one carries the image ID, not a path.
                this.DevelopCanceled?.Invoke(this, new JALLETOREventArgs<string>(response.ImageID));
            }
        }

        /// <summary>
        /// A failed cancel raises ErrorResponsed only; DevelopCanceled is not raised.
        /// </summary>
        private void ReceiveDevelopCancelErrorResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccDevelopCancelErrorResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccDevelopCancelErrorResponse response)
            {
                this.ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string, string, string)>((response.Request, response.ErrorCode, response.ErrorMessage)));
            }
        }

        /// <summary>
        /// A successful login has no payload beyond the common envelope.
        /// </summary>
        private void ReceiveLoginResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccResponse));
            if (serializer == null)
            {
                return;
            }

            // Parsing the JSON as DCFDccResponse is enough to raise LoggedIn, which carries no
            // data.
            if (serializer.ReadObject(stream) is DCFDccResponse)
            {
                this.LoggedIn?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A failed login raises ErrorResponsed only; LoggedIn is not raised.
        /// </summary>
        private void ReceiveLoginErrorResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccErrorResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccErrorResponse response)
            {
                this.ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string, string, string)>((response.Request, response.ErrorCode, response.ErrorMessage)));
            }
        }

        /// <summary>
        /// A successful logoff also has no payload beyond the common envelope.
        /// </summary>
        private void ReceiveLogoffResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccResponse)
            {
                LoggedOff?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A failed logoff raises ErrorResponsed and then LoggedOff.
        /// </summary>
        private void ReceiveLogoffErrorResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccErrorResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccErrorResponse response)
            {
                ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string, string, string)>((response.Request, response.ErrorCode, response.ErrorMessage)));

                // エラー時もログオフさせておく。
                LoggedOff?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles one progress step of "upload&amp;develop"; the Status field says which step the
        /// response reports.
        /// </summary>
        private void ReceiveUploadAndDevelopResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccUploadAndDevelopResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccUploadAndDevelopResponse response)
            {
                // An "upload" status carries the source path and image ID, and a "develop" status
                // carries the destination path; any other status raises nothing.
                if (response.Status == "upload")
                {
                    Uploaded?.Invoke(this, new JALLETOREventArgs<(string, string)>((response.SourceImagePath, response.ImageID)));
                }
                else if(response.Status == "develop")
                {
                    Developed?.Invoke(this, new JALLETOREventArgs<string>(response.DestImagePath));

                }
            }
        }

        /// <summary>
        /// Handles a failed step of "upload&amp;develop" by raising ErrorResponsed and then the
        /// event for that step.
        /// </summary>
        private void ReceiveUploadAndDevelopErrorResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccUploadAndDevelopErrorResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccUploadAndDevelopErrorResponse response)
            {
                // Here the Status value, not a request name, fills the request slot of
                // ErrorResponsed, so listeners see "upload" or "develop".
                this.ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string, string, string)>((response.Status, response.ErrorCode, response.ErrorMessage)));

                // どちらでも、エラー時は成功としてイベントを上げる。
                if (response.Status == "upload")
                {
                    // The upload event gets a null image ID because no ID exists after a failed
                    // upload.
                    Uploaded?.Invoke(this, new JALLETOREventArgs<(string, string)>((response.SourceImagePath, null)));
                }
                else if (response.Status == "develop")
                {
                    Developed?.Invoke(this, new JALLETOREventArgs<string>(response.DestImagePath));

                }
            }
        }

        /// <summary>
        /// A successful "port_number" response is parsed, but no event is raised.
        /// </summary>
        private void ReceivePortNumberResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccResponse));
            if (serializer == null)
            {
                return;
            }

            serializer.ReadObject(stream);
        }

        /// <summary>
        /// A failed "port_number" response is passed on through ErrorResponsed like the other
        /// errors.
        /// </summary>
        private void ReceivePortNumberErrorResponse(MemoryStream stream)
        {
            if (stream == null)
            {
                return;
            }

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DCFDccErrorResponse));
            if (serializer == null)
            {
                return;
            }

            if (serializer.ReadObject(stream) is DCFDccErrorResponse response)
            {
                ErrorResponsed?.Invoke(this, new JALLETOREventArgs<(string, string, string)>((response.Request, response.ErrorCode, response.ErrorMessage)));
            }
        }

    }
}
