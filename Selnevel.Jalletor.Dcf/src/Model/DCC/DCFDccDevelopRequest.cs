using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// Develops an uploaded image and downloads the result to the path (below My Pictures).
    /// </summary>
    [DataContract]
    public class DCFDccDevelopRequest : DCFDccRequest
    {
        [DataMember(Name = "image_id")]
        public string ImageID { get; private set; }
        [DataMember(Name = "image_path")]
        public string ImagePath { get; private set; }

        public DCFDccDevelopRequest(string imageID, string developedFilePath) : base("develop")
        {
            this.ImageID = imageID;
            this.ImagePath = developedFilePath;
        }
    }
}
