using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class OutreachServices : BaseDataContract
    {
        /// <summary>
        /// The constructor sets nothing, so GeoRegionIDs and Address stay null until assigned.
        /// </summary>
        public OutreachServices()
        {
        }

        /// <summary>
        /// 64-bit, unlike the int and short IDs used elsewhere in these contracts.
        /// </summary>
        [DataMember()]
        public Int64 ServiceID { get; set; }

        [DataMember()]
        public int? ProvidedServiceID { get; set; }

        [DataMember()]
        public int? PrimaryClientID { get; set; }

        [DataMember()]
        public string PrimaryClientFirstName { get; set; }

        [DataMember()]
        public string PrimaryClientLastName { get; set; }

        [DataMember()]
        public Address Address { get; set; }

        [DataMember()]
        public int? AddressID { get; set; }
        [DataMember()]
        public short ServiceTypeID { get; set; }

        /// <summary>
        /// A short, so organization IDs above 32767 cannot be carried here, while HousingRetention
        /// declares OrganizationID as int.
        /// </summary>
        [DataMember()]
        public short OrganizationID { get; set; }

        [DataMember()]
        public bool IsActive { get; set; }

        [DataMember()]
        public DateTime DateStart { get; set; }

        [DataMember()]
        public int GAClientCount { get; set; } //Count of en GA client services with this service as their parent. Used to confirm that no GA anonymous clients are tied to the outreach service.

        [DataMember()]
        public DateTime? DateEnd { get; set; }

        [DataMember()]
        public List<short> GeoRegionIDs { get; set; }

        [DataMember()]
        public short? GroupActivityTypeID { get; set; } //Used in Group Activities outreach services only
    }
}
