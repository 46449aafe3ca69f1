// Stand-in for the RAW development engine's image object (Selnevel.Jalletor.Dsf.Image.DSFImage):
// here one frame of a RAW burst read by the stand-in.
using Selnevel.Jalletor.Dsf.RawBurstMode;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage
	{
		/// <summary>The burst this image is a frame of, and which frame.</summary>
		private readonly DSFRawBurstSource rawBurstSource;
		private readonly int rawBurstFrameIndex;

		internal DSFImage(DSFRawBurstSource rawBurstSource, int rawBurstFrameIndex)
		{
			this.rawBurstSource = rawBurstSource;
			this.rawBurstFrameIndex = rawBurstFrameIndex;
		}

		/// <summary>
		/// Makes the RAW burst mode tool's process for this frame; the base process stands for the
		/// whole burst (its range and representative frame) and previews its first frame.
		/// </summary>
		public uint CreateRBMToolProcess(out DSFRBMToolProcess process, bool isBaseProcess)
		{
			process = null;
			if (rawBurstSource == null)
			{
				return DPPMWare.DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
			}
			process = new DSFRBMToolProcess(rawBurstSource, isBaseProcess ? 0 : rawBurstFrameIndex, isBaseProcess);
			return DPPMWare.DPPMWare.JALLETOR_ERROR_NONE;
		}
	}
}
