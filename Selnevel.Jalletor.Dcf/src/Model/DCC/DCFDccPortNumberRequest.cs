using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// Tells DCC the local port its replies go to (net.tcp://localhost:port/Jalletor4DccServer).
    /// </summary>
    [DataContract]
    public class DCFDccPortNumberRequest : DCFDccRequest
    {
        [DataMember(Name = "port_number")]
        public int PortNumber { get; private set; }

        public DCFDccPortNumberRequest(int portNumber) : base("port_number")
        {
            this.PortNumber = portNumber;
        }
    }
}
