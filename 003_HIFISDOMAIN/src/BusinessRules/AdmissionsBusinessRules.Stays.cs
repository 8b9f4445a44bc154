/*
 * Manages shelter stays. It reports bed occupancy per organization and reads one shelter's
 * address, contacts and intake flags. It also books clients in, edits stays and books them out.
 * Insert checks each stay in turn and rejects it with a message if it overlaps another stay, has
 * no bed, or its bed is in use or inactive. Otherwise it closes a matching reservation, saves the
 * stay with its first room/bed history row, and refreshes the client's state and housing status.
 * Every repository is built on the class's UnitOfWork, so one SaveChanges commits all pending
 * changes. Insert and BookOut then push the organization's available-bed count to the
 * BedAvailability service and ignore any failure from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.ca.hifis.services;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class AdmissionsBusinessRules : ServiceBusinessRules
    {
        /// <summary>
        /// Builds one page of per-organization occupancy rows for the caller's current cluster.
        /// FullCount counts distinct organizations before any search or region filter.
        /// FilteredCount is taken after filtering but before paging, so a pager can show both
        /// totals.
        /// </summary>
        internal PagedList<AdmissionsStatistics> GetAdmissionsStatistics(Authentication authentication,
            BaseFilters filter, Pagination pagination)
        {
            // Reads the bed-availability view rather than the stay tables, so the counts and the
            // occupancy rate come precomputed.
            var context = new DataRepository<vw_bedAvailability>(UnitOfWork);

            // Rows with no active beds are dropped, as are rows from other clusters.
            var results = context.Get(null, null, null).Where(b => b.ActiveBedsCount > 0 && b.ClusterID == authentication.CurrentClusterID);

            //here we begin, initialising the PagedList
            var processResults = new PagedList<AdmissionsStatistics>
            {
                FullCount = results.DistinctBy(o => o.OrganizationID).Count(),
                FilteredCount = 0,
                List = new List<AdmissionsStatistics>()
            };
            //filters are applied here
            if (!filter.StringSearch.IsEmptyOrNull())
            {
                // Numbers are matched on their text, so the search is a substring match. For
                // example, "5" matches an ActiveBedsCount of 15 as well as any occupancy rate
                // whose text contains a 5.
                results = results.Where(a =>
                    a.OccupancyRate.ToString().Contains(filter.StringSearch) ||
                    a.OrganizationName.Contains(filter.StringSearch) ||
                    a.AvailableBedsCount.ToString().Contains(filter.StringSearch) ||
                    a.ActiveBedsCount.ToString().Contains(filter.StringSearch) ||
                    a.ReservedBedsCount.ToString().Contains(filter.StringSearch));
            }

            // With a region, rows are only narrowed to that region and are not de-duplicated.
            // Without one, only the first row per OrganizationID is kept. AsQueryable lets the
            // later steps keep treating results as a queryable.
            if (filter.GeoRegionID != null)
                results = results.Where(q => q.GeoRegionID == filter.GeoRegionID);
            else
                results = results.DistinctBy(o => o.OrganizationID).AsQueryable();

            //pagination and ordering is applied here
            if (!filter.OrderColumn.IsEmptyOrNull())
            {
                // Sorting happens only when OrderDescending has a value. If OrderColumn is set but
                // OrderDescending is null, the rows stay in source order.
                if (filter.OrderDescending != null && filter.OrderDescending.Value)
                    results = results.OrderByDescending(filter.OrderColumn);
                else if (filter.OrderDescending != null && !filter.OrderDescending.Value)
                    results = results.OrderBy(filter.OrderColumn);
            }

            // Counted before Skip/Take, so this is the size of the whole filtered set and not of
            // the page.
            processResults.FilteredCount = results.Count();
            // pagination.Page is passed straight to Skip as a row count. For example, Page 20 with
            // Take 10 returns rows 21 to 30. The projection reads OrganizationID and
            // AvailableBedsCount with .Value, so neither may be null on a returned row.
            processResults.List = results.Skip(pagination.Page)
                .Take(pagination.Take)
                .Select(a => new AdmissionsStatistics
                {
                    OrganizationID = a.OrganizationID.Value,
                    OrganizationName = a.OrganizationName,
                    GeoRegionID = a.GeoRegionID,
                    TotalBedsCount = a.ActiveBedsCount,
                    AvailableBeds = a.AvailableBedsCount.Value,
                    ReservedBeds = a.ReservedBedsCount,
                    OccupancyRate = a.OccupancyRate
                })
                .ToList();
            // On an empty match, List is empty and FilteredCount is 0, while FullCount can still
            // be non-zero.
            return processResults;
        }

        /// <summary>
        ///     Gets detailed shelter information from the database
        /// </summary>
        /// <param name="orgId">The ID of Shelter we need to get information about</param>
        /// <returns>Information about the given shelter</returns>
        internal ShelterInfo GetShelterInformation(int orgId, Authentication authentication)
        {
            // A single query builds the ShelterInfo projection from the organization plus its
            // address, city, province and digital contacts.
            var orgRepo = new DataRepository<HIFIS_Organizations>(UnitOfWork);
            // True only for exactly "en-CA". Any other culture gets French city names and contact
            // type 4 for the phone number.
            var EN = HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA";
            // Each contact field takes the first digital contact of one type ID. The extension
            // always comes from type 11, whatever the culture. The CanSee flags are true only when
            // the column holds exactly "Y".
            var res = orgRepo.Get().Where(org => org.OrganizationID == orgId)
                .Select(org => new ShelterInfo
                {
                    OrganizationID = org.OrganizationID,
                    OrganizationName = org.Name,
                    BuildingName = org.HIFIS_Addresses.Building,
                    Unit = org.HIFIS_Addresses.Unit,
                    AddressLn1 = org.HIFIS_Addresses.AddressLn1,
                    AddressLn2 = org.HIFIS_Addresses.AddressLn2,
                    City = EN ? org.HIFIS_Addresses.HIFIS_CityTypes.NameE : org.HIFIS_Addresses.HIFIS_CityTypes.NameF,
                    Province = org.HIFIS_Addresses.HIFIS_ProvinceTypes.Abbreviation,
                    PostalCode = org.HIFIS_Addresses.PostalCode,
                    PhoneNumber = org.HIFIS_DigitalContacts.Where(d => d.DigitalContactTypeID == (EN ? 11 : 4)).FirstOrDefault().DigitalContactValue,
                    Extension = org.HIFIS_DigitalContacts.Where(d => d.DigitalContactTypeID == 11).FirstOrDefault().DigitalContactExt,
                    Email = org.HIFIS_DigitalContacts.Where(d => d.DigitalContactTypeID == 8).FirstOrDefault().DigitalContactValue,
                    CanSeeMales = org.CanSeeMaleYN == "Y" ? true : false,
                    CanSeeFemales = org.CanSeeFemaleYN == "Y" ? true : false,
                    CanSeeYouth = org.CanSeeYouthYN == "Y" ? true : false,
                    CanSeeChildren = org.CanSeeChildrenYN == "Y" ? true : false,
                    CutOffTime = org.CutOffTime,
                    WebSite = org.HIFIS_DigitalContacts.Where(d => d.DigitalContactTypeID == 10).FirstOrDefault().DigitalContactValue
                })

                .AsQueryable();

            // First throws when no organization has orgId, so callers get an exception rather than
            // null.
            return res.First();

        }

        /// <summary>
        /// Each stay is handled on its own. A rejected stay adds a message, marks the result as
        /// Failure and moves on to the next stay. Because SaveChanges runs once per accepted stay,
        /// stays saved earlier in the list stay saved even when later ones fail.
        /// </summary>
        internal WCFValidationResult Insert(List<Stay> stays, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            var historicaldataRepo = new DataRepository<HIFIS_Stays>(UnitOfWork);
            var reservationsRepo = new DataRepository<HIFIS_Reservations>(UnitOfWork);
            var roomRepo = new DataRepository<HIFIS_Rooms>(UnitOfWork);
            var bedRepo = new DataRepository<HIFIS_Beds>(UnitOfWork);
            var orgRepo = new DataRepository<HIFIS_Organizations>(UnitOfWork);

            // If validation of the list fails, nothing is touched and the result carries the
            // validator's messages.
            if (DataObjectValidator.TryValidate(stays, ref validationResult))
                try
                {
                    foreach (var stay in stays)
                    {
                        // Records whether a historical stay was given a bed, so the check below
                        // can reject historical stays that were not.
                        var isBedSaved = false;
                        //put Beds for historicalStay and save them first
                        if (stay.IsHistoricalStay)
                        {
                            // A return of -1 means no bed was found. The stay's own BedID and
                            // RoomID are then left as they came. The room is taken from the bed so
                            // the two always agree.
                            var bedId = GetHistoricalStayBed(stay, authentication);
                            if (bedId != -1)
                            {
                                isBedSaved = true;
                                stay.BedID = bedId;
                                stay.RoomID = bedRepo.GetByID(bedId).RoomID;
                            }
                        }

                        // The overlap test runs only when the stay's organization has
                        // AllowConcurrentStaysYN other than "Y" (null counts as not allowed). It
                        // runs before the historical-bed check, so an overlapping historical stay
                        // reports overlap.
                        if (orgRepo.GetByID(stay.OrganizationID).AllowConcurrentStaysYN != "Y" &&
                            IsStayOverlapping(stay, authentication.CurrentOrgID))
                        {
                            validationResult.ValidationMessages.Add(Labels.StayOverlapping);
                            validationResult.ValidationResultCode = ValidationResultCode.Failure;
                            continue;
                        }

                        if (stay.IsHistoricalStay && !isBedSaved)
                        {
                            validationResult.ValidationMessages.Add(Labels.NoBedExistHistoricalStay);
                            validationResult.ValidationResultCode = ValidationResultCode.Failure;
                            continue;
                        }

                        // Historical stays skip these bed checks. For others, an inactive bed
                        // always warns. An active bed never warns for a reservation. For a walk-in
                        // whose client is already booked in at the current organization, it warns.
                        // For any other walk-in, it warns only if the bed is booked. BedID.Value
                        // throws when BedID is null, and that lands in the catch below.
                        var isWarningNeeded = false;
                        if (!stay.IsHistoricalStay)
                        {
                            if (IsBedActive(stay.BedID.Value))
                            {
                                if (!stay.IsReservation)
                                {
                                    if (!IsClientBookedIn(stay.PrimaryClientID, authentication.CurrentOrgID))
                                        isWarningNeeded = IsBedBooked(stay.BedID.Value, stay.RoomID);
                                    else
                                        isWarningNeeded = true;
                                }
                            }
                            else
                                isWarningNeeded = true;
                        }

                        if (isWarningNeeded)
                        {
                            validationResult.ValidationMessages.Add(Labels.SelectedBedInUse);
                            validationResult.ValidationResultCode = ValidationResultCode.Failure;
                            continue;
                        }
                        // Historical stays reach this check too. Only the value "N" counts as
                        // inactive, for both the room and the bed.
                        if (roomRepo.GetByID(stay.RoomID).ActiveYN == "N" || bedRepo.GetByID(stay.BedID).ActiveYN == "N")
                        {
                            validationResult.ValidationMessages.Add(Labels.RoomBedInactive);
                            validationResult.ValidationResultCode = ValidationResultCode.Failure;
                            continue;
                        }


                        HIFIS_Reservations reservation = null;

                        // A non-zero StayID on an incoming stay is looked up as a reservation ID
                        // to convert. Otherwise the code looks for an open reservation for this
                        // client at the current organization that starts today.
                        if (stay.StayID != 0)
                        {
                            reservation = reservationsRepo.GetByID(stay.StayID);
                        }
                        else
                        {
                            // The date is compared part by part, so the time of day on DateStart
                            // is ignored. When several reservations match, the first one returned
                            // is used.
                            var today = Convert.ToDateTime(DateTime.Today);

                            var reservatons = reservationsRepo.Get().Where(r =>
                                    r.HIFIS_Services.OrganizationID == authentication.CurrentOrgID && r.HIFIS_Services.HIFIS_Client_Services
                                        .FirstOrDefault(c => c.ClientID == stay.PrimaryClientID) != null && r.DateStart.Year == today.Year
                                                                                                && r.DateStart.Month == today.Month && r.DateStart.Day == today.Day
                                                                                                && r.DateEnd == null)
                                .ToList();
                            if (reservatons.Count != 0)
                                reservation = reservatons[0];
                        }

                        var reservationID = 0L;

                        // The reservation is marked Arrived and closed. StayID and ServiceID are
                        // then reset to 0, so the stay is inserted as a new service rather than
                        // overwriting the reservation's.
                        if (reservation != null)
                        {
                            reservation.ReservationStatusID = (short)ReservationStatusTypes.Arrived;
                            CloseReservationToStay(reservation);
                            reservationID = reservation.ReservationID;
                            stay.StayID = 0;
                            stay.ServiceID = 0;
                            stay.ServiceTypeID = 1; //set Stay before inserting.
                        }

                        // This is the single-stay Insert overload, not this list method. It runs
                        // before the stay is mapped to its EF entity.
                        Insert(stay, authentication);
                        var efStay = AdmissionsMapper.ToEF_Stay(new HIFIS_Stays(), stay, authentication);
                        // A stay is linked to a reservation only when one was closed above.
                        if(reservationID!=0)
                            efStay.ReservationID = reservationID;
                        // Every new stay starts with one room/bed history row, which BookOut later
                        // closes.
                        efStay.HIFIS_StaysRoomBedsHistory.Add(AdmissionsMapper.ToEF_Room_Bed(new HIFIS_StaysRoomBedsHistory(), stay, authentication));
                        historicaldataRepo.Add(efStay);
                        // Saving before the client updates means both helpers see the new stay.
                        UnitOfWork.SaveChanges();

                        Helper.UpdateClientState(stay.PrimaryClientID, UnitOfWork);

                        Helper.UpdateClientHousingStatus(stay.PrimaryClientID, UnitOfWork, authentication);

                        // a booking in changes the beds the shelter has left: publish them, as BookOut does
                        PublishBedAvailability(orgRepo.GetByID(stay.OrganizationID));
                    }
                }
                catch (Exception ex)
                {
                    // An exception stops the loop and leaves the remaining stays unprocessed. Its
                    // text goes into the result instead of propagating.
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }

            return validationResult;
        }

        /// <summary>
        /// Sends the organization's available beds (vw_bedAvailability) to the central bed-availability service; a
        /// failure to reach it does not fail the booking.
        /// </summary>
        private void PublishBedAvailability(HIFIS_Organizations org)
        {
            try
            {
                // AsNoTracking keeps these view rows from being attached to the shared UnitOfWork.
                // A missing row or a null count throws, and that is swallowed below like any
                // service error.
                var beds = System.Data.Entity.QueryableExtensions.AsNoTracking(new DataRepository<vw_bedAvailability>(UnitOfWork).Get(b => b.OrganizationID == org.OrganizationID)).FirstOrDefault();
                // Sends the organization's name and available-bed count, using the fixed account
                // and key strings.
                new BedAvailability().SetBedAvailability("YOUR_ACCOUNT_ID", org.Name, beds.AvailableBedsCount.Value, "YOUR_SERVICE_KEY");
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Refuses to clear an end date that is already stored: the caller is told to use undo
        /// book-out instead. Otherwise it maps the changes onto the stored stay and updates its
        /// room/bed history.
        /// </summary>
        internal WCFValidationResult Update(Stay stay, Authentication authentication)
        {
            // The result stays in its initial state unless a check or exception below adds to it.
            var result = new WCFValidationResult(false);

            var stayRepo = new DataRepository<HIFIS_Stays>(UnitOfWork);

            if (DataObjectValidator.TryValidate(stay, ref result))
                try
                {
                    base.Update(stay, authentication);
                    var staystored = stayRepo.GetByID(stay.StayID);
                    if (staystored.DateEnd != null && stay.DateEnd == null)
                    {
                        result.ValidationMessages.Add(Labels.UseUndoBookout);
                        result.ValidationResultCode = ValidationResultCode.Failure;
                    }
                    else
                    {
                        staystored = AdmissionsMapper.ToEF_Stay(staystored, stay, authentication);
                        stayRepo.Update(staystored);
                        // Runs before SaveChanges, so the stay and its history changes are
                        // committed together.
                        UpdateRoomBedsHistory(stay, staystored, authentication);
                        UnitOfWork.SaveChanges();
                        // Housing status is refreshed only after the save, so it reads the updated
                        // stay.
                        Helper.UpdateClientHousingStatus(stay.PrimaryClientID, UnitOfWork, authentication);

                    }
                    
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }

            return result;
        }

        /// <summary>
        /// Saves the incoming stay fields. When DateEnd is set, it also closes the open room/bed
        /// history row, the first one with a null DateEnd. Unlike Update, it has no check against
        /// clearing an end date.
        /// </summary>
        internal WCFValidationResult BookOut(Stay stay, Authentication authentication)
        {
            var result = new WCFValidationResult(false);

            var stayRepo = new DataRepository<HIFIS_Stays>(UnitOfWork);
            var roomBedHistoryRepo = new DataRepository<HIFIS_StaysRoomBedsHistory>(UnitOfWork);
            var orgRepo = new DataRepository<HIFIS_Organizations>(UnitOfWork);
            // Nothing is saved when validation fails, and the method returns the validator's
            // result.
            if (DataObjectValidator.TryValidate(stay, ref result))
                try
                {
                    base.Update(stay, authentication);
                    var efstay = stayRepo.GetByID(stay.StayID);
                    efstay = AdmissionsMapper.ToEF_Stay(efstay, stay, authentication);
                    stayRepo.Update(efstay);
                    if (stay.DateEnd != null)
                    {
                        var efBedHistory = AdmissionsMapper.ToEF_Room_Bed_Bookout(
                            efstay.HIFIS_StaysRoomBedsHistory.Where(b => b.DateEnd == null).FirstOrDefault(), stay,
                            authentication);
                        roomBedHistoryRepo.Update(efBedHistory);
                    }

                    // One save commits the stay and its closed history row together, before the
                    // client helpers run.
                    UnitOfWork.SaveChanges();
                    Helper.UpdateClientState(stay.PrimaryClientID, UnitOfWork);

                    Helper.UpdateClientHousingStatus(stay.PrimaryClientID, UnitOfWork, authentication);

                    try
                    {
                        var org = orgRepo.GetByID(stay.OrganizationID);
                        var service = new BedAvailability();
                        // The count is read through a new HIFISEntities instead of the UnitOfWork.
                        // It runs after SaveChanges, so it sees the committed book-out. Any
                        // failure, such as a missing view row, is ignored.
                        service.SetBedAvailability("YOUR_ACCOUNT_ID", org.Name,
                            (from a in new HIFISEntities().vw_bedAvailability where a.OrganizationID == org.OrganizationID select a).FirstOrDefault()
                            .AvailableBedsCount.Value, "YOUR_SERVICE_KEY");
                    }
                    catch (Exception)
                    {
                    }

                    // Returns from inside the try on success. The final return is reached only
                    // after a failed validation or a caught exception.
                    return result;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }

            return result;
        }
    }
}
