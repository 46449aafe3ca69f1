using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// The fields every DCC reply carries: the request it answers and its result ("success" or
    /// "error"). The receiver reads these first to pick the reply's own type.
    /// </summary>
    [DataContract]
    public class DCFDccResponse
    {
        [DataMember(Name = "request")]
        public string Request { get; private set; }
        [DataMember(Name = "result")]
        public string Result { get; protected set; }

        public DCFDccResponse(string request)
        {
            this.Request = request;
            this.Result = "success";
        }
    }
}
