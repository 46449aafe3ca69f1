using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// One uploaded image: its path (below My Pictures) and the ID the service gave it.
    /// </summary>
    [DataContract]
    public class DCFDccUploadResponse : DCFDccResponse
    {
        [DataMember(Name = "image_path")]
        public string ImagePath { get; private set; }
        [DataMember(Name = "image_id")]
        public string ImageID { get; private set; }

        public DCFDccUploadResponse(string imagePath, string imageID) : base("upload")
        {
            this.ImagePath = imagePath;
            this.ImageID = imageID;
        }
    }
}
