/*
 * Narrows and sorts Entity Framework queries for program-related data, and checks whether an
 * organization requires a program on a given kind of service. Services are filtered by client,
 * service, a free-text or numeric search, and then sorted by a chosen column. Service-provider
 * program links are filtered by expiry and program activity, and service program links are
 * filtered by client and organization privacy. Each applyFilters overload takes an IQueryable,
 * adds Where or OrderBy clauses and returns it without running it, so the query runs later in the
 * caller. A null filter object returns the query unchanged.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DATA.Repositories;
using System.Data.Entity;
using HIFIS.ENUMS;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class ProgramBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Filters are added in a fixed order (client, service, search) and sorting comes last, so
        /// the sort applies to the filtered set. authentication is read only for a text search or a
        /// Service sort, and it must be non-null in those cases.
        /// </summary>
        private IQueryable<HIFIS_Services> applyFilters(IQueryable<HIFIS_Services> query,
            MiniServiceFilter filters, Authentication authentication)
        {
            if (filters == null) return query;

            // Keeps services linked to the client through any client-service row, not only the
            // primary one.
            if (filters.ClientID != null)
                query = query.Where(p => p.HIFIS_Client_Services.Any(cl => cl.ClientID == filters.ClientID));
            if (filters.ServiceID != null) query = query.Where(s => s.ServiceID == filters.ServiceID);

            if (!string.IsNullOrEmpty(filters.StringSearch))
            {
                int dateSearch;
                // Search text that parses as a whole number is matched against the parts of
                // DateStart. For example, "12" matches services starting on the 12th of any month,
                // in December, or in year 12. "2020" matches only year 2020, because no day or
                // month can equal it.
                bool success = Int32.TryParse(filters.StringSearch, out dateSearch);
                if (success)
                {
                    query = query.Where(s => (s.DateStart.Day.Equals(dateSearch) || s.DateStart.Month.Equals(dateSearch) ||
                                              s.DateStart.Year.Equals(dateSearch)));
                }
                else
                {
                    // Any other text is matched as a substring against the primary client's
                    // MetaDataSearch, the service type name or the organization name. The name
                    // column depends on the culture: NameE only for "en-CA", and NameF for every
                    // other culture.
                    if (authentication.CurrentCulture == "en-CA")
                    {
                        // The primary client is the first linked row with PrimaryClientYN "Y".
                        // Because this lambda is translated to SQL, the chain after FirstOrDefault
                        // is not evaluated in C#.
                        query = query.Where(s =>
                            s.HIFIS_Client_Services.FirstOrDefault(c => c.PrimaryClientYN.Equals("Y"))
                                .HIFIS_Clients.HIFIS_People.MetaDataSearch.Contains(filters.StringSearch) ||
                            s.HIFIS_ServiceTypes.NameE.Contains(filters.StringSearch) ||
                            s.HIFIS_Organizations.Name.Contains(filters.StringSearch));
                    }
                    else
                    {
                        query = query.Where(s =>
                            s.HIFIS_Client_Services.FirstOrDefault(c => c.PrimaryClientYN.Equals("Y"))
                                .HIFIS_Clients.HIFIS_People.MetaDataSearch.Contains(filters.StringSearch) ||
                            s.HIFIS_ServiceTypes.NameF.Contains(filters.StringSearch) ||
                            s.HIFIS_Organizations.Name.Contains(filters.StringSearch));
                    }
                }
            }

            // Sorting happens only when a column is named and OrderDescending has a value. A null
            // OrderDescending leaves the query unsorted even if OrderColumn is set.
            if (!Helper.IsEmptyOrNull(filters.OrderColumn))
            {
                if (filters.OrderDescending != null && (bool) filters.OrderDescending)
                {
                    // "Client", "Service" and "Organization" are display names mapped to related
                    // data. Client sorts by the primary client's last name.
                    if (filters.OrderColumn == "Client")
                    {
                        query = query.OrderByDescending(s =>
                            s.HIFIS_Client_Services.FirstOrDefault(c => c.PrimaryClientYN.Equals("Y"))
                                .HIFIS_Clients.HIFIS_People.LastName);
                    }
                    else if (filters.OrderColumn == "Service")
                    {
                        if (authentication.CurrentCulture == "en-CA")
                        {
                            query = query.OrderByDescending(c => c.HIFIS_ServiceTypes.NameE);
                        }
                        else
                        {
                            query = query.OrderByDescending(c => c.HIFIS_ServiceTypes.NameF);
                        }
                    }
                    else if (filters.OrderColumn == "Organization")
                    {
                        query = query.OrderByDescending(c => c.HIFIS_Organizations.Name);
                    }
                    else
                    {
                        // Any other column name is passed unchanged to the string-taking
                        // OrderByDescending overload.
                        query = query.OrderByDescending(filters.OrderColumn);
                    }
                }
                else if (filters.OrderDescending != null && !(bool) filters.OrderDescending)
                {
                    if (filters.OrderColumn == "Client")
                    {
                        query = query.OrderBy(s =>
                            s.HIFIS_Client_Services.FirstOrDefault(c => c.PrimaryClientYN.Equals("Y"))
                                .HIFIS_Clients.HIFIS_People.LastName);
                    }
                    else if (filters.OrderColumn == "Service")
                    {
                        if (authentication.CurrentCulture == "en-CA")
                        {
                            query = query.OrderBy(c => c.HIFIS_ServiceTypes.NameE);
                        }
                        else
                        {
                            query = query.OrderBy(c => c.HIFIS_ServiceTypes.NameF);
                        }
                    }
                    else if (filters.OrderColumn == "Organization")
                    {
                        query = query.OrderBy(c => c.HIFIS_Organizations.Name);
                    }
                    else
                    {
                        // Unrecognised names go to the string-taking OrderBy overload, as in the
                        // descending branch.
                        query = query.OrderBy(filters.OrderColumn);
                    }
                }
            }

            return query;
        }

        /// <summary>
        /// The ProgramFilter is accepted, but no condition is applied, so both paths return the
        /// input query.
        /// </summary>
        private IQueryable<HIFIS_Programs> applyFilters(IQueryable<HIFIS_Programs> query, ProgramFilter filters)
        {
            if (filters == null) return query;
            return query;
        }

        /// <summary>
        /// Returns true only when the organization has a row with MandatoryYN "Y" for the view
        /// model and field that hold program IDs for this service type. For example, Goods checks
        /// GoodsAndServices_ServiceViewModel with field ProgramIDs, while HousingSubsidy checks
        /// field ProgramID in the singular.
        /// </summary>
        private bool CheckIfProgramMandatory(int serviceTypeID, int ProgramOrgID)
        {
            // The repository is built on the class's UnitOfWork, so the lookup runs in that unit's
            // context.
            var orgMandatoryRepo = new DataRepository<HIFIS_Organizations_Mandatories>(UnitOfWork);
            var result = false;

            switch (serviceTypeID)
            {
                case (int) ServiceTypes.CaseManagement:
                    // Any() runs the query at once and yields whether at least one matching row
                    // exists.
                    result = orgMandatoryRepo.Get().Where(o =>
                            o.OrganizationID == ProgramOrgID && o.MandatoryYN == "Y" &&
                            o.HIFIS_Mandatories.ViewModel == "CaseViewModel" &&
                            o.HIFIS_Mandatories.Field == "AssociatedProgramIDs")
                        .Any();
                    break;
                case (int) ServiceTypes.Other:
                    result = orgMandatoryRepo.Get().Where(o =>
                            o.OrganizationID == ProgramOrgID && o.MandatoryYN == "Y" &&
                            o.HIFIS_Mandatories.ViewModel == "ClientHIFISServiceViewModel" &&
                            o.HIFIS_Mandatories.Field == "ProgramIDs")
                        .Any();
                    break;
                case (int) ServiceTypes.Goods:
                    result = orgMandatoryRepo.Get().Where(o =>
                            o.OrganizationID == ProgramOrgID && o.MandatoryYN == "Y" &&
                            o.HIFIS_Mandatories.ViewModel == "GoodsAndServices_ServiceViewModel" &&
                            o.HIFIS_Mandatories.Field == "ProgramIDs")
                        .Any();
                    break;
                case (int) ServiceTypes.GroupActivities:
                    result = orgMandatoryRepo.Get().Where(o =>
                            o.OrganizationID == ProgramOrgID && o.MandatoryYN == "Y" &&
                            o.HIFIS_Mandatories.ViewModel == "GroupActivityViewModel" &&
                            o.HIFIS_Mandatories.Field == "ProgramIDs")
                        .Any();
                    break;

                case (int) ServiceTypes.Housing:
                    result = orgMandatoryRepo.Get().Where(o =>
                            o.OrganizationID == ProgramOrgID && o.MandatoryYN == "Y" &&
                            o.HIFIS_Mandatories.ViewModel == "HousingPlacementViewModel" &&
                            o.HIFIS_Mandatories.Field == "AssociatedProgramIDs")
                        .Any();
                    break;
                case (int) ServiceTypes.HousingLossPrevention:
                    result = orgMandatoryRepo.Get().Where(o =>
                            o.OrganizationID == ProgramOrgID && o.MandatoryYN == "Y" &&
                            o.HIFIS_Mandatories.ViewModel == "HousingRetentionViewModel" &&
                            o.HIFIS_Mandatories.Field == "AssociatedProgramIDs")
                        .Any();
                    break;
                case (int) ServiceTypes.HousingSubsidy:
                    // This case alone uses field name "ProgramID", so a row stored as "ProgramIDs"
                    // would not match here.
                    result = orgMandatoryRepo.Get().Where(o =>
                            o.OrganizationID == ProgramOrgID && o.MandatoryYN == "Y" &&
                            o.HIFIS_Mandatories.ViewModel == "HousingSubsidyViewModel" &&
                            o.HIFIS_Mandatories.Field == "ProgramID")
                        .Any();
                    break;
                case (int) ServiceTypes.SPDAT:
                    result = orgMandatoryRepo.Get().Where(o =>
                            o.OrganizationID == ProgramOrgID && o.MandatoryYN == "Y" &&
                            o.HIFIS_Mandatories.ViewModel == "SPDATIntakeViewModel" &&
                            o.HIFIS_Mandatories.Field == "AssociatedProgramIDs")
                        .Any();
                    break;
                case (int) ServiceTypes.Stay:
                    result = orgMandatoryRepo.Get().Where(o =>
                            o.OrganizationID == ProgramOrgID && o.MandatoryYN == "Y" &&
                            o.HIFIS_Mandatories.ViewModel == "StayViewModel" &&
                            o.HIFIS_Mandatories.Field == "AssociatedProgramIDs")
                        .Any();
                    break;
                case (int) ServiceTypes.VAT:
                    result = orgMandatoryRepo.Get().Where(o =>
                            o.OrganizationID == ProgramOrgID && o.MandatoryYN == "Y" &&
                            o.HIFIS_Mandatories.ViewModel == "VATIntakeViewModel" &&
                            o.HIFIS_Mandatories.Field == "AssociatedProgramIDs")
                        .Any();
                    break;
                // Service types not listed above never require a program.
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The two flags are independent, and when both apply their conditions are combined with
        /// AND.
        /// </summary>
        private IQueryable<HIFIS_Program_ServiceProviders> applyFilters(
            IQueryable<HIFIS_Program_ServiceProviders> query, ProgramFilter filters)
        {
            if (filters == null) return query;
            // Unless expired links are wanted, keeps links with no end date or one on or after
            // today. TruncateTime drops the time of day, so a link ending at 15:00 today still
            // passes when checked at 18:00.
            if (!filters.includeExpiredSPPrograms)
            {
                query = query.Where(m => m.DateEnd == null || DbFunctions.TruncateTime(m.DateEnd) >= DateTime.Today);
            }

            // Also checks the program itself: ActiveYN must be "Y" and ProgramDateEnd must be null
            // or not before today, with the time of day dropped in the same way.
            if (filters.onlyActivePrograms)
            {
                query = query.Where(m => m.HIFIS_Programs.ActiveYN == "Y" && (m.HIFIS_Programs.ProgramDateEnd == null ||
                                                                              DbFunctions.TruncateTime(
                                                                                  m.HIFIS_Programs.ProgramDateEnd) >=
                                                                              DateTime.Today));
            }

            return query;
        }

        private IQueryable<HIFIS_Services_SP_Programs> applyFilters(IQueryable<HIFIS_Services_SP_Programs> query,
            ProgramFilter filters)
        {
            if (filters == null) return query;

            if (filters.ClientID != null)
            {
                // Keeps service program links whose service has the client on any client-service
                // row.
                query = query.Where(i => i.HIFIS_Services.HIFIS_Client_Services.Any(s => s.ClientID == filters.ClientID));
            }

            if (filters.OrganizationID != null)
            {
                // OrganizationID does not limit results to that organization. Services of
                // organizations with PrivacyYN "N" are kept as well, and only services of other
                // organizations whose PrivacyYN is not "N" are dropped. For example, with
                // OrganizationID 5, a service of a non-private organization 7 stays, and a service
                // of a private organization 7 is removed.
                query = query.Where(o =>
                    o.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" ||
                    o.HIFIS_Services.HIFIS_Organizations.OrganizationID == filters.OrganizationID);
            }

            return query;
        }
    }
}
