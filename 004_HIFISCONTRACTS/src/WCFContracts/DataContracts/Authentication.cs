/*
 * Defines the session context sent with each call. It holds identity (name, ID, cached data and
 * token bytes), the current organization, cluster, culture and right, age thresholds and
 * visibility flags, and the settings, rights and error codes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// The signed-in user's credentials and context, passed to every operation.
    /// </summary>
    [DataContract]
    public class Authentication
    {
        /// <summary>
        /// No Name is given, so the member names default to the property names. userName and userID
        /// therefore travel in lower camel case, and renaming either property changes the wire
        /// contract for every caller.
        /// </summary>
        [DataMember]
        public string userName { get; set; }

        [DataMember]
        public int userID { get; set; }

        [DataMember]
        public string userCache { get; set; }

        /// <summary>
        /// The token is an opaque byte array here; nothing in this contract reads or checks it.
        /// </summary>
        [DataMember]
        public byte[] AuthenticationToken { get; set; }

        [DataMember]
        public int CurrentOrgID { get; set; }

        [DataMember]
        public short CurrentClusterID { get; set; }

        [DataMember]
        public string CurrentCulture { get; set; }

        [DataMember]
        public int? CurrentRightID { get; set; }

        [DataMember]
        public int YouthAge { get; set; }

        [DataMember]
        public int ChildrenAge { get; set; }

        [DataMember]
        public int SeniorAge { get; set; }

        [DataMember]
        public int FamilyHeadAge { get; set; }

        [DataMember]
        public bool SeeYouth { get; set; }

        [DataMember]
        public bool SeeChildren { get; set; }

        [DataMember]
        public bool SeeMales { get; set; }

        [DataMember]
        public bool SeeFemales { get; set; }

        [DataMember]
        public bool FirstLogon { get; set; }

        [DataMember]
        public ApplicationSettings AppSettings { get; set; }

        [DataMember]
        public List<UserRight> UserRights { get; set; }

        [DataMember]
        public List<string> ErrorCodes { get; set; }
    }
}
