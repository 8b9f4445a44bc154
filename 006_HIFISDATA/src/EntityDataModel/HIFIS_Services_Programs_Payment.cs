/*
 * Maps one payment under a service-program row. It must name that row through ServicesSPProgramsID
 * and a payment method through PaymentMethodType, and it must carry a PaymentDate. Amount,
 * DateStart and DateEnd may be null.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Services_Programs_Payment
    {
        [Key]
        public long ServiceProgramPaymentID { get; set; }
        public long ServicesSPProgramsID { get; set; }
        public Nullable<System.DateTime> DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<decimal> Amount { get; set; }
        /// <summary>
        /// PaymentMethodType is the short foreign key itself, named without an ID suffix, and the
        /// attribute below refers to it by that exact name.
        /// </summary>
        public short PaymentMethodType { get; set; }
        public System.DateTime PaymentDate { get; set; }
        public string Receipt { get; set; }
        public string Comments { get; set; }

        [ForeignKey("PaymentMethodType")]
        public virtual HIFIS_PaymentMethodTypes HIFIS_PaymentMethodTypes { get; set; }
        [ForeignKey("ServicesSPProgramsID")]
        public virtual HIFIS_Services_SP_Programs HIFIS_Services_SP_Programs { get; set; }
    }
}
