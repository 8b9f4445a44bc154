/*
 * Carries a summary of one housing retention service: its ID, primary client, start date, next
 * scheduled follow-up and case worker name. NextScheduledFollowUp is nullable, so a retention may
 * have none scheduled.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class HousingRetentionNotification : BaseDataContract
    {
        [DataMember()]
        public int HouseRetentionID { get; set; }

        [DataMember()]
        public int PrimaryClientID { get; set; }

        [DataMember()]
        public string PrimaryClientName { get; set; }

        [DataMember()]
        public DateTime DateStart { get; set; }

        [DataMember()]
        public DateTime? NextScheduledFollowUp { get; set; }

        [DataMember()]
        public string CaseWorkerName { get; set; }
    }
}
