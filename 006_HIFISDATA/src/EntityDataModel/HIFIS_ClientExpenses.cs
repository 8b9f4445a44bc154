/*
 * Entity Framework entity for a recurring client expense over a date range, stored with a pay
 * frequency, an amount and an optional owning organization.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ClientExpenses
    {
        /// <summary>
        /// A long key, unlike the int keys used by most entities in this model.
        /// </summary>
        [Key]
        public long ClientExpenseID { get; set; }
        public int ClientID { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public short PayFrequencyTypeID { get; set; }
        public decimal ExpenseAmount { get; set; }
        public short ExpenseTypeID { get; set; }
        public string IsEssentialYN { get; set; }
        public Nullable<decimal> ExpenseHoursDays { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public string EditableYN { get; set; }
        public string ShareYN { get; set; }

        /// <summary>
        /// OwnerOrgID is nullable, so an expense may have no owning organization.
        /// </summary>
        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
    }
}
