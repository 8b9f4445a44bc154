/*
 * Carries a compact view of one housing retention service: its retention and organization IDs, the
 * read-only vitals of the family members, associated programs, end and completion flags, and the
 * start and next follow-up dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class HousingRetentionVitals : BaseDataContract
    {

        /// <summary>
        /// The program lists start empty, but ClientsFamily is not created here and stays null
        /// until set.
        /// </summary>
        public HousingRetentionVitals()
        {
            AssociatedProgramIDs = new List<int>();
            AssociatedProgramNames = new List<string>();
        }

        [DataMember()]
        public int HouseRetentionID { get; set; }

        [DataMember()]
        public int OrganizationID { get; set; }

        [DataMember()]
        public List<ClientReadOnlyVitals> ClientsFamily { get; set; }

        [DataMember()]
        public List<int> AssociatedProgramIDs { get; set; }

        [DataMember()]
        public List<string> AssociatedProgramNames { get; set; }

        [DataMember()]
        public bool ServiceHasEnded { get; set; }

        [DataMember()]
        public bool FollowUpsCompleted { get; set; }

        [DataMember()]
        public DateTime DateStart { get; set; }

        [DataMember()]
        public DateTime? NextScheduledFollowUp { get; set; }
    }
}
