/*
 * Records a subsidy amount paid for a client's housing record by a service provider under a
 * program. It has a start date, optional end and payment dates and an optional frequency. The
 * client house, provider and program links are required, and the service link is optional.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_HousingSubsidy
    {
        [Key]
        public int HousingSubsidyID { get; set; }
        public int ClientHouseID { get; set; }
        public Nullable<long> ServiceID { get; set; }
        public int ServiceProviderID { get; set; }
        public int ProgramID { get; set; }
        public decimal Amount { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<System.DateTime> PaymentDate { get; set; }
        /// <summary>
        /// Frequency is a bare nullable short with no navigation.
        /// </summary>
        public Nullable<short> PayFrequencyType { get; set; }
        public string Comment { get; set; }

        [ForeignKey("ClientHouseID")]
        public virtual HIFIS_Clients_Houses HIFIS_Clients_Houses { get; set; }
        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        [ForeignKey("ServiceProviderID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        /// <summary>
        /// ProgramID points at HIFIS_Program_ServiceProviders, not at a plain program table.
        /// </summary>
        [ForeignKey("ProgramID")]
        public virtual HIFIS_Program_ServiceProviders HIFIS_Program_ServiceProviders { get; set; }
    }
}
