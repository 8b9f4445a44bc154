/*
 * Entity Framework entity for one income source of a client over a date range, with frequency,
 * monthly amount, income type, optional employer details and an optional owning organization.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ClientIncomes
    {
        [Key]
        public int ClientIncomeID { get; set; }
        public int ClientID { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public short FrequencyTypeID { get; set; }
        /// <summary>
        /// Stored as a monthly figure alongside a frequency type; nothing here converts between
        /// them.
        /// </summary>
        public decimal MonthlyAmount { get; set; }
        public short IncomeTypeID { get; set; }
        public string PrimaryYN { get; set; }
        public string EmployerName { get; set; }
        /// <summary>
        /// Employer and employment types are nullable, so incomes can be saved without them.
        /// </summary>
        public Nullable<short> EmployerTypeID { get; set; }
        public Nullable<short> EmploymentTypeID { get; set; }
        public Nullable<decimal> HoursDays { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public string EditableYN { get; set; }
        public string ShareYN { get; set; }

        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
    }
}
