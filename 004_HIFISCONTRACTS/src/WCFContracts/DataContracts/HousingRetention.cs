/*
 * Defines two WCF contracts. HousingRetention carries one retention service with its provider,
 * programs, dates, primary client, household size, case worker, completion flags and latest
 * follow-up rows. HousingRetentionFilter carries criteria for finding such services. The filter
 * does not derive from BaseDataContract, and each of its members is nullable or a list, so a
 * caller can leave any criterion unset. What an unset criterion means is decided by the code that
 * reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class HousingRetention : BaseDataContract
    {
        /// <summary>
        /// Both program lists start empty rather than null. Nothing keeps the two lists the same
        /// length, so a name cannot be assumed to sit at the index of its ID.
        /// </summary>
        public HousingRetention()
        {
            this.AssociatedProgramIDs = new List<int>();
            this.AssociatedProgramNames = new List<string>();
        }

        [DataMember()]
        public int HouseRetentionID { get; set; }

        [DataMember()]
        public int? ClientHouseID { get; set; }

        [DataMember()]
        public int ServiceProviderID { get; set; }

        [DataMember()]
        public int OrganizationID { get; set; }

        [DataMember()]
        public string ServiceProviderName { get; set; }

        [DataMember()]
        public long ServiceID { get; set; }

        [DataMember()]
        public List<int> AssociatedProgramIDs { get; set; }

        [DataMember()]
        public List<string> AssociatedProgramNames { get; set; }

        [DataMember()]
        public DateTime DateStart { get; set; }

        [DataMember()]
        public DateTime? NextScheduledFollowUp { get; set; }

        [DataMember()]
        public DateTime? FirstFollowUpDate { get; set; }

        [DataMember()]
        public int PrimaryClientID { get; set; }

        [DataMember()]
        public string PrimaryClientName { get; set; }

        [DataMember()]
        public int PrimaryClientPersonID { get; set; }

        /// <summary>
        /// Client is not created by the constructor and stays null until filled.
        /// </summary>
        [DataMember()]
        public ClientReadOnlyVitals Client { get; set; }

        [DataMember()]
        public short? NumberOfAdults { get; set; }

        [DataMember()]
        public short? NumberOfChildren { get; set; }

        [DataMember()]
        public int? CaseWorkerID { get; set; }

        [DataMember()]
        public string CaseWorkerName { get; set; }

        [DataMember()]
        public bool ServiceHasEnded { get; set; }

        [DataMember()]
        public bool FollowUpsCompleted { get; set; }

        /// <summary>
        /// LastFollowUpHousing is not created by the constructor either, so it stays null until
        /// set.
        /// </summary>
        [DataMember()]
        public List<FollowUpPlacementDetails> LastFollowUpHousing { get; set; }


        [DataMember()]
        public short? ReasonForServiceTypeID { get; set; }

        [DataMember()]
        public string ReasonForServiceTypeName { get; set; }

        [DataMember()]
        public int? SessionID { get; set; }

        [DataMember()]
        public string ReferredByName { get; set; }
    }

    [DataContract()]
    public class HousingRetentionFilter
    {
        /// <summary>
        /// ClientIDs is not initialized, so it is null on a new filter.
        /// </summary>
        [DataMember()]
        public List<int> ClientIDs { get; set; }

        [DataMember()]
        public int? OrganizationID { get; set; }

        [DataMember()]
        public bool? IsActive { get; set; }

        [DataMember()]
        public double? DaysPast { get; set; }
    }
}
