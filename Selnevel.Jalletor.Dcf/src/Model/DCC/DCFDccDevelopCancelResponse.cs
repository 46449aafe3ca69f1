/*
 * Reply to a develop_cancel request that carries the image_id; the parameterless constructor sets
 * ImageID to the literal text image_id.
 */
using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    [DataContract]
    public class DCFDccDevelopCancelResponse : DCFDccResponse
    {
        [DataMember(Name = "image_id")]
        public string ImageID { get; private set; }
        public DCFDccDevelopCancelResponse() : this("image_id")
        {            
        }

        public DCFDccDevelopCancelResponse(string imageID) : base("develop_cancel")
        {
            this.ImageID = imageID;
        }
    }
}
