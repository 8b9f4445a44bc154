/*
 * Record of one uploaded volunteer account: user ID, name, email and a short upload status.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [Serializable]
    [DataContract()]
    public class PitUploadedVolunteer
    {
        [DataMember()]
        public int UserId { get; set; }
        [DataMember()]
        public string UserName { get; set; }
        [DataMember()]
        public string EmailAddress { get; set; }
        [DataMember()]
        public short UploadStatus { get; set; }

        /// <summary>
        /// This is the only constructor and it takes all four values; a DataContractSerializer does
        /// not call it when deserializing, so no parameterless constructor is needed there.
        /// </summary>
        public PitUploadedVolunteer(int uId, string uName, string uEmail, short upStatus)
        {
            this.UserId = uId;
            this.UserName = uName;
            this.EmailAddress = uEmail;
            this.UploadStatus = upStatus;
        }

    }
}
