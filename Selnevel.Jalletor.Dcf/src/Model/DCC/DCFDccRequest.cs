using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// The field every message to DCC carries: the name of the request.
    /// </summary>
    [DataContract]
    public class DCFDccRequest
    {
        [DataMember(Name = "request")]
        public string Request { get; private set; }

        public DCFDccRequest(string request)
        {
            this.Request = request;
        }
    }
}
