// Stand-in for the cloud client app (DCC): one request as Jalletor's transmitter sends it (every
// field any request may carry; the request name says which are set).
using System.Runtime.Serialization;

namespace DccClient
{
	[DataContract]
	public class DccRequestMessage
	{
		[DataMember(Name = "request")] public string Request { get; set; }
		[DataMember(Name = "port_number")] public int PortNumber { get; set; }
		[DataMember(Name = "image_paths")] public string[] ImagePaths { get; set; }
		[DataMember(Name = "image_id")] public string ImageID { get; set; }
		[DataMember(Name = "image_path")] public string ImagePath { get; set; }
		[DataMember(Name = "source_image_path")] public string SourceImagePath { get; set; }
		[DataMember(Name = "dest_image_path")] public string DestImagePath { get; set; }
	}
}
