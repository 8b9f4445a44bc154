/*
 * Summarises one service record: its ID and type code, its start and optional end date, the
 * clients and programs involved, and display names for the primary client, the service type and
 * the provider.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;

    [DataContract]
    public class MiniService: BaseDataContract
    {
        /// <summary>
        /// Both lists start empty so callers can add to them without null checks.
        /// DataContractSerializer does not run constructors, so a list missing from an incoming
        /// message stays null.
        /// </summary>
        public MiniService()
        {
            Clients = new List<ClientReadOnlyVitals>();
            Programs = new List<Program>();
        }

        [DataMember]
        public long ServiceID { get; set; }

        [DataMember]
        public short ServiceTypeID { get; set; }

        [DataMember]
        public DateTime DateStart { get; set; }

        [DataMember]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        public List<ClientReadOnlyVitals> Clients { get; set; }

        [DataMember]
        public List<Program> Programs { get; set; }
        
        [DataMember]
        public string PrimaryClientName { get; set; }

        [DataMember]
        public int? PrimaryClientID { get; set; }

        [DataMember]
        public string ServiceTypeName { get; set; }

        [DataMember]
        public string ServiceProviderName { get; set; }
    }
}
