/*
 * Converts housing placement records between the entity-model types and the service contract
 * types, in both directions, and does the same for placement attempts, housing units and
 * service-program links. The read mappers walk the placement's navigation properties (its service,
 * client links, house types, follow-ups, case worker and house) and flatten them into contract
 * fields. Language-dependent names are chosen through the authentication passed in. Most
 * single-record mappings finish by handing the result to BaseTableMapper.ToWCF or ToEF.
 */
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers {
    public static class HousingPlacementMapper {
        /// <summary>
        /// Maps each placement in input order through the single-record ToWCF, so the output order
        /// matches the input and an empty list gives an empty list.
        /// </summary>
        public static List<HousingPlacement>
            ToWCF(List<HIFIS_HousePlacements> ef, Authentication authentication) {
            var wcf = new List<HousingPlacement>();
            ef.ForEach(h => wcf.Add(ToWCF(h, authentication)));
            return wcf;
        }

        /// <summary>
        /// Builds a lighter summary of a placement than ToWCF: family clients, sought house types,
        /// linked programs, the key dates and the latest scheduled follow-up. It does not call
        /// BaseTableMapper.
        /// </summary>
        public static HousingPlacementVitals
            ToWCFVitals(HIFIS_HousePlacements ef, Authentication authentication) {
            var wcf = new HousingPlacementVitals();
            wcf.PlacementID = ef.HousePlacementID;
            // Each client-placement join row yields one client contract, so a client linked twice
            // would appear twice.
            wcf.ClientsFamily =
                ef.HIFIS_Clients_HousePlacements.Select(chp =>
                    ClientMapper.ToWCF(chp.HIFIS_Clients, authentication)).ToList();
            // Names and IDs are projected from the same collection, so HousingTypesSought[i] is
            // the localized name of HousingTypesSoughtIDs[i].
            wcf.HousingTypesSought = ef.HIFIS_HousingTypes_HousingPlacements.Select(hp =>
                BaseTableMapper.LanguagePicker(hp.HIFIS_HouseTypes.NameE, hp.HIFIS_HouseTypes.NameF,
                    authentication)).ToList();
            wcf.HousingTypesSoughtIDs =
                ef.HIFIS_HousingTypes_HousingPlacements.Select(hp => hp.HouseTypeID).ToList();
            // IDs and program names both come from the service's program links in the same order,
            // so the two lists stay index-aligned.
            wcf.AssociatedProgramIDs = ef.HIFIS_Services.HIFIS_Services_SP_Programs
                .Select(p => p.ProgramServiceProviderID).ToList();
            wcf.AssociatedProgramNames = ef.HIFIS_Services.HIFIS_Services_SP_Programs
                .Select(s => s.HIFIS_Program_ServiceProviders.HIFIS_Programs.Name).ToList();
            wcf.DateExpectedMoveIn = ef.DateExpectedMoveIn;
            wcf.DateHousingSecured = ef.DateHousingSecured;
            wcf.DateMovedIn = ef.MovedInDate;
            wcf.DateSearchEnded = ef.DateSearchEnded;
            wcf.DateSearchStarted = ef.DateSearchStarted;
            wcf.TargetDate = ef.TargetDate;
            wcf.OrganizationID = ef.HIFIS_Services.OrganizationID;
            // Sorting by date descending and taking the first gives the latest scheduled date, not
            // the nearest one. With follow-ups on day 5 and day 20, day 20 is chosen. With none,
            // the field is left unset.
            var followUp = ef.HIFIS_Services.HIFIS_ScheduledFollowUps.OrderByDescending(s => s.ScheduledFollowupDate)
                .FirstOrDefault();
            if (followUp != null)
                wcf.NextScheduledFollowUp = followUp.ScheduledFollowupDate;
            return wcf;
        }

        /// <summary>
        /// Full placement mapping, used for detail views. It requires the service, case worker and
        /// organization navigation properties to be loaded.
        /// </summary>
        public static HousingPlacement
            ToWCF(HIFIS_HousePlacements ef, Authentication authentication) {
            // ClientHouseID takes the last client-house row in collection order, or null when
            // there are none. PlacementHasEnded and FollowUpsCompleted match only an upper-case
            // "Y". LastFollowUpHousing is an empty list when the service has no follow-ups. The
            // Count() check keeps First() from throwing.
            var wcf = new HousingPlacement {
                HousePlacementID = ef.HousePlacementID,
                ClientHouseID = ef.HIFIS_Clients_Houses.LastOrDefault() != null
                    ? (int?)ef.HIFIS_Clients_Houses.LastOrDefault().ClientHouseID
                    : null,
                HousingTypesSought = ef.HIFIS_HousingTypes_HousingPlacements.Select(ht => ht.HouseTypeID).ToList(),
                ServiceID = ef.ServiceID,
                ServiceProviderID = ef.HIFIS_Services.OrganizationID,
                ServiceProviderName = BaseTableMapper.OrgName(ef.HIFIS_Services.HIFIS_Organizations,
                    authentication),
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
                CaseWorkerName = $"{ef.HIFIS_People.LastName}, {ef.HIFIS_People.FirstName}",
                AssociatedProgramIDs = ef.HIFIS_Services.HIFIS_Services_SP_Programs
                    .Select(p => p.ProgramServiceProviderID).ToList(),
                HousingUnit = ef.HIFIS_Houses == null ? null : ToWCF(ef.HIFIS_Houses, authentication),
                PlacementAttempts = ef.HIFIS_HousePlacementAttempt == null
                    ? null
                    : ef.HIFIS_HousePlacementAttempt.Select(hpa => ToWCF(hpa, authentication)).ToList(),
                LastFollowUpHousing = ef.HIFIS_Services.HIFIS_FollowUps.Count() == 0
                    ? new List<FollowUpPlacementDetails>()
                    : ef.HIFIS_Services.HIFIS_FollowUps.OrderByDescending(f => f.NumberOfMonths).First()
                        .HIFIS_Followup_Housing.Select(fh => FollowUpsMapper.ToWCF(fh)).ToList(),
                PrimaryClientID = ef.PrimaryClientID,
                Clients =
                    ef.HIFIS_Clients_HousePlacements.Select(chp =>
                        ClientMapper.ToWCF(chp.HIFIS_Clients, authentication)).ToList(),
                OrganizationID = ef.HIFIS_Services.OrganizationID
            };
            // Same latest-date rule as ToWCFVitals: the greatest ScheduledFollowupDate wins, and
            // the field stays unset if nothing is scheduled.
            var followUp = ef.HIFIS_Services.HIFIS_ScheduledFollowUps.OrderByDescending(s => s.ScheduledFollowupDate)
                .FirstOrDefault();
            if (followUp != null)
                wcf.NextScheduledFollowUp = followUp.ScheduledFollowupDate;
            // Shared base-table fields are applied after every placement-specific field has been
            // set.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Compact variant of ToWCF. It leaves out ClientHouseID, ServiceID, ServiceProviderID, the
        /// adult and child counts, the program IDs and the client list. It adds PrimaryClientName,
        /// built from the primary client's person record as "Last, First".
        /// </summary>
        public static HousingPlacement
            ToWCF_Mini(HIFIS_HousePlacements ef, Authentication authentication) {
            // LastFollowUpHousing picks the follow-up with the largest NumberOfMonths. Given
            // follow-ups at 3 and 6 months, the 6-month one's housing rows are mapped.
            var wcf = new HousingPlacement {
                HousePlacementID = ef.HousePlacementID,
                HousingTypesSought = ef.HIFIS_HousingTypes_HousingPlacements.Select(ht => ht.HouseTypeID).ToList(),
                DateExpectedMoveIn = ef.DateExpectedMoveIn,
                DateHousingSecured = ef.DateHousingSecured,
                DateSearchStarted = ef.DateSearchStarted,
                DateSearchEnded = ef.DateSearchEnded,
                DateMovedIn = ef.MovedInDate,
                TargetDate = ef.TargetDate,
                PlacementHasEnded = ef.PlacementEndedYN == "Y",
                FollowUpsCompleted = ef.FollowUpCompleteYN == "Y",
                CaseWorkerID = ef.CaseWorkerID,
                CaseWorkerName = $"{ef.HIFIS_People.LastName}, {ef.HIFIS_People.FirstName}",
                HousingUnit = ef.HIFIS_Houses == null ? null : ToWCF(ef.HIFIS_Houses, authentication),
                PlacementAttempts = ef.HIFIS_HousePlacementAttempt == null
                    ? null
                    : ef.HIFIS_HousePlacementAttempt.Select(hpa => ToWCF(hpa, authentication)).ToList(),
                LastFollowUpHousing = ef.HIFIS_Services.HIFIS_FollowUps.Count() == 0
                    ? new List<FollowUpPlacementDetails>()
                    : ef.HIFIS_Services.HIFIS_FollowUps.OrderByDescending(f => f.NumberOfMonths).First()
                        .HIFIS_Followup_Housing.Select(fh => FollowUpsMapper.ToWCF(fh)).ToList(),
                PrimaryClientID = ef.PrimaryClientID,
                PrimaryClientName = $"{ef.HIFIS_Clients.HIFIS_People.LastName}, {ef.HIFIS_Clients.HIFIS_People.FirstName}",
                OrganizationID = ef.HIFIS_Services.OrganizationID,
                ServiceProviderName = BaseTableMapper.OrgName(ef.HIFIS_Services.HIFIS_Organizations,
                    authentication)
            };
            // Latest scheduled follow-up date, chosen the same way as in the other two placement
            // read mappers.
            var followUp = ef.HIFIS_Services.HIFIS_ScheduledFollowUps.OrderByDescending(s => s.ScheduledFollowupDate)
                .FirstOrDefault();
            if (followUp != null)
                wcf.NextScheduledFollowUp = followUp.ScheduledFollowupDate;
            // Base-table fields are applied last, matching the full mapping.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Creates a new placement entity from the contract. The optional service entity is
        /// attached so the contract's ServiceProviderID can be written onto it. This mirrors the
        /// read side, where ServiceProviderID comes from the service's OrganizationID.
        /// </summary>
        public static HIFIS_HousePlacements
            ToEF(HousingPlacement wcf, Authentication authentication, HIFIS_Services se = null) {
            var ef = new HIFIS_HousePlacements {
                HousePlacementID = wcf.HousePlacementID,
                ServiceID = wcf.ServiceID,
                DateExpectedMoveIn = wcf.DateExpectedMoveIn,
                DateSearchStarted = wcf.DateSearchStarted,
                DateHousingSecured = wcf.DateHousingSecured,
                DateSearchEnded = wcf.DateSearchEnded,
                MovedInDate = wcf.DateMovedIn,
                PrimaryClientID = wcf.PrimaryClientID,
                CaseWorkerID = wcf.CaseWorkerID,
                PlacementEndedYN = wcf.PlacementHasEnded ? "Y" : "N",
                FollowUpCompleteYN = wcf.FollowUpsCompleted ? "Y" : "N",
                TargetDate = wcf.TargetDate
            };
            // The attach must happen before the next line, which dereferences HIFIS_Services. When
            // se is given, the caller's own service entity is the one modified.
            if (se != null) ef.HIFIS_Services = se;
            ef.HIFIS_Services.OrganizationID = wcf.ServiceProviderID;
            // Common base-table fields are copied from the contract after the placement fields are
            // set.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Maps each attempt in input order through the single-attempt overload; an empty list
        /// gives an empty list.
        /// </summary>
        public static List<HousingPlacementAttempt> ToWCF(List<HIFIS_HousePlacementAttempt> ef,
            Authentication authentication) {
            var wcf = new List<HousingPlacementAttempt>();
            ef.ForEach(hpa => wcf.Add(ToWCF(hpa, authentication)));
            return wcf;
        }

        /// <summary>
        /// OrganizationID is reached through the attempt's parent placement and that placement's
        /// service, so both must be loaded. CaseWorkerName is formatted "Last, First" from the case
        /// worker's person record.
        /// </summary>
        public static HousingPlacementAttempt ToWCF(HIFIS_HousePlacementAttempt ef,
            Authentication authentication) {
            var wcf = new HousingPlacementAttempt {
                AttemptedDate = ef.AttemptedDate,
                CaseWorkerID = ef.CaseWorkerID,
                CaseWorkerName = $"{ef.HIFIS_People.LastName}, {ef.HIFIS_People.FirstName}",
                Comment = ef.Comment,
                HousingPlacementAttemptID = ef.HousePlacementAttemptID,
                HousingPlacementID = ef.HousePlacementID,
                ReasonHousingNotSecuredTypeID = ef.ReasonHousingNotSecuredTypeID,
                OrganizationID = ef.HIFIS_HousePlacements.HIFIS_Services.OrganizationID
            };
            // Shared base-table fields are applied after the attempt fields.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Builds a new attempt entity. CaseWorkerName and OrganizationID are derived only when
        /// reading, so they are not carried back.
        /// </summary>
        public static HIFIS_HousePlacementAttempt ToEF(HousingPlacementAttempt wcf, Authentication authentication) {
            var ef = new HIFIS_HousePlacementAttempt {
                AttemptedDate = wcf.AttemptedDate,
                CaseWorkerID = wcf.CaseWorkerID,
                Comment = wcf.Comment,
                HousePlacementAttemptID = wcf.HousingPlacementAttemptID,
                ReasonHousingNotSecuredTypeID = wcf.ReasonHousingNotSecuredTypeID,
                HousePlacementID = wcf.HousingPlacementID
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Maps a house entity to a housing unit contract. The Y/N flags here accept either "Y" or
        /// "y".
        /// </summary>
        public static HousingUnit ToWCF(HIFIS_Houses ef, Authentication authentication) {
            // IsSecured is true when any placement on the house has PlacementEndedYN exactly "N".
            // IsOccupied is true for occupancy status type 3 or 4, or when any client-house row
            // has no end date. CurrentStatus uses the status with the latest StatusDate, or null
            // when there are none.
            var wcf = new HousingUnit {
                HouseID = ef.HouseID,
                HousingTypeID = ef.HouseTypeID,
                HousingTypeName =
                    BaseTableMapper.LanguagePicker(ef.HIFIS_HouseTypes.NameE, ef.HIFIS_HouseTypes.NameF,
                        authentication),
                YearOfBuilt = ef.YearOfBuilt,
                NoOfBedrooms = ef.NoOfBedrooms,
                NoOfFloors = ef.NoOfFloors,
                Floor = ef.Floor,
                AreaSqFt = ef.AreaSqFt,
                Rent = ef.Rent,
                OrgID = ef.OrganizationID,
                IsInPlacementInventory = ef.PlacementInventoryYN == "Y" || ef.PlacementInventoryYN == "y",
                IsShareable = ef.ShareableYN == "Y" || ef.ShareableYN == "y",
                IsSecured = ef.HIFIS_HousePlacements.Any(hp => hp.PlacementEndedYN == "N"),
                IsActive = ef.ActiveYN == "Y" || ef.ActiveYN == "y",
                IsOccupied = ef.OccupancyStatusTypeID == 3 ||
                             ef.OccupancyStatusTypeID == 4 ||
                             (ef.HIFIS_Clients_Houses != null && ef.HIFIS_Clients_Houses.Any(ch => !ch.DateEnd.HasValue)),
                Comments = ef.Comments,
                LandlordPersonID = ef.LandlordPersonID,
                Landlord = ef.HIFIS_People == null ? null : HousingUnitMapper.ToWCF(ef.HIFIS_People, authentication),
                CurrentStatus = HousingUnitMapper.ToWCF(ef.HIFIS_Houses_HouseStatus
                    .OrderByDescending(s => s.StatusDate)
                    .FirstOrDefault(), authentication),
                Attributes = ef.HIFIS_House_HouseAttributes
                    .Select(a => a.HouseAttributeTypeID).ToList(),
                Address = ef.HIFIS_Addresses == null ? null : AddressMapper.ToWCF(ef.HIFIS_Addresses, authentication),
                Photos = ef.HIFIS_HousePhotos.Select(a => HousingUnitMapper.ToWCF(a, authentication)).ToList(),
                OccupancyStatus = ef.OccupancyStatusTypeID,
                DateOfOccupancy = ef.DateOfOccupancy,
                OccupancyComment = ef.OccupancyComment
            };
            // Base-table fields are applied once every unit field has been set.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Fills the given program-link entity in place and returns that same instance. The link
        /// takes the placement's ServiceID, and its start and end dates copy the placement's search
        /// start and end dates.
        /// </summary>
        public static HIFIS_Services_SP_Programs ToEF_SP_Programs(HIFIS_Services_SP_Programs newSPProgram,
            int sP_ProgramID, HousingPlacement wcf, Authentication authentication) {
            newSPProgram.ServiceID = wcf.ServiceID;
            newSPProgram.ProgramServiceProviderID = sP_ProgramID;
            newSPProgram.DateStart = wcf.DateSearchStarted;
            newSPProgram.DateEnd = wcf.DateSearchEnded;
            BaseTableMapper.ToEF(newSPProgram, wcf, authentication);
            return newSPProgram;
        }
    }
}
