using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// Cancels the develop of an uploaded image.
    /// </summary>
    [DataContract]
    public class DCFDccDevelopCancelRequest : DCFDccRequest
    {
        [DataMember(Name = "image_id")]
        public string ImageID { get; private set; }

        public DCFDccDevelopCancelRequest(string imageID) : base("develop_cancel")
        {
            this.ImageID = imageID;
        }
    }
}
