using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// Uploads images (paths below My Pictures); each is answered by an upload reply.
    /// </summary>
    [DataContract]
    public class DCFDccUploadRequest : DCFDccRequest
    {
        [DataMember(Name = "image_paths")]
        public string[] ImagePaths { get; private set; }

        public DCFDccUploadRequest(string[] imagePaths) : base("upload")
        {
            this.ImagePaths = imagePaths;
        }
    }
}
