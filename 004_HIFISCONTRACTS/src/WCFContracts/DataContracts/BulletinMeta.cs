namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using HIFIS.CONTRACTS;
    using HIFIS.CONTRACTS.WCFContracts.HelperClasses;

    /// <summary>
    /// Class containing basic information about a bulletin.
    /// </summary>
    [DataContract]
    public class BulletinMeta : BaseDataContract
    {
        /// <summary>
        /// The ID of the bulletin.
        /// </summary>
        [DataMember]
        public int BulletinID { get; set; }

        /// <summary>
        /// The bulletin priority setting.
        /// </summary>
        [DataMember]
        public string BulletinPriorityTypeName { get; set; }

        /// <summary>
        /// The subject of the bulletin.
        /// </summary>
        [DataMember]
        [Required]
        public string Subject { get; set; }

        /// <summary>
        /// The start date of the bulletin.
        /// </summary>
        [DataMember]
        [Required]
        public DateTime DateStart { get; set; }

        /// <summary>
        /// The end date of the bulletin.
        /// </summary>
        [DataMember]
        public DateTime? DateEnd { get; set; }

        /// <summary>
        /// A list of clients mentioned in the bulletin.
        /// </summary>
        [DataMember]
        public List<ClientMeta> Clients { get; set; }

        /// <summary>
        /// A list of organization names mentioned in the bulletin. Audiences belonging to this organization should see this bulletin. 
        /// </summary>
        [DataMember]
        public List<string> OrgNames { get; set; }

        /// <summary>
        /// A list of organization IDs bulletins are recipients of.
        /// </summary>
        [DataMember]
        public List<int> OrgIDs { get; set; }

        /// <summary>
        /// The ID of the organization that this bulletin belongs to.
        /// </summary>
        [DataMember]
        public int? OwnerOrgID { get; set; }
    }
}
