using System.IO;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.MessageContracts
{
    /// <summary>
    /// Same layout as RegistrationFileInfo: metadata in headers and the Stream as the only body
    /// member, as WCF streaming requires.
    /// </summary>
    [MessageContract(WrapperName = "RemoteFileInfo", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class RemoteFileInfo
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public string FileName;

        [MessageHeader(Namespace = "http://tempuri.org/")]
        public long Length;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public Stream FileByteStream;
    }
}
