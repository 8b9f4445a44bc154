/*
 * Records a turnaway: the primary client, family members and an anonymous person involved, each
 * optional; when it happened, why, at which organization and on whose behalf; referral sources and
 * destinations; and linked program IDs. Several members are display names or lookup lists carried
 * beside the IDs they describe. Only AssociatedProgramIDs is created by the constructor; the other
 * lists start null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Turnaway : BaseDataContract
    {
        /// <summary>
        /// A public field rather than a property; DataContractSerializer still includes it because
        /// of [DataMember], but code that reflects over properties alone will miss it.
        /// </summary>
        [DataMember]
        public short? ReasonForServiceTypeID;

        /// <summary>
        /// Gives code-built instances an empty program list to add to; deserialization skips
        /// constructors, so a received turnaway without this member keeps null.
        /// </summary>
        public Turnaway()
        {
            AssociatedProgramIDs = new List<int>();
        }

        [Required]
        [DataMember]
        public int TurnawayID { get; set; }

        [DataMember]
        public short? FromReferrerGeoID { get; set; }

        [DataMember]
        public short? ToReferrerGeoID { get; set; }

        [DataMember]
        public string FromReferrerName { get; set; }

        [DataMember]
        public string ToReferrerName { get; set; }

        [DataMember]
        public int? PrimaryClientID { get; set; }

        [DataMember]
        public string PrimaryClientFirstName { get; set; }

        [DataMember]
        public string PrimaryClientLastName { get; set; }

        [DataMember]
        public List<int> ClientsFamilyIDs { get; set; }

        [DataMember]
        public List<ClientReadOnlyVitals> ClientsFamily { get; set; }

        /// <summary>
        /// AnonymousID and the nested Anonymous object are separate members; setting one does not
        /// fill or check the other.
        /// </summary>
        [DataMember]
        public int? AnonymousID { get; set; }

        [Required]
        [DataType(DataType.DateTime)]
        [DataMember]
        public DateTime EffectiveDateAndTime { get; set; }

        [Required]
        [DataMember]
        public short ReasonsForTurnawayTypeID { get; set; }

        [Required]
        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [Required]
        [DataMember]
        public int OnBehalfOfID { get; set; }

        [DataMember]
        public string ReferredByName { get; set; }

        [DataMember]
        public int? FromReferrerPlaceID { get; set; }

        [DataMember]
        public int? ToReferrerPlaceID { get; set; }

        [DataMember]
        public short? NumberOfAdults { get; set; }

        [DataMember]
        public short? NumberOfChildren { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        public string RequestedByName { get; set; }

        [DataMember]
        public string ServiceProviderName { get; set; }

        [DataMember]
        public string ReasonForTA { get; set; }

        [DataMember]
        public DateTime? PrimaryClientDOB { get; set; }

        [DataMember]
        public List<ClientContactList> ClientSearchList { get; set; }

        [DataMember]
        public List<UserProfile> RequestedByList { get; set; }

        [DataMember]
        public Anonymous Anonymous { get; set; }

        [DataMember]
        public List<int> AssociatedProgramIDs { get; set; }

        [DataMember]
        public long ServiceID { get; set; }
    }
}
