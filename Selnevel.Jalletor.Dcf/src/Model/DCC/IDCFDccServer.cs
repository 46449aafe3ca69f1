/*
 * WCF service contract exposing one operation that takes a JSON string and returns a bool.
 */
using System.ServiceModel;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    [ServiceContract]
    public interface IDCFDccServer
    {
        [OperationContract]
        bool ResponseToJalletor(string json);
    }
}
