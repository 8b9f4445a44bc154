using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.MessageContracts;
using System.ComponentModel.DataAnnotations;
using System;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Place Data Contract
    /// </summary>
    [DataContract]
    public class Place : BaseDataContract
    {
        /// <summary>
        /// Place ID
        /// </summary>
        [DataMember]
        public int PlaceID { get; set; }
        /// <summary>
        /// Addess Information
        /// </summary>
        [DataMember]
        public Address Address { get; set; }
        /// <summary>
        /// Place Address ID from where it was created. This could be null
        /// </summary>
        [DataMember]
        public int? AddressID { get; set; }
        /// <summary>
        /// Address as string
        /// </summary>
        [DataMember]
        public string AddressString { get; set; }
        /// <summary>
        /// Place Name, it will be Wal-mart for a Retail space Place Type. Example: Place capable of providing a services such as a drop-in services.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        public string Name { get; set; }
        /// <summary>
        /// Type of the Place such as Retail, Office, Provision Place, Food Provision, Housing Shelter etc.
        /// </summary>
        [DataMember]
        [Required]
        public short PlaceTypeID { get; set; }
        /// <summary>
        /// Place Type Name as string for displaying where ever required.
        /// </summary>
        [DataMember]
        public string PlaceTypeName { get; set; }
        /// <summary>
        /// Place Contact Person. Can be null
        /// </summary>
        [DataMember]
        public List<Int32> ContactPersonIDs { get; set; }
        
        /// <summary>
        /// List of Contact Person Names
        /// </summary>
        [DataMember]
        public List<string> ContactPersonNames { get; set; }

        /// <summary>
        /// ClusterID is a non-nullable short, so an unset value arrives as 0, not null.
        /// ContactPersonIDs and ContactPersonNames above are independent lists; nothing here keeps
        /// their length or order in step. Likewise Address, AddressID and AddressString are set
        /// separately, and no code here checks that they agree. [Required] on PlaceTypeID is met by
        /// 0 because it is a value type. ActiveYN is limited to one character and Comments to 2000.
        /// These limits hold only where DataAnnotations validation actually runs; serialization
        /// does not enforce them.
        /// </summary>
        [DataMember]
        public short ClusterID { get; set; }

        /// <summary>
        /// Services Provided. Could be multiple. Such as M&amp;F Shower or Mailing Addess to ser.
        /// </summary>
        [DataMember]
        public List<short> Services { get; set; }
        /// <summary>
        /// Telephone Number 1 as string. Can be null.
        /// </summary>
        [DataMember]
        public string Telephone1 { get; set; }
        /// <summary>
        /// Extension of Telephone 1 type field
        /// </summary>
        [DataMember]
        public string Telephone1Ext { get; set; }
        /// <summary>
        /// Telephone Number 2 as string. Can be null.
        /// </summary>
        [DataMember]
        public string Telephone2 { get; set; }
        /// <summary>
        /// Place Fax Number. Can be null.
        /// </summary>
        [DataMember]
        public string Fax { get; set; }
        /// <summary>
        /// Mobile Number. Can be null.
        /// </summary>
        [DataMember]
        public string MobilePhone { get; set; }
        /// <summary>
        /// Email. Can be null.
        /// </summary>
        [DataMember]
        public string Email { get; set; }
        /// <summary>
        /// Is this place active (Y) or not (N)
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(1)]
        public string ActiveYN { get; set; }
        /// <summary>
        /// ID of the person Reffered from this place. Can be null
        /// </summary>
        [DataMember]
        public short? ReferrerCategTypeID { get; set; }
        /// <summary>
        /// Indicates can refer from this place (Y) or not (N).
        /// </summary>
        [DataMember]
        public string ReferableFromYN { get; set; }
        /// <summary>
        /// Indicates can refer to this place (Y) or not (N).
        /// </summary>
        [DataMember]
        public string ReferableToYN { get; set; }
        /// <summary>
        /// Comments on the place. Can be null.
        /// </summary>
        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }
        /// <summary>
        /// People country
        /// </summary>
        [DataMember]
        public string Country { get; set; }

        /// <summary>
        /// Person's Province
        /// </summary>
        [DataMember]
        public string Province { get; set; }

        /// <summary>
        /// Person's City
        /// </summary>
        [DataMember]
        public string City { get; set; }

        /// <summary>
        /// New PeoplePerson's Full Details
        /// </summary>
        [DataMember]
        public PeopleVitals NewPerson { get; set; }

        /// <summary>
        /// Geographic region IDs for the place
        /// </summary>
        [DataMember]
        public List<short> GeoRegionIDs { get; set; }
    }
}
