/*
 * Services is a serializable service record. It links an organization, a reason, a start date and
 * an optional end date, referral ids, programs and the clients served. The constructor prepares
 * three of its lists, while Programs and ClientFamilyIDs get no default.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
 
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Services : BaseDataContract
    {
        /// <summary>
        /// Creates empty Clients, AssociatedProgramIDs and AssociatedProgramNames lists so callers
        /// can add to them at once. DataContractSerializer does not run this constructor, so a
        /// received object keeps whatever the payload holds.
        /// </summary>
        public Services()
        {
            this.Clients = new List<ClientReadOnlyVitals>();


            this.AssociatedProgramIDs = new List<int>();
            this.AssociatedProgramNames = new List<string>();
        }

        [DataMember]
        public long ServiceID { get; set; }

        [DataMember]
        public long ServiceRecordID { get; set; }

        [DataMember]
        public long SecondaryRecordID { get; set; }

        [DataMember]
        public short ServiceTypeID { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public short ReasonForServiceTypeID { get; set; }

        [DataMember]
        public string ReasonForServiceName { get; set; }

        [DataMember]
        public DateTime DateStart { get; set; }

        [DataMember]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        public int? ReferredFromID { get; set; }

        [DataMember]
        public int? ReferredToID { get; set; }

        [DataMember]
        public string ReferredBy { get; set; }

        /// <summary>
        /// Ids and names are separate lists, and nothing here keeps them the same length or order.
        /// </summary>
        [DataMember]
        public List<int> AssociatedProgramIDs { get; set; }

        [DataMember]
        public List<string> AssociatedProgramNames { get; set; }

        [DataMember]
        public int PrimaryClientID { get; set; }

        [DataMember]
        public List<ClientReadOnlyVitals> Clients { get; set; }

            [DataMember]
        public List<Program> Programs { get; set; }

        [DataMember]
        public List<int> ClientFamilyIDs { get; set; }

        [DataMember]
        public string Comments { get; set; }

    }
}
