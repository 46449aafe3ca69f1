// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) developable still image object.
using System;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImageObject : DSFProcessObject
	{
		public DSFImageObject()
		{
		}

		internal DSFImageObject(string fullName) : base(fullName)
		{
		}

		/// <summary>The engine's native handle: the stand-in has none.</summary>
		public IntPtr JalletorImage
		{
			get { return IntPtr.Zero; }
		}
	}
}
