/*
 * Converts housing placement entities into several contract shapes of differing detail and turns a
 * retention contract back into an entity. Each shape reads dates, organization and programs from
 * the placement's related service record. Most shapes also take the housing details of the
 * follow-up with the most months and the latest scheduled follow-up date. Every method ends by
 * copying the shared base fields through BaseTableMapper. Client and case worker values are read
 * through navigation properties, so those related records must be reachable when the mapping runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    public static class HousingRetentionMapper
    {
        /// <summary>
        /// Maps each placement through the single-item ToWCF, so the result keeps the count and
        /// order of ef. An empty input gives an empty list.
        /// </summary>
        public static List<HousingRetention> ToWCF(List<HIFIS_HousePlacements> ef, Authentication authentication)
        {
            List<HousingRetention> wcf = new List<HousingRetention>();
            ef.ForEach(h => wcf.Add(ToWCF(h, authentication)));
            return wcf;
        }

        public static HousingRetentionVitals ToWCFVitals(HIFIS_HousePlacements ef, Authentication authentication)
        {
            HousingRetentionVitals wcf = new HousingRetentionVitals();

            wcf.HouseRetentionID = ef.HousePlacementID;
            // Takes every client linked through the join rows, not only the primary client.
            wcf.ClientsFamily = ef.HIFIS_Clients_HousePlacements.Select(chp => ClientMapper.ToWCF(chp.HIFIS_Clients, authentication)).ToList();
            // The IDs here and the names on the next line come from the same join collection in
            // the same order, so entry i of each list describes the same program link.
            wcf.AssociatedProgramIDs = ef.HIFIS_Services.HIFIS_Services_SP_Programs.Select(p => p.ProgramServiceProviderID).ToList();
            wcf.AssociatedProgramNames = ef.HIFIS_Services.HIFIS_Services_SP_Programs.Select(s => s.HIFIS_Program_ServiceProviders.HIFIS_Programs.Name).ToList();
            wcf.DateStart = ef.HIFIS_Services.DateStart;
            wcf.OrganizationID = ef.HIFIS_Services.OrganizationID;
            // Sorting descending and taking the first gives the latest scheduled date, whether or
            // not it has passed. For example, follow-ups at day 30 and day 90 yield day 90.
            var nextSF = ef.HIFIS_Services.HIFIS_ScheduledFollowUps.OrderByDescending(s => s.ScheduledFollowupDate).FirstOrDefault();
            // When nothing is scheduled, NextScheduledFollowUp keeps its default value.
            if (nextSF != null) wcf.NextScheduledFollowUp = nextSF.ScheduledFollowupDate;
            return wcf;
        }

        public static HousingRetention ToWCF(HIFIS_HousePlacements ef, Authentication authentication)
        {
            // ClientHouseID is null when there are no client-house rows, and otherwise comes from
            // the last row in collection order. LastFollowUpHousing takes the follow-up with the
            // highest NumberOfMonths; for follow-ups at 3, 6 and 12 months, it maps the 12-month
            // housing rows, and with no follow-ups it gives an empty list. Client uses Single, so
            // mapping throws unless exactly one client is linked. Both flags are true only for an
            // exact "Y".
            HousingRetention wcf = new HousingRetention()
            {
                HouseRetentionID = ef.HousePlacementID,
                ClientHouseID = ef.HIFIS_Clients_Houses1.LastOrDefault()?.ClientHouseID,
                ServiceID = ef.ServiceID,
                ServiceProviderID = ef.HIFIS_Services.OrganizationID,
                ServiceProviderName = ef.HIFIS_Services.HIFIS_Organizations.Name,
                DateStart = ef.HIFIS_Services.DateStart,
                ServiceHasEnded = ef.PlacementEndedYN == "Y",
                FollowUpsCompleted = ef.FollowUpCompleteYN == "Y",
                NumberOfAdults = ef.HIFIS_Services.NumberOfAdults,
                NumberOfChildren = ef.HIFIS_Services.NumberOfChildren,
                CaseWorkerID = ef.CaseWorkerID,
                CaseWorkerName = ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName,
                AssociatedProgramIDs = ef.HIFIS_Services.HIFIS_Services_SP_Programs.Select(p => p.ProgramServiceProviderID).ToList(),
                LastFollowUpHousing = ef.HIFIS_Services.HIFIS_FollowUps.Count() == 0 ? new List<FollowUpPlacementDetails>() : ef.HIFIS_Services.HIFIS_FollowUps.OrderByDescending(f => f.NumberOfMonths).First().HIFIS_Followup_Housing.Select(fh => FollowUpsMapper.ToWCF(fh)).ToList(),
                PrimaryClientID = ef.PrimaryClientID,
                Client = ef.HIFIS_Clients_HousePlacements.Select(chp => ClientMapper.ToWCF(chp.HIFIS_Clients, authentication)).Single(),
                OrganizationID = ef.HIFIS_Services.OrganizationID,
                ReasonForServiceTypeID = ef.HIFIS_Services.ReasonForServiceTypeID
            };
            // Uses the same latest-date rule as ToWCFVitals.
            var nextSF = ef.HIFIS_Services.HIFIS_ScheduledFollowUps.OrderByDescending(s => s.ScheduledFollowupDate).FirstOrDefault();
            if (nextSF != null) wcf.NextScheduledFollowUp = nextSF.ScheduledFollowupDate;
            // Runs after the object is built, so the shared base fields are added onto the
            // finished contract.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        public static HousingPlacement ToWCF_Full(HIFIS_HousePlacements ef, Authentication authentication)
        {
            // Unlike the retention shape, this one returns all linked clients as a list instead of
            // requiring exactly one. It also carries the search, move-in and target dates.
            // HousingUnit and PlacementAttempts stay null when their navigation values are null.
            HousingPlacement wcf = new HousingPlacement()
            {
                HousePlacementID = ef.HousePlacementID,
                ClientHouseID = ef.HIFIS_Clients_Houses1.LastOrDefault()?.ClientHouseID,

                HousingTypesSought = ef.HIFIS_HousingTypes_HousingPlacements.Select(ht => ht.HouseTypeID).ToList(),

                ServiceID = ef.ServiceID,
                ServiceProviderID = ef.HIFIS_Services.OrganizationID,
                ServiceProviderName = ef.HIFIS_Services.HIFIS_Organizations.Name,

                DateExpectedMoveIn = ef.DateExpectedMoveIn,
                DateHousingSecured = ef.DateHousingSecured,
                DateSearchStarted = ef.DateSearchStarted,
                DateSearchEnded = ef.DateSearchEnded,
                DateMovedIn = ef.MovedInDate,
                TargetDate = ef.TargetDate,

                PlacementHasEnded = ef.PlacementEndedYN == "Y",
                FollowUpsCompleted = ef.FollowUpCompleteYN == "Y",
                NumberOfAdults = ef.HIFIS_Services.NumberOfAdults,
                NumberOfChildren = ef.HIFIS_Services.NumberOfChildren,

                CaseWorkerID = ef.CaseWorkerID,
                CaseWorkerName = ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName,
                AssociatedProgramIDs = ef.HIFIS_Services.HIFIS_Services_SP_Programs.Select(p => p.ProgramServiceProviderID).ToList(),

                HousingUnit = ef.HIFIS_Houses == null ? null : HousingPlacementMapper.ToWCF(ef.HIFIS_Houses, authentication),
                PlacementAttempts = ef.HIFIS_HousePlacementAttempt == null ? null : ef.HIFIS_HousePlacementAttempt.Select(hpa => HousingPlacementMapper.ToWCF(hpa, authentication)).ToList(),
                LastFollowUpHousing = ef.HIFIS_Services.HIFIS_FollowUps.Count() == 0 ? new List<FollowUpPlacementDetails>() : ef.HIFIS_Services.HIFIS_FollowUps.OrderByDescending(f => f.NumberOfMonths).First().HIFIS_Followup_Housing.Select(fh => FollowUpsMapper.ToWCF(fh)).ToList(),

                PrimaryClientID = ef.PrimaryClientID,
                Clients = ef.HIFIS_Clients_HousePlacements.Select(chp => ClientMapper.ToWCF(chp.HIFIS_Clients, authentication)).ToList(),
                OrganizationID = ef.HIFIS_Services.OrganizationID
            };
            var nextSF = ef.HIFIS_Services.HIFIS_ScheduledFollowUps.OrderByDescending(s => s.ScheduledFollowupDate).FirstOrDefault();
            if (nextSF != null) wcf.NextScheduledFollowUp = nextSF.ScheduledFollowupDate;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// A lighter retention shape: it leaves out programs, household counts and client objects.
        /// It adds PrimaryClientName, built as "Last, First" from the primary client's person
        /// record.
        /// </summary>
        public static HousingRetention ToWCF_Mini(HIFIS_HousePlacements ef, Authentication authentication)
        {
            HousingRetention wcf = new HousingRetention()
            {
                HouseRetentionID = ef.HousePlacementID,
                DateStart = ef.HIFIS_Services.DateStart,
                ServiceHasEnded = ef.PlacementEndedYN == "Y",
                FollowUpsCompleted = ef.FollowUpCompleteYN == "Y",
                CaseWorkerID = ef.CaseWorkerID,
                CaseWorkerName = ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName,
                LastFollowUpHousing = ef.HIFIS_Services.HIFIS_FollowUps.Count() == 0 ? new List<FollowUpPlacementDetails>() : ef.HIFIS_Services.HIFIS_FollowUps.OrderByDescending(f => f.NumberOfMonths).First().HIFIS_Followup_Housing.Select(fh => FollowUpsMapper.ToWCF(fh)).ToList(),
                PrimaryClientID = ef.PrimaryClientID,
                PrimaryClientName = ef.HIFIS_Clients.HIFIS_People.LastName + ", " + ef.HIFIS_Clients.HIFIS_People.FirstName,
                OrganizationID = ef.HIFIS_Services.OrganizationID,
                ServiceProviderName = ef.HIFIS_Services.HIFIS_Organizations.Name
            };
            var nextSF = ef.HIFIS_Services.HIFIS_ScheduledFollowUps.OrderByDescending(s => s.ScheduledFollowupDate).FirstOrDefault();
            if (nextSF != null) wcf.NextScheduledFollowUp = nextSF.ScheduledFollowupDate;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }


        /// <summary>
        /// The contract's DateStart goes into DateSearchStarted, and the booleans are written back
        /// as "Y" or "N". This is the reverse of the flag reading in the ToWCF methods.
        /// </summary>
        public static HIFIS_HousePlacements ToEF(HousingRetention wcf, Authentication authentication, HIFIS_Services se = null)
        {
            HIFIS_HousePlacements ef = new HIFIS_HousePlacements()
            {
                HousePlacementID = wcf.HouseRetentionID,
                ServiceID = wcf.ServiceID,
                DateSearchStarted = wcf.DateStart,
                PrimaryClientID = wcf.PrimaryClientID,
                CaseWorkerID = wcf.CaseWorkerID,
                PlacementEndedYN = wcf.ServiceHasEnded ? "Y" : "N",
                FollowUpCompleteYN = wcf.FollowUpsCompleted ? "Y" : "N"
            };
            // A supplied service record replaces the entity's service navigation before the
            // organization is written to it.
            if (se != null) ef.HIFIS_Services = se;
            // The provider ID is stored on the service record, because this mapping gives the
            // placement itself no organization field.
            ef.HIFIS_Services.OrganizationID = wcf.ServiceProviderID;

            // Fills the shared base fields from the contract, using the caller's authentication.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
