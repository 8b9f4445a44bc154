/*
 * RegistrationInfo carries one service provider registration. It holds the payload as XML and HTML
 * strings, a status from the RegistrationStatusTypes enum, the cluster ids it covers and an
 * optional last-sync time.
 */
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
 
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class RegistrationInfo : BaseDataContract
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string ServiceProviderName { get; set; }

        [DataMember]
        public string XMLObject { get; set; }

        [DataMember]
        public string HTMLObject { get; set; }

        [DataMember]
        public RegistrationStatusTypes Status { get; set; }

        /// <summary>
        /// Nothing creates this list, so it is null until assigned.
        /// </summary>
        [DataMember]
        public List<short> ClusterIDs { get; set; }

        [DataMember]
        public DateTime? LastSynchedDate { get; set; }

    }
}
