/*
 * Reply to an upload&develop request. It carries the status, the period, the assigned image_id,
 * and both source and destination image paths, each under its JSON key.
 */
using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    [DataContract]
    public class DCFDccUploadAndDevelopResponse : DCFDccResponse
    {
        [DataMember(Name = "status")]
        public string Status { get; private set; }
        [DataMember(Name = "period")]
        public string Period { get; private set; }
        [DataMember(Name = "image_id")]
        public string ImageID { get; private set; }
        [DataMember(Name = "source_image_path")]
        public string SourceImagePath { get; private set; }
        [DataMember(Name = "dest_image_path")]
        public string DestImagePath { get; private set; }

        /// <summary>
        /// Sets each field to its own key name, for example Period becomes period. Deserialization
        /// does not run this constructor, so replies that are read back hold the JSON values
        /// instead.
        /// </summary>
        public DCFDccUploadAndDevelopResponse() : this("status", "period", "image_id", "source_image_path", "dest_image_path")
        {
        }

        public DCFDccUploadAndDevelopResponse(string status, string period, string imageID, string sourceImagePath, string destImagePath) : base("upload&develop")
        {
            this.Status = status;
            this.Period = period;
            this.ImageID = imageID;
            this.SourceImagePath = sourceImagePath;
            this.DestImagePath = destImagePath;
        }
    }
}
