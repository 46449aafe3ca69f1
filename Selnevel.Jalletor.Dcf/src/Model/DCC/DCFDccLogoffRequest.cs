using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// Asks DCC to log the user off the service.
    /// </summary>
    [DataContract]
    public class DCFDccLogoffRequest : DCFDccRequest
    {
        public DCFDccLogoffRequest() : base("logoff")
        {
        }
    }
}
