using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// Asks for the account's image counts (answered by an available reply).
    /// </summary>
    [DataContract]
    public class DCFDccAvailableRequest : DCFDccRequest
    {
        public DCFDccAvailableRequest() : base("available")
        {
        }
    }
}
