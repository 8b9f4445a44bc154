/*
 * Builds the stay lists for the admissions screens. GetClientAdmissionsQuery projects a client's
 * visible stays into Stay contracts. Both the full list, sorted by start date, and the paged list,
 * which counts, filters, orders and pages, build on that one query. A separate query lists the
 * open stays at the current organization with their current room and bed. The queries stay
 * IQueryable until ToList, so filters, ordering and paging are composed into one query before it
 * runs. Reason names come in English when the user's culture is en-CA and in French otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class AdmissionsBusinessRules : ServiceBusinessRules
    {
        /// <summary>
        /// Gets the stays of a client, latest first: those at the current organization and at organizations which don't keep them private.
        /// </summary>
        /// <param name="clientId">ClientID</param>
        /// <param name="authentication">Authentication object required to validate service</param>
        /// <returns>List Stay</returns>
        internal List<Stay> GetClientAdmissions(long clientId, Authentication authentication)
        {
            // The visibility rules live in GetClientAdmissionsQuery. Only the ordering is added
            // here, newest DateStart first, and ToList runs the query.
            return GetClientAdmissionsQuery(clientId, authentication)
                .OrderByDescending(s => s.DateStart)
                .ToList();
        }

        /// <summary>
        /// Gets one page of the stays of a client, filtered and ordered by the given Stay property.
        /// </summary>
        internal PagedList<Stay> GetClientAdmissionsPagedList(long clientId, int index, int length, string orderProperty, bool orderByDesc, BaseFilters filter, Authentication authentication)
        {
            var pagedList = new PagedList<Stay>();

            var preSearch = GetClientAdmissionsQuery(clientId, authentication);
            // FullCount counts every stay the user may see before any filter. For example, 12
            // visible stays give FullCount 12 even if the search keeps only 3.
            pagedList.FullCount = preSearch.Count();

            var postSearch = applyClientAdmissionsFilters(preSearch, filter);
            // FilteredCount is taken after the filters but before ordering and paging, so it
            // counts every matching row, not just the returned page.
            pagedList.FilteredCount = postSearch.Count();

            // A null or empty orderProperty falls back to DateStart. Any other value is passed by
            // name to the OrderBy/OrderByDescending overloads that take a string.
            string orderColumn = String.IsNullOrEmpty(orderProperty) ? "DateStart" : orderProperty;
            if (orderByDesc)
                postSearch = postSearch.OrderByDescending(orderColumn);
            else
                postSearch = postSearch.OrderBy(orderColumn);

            // index is a number of rows to skip, not a page number. Index 20 with length 10
            // returns rows 21 to 30 of the filtered, ordered list.
            pagedList.List = postSearch.Skip(index).Take(length).ToList();
            return pagedList;
        }

        /// <summary>
        /// Gets the stays currently booked in at the current organization with their room and bed, room by room, for the graphical view of the beds.
        /// </summary>
        internal List<Stay> GetBookedInListForGraphicalView(Authentication authentication)
        {
            var staysDataRepository = new DataRepository<HIFIS_Stays>(UnitOfWork);
            var isEnglish = HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA";
            // Clients flagged as stealth appear in the bed view only when the user holds the
            // ClientSearch_Hidden right at the current organization.
            var canSeeStealth = Helper.HasRight(authentication.CurrentOrgID, (int)UserRights.ClientSearch_Hidden, authentication);

            // Takes stays with no end date at the current organization that have an open room/bed
            // row. The anonymous step picks the primary client and the open room/bed row once, so
            // the stealth filter, the room-then-bed sort and the projection reuse them.
            var bookedInStays = staysDataRepository.Get(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID
                                                        && s.DateEnd == null
                                                        && s.HIFIS_StaysRoomBedsHistory.Any(r => r.DateEnd == null))
                .Select(s => new
                {
                    stay = s,
                    client = s.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault(),
                    roomBed = s.HIFIS_StaysRoomBedsHistory.Where(r => r.DateEnd == null).FirstOrDefault()
                })
                .Where(s => canSeeStealth || s.client.HIFIS_Clients.IsStealthYN == "N")
                .OrderBy(s => s.roomBed.HIFIS_Rooms.RoomName)
                .ThenBy(s => s.roomBed.HIFIS_Beds.BedName)
                .Select(s => new Stay
                {
                    StayID = s.stay.StayID,
                    ServiceID = s.stay.ServiceID,
                    OrganizationID = s.stay.HIFIS_Services.OrganizationID,
                    PrimaryClientID = s.client.ClientID,
                    PrimaryClientInfo = new ClientReadOnlyVitals
                    {
                        ClientID = s.client.ClientID,
                        PersonID = s.client.HIFIS_Clients.PersonID,
                        FirstName = s.client.HIFIS_Clients.HIFIS_People.FirstName,
                        LastName = s.client.HIFIS_Clients.HIFIS_People.LastName,
                        GenderID = s.client.HIFIS_Clients.HIFIS_People.GenderTypeID,
                        DOB = s.client.HIFIS_Clients.HIFIS_People.DOB,
                        isStealthYN = s.client.HIFIS_Clients.IsStealthYN,
                    },
                    DateStart = s.stay.DateStart,
                    ExpectedBookOutDate = s.stay.ExpectedDepartureDate,
                    ReasonForServiceTypeID = s.stay.HIFIS_Services.ReasonForServiceTypeID,
                    ReasonForServiceName = isEnglish ? s.stay.HIFIS_Services.HIFIS_ReasonForServiceTypes.NameE : s.stay.HIFIS_Services.HIFIS_ReasonForServiceTypes.NameF,
                    IsIntoxicated = s.stay.IntoxicationYN == "Y",
                    IsAssistanceRequired = s.stay.RequiresAssistanceYN == "Y",
                    RoomID = s.roomBed.RoomID,
                    RoomName = s.roomBed.HIFIS_Rooms.RoomName,
                    BedID = s.roomBed.BedID,
                    BedName = s.roomBed.HIFIS_Beds.BedName,
                });

            return bookedInStays.ToList();
        }

        /// <summary>
        /// Shared base of both client lists. It keeps stays of any service the client belongs to,
        /// but only when that service's organization is not private or is the user's current
        /// organization.
        /// </summary>
        private IQueryable<Stay> GetClientAdmissionsQuery(long clientId, Authentication authentication)
        {
            var staysDataRepository = new DataRepository<HIFIS_Stays>(UnitOfWork);
            var isEnglish = HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA";
            int clientID = (int)clientId;

            // RoomName and BedName come from the room/bed history row with the latest DateStart,
            // whether that row is open or closed.
            return staysDataRepository.Get(s => s.HIFIS_Services.HIFIS_Client_Services.Any(cs => cs.ClientID == clientID)
                                            && (s.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID))
                .Select(s => new Stay
                {
                    StayID = s.StayID,
                    ServiceID = s.ServiceID,
                    PrimaryClientID = clientID,
                    OrganizationID = s.HIFIS_Services.OrganizationID,
                    OrganizationName = s.HIFIS_Services.HIFIS_Organizations.Name,
                    DateStart = s.DateStart,
                    DateEnd = s.DateEnd,
                    ExpectedBookOutDate = s.ExpectedDepartureDate,
                    ReasonForServiceTypeID = s.HIFIS_Services.ReasonForServiceTypeID,
                    ReasonForServiceName = isEnglish ? s.HIFIS_Services.HIFIS_ReasonForServiceTypes.NameE : s.HIFIS_Services.HIFIS_ReasonForServiceTypes.NameF,
                    ReasonForDischargeTypeID = s.ReasonForDischargeID,
                    ReasonForDischargeName = isEnglish ? s.HIFIS_ReasonForDischargeTypes.NameE : s.HIFIS_ReasonForDischargeTypes.NameF,
                    RoomName = s.HIFIS_StaysRoomBedsHistory.OrderByDescending(d => d.DateStart).FirstOrDefault().HIFIS_Rooms.RoomName,
                    BedName = s.HIFIS_StaysRoomBedsHistory.OrderByDescending(d => d.DateStart).FirstOrDefault().HIFIS_Beds.BedName
                });
        }

        private IQueryable<Stay> applyClientAdmissionsFilters(IQueryable<Stay> query, BaseFilters filter)
        {
            // A null filter returns the query unchanged. Otherwise each criterion that is set adds
            // one Where, and all of them must hold.
            if (filter == null) return query;

            if (!String.IsNullOrEmpty(filter.StringSearch))
            {
                // The search text is matched as a substring of any one of five names:
                // organization, reason for service, reason for discharge, room or bed.
                query = query.Where(s => s.OrganizationName.Contains(filter.StringSearch) ||
                                         s.ReasonForServiceName.Contains(filter.StringSearch) ||
                                         s.ReasonForDischargeName.Contains(filter.StringSearch) ||
                                         s.RoomName.Contains(filter.StringSearch) ||
                                         s.BedName.Contains(filter.StringSearch));
            }

            if (filter.OrganizationID != null)
            {
                query = query.Where(s => s.OrganizationID == filter.OrganizationID.Value);
            }

            if (filter.FromDate != null)
            {
                // Together with ToDate this keeps stays that overlap the window. With FromDate of
                // March 1, a stay from January 10 to February 20 is dropped, while one from
                // January 10 with no end is kept.
                query = query.Where(s => s.DateEnd == null || s.DateEnd >= filter.FromDate.Value);
            }

            if (filter.ToDate != null)
            {
                // A stay starting on or before ToDate passes, whatever its end date.
                query = query.Where(s => s.DateStart <= filter.ToDate.Value);
            }

            return query;
        }
    }
}
