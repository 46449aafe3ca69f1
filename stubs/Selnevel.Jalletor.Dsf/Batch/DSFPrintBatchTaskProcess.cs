// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) print batch task: reads each image to be printed
// (as the batch task does) in the print mode set; a movie, which cannot be printed, reports an error.
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Batch
{
	public partial class DSFPrintBatchTaskProcess : DSFBatchTaskProcess
	{
		public DSFPrintBatchTaskProcess(DSFImage[] images, uint propertyID)
			: base(images, propertyID)
		{
		}

		/// <summary>The print mode (a JalletorPrintMode number).</summary>
		public uint PrintMode { get; private set; }

		public void SetPrintMode(uint printMode)
		{
			PrintMode = printMode;
		}

		protected override uint RunOne(DSFImage image)
		{
			if (image != null && image.IsMovieFile)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			return base.RunOne(image);
		}
	}
}
