/*
 * The four one-byte fields in this order, with Pack = 1, match the native BLENDFUNCTION layout
 * that UpdateLayeredWindow reads.
 */
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// Win32 BLENDFUNCTION (UpdateLayeredWindow のアルファブレンド指定)
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct BLENDFUNCTION
		{
			public byte BlendOp;
			public byte BlendFlags;
			public byte SourceConstantAlpha;
			public byte AlphaFormat;
		}
	}
}
