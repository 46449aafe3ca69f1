using System.Linq;
using System.Text;

using static Selnevel.Jalletor.Dsf.DPPMWare;
using static System.Text.Encoding;

using System.IO;
using System.Runtime.Serialization.Json;

using Microsoft.Win32;
using System.Diagnostics;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
	/// <summary>
	/// DCC用クラス
	/// </summary>
	internal class DCFDccTransmitter
	{
			#region フィールド

			/// <summary>
			/// URI scheme put in front of every command line; it matches the protocol whose
			/// registration SetupCanUseDcc looks up.
			/// </summary>
			private static readonly string scheme = "jp.co.selnevel.ic.dcc";
			/// <summary>
			/// Registry path under HKEY_LOCAL_MACHINE holding the package registrations for this
			/// protocol.
			/// </summary>
			private static readonly string schemeKeyName =
				@"SOFTWARE\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppModel\PackageRepository"
				+ @"\Extensions\windows.protocol\jp.co.selnevel.ic.dcc";

			/// <summary>
			/// Becomes true after the first successful Process.Start and is never reset, so the
			/// port-number step stops once anything has been sent.
			/// </summary>
			private bool isRequestSent;
			/// <summary>
			/// Port sent by the automatic port-number step; it stays 0 until Initialize is called.
			/// </summary>
			private int portNumber;

			#endregion

			#region プロパティ

			public bool CanUseDcc { get; private set; }

			#endregion

			#region メソッド(public)

			public void Initialize(int portNumber)
			{
					this.portNumber = portNumber;
			}

			public void Terminate()
			{
					// Without this check, shutdown would launch the handler even when nothing was
					// ever sent.
					if (isRequestSent)
					{
							RequestTerminate();
					}
			}

			/// <summary>
			/// DCCアクティベート可能問い合わせ
			/// </summary>
			public uint RequestAvailable()
			{
					// The port-number request goes first; if IsError flags its result, that code
					// is returned and the availability request is not sent.
					if (!isRequestSent)
					{
							uint ret = RequestPortNumber(portNumber);
							if (IsError(ret))
							{
									return ret;
							}
					}

					var request = new DCFDccAvailableRequest();
					string json = CreateJsonForRequest(request);
					return SendToDcc(json);
			}

			/// <summary>
			/// アップロード
			/// </summary>
			public uint RequestUpload(string[] uploadFileSubPaths)
			{
					// Null returns 2 without sending, while an empty array is still serialized and
					// sent.
					if (uploadFileSubPaths == null)
					{
							return 2u;
					}
					if (!isRequestSent)
					{
							uint ret = RequestPortNumber(portNumber);
							if (IsError(ret))
							{
									return ret;
							}
					}

					var request = new DCFDccUploadRequest(uploadFileSubPaths);
					string json = CreateJsonForRequest(request);
					return SendToDcc(json);
			}

			/// <summary>
			/// 個別チューニング現像
			/// </summary>
			public uint RequestDevelop(string imageID, string developedFileSubPath)
			{
					if (imageID == null)
					{
							return 2u;
					}
					if (developedFileSubPath == null)
					{
							return 2u;
					}
					if (!isRequestSent)
					{
							uint ret = RequestPortNumber(portNumber);
							if (IsError(ret))
							{
									return ret;
							}
					}

					var request = new DCFDccDevelopRequest(imageID, developedFileSubPath);
					string json = CreateJsonForRequest(request);
					return SendToDcc(json);
			}


			/// <summary>
			/// 個別チューニング現像キャンセル
			/// </summary>
			public uint RequestDevelopCancel(string imageID)
			{
					// Unlike the other argument checks, a null id here returns 96.
					if (imageID == null)
					{
							return 96u;
					}
					if (!isRequestSent)
					{
							uint ret = RequestPortNumber(portNumber);
							if (IsError(ret))
							{
									return ret;
							}
					}

					var request = new DCFDccDevelopCancelRequest(imageID);
					string json = CreateJsonForRequest(request);
					return SendToDcc(json);
			}

			/// <summary>
			/// ｕｒａ＋ログイン
			/// </summary>
			public uint RequestLogin()
		{
				// Same port-number step as the other requests: on an error result, the login
				// request is not sent.
				if (!isRequestSent)
				{
						uint ret = RequestPortNumber(portNumber);
						if (IsError(ret))
						{
								return ret;
						}
				}

				var request = new DCFDccLoginRequest();
				string json = CreateJsonForRequest(request);
				return SendToDcc(json);
		}

			/// <summary>
			/// ｕｒａ＋ログオフ
			/// </summary>
			public uint RequestLogoff()
		{
				if (!isRequestSent)
				{
						uint ret = RequestPortNumber(portNumber);
						if (IsError(ret))
						{
								return ret;
						}
				}

				var request = new DCFDccLogoffRequest();
				string json = CreateJsonForRequest(request);
				return SendToDcc(json);
		}

			/// <summary>
			/// DCC終了
			/// </summary>
			public uint RequestTerminate()
			{
				// Skips both the port-number step and the isRequestSent check, so it always tries
				// to send.
				var request = new DCFDccTerminateRequest();
				string json = CreateJsonForRequest(request);
				return SendToDcc(json);
			}

			/// <summary>
			/// アップロード＆個別チューング現像
			/// </summary>
			public uint RequestUploadAndDevelop(string uploadFileSubPath, string developedFileSubPath)
			{
					if (uploadFileSubPath == null)
					{
							return 2u;
					}
					if (developedFileSubPath == null)
					{
							return 2u;
					}
					if (!isRequestSent)
					{
							uint ret = RequestPortNumber(portNumber);
							if (IsError(ret))
							{
									return ret;
							}
					}

					var request = new DCFDccUploadAndDevelopRequest(uploadFileSubPath, developedFileSubPath);
					string json = CreateJsonForRequest(request);
					return SendToDcc(json);
			}

			/// <summary>
			/// ポート番号問い合わせ
			/// </summary>
			public uint RequestPortNumber(int portNumber)
			{
					// Uses the argument rather than the field; a successful send sets
					// isRequestSent, so later requests skip this step.
					var request = new DCFDccPortNumberRequest(portNumber);
					string json = CreateJsonForRequest(request);
					return SendToDcc(json);
			}

			#endregion

			#region メソッド(private)

			/// <summary>
			/// DCCに送るJSONを作成します。
			/// </summary>
			private string CreateJsonForRequest<T>(T request)
			{
				// Returns null for a null request or any serializer exception, and SendToDcc then
				// turns null into 96.
				if(request == null)
				{
						return null;
				}
				using (var ms = new MemoryStream())
				{
						try
						{
								var serializer = new DataContractJsonSerializer(typeof(T));
								serializer.WriteObject(ms, request);

								// 文字コードはUTF8で指定
								return UTF8.GetString(ms.ToArray());
						}
						catch
						{
								return null;
						}
				}
			}

			/// <summary>
			/// DCCにメッセージを送る
			/// </summary>
			private uint SendToDcc(string json)
			{
					// Return codes in check order: 96 for null JSON, 12 when DCC is unavailable, 2
					// when Encode returns null, 225 when the launch throws, and 0 on success.
					if (json == null)
					{
							return 96u;
					}
					if (!CanUseDcc)
					{
							return 12u;
					}
					string encoded = global::DCC.DCCObfuscation.Encode(json);
					if (encoded == null)
					{
							return 2u;
					}

					string commandLine = scheme + ":///?" + encoded;
					if (commandLine == null)
					{
							return 3u;
					}
					try
					{
							// Success means only that the launch call did not throw; no reply from
							// the handler is read.
							Process.Start(commandLine);
							isRequestSent = true;
							return 0u;
					}
					catch
					{
							return 225;
					}
			}

			public void SetupCanUseDcc()
			{
					// Starts at false so that a missing key or any registry exception leaves DCC
					// unavailable.
					CanUseDcc = false;
					try
					{
							using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
							using (RegistryKey subKey = key.OpenSubKey(schemeKeyName))
							{
									if (subKey == null)
									{
											return;
									}
									string[] names = subKey.GetSubKeyNames();
									// Available only when at least one registration subkey exists
									// under the protocol key.
									CanUseDcc = names.Length != 0;
							}
					}
					catch
					{
					}
			}

			#endregion
	}
}
