/*
 * Carries one encampment over WCF: its identity, location, cluster, activity dates, and counts of
 * anonymous and known people, with the anonymous counts broken down by age band, gender,
 * aboriginal status and disability. The constructor starts the breakdown counts at zero rather
 * than null. DataContractSerializer does not run constructors when it builds an instance, so a
 * received object keeps whatever the sender sent, null included.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    [DataContract()]
    public class Encampment : BaseDataContract 
    {
        /// <summary>
        /// Convert.ToInt16(0) yields the short 0, which is stored in each nullable breakdown count
        /// so a new encampment starts with zeros. AnonymousCount and ClientCount are not set here
        /// and stay null.
        /// </summary>
        public Encampment()
        {
            AnonDemoChildYouthCount = Convert.ToInt16(0);
            AnonDemoAdultCount = Convert.ToInt16(0);
            AnonDemoSeniorCount = Convert.ToInt16(0);
            AnonDemoMaleCount = Convert.ToInt16(0);
            AnonDemoFemaleCount = Convert.ToInt16(0);
            AnonDemoOtherCount = Convert.ToInt16(0);
            AnonDemoAboriginalCount = Convert.ToInt16(0);
            AnonDemoNonAboriginalCount = Convert.ToInt16(0);
            AnonDemoDisabledCount = Convert.ToInt16(0);
            AnonDemoNonDisabledCount = Convert.ToInt16(0);
        }

        /// <summary>
        /// Required only rejects null, so it has no effect on a non-nullable int; an unset ID is
        /// simply 0.
        /// </summary>
        [Required()]
        [DataMember()]
        public int EncampmentID { get; set; }

        [DataMember()]
        public Address Address { get; set; }

        [DataMember()]
        public int? AddressID { get; set; }

        [Required()]
        [DataMember()]
        public short EncampmentLocationTypeID { get; set; }

        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        public short ClusterID { get; set; }

        [DataMember()]
        public bool IsActive { get; set; }

        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        public string EncampmentName { get; set; }

        /// <summary>
        /// DateStart is a non-nullable DateTime, so an unset value is DateTime.MinValue and still
        /// passes Required.
        /// </summary>
        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        public DateTime DateStart { get; set; }

        [DataMember()]
        public DateTime? DateEnd { get; set; }

        [DataMember()]
        public short? ReasonForDisbandedTypes { get; set; }

        [DataMember()]
        public string EncampmentLocationTypeName { get; set; }

        [DataMember()]
        public string Description { get; set; }

        [DataMember()]
        public short? AnonymousCount { get; set; }

        [DataMember()]
        public short? ClientCount { get; set; }

        #region "Encampment Demographics"
        [DataMember()]
        public short? AnonDemoChildYouthCount { get; set; }
        [DataMember()]
        public short? AnonDemoAdultCount { get; set; }
        [DataMember()]
        public short? AnonDemoSeniorCount { get; set; }

        [DataMember()]
        public short? AnonDemoMaleCount { get; set; }
        [DataMember()]
        public short? AnonDemoFemaleCount { get; set; }
        [DataMember()]
        public short? AnonDemoOtherCount { get; set; }

        [DataMember()]
        public short? AnonDemoAboriginalCount { get; set; }
        [DataMember()]
        public short? AnonDemoNonAboriginalCount { get; set; }

        [DataMember()]
        public short? AnonDemoDisabledCount { get; set; }
        [DataMember()]
        public short? AnonDemoNonDisabledCount { get; set; }

        #endregion
    }
}
