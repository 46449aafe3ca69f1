using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// The account's image counts: how many more it may develop, how many are requested and how
    /// many were downloaded.
    /// </summary>
    [DataContract]
    public class DCFDccAvailableResponse : DCFDccResponse
    {
        [DataMember(Name = "available")]
        public int Available { get; private set; }
        [DataMember(Name = "requested")]
        public int Requested { get; private set; }
        [DataMember(Name = "downloaded")]
        public int Downloaded { get; private set; }

        public DCFDccAvailableResponse(int available, int requested, int downloaded) : base("available")
        {
            this.Available = available;
            this.Requested = requested;
            this.Downloaded = downloaded;
        }
    }
}
