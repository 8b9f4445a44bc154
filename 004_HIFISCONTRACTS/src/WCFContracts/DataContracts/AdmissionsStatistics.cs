/*
 * Carries one organization's bed-occupancy and admission figures, with an optional geographic
 * region, as a data contract; every property is a DataMember, so all nine go into the serialized
 * message.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    public class AdmissionsStatistics : BaseDataContract
    {
        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public short? GeoRegionID { get; set; }

        [DataMember]
        public string RegionName { get; set; }

        /// <summary>
        /// The three bed figures are doubles while ReservedBeds is an int, so arithmetic that mixes
        /// them is done in floating point.
        /// </summary>
        [DataMember]
        public double OccupancyRate { get; set; }

        [DataMember]
        public double AvailableBeds { get; set; }

        [DataMember]
        public double TotalBedsCount { get; set; }

        [DataMember]
        public int ReservedBeds { get; set; }

        [DataMember]
        public int AnnualAdmissionCount { get; set; }

    }
}
