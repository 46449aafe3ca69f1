using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// Uploads an image and develops it in one go; answered by an upload&amp;develop reply for each stage.
    /// </summary>
    [DataContract]
    public class DCFDccUploadAndDevelopRequest : DCFDccRequest
    {
        [DataMember(Name = "source_image_path")]
        public string SourceImagePath { get; private set; }
        [DataMember(Name = "dest_image_path")]
        public string DestImagePath { get; private set; }

        public DCFDccUploadAndDevelopRequest(string sourceImagePath, string destImagePath) : base("upload&develop")
        {
            this.SourceImagePath = sourceImagePath;
            this.DestImagePath = destImagePath;
        }
    }
}
