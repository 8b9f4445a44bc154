/*
 * Serves as the abstract base for services sent as data contracts. KnownType(typeof(Stay)) lets
 * DataContractSerializer accept a Stay wherever a Service is declared. It carries the key fields
 * ServiceID, ServiceTypeID and OrganizationID, plus dates, referral details, associated programs
 * and the clients involved. Because the class is abstract, every instance is a derived type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [KnownType(typeof(Stay))]
    [DataContract]
    public abstract class Service : BaseDataContract
    {

        /// <summary>
        /// The constructor fills Clients, AssociatedProgramIDs and AssociatedProgramNames with
        /// empty lists but leaves Programs and ClientFamilyIDs null. Deserialization does not run
        /// it.
        /// </summary>
        public Service()
        {
            this.Clients = new List<ClientReadOnlyVitals>();
            this.AssociatedProgramIDs = new List<int>();
            this.AssociatedProgramNames = new List<string>();
        }

        [DataMember]
        //PK
        public long ServiceID { get; set; }

        [DataMember]
        //PK, FK
        public short ServiceTypeID { get; set; }

        [DataMember]
        //PK, FK
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public short? ReasonForServiceTypeID { get; set; }

        [DataMember]
        public string ReasonForServiceName { get; set; }

        //"Start date" for Stays, and Service.
        [DataMember]
        public DateTime DateStart { get; set; }

        [DataMember]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        public int? ReferredFromID { get; set; }
        [DataMember]
        public int? ReferredToID { get; set; }


        [DataMember]
        public short? ReferredToGeoID { get; set; }

        [DataMember]
        public short? ReferredFromGeoID { get; set; }

        [DataMember]
        public short? LocationGeoID { get; set; }

        [DataMember]
        public string ReferredBy { get; set; }

        /// <summary>
        /// AssociatedProgramIDs and AssociatedProgramNames are separate lists, so any pairing
        /// between them by position is up to the code that fills them.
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
