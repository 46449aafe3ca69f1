using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// Asks DCC to log the user in to the service.
    /// </summary>
    [DataContract]
    public class DCFDccLoginRequest : DCFDccRequest
    {
        public DCFDccLoginRequest() : base("login")
        {
        }
    }
}
