using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Organization services data class <seealso cref="HIFIS.DAL.OrganizationsService"/>
    /// </summary>
    [DataContract]
    public class OrganizationsService
    {
        /// <summary>
        /// Orgnization service identifier <seealso cref="HIFIS.DAL.OrganizationsService.OrganizationServiceID"/>
        /// </summary>
        [DataMember]
        public int OrganizationServiceID { get; set; }

        /// <summary>
        /// Organization identifier <seealso cref="HIFIS.DAL.OrganizationsService.OrganizationID"/>
        /// </summary>
        [DataMember]
        public int OrganizationID { get; set; }

        /// <summary>
        /// Service Identifier <seealso cref="HIFIS.DAL.OrganizationsService.ServiceID"/>
        /// </summary>
        [DataMember]
        public long ServiceID { get; set; }

        /// <summary>
        /// Service name identifier <seealso cref="HIFIS.DAL.Service.ServiceNameE"/> which can be appended with <seealso cref="HIFIS.DAL.ServiceDetail.NameEDetail"/>
        /// </summary>
        [DataMember]
        public string Name { get; set; }
    }
}
