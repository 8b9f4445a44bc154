/*
 * Entity Framework entity at the centre of the client model: each client wraps one person record
 * and carries state, housing status, birth, death, identity and physical attributes. Its
 * constructor fills twelve child collections with empty HashSets, so code can add bulletins,
 * barred periods, consents, incomes and other related rows to a new client before saving. Required
 * state and housing status types load through ForeignKey navigations, while most other coded
 * attributes are plain nullable IDs with no navigation.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Clients
    {
        /// <summary>
        /// Without these initialisations, the collection properties would be null on an instance
        /// built with new.
        /// </summary>
        public HIFIS_Clients()
        {
            this.HIFIS_Bulletins_Clients = new HashSet<HIFIS_Bulletins_Clients>();
            this.HIFIS_Client_Attestation = new HashSet<HIFIS_Client_Attestation>();
            this.HIFIS_Client_Barred_Periods = new HashSet<HIFIS_Client_Barred_Periods>();
            this.HIFIS_Client_BehaviouralFactor = new HashSet<HIFIS_Client_BehaviouralFactor>();
            this.HIFIS_Client_RacialIdentities = new HashSet<HIFIS_Client_RacialIdentities>();
            this.HIFIS_Client_Services = new HashSet<HIFIS_Client_Services>();
            this.HIFIS_Client_WatchConcerns = new HashSet<HIFIS_Client_WatchConcerns>();
            this.HIFIS_Consent = new HashSet<HIFIS_Consent>();
            this.HIFIS_Diversions = new HashSet<HIFIS_Diversions>();
            this.HIFIS_HealthIssues = new HashSet<HIFIS_HealthIssues>();
            this.HIFIS_ClientIncomes = new HashSet<HIFIS_ClientIncomes>();
            this.HIFIS_Medications = new HashSet<HIFIS_Medications>();
        }

        [Key]
        public int ClientID { get; set; }
        /// <summary>
        /// Required link to the person record; the HIFIS_People navigation resolves it.
        /// </summary>
        public int PersonID { get; set; }
        public string FileNumber { get; set; }
        public short ClientStateTypeID { get; set; }
        public short ClientHousingStatusTypeID { get; set; }
        /// <summary>
        /// All death details are nullable, so living clients leave them empty.
        /// </summary>
        public Nullable<System.DateTime> DateOfDeath { get; set; }
        public string DeathDateAproxYN { get; set; }
        public Nullable<short> CauseOfDeathID { get; set; }
        public string IsStealthYN { get; set; }
        public string DisabilityYN { get; set; }
        public string MedicAlertYN { get; set; }
        public string InfoVerifiedYN { get; set; }
        public Nullable<short> AboriginalIndicatorID { get; set; }
        public Nullable<short> CitizenshipTypeID { get; set; }
        public Nullable<short> VeteranStateID { get; set; }
        /// <summary>
        /// Birth place IDs differ in width: CountryOfBirth is a short, while ProvinceOfBirth and
        /// CityOfBirth are ints, each nullable, with free text fields beside them.
        /// </summary>
        public Nullable<short> CountryOfBirth { get; set; }
        public Nullable<int> ProvinceOfBirth { get; set; }
        public string ProvinceFreeText { get; set; }
        public Nullable<int> CityOfBirth { get; set; }
        public string CityFreeText { get; set; }
        public string IsChronicallyHomelessYN { get; set; }
        public Nullable<short> HairColorTypeID { get; set; }
        public Nullable<short> EyeColorTypeID { get; set; }
        /// <summary>
        /// Height and weight are nullable shorts, with no units stated here.
        /// </summary>
        public Nullable<short> ClientHeight { get; set; }
        public Nullable<short> ClientWeight { get; set; }
        /// <summary>
        /// Free-form string for extra attributes; nothing here parses it.
        /// </summary>
        public string AdditionalAttributes { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
        /// <summary>
        /// CreatedDate is nullable while LastUpdatedDate is required.
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }

        [ForeignKey("PersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("ClientStateTypeID")]
        public virtual HIFIS_ClientStateTypes HIFIS_ClientStateTypes { get; set; }
        [ForeignKey("ClientHousingStatusTypeID")]
        public virtual HIFIS_ClientHousingStatusTypes HIFIS_ClientHousingStatusTypes { get; set; }
        /// <summary>
        /// These collections carry no ForeignKey attribute; EF pairs each with the child's foreign
        /// key, and several children, such as HIFIS_Client_Barred_Periods, declare that key on
        /// ClientID themselves.
        /// </summary>
        public virtual ICollection<HIFIS_Bulletins_Clients> HIFIS_Bulletins_Clients { get; set; }
        public virtual ICollection<HIFIS_Client_Attestation> HIFIS_Client_Attestation { get; set; }
        public virtual ICollection<HIFIS_Client_Barred_Periods> HIFIS_Client_Barred_Periods { get; set; }
        public virtual ICollection<HIFIS_Client_BehaviouralFactor> HIFIS_Client_BehaviouralFactor { get; set; }
        public virtual ICollection<HIFIS_Client_RacialIdentities> HIFIS_Client_RacialIdentities { get; set; }
        public virtual ICollection<HIFIS_Client_Services> HIFIS_Client_Services { get; set; }
        public virtual ICollection<HIFIS_Client_WatchConcerns> HIFIS_Client_WatchConcerns { get; set; }
        public virtual ICollection<HIFIS_Consent> HIFIS_Consent { get; set; }
        public virtual ICollection<HIFIS_Diversions> HIFIS_Diversions { get; set; }
        public virtual ICollection<HIFIS_HealthIssues> HIFIS_HealthIssues { get; set; }
        public virtual ICollection<HIFIS_ClientIncomes> HIFIS_ClientIncomes { get; set; }
        public virtual ICollection<HIFIS_Medications> HIFIS_Medications { get; set; }
    }
}
