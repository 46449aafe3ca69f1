using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// Tells DCC that Jalletor is closing; no reply is sent.
    /// </summary>
    [DataContract]
    public class DCFDccTerminateRequest : DCFDccRequest
    {
        public DCFDccTerminateRequest() : base("terminate")
        {
        }
    }
}
