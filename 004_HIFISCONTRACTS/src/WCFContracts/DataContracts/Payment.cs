/*
 * Payment record for a service-program link, carrying its period, amount, payment method, payment
 * date and receipt details across the service contract.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class Payment : BaseDataContract
    {
        public Payment() : base() { }

        [DataMember()]
        public long ServiceProgramPaymentID { get; set; }

        [DataMember()]
        public long ServicesSPProgramsID { get; set; }

        /// <summary>
        /// Required on a nullable type makes validation fail while the value is null; the
        /// non-nullable IDs below have no such check and default to 0.
        /// </summary>
        [DataMember()]
        [Required()]
        public DateTime? DateStart { get; set; }

        [DataMember()]
        [Required()]
        public DateTime? DateEnd { get; set; }

        [DataMember()]
        [Required()]
        public decimal? Amount { get; set; }
        
        [DataMember()]
        public long ServiceID { get; set; }

        [DataMember()]
        public long ProgramID { get; set; }

        [DataMember()]
        public short PaymentMethodTypeID { get; set; }

        [DataMember()]
        public string PaymentMethodName { get; set; }

        /// <summary>
        /// This date is non-nullable, so an unset payment date reads as DateTime.MinValue instead
        /// of null.
        /// </summary>
        [DataMember()]
        public DateTime PaymentDate  { get; set; }

        [DataMember()]
        public string ReceiptNumber { get; set; }

        [DataMember()]
        public string Comments { get; set; }
    }
}
