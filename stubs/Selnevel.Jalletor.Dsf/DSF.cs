// Stand-in for the RAW development engine's entry object (Selnevel.Jalletor.Dsf.DSF):
// keeps the engine's initialized state and its system properties in memory.
using System.Collections.Generic;

namespace Selnevel.Jalletor.Dsf
{
	/// <summary>
	/// 現像エンジン (MWare) の入口
	/// </summary>
	public partial class DSF
	{
		/// <summary>システムプロパティ値</summary>
		private readonly Dictionary<DPPMWare.JalletorSystemPropertyID, object> systemProperties = new Dictionary<DPPMWare.JalletorSystemPropertyID, object>();

		/// <summary>初期化済みか</summary>
		public bool IsInitialized { get; private set; }

		/// <summary>
		/// エンジンを初期化する。作業フォルダを用意できれば 0 (DPPMWare.OK) を返す。
		/// </summary>
		public uint Initialize()
		{
			if (!IsInitialized)
			{
				try
				{
					Utility.DSFUtility.GetJALLETOR4DataFolderPath();
					Utility.DSFUtility.GetJALLETOR4TempFolderPath();
				}
				catch (System.Exception)
				{
					return DPPMWare.ERROR_INITIALIZE;
				}
				IsInitialized = true;
			}
			return DPPMWare.OK;
		}

		/// <summary>
		/// エンジンを終了する
		/// </summary>
		public uint Terminate()
		{
			if (!IsInitialized)
			{
				return DPPMWare.ERROR_NOT_INITIALIZED;
			}
			systemProperties.Clear();
			IsInitialized = false;
			return DPPMWare.OK;
		}

		/// <summary>
		/// システムプロパティを設定する
		/// </summary>
		public uint SetSystemPropertyData(DPPMWare.JalletorSystemPropertyID id, int value)
		{
			if (!IsInitialized)
			{
				return DPPMWare.ERROR_NOT_INITIALIZED;
			}
			systemProperties[id] = value;
			return DPPMWare.OK;
		}

		/// <summary>
		/// システムプロパティを取得する
		/// </summary>
		public uint GetSystemPropertyData(DPPMWare.JalletorSystemPropertyID id, out int value)
		{
			value = 0;
			if (!IsInitialized || !systemProperties.TryGetValue(id, out object stored))
			{
				return DPPMWare.ERROR_PARAMETER;
			}
			value = (int)stored;
			return DPPMWare.OK;
// Stand-in for the RAW development engine's framework object (Selnevel.Jalletor.Dsf.DSF): it only
// keeps whether the engine has been initialized; there is no middleware to start.
namespace Selnevel.Jalletor.Dsf
{
	public partial class DSF
	{
		private bool initialized;

		/// <summary>Starts the engine. Returns 0 (OK).</summary>
		public uint Initialize()
		{
			initialized = true;
			return 0;
		}

		/// <summary>Ends the engine. Returns 0 (OK).</summary>
		public uint Terminate()
		{
			initialized = false;
			return 0;
		}
	}
}
