/*
 * Bit flags combined with OR for OPENFILENAME.Flags, which is an int, so the combined value is
 * cast when assigned to that field.
 */
using System;

namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// OPENFILENAME.Flags の値
		/// </summary>
		[Flags]
		public enum OFN
		{
			OFN_OVERWRITEPROMPT = 0x00000002,
			OFN_HIDEREADONLY = 0x00000004,
			OFN_ENABLEHOOK = 0x00000020,
			OFN_ENABLETEMPLATEHANDLE = 0x00000080,
			OFN_PATHMUSTEXIST = 0x00000800,
			OFN_EXPLORER = 0x00080000,
			OFN_ENABLESIZING = 0x00800000,
		}
	}
}
