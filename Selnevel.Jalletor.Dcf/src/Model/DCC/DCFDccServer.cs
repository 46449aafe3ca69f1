namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    /// <summary>
    /// This class implements the service.
    /// </summary>
    public class DCFDccServer : IDCFDccServer
    {
        /// <summary>
        /// Receiving responses from client (DD).
        /// </summary>
        public bool ResponseToJalletor(string json)
        {
            // Handling is delegated to the shared receiver instance; the bool it returns goes back
            // unchanged to the caller of this endpoint.
            return DCFDccReceiver.Instance.ReceiveResponse(json);
        }
    }
}
