using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// A developed image, downloaded to its path (below My Pictures).
    /// </summary>
    [DataContract]
    public class DCFDccDevelopResponse : DCFDccResponse
    {
        [DataMember(Name = "image_path")]
        public string ImagePath { get; private set; }

        public DCFDccDevelopResponse(string imagePath) : base("develop")
        {
            this.ImagePath = imagePath;
        }
    }
}
