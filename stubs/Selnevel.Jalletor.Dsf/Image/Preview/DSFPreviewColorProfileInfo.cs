// Stand-in for the RAW development engine's preview colour profile settings.
namespace Selnevel.Jalletor.Dsf.Image.Preview
{
	public class DSFPreviewColorProfileInfo
	{
		/// <summary>Profile simulated on screen (soft proofing), empty when none.</summary>
		public string SimulationProfileFilePath { get; set; }

		public uint SimulationRenderingIntent { get; set; }

		public string MonitorProfileFilePath { get; set; }
	}
}
