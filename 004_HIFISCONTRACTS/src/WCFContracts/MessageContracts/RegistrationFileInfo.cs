using System;
using System.IO;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.MessageContracts
{
    /// <summary>
    /// With a Stream body WCF allows no other body member, so all file metadata travels as SOAP
    /// headers, readable before the body is consumed.
    /// </summary>
    [MessageContract(WrapperName = "RegistrationFileInfo", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class RegistrationFileInfo
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public string FileName;

        [MessageHeader(Namespace = "http://tempuri.org/")]
        public string FileType;

        [MessageHeader(Namespace = "http://tempuri.org/")]
        public Guid GUID;

        [MessageHeader(Namespace = "http://tempuri.org/")]
        public int H4RegID;

        /// <summary>
        /// Length is sent as its own header, not taken from the stream, so the sender must set it.
        /// </summary>
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public long Length;

        [MessageHeader(Namespace = "http://tempuri.org/")]
        public bool isCounterSigned;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public Stream FileByteStream;
    }
}
