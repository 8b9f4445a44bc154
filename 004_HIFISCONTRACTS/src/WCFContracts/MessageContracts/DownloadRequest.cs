using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.MessageContracts
{
    /// <summary>
    /// Wrapper name and namespaces set the XML element names on the wire, so changing them breaks
    /// existing callers.
    /// </summary>
    [MessageContract(WrapperName = "DownloadRequest", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class DownloadRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string FileName;
    }
}
