/*
 * Financial records for a client. Each expense, income and liability-or-asset carries its
 * ClientID, start and end dates, an amount, an optional owner organization, and editable and share
 * flags. Financials groups the four lists for one client, with liabilities and assets sharing one
 * shape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using HIFIS.ENUMS.CommonClasses;


namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// One client expense with a type, an amount and a pay frequency.
    /// </summary>
    [DataContract]
    public class Expenses : BaseDataContract
    {
        [DataMember]
        [Required]
        public int ClientID { get; set; }
        [DataMember]
        [Required]
        public long ClientExpenseID { get; set; }
        [DataMember]
        [Required]
        public Int16 ExpenseTypeID { get; set; }
        /// <summary>
        /// The start date is required, while DateEnd may be null.
        /// </summary>
        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }
        [DataMember]
        [Required]
        public decimal ExpenseAmount { get; set; }
        /// <summary>
        /// Required here rejects only null or empty strings. On the int, decimal and bool members
        /// of these classes, the default values also meet it.
        /// </summary>
        [DataMember]
        [Required]
        public string IsEssentialYN { get; set; }
        [DataMember]
        [Required]
        public Int16 PayFrequencyTypeID { get; set; }
        [DataMember]
        public int? OwnerOrgID { get; set; }
        [DataMember]
        public string OwnerOrgName { get; set; }
        [DataMember]
        [Required]
        public bool EditableYN { get; set; }
        [DataMember]
        [Required]
        public bool ShareYN { get; set; }
        [DataMember]
        public decimal? ExpenseHoursDays { get; set; }
    }

    /// <summary>
    /// Holds all financial records of one client; Liabilities and Assets are both lists of
    /// LiabilitiesOrAssets.
    /// </summary>
    [DataContract]
    public class Financials : BaseDataContract
    {
        [DataMember]
        public int ClientID { get; set; }
        [DataMember]
        public List<Expenses> Expenses { get; set; }
        [DataMember]
        public List<Incomes> Incomes { get; set; }
        [DataMember]
        public List<LiabilitiesOrAssets> Liabilities { get; set; }
        [DataMember]
        public List<LiabilitiesOrAssets> Assets { get; set; }
        /// <summary>
        /// Starts all four lists empty so a record can be added without a null check.
        /// DataContractSerializer does not call this constructor, so a list missing from a received
        /// message stays null.
        /// </summary>
        public Financials()
        {
            Expenses = new List<Expenses>();
            Incomes = new List<Incomes>();
            Liabilities = new List<LiabilitiesOrAssets>();
            Assets = new List<LiabilitiesOrAssets>();
        }
    }


    /// <summary>
    /// One income source of a client, holding both the amount per payment and a monthly amount.
    /// </summary>
    [DataContract]
    public class Incomes : BaseDataContract
    {
        [DataMember]
        [Required]
        public int IncomeID { get; set; }
        [DataMember]
        [Required]
        public int ClientID { get; set; }
        [DataMember]
        [Required]
        public Int16 SourceOfIncomeTypeID { get; set; }
        /// <summary>
        /// PayAmount and MonthlyAmount are stored separately; nothing here derives one from the
        /// other or from FrequencyTypeID.
        /// </summary>
        [DataMember]
        [Required]
        public decimal PayAmount { get; set; }
        [DataMember]
        [Required]
        public decimal MonthlyAmount { get; set; }
        [DataMember]
        [Required]
        public Int16 FrequencyTypeID { get; set; }
        [DataMember]
        public decimal? HoursDays { get; set; }
        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public System.DateTime DateStart { get; set; }
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }
        [DataMember]
        public Int16? EmployerTypeID { get; set; }
        [DataMember]
        public Int16? EmploymentTypeID { get; set; }
        /// <summary>
        /// Employer details are optional, and StringLength limits EmployerName to 100 characters.
        /// </summary>
        [DataMember]
        [StringLength(100)]
        public string EmployerName { get; set; }
        /// <summary>
        /// IsPrimaryYN is a required string, unlike the bool EditableYN and ShareYN flags.
        /// </summary>
        [DataMember]
        [Required]
        public string IsPrimaryYN { get; set; }
        [DataMember]
        public int? OwnerOrgID { get; set; }
        [DataMember]
        public string OwnerOrgName { get; set; }
        [DataMember]
        [Required]
        public bool EditableYN { get; set; }
        [DataMember]
        [Required]
        public bool ShareYN { get; set; }
    }

    /// <summary>
    /// One liability or asset of a client; the same class fills both the Liabilities and Assets
    /// lists of Financials.
    /// </summary>
    [DataContract]
    public class LiabilitiesOrAssets : BaseDataContract
    {
        [DataMember]
        [Required]
        public int LiabilityOrAssetID { get; set; }
        [DataMember]
        [Required]
        public int ClientID { get; set; }
        [DataMember]
        [DataType(DataType.DateTime)]
        public System.DateTime? DateStart { get; set; }
        [DataMember]
        [DataType(DataType.DateTime)]
        public System.DateTime? DateEnd { get; set; }
        [DataMember]
        [StringLength(500)]
        public string Description { get; set; }
        [DataMember]
        [Required]
        public decimal Amount { get; set; }
        /// <summary>
        /// AssetTypeID and LiabilityTypeID are both nullable, so one record can carry either type
        /// alongside the IsAssetYN string.
        /// </summary>
        [DataMember]
        public Int16? AssetTypeID { get; set; }
        [DataMember]
        public Int16? LiabilityTypeID { get; set; }
        [DataMember]
        public string IsAssetYN { get; set; }
        /// <summary>
        /// CountryID is required, while ProvinceID may be null.
        /// </summary>
        [DataMember]
        [Required]
        public Int16 CountryID { get; set; }
        [DataMember]
        public Int16? ProvinceID { get; set; }
        [DataMember]
        public int? OwnerOrgID { get; set; }
        [DataMember]
        public string OwnerOrgName { get; set; }
        [DataMember]
        [Required]
        public bool EditableYN { get; set; }
        [DataMember]
        [Required]
        public bool ShareYN { get; set; }
    }
}
