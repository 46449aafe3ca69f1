namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// The suite's own result codes (uint, 0 = success), in the same space as the engine's results,
	/// so DPPMWare.IsError tells them apart from success.
	/// </summary>
	public static partial class JALLETORError
	{
		public const uint SUCCESS = 0x00000000;
		public const uint MEMORY_ERROR = 0x00000003;
		public const uint FILE_ERROR = 0x00000020;
		public const uint FOLDER_CREATE_ERROR = 0x00000021;
		public const uint ARGUMENT_ERROR = 0x00000060;
		public const uint COMM_SUSPENDED = 0x000000C0;
		public const uint COMM_FILE_NOTFOUND = 0x000000C1;
		public const uint INSTALLER_ALREADY_EXISTED = 0x000000C2;
		public const uint JALLETOR_CALLBACK_FUNCTION_CANCEL = 0x000000D0;
	}
}
