/*
 * Handles reservations for stays: reading one, booking a list of stays, updating one and deleting
 * one with the records hanging off it. Booking and updating validate the input first, then write
 * the stay through the base class, a reservation row mapped from that stay and a room/bed history
 * row. DeleteReservation works through repositories on the shared UnitOfWork, while
 * DeleteReservationService opens its own HIFISEntities context and removes rows by query. Every
 * write method returns a WCFValidationResult that starts as not valid, and exceptions are folded
 * into it rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.ENUMS.Labels;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class ReservationBusinessRules : ServiceBusinessRules
    {
        /// <summary>
        /// Loads the reservation by ID through drReservations and maps it to the WCF Stay for the
        /// caller.
        /// </summary>
        internal Stay GetReservation(int resID, Authentication authentication)
        {
            var stay = drReservations.GetByID(resID);
            return stay.ToWCF(authentication);
        }

        /// <summary>
        /// The whole list is validated before anything is written, and a failure there writes
        /// nothing. Each stay is then booked along one of three paths, chosen by whether the client
        /// already holds a reservation that day and by the bed's state. A conflict only adds a
        /// warning, so later stays in the list are still tried.
        /// </summary>
        internal WCFValidationResult Insert(List<Stay> stays, ReservationFilter filters, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            // Built on the same UnitOfWork, so its bed checks read from the same context as the
            // writes below.
            AdmissionsBusinessRules admissionsBusinessRules = new AdmissionsBusinessRules(UnitOfWork);
            var reservationInfo = new Reservation();
            var rogueReservationStay = new Stay();
            var rogueReservation = new Reservation();
            var strStays = new DataRepository<HIFIS_Stays>(UnitOfWork);
            if (DataObjectValidator.TryValidate(stays, ref validationResult))
            {
                try
                {
                    foreach (var stay in stays)
                    {
                        // Every stay is stamped as a reservation, whatever service type it arrived
                        // with.
                        stay.ServiceTypeID = (short)ServiceTypes.Reservation;
                        var reservationStartdate = stay.DateStart;
                        // Only the date part is compared, so a stay starting at 18:30 matches any
                        // reservation the client holds that day at the current organization.
                        var clientBooked = IsClientReservedOnRequestedDate(stay.PrimaryClientID, authentication.CurrentOrgID, reservationStartdate.Date);
                        if (clientBooked)
                        {
                            reservationInfo = GetReservationInfoByClientIDonRequestedDate(stay.PrimaryClientID, reservationStartdate.Date, authentication);
                            // When the client counts as booked but no reservation info comes back,
                            // the stay is passed over with no insert and no message.
                            if (reservationInfo != null)
                            {
                                // Example: the existing reservation is room 3, bed 5. A request
                                // for room 3, bed 5 gives the conflict warning, while room 3, bed
                                // 6 books a second reservation for the same day.
                                var roombedbooked = reservationInfo.RoomID == stay.RoomID && reservationInfo.BedID == stay.BedID;
                                if (roombedbooked)
                                {
                                    validationResult.ValidationMessages.Add(Labels.ReservationConflict);
                                    validationResult.ValidationResultCode = ValidationResultCode.Warning;
                                }
                                else
                                {
                                    // The base Insert runs first, then the reservation is mapped
                                    // from the same stay and given one room/bed history row, and
                                    // all of it is saved before the next stay.
                                    Insert(stay, authentication);
                                    var dbReservation = new HIFIS_Reservations().ToEF(stay, authentication);
                                    dbReservation.HIFIS_StaysRoomBedsHistory.Add(new HIFIS_StaysRoomBedsHistory().ToEF_Room_Bed(stay, authentication));
                                    drReservations.Add(dbReservation);
                                    UnitOfWork.SaveChanges();
                                }
                            }
                        }
                        else
                        {
                            // BedID must have a value here. The occupancy check runs for
                            // non-historical stays when the bed is inactive, or when it is active
                            // and the stay is a reservation that IsBedBooked reports as booked.
                            // Historical stays, and active beds where either of those two tests
                            // fails, go to the else branch.
                            if (!stay.IsHistoricalStay && (admissionsBusinessRules.IsBedActive(stay.BedID.Value) ? stay.IsReservation && admissionsBusinessRules.IsBedBooked(stay.BedID.Value, stay.RoomID, true) : true))
                            {
                                // Takes the open history row for this room and bed, the one with
                                // no DateEnd, and reads its reservation ID. The next line repeats
                                // the query for the stay ID.
                                var roomBedReservationID = drRoomBedsHistory.Get(rb => rb.RoomID == stay.RoomID && rb.BedID == stay.BedID, null, null).Where(rb => rb.DateEnd == null).FirstOrDefault().ReservationID;
                                var roomBedStayID = drRoomBedsHistory.Get(rb => rb.RoomID == stay.RoomID && rb.BedID == stay.BedID, null, null).Where(rb => rb.DateEnd == null).FirstOrDefault().StayID;
                                // An open row tied to either a reservation or a stay means the bed
                                // is in use. The two conditions are exact opposites, so only one
                                // of these branches runs.
                                if (roomBedReservationID != null || roomBedStayID != null)
                                {
                                    validationResult.ValidationMessages.Add(Labels.SelectedBedInUse);
                                    validationResult.ValidationResultCode = ValidationResultCode.Warning;
                                }
                                if (roomBedReservationID == null && roomBedStayID == null)
                                {
                                    Insert(stay, authentication);
                                    var dbReservation = new HIFIS_Reservations().ToEF(stay, authentication);
                                    dbReservation.HIFIS_StaysRoomBedsHistory.Add(new HIFIS_StaysRoomBedsHistory().ToEF_Room_Bed(stay, authentication));
                                    drReservations.Add(dbReservation);
                                    UnitOfWork.SaveChanges();
                                }
                            }
                            else
                            {
                                // Books the stay with the same three writes as above, with no
                                // occupancy check.
                                Insert(stay, authentication);
                                var dbReservation = new HIFIS_Reservations().ToEF(stay, authentication);
                                dbReservation.HIFIS_StaysRoomBedsHistory.Add(new HIFIS_StaysRoomBedsHistory().ToEF_Room_Bed(stay, authentication));
                                drReservations.Add(dbReservation);
                                UnitOfWork.SaveChanges();
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Changes saved for earlier stays in the loop are not undone here. The failure
                    // only becomes a message in the result.
                    Helper.FormatErrorMessageValidationResults(ref validationResult, exc);
                }
            }

            return validationResult;
        }

        /// <summary>
        /// Validates the stay, updates it through the base class, remaps the matching reservation
        /// and rewrites its latest room/bed history row, then saves once.
        /// </summary>
        internal WCFValidationResult Update(Stay stay, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            // Shares UnitOfWork, so its update goes out in the same SaveChanges as the
            // reservation.
            var roomBeds = new DataRepository<HIFIS_StaysRoomBedsHistory>(UnitOfWork);

            if (DataObjectValidator.TryValidate(stay, ref validationResult))
            {
                try
                {
                    base.Update(stay, authentication);
                    // The reservation is looked up by stay.StayID, so that field must hold the
                    // reservation's key.
                    var reservation = drReservations.GetByID(stay.StayID);
                    reservation = reservation.ToEF(stay, authentication);
                    drReservations.Update(reservation);
                    // Only the history row with the latest DateStart is rewritten, so earlier rows
                    // keep their room and bed.
                    var stayRoomBed = reservation.HIFIS_StaysRoomBedsHistory.OrderByDescending(b => b.DateStart).FirstOrDefault().ToEF_Room_Bed(stay, authentication);
                    roomBeds.Update(stayRoomBed);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception exc)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, exc);
                }
            }

            return validationResult;
        }

        /// <summary>
        /// Removes the rows that reference the reservation's service before the service itself. The
        /// outer try catches failures of the two lookups, and the inner one catches failures while
        /// removing.
        /// </summary>
        internal WCFValidationResult DeleteReservation(int resId, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            // Within this method, this local hides the member of the same name used in Insert.
            var drRoomBedsHistory = new DataRepository<HIFIS_StaysRoomBedsHistory>(UnitOfWork);
            var drClientServices = new DataRepository<HIFIS_Client_Services>(UnitOfWork);
            var drServicesPrograms = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            try
            {
            var reservation = drReservations.GetByID(resId);
            var service = drServices.GetByID(reservation.ServiceID);

            if (DataObjectValidator.TryValidate(reservation, ref validationResult))
            {
                try
                {
                    // ToList copies each filtered navigation collection, so removing entities does
                    // not change the collection being walked.
                    service.HIFIS_Client_Services.Where(w => w.ServiceID == service.ServiceID).ToList().ForEach(cs =>
                    {
                        drClientServices.Remove(cs);
                    });
                    service.HIFIS_Services_SP_Programs.Where(p => p.ServiceID == service.ServiceID).ToList().ForEach(sp =>
                    {
                        drServicesPrograms.Remove(sp);
                    });
                    service.HIFIS_Reservations.Where(r => r.ServiceID == service.ServiceID).ToList().ForEach(st =>
                    {
                        st.HIFIS_StaysRoomBedsHistory.ToList().ForEach(sh =>
                        {
                            // History rows are removed by their ID, while the other rows are
                            // removed as entities.
                            drRoomBedsHistory.Remove(sh.StaysRoomBedsHistoryID);
                        });
                        drReservations.Remove(st);
                    });
                    // The service goes last, after every row referencing it is queued, and one
                    // save writes it all.
                    drServices.Remove(service);
                    UnitOfWork.SaveChanges();

                }
                catch (Exception exc)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, exc);
                }
            }
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, exc);
            }

            return validationResult;
        }

        /// <summary>
        /// Deletes a service's reservation and, if a stay was made from it, that stay's service and
        /// dependents as well. Success and ObjectID are set only after the save returns.
        /// </summary>
        internal WCFValidationResult DeleteReservationService(int serviceID, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            try
            {
                // A separate context from UnitOfWork, so changes pending there are neither seen
                // nor saved by this method.
                HIFISEntities db = new HIFISEntities();
                var service = db.HIFIS_Services.FirstOrDefault(s => s.ServiceID == serviceID);
                // Only the first reservation linked to the service is handled.
                var reservationID = service.HIFIS_Reservations.FirstOrDefault().ReservationID;
                db.HIFIS_StaysRoomBedsHistory.RemoveRange(db.HIFIS_StaysRoomBedsHistory.Where(s => s.ReservationID == reservationID));
                // Example: if reservation 12 became a stay under service 40, then chores, history,
                // stays, client services, program links and service 40 are removed before
                // reservation 12 and the rows of serviceID.
                if (db.HIFIS_Stays.Where(s => s.ReservationID == reservationID).Count() > 0)
                {
                    // The dependent rows are found through the first stay's service ID, while
                    // every stay from the reservation is removed.
                    var stayServiceID = db.HIFIS_Stays.Where(s => s.ReservationID == reservationID).FirstOrDefault().ServiceID;
                    db.HIFIS_Chores.RemoveRange(db.HIFIS_Chores.Where(c => c.HIFIS_Stays.ServiceID == stayServiceID));
                    db.HIFIS_StaysRoomBedsHistory.RemoveRange(db.HIFIS_StaysRoomBedsHistory.Where(h => h.HIFIS_Stays.ServiceID == stayServiceID));
                    db.HIFIS_Stays.RemoveRange(db.HIFIS_Stays.Where(s => s.ReservationID == reservationID));
                    db.HIFIS_Client_Services.RemoveRange(db.HIFIS_Client_Services.Where(s => s.ServiceID == stayServiceID));
                    db.HIFIS_Services_SP_Programs.RemoveRange(db.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == stayServiceID));
                    db.HIFIS_Services.RemoveRange(db.HIFIS_Services.Where(s => s.ServiceID == stayServiceID));
                }
                db.HIFIS_Reservations.RemoveRange(db.HIFIS_Reservations.Where(r => r.ReservationID == reservationID));
                db.HIFIS_Client_Services.RemoveRange(db.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
                db.HIFIS_Services_SP_Programs.RemoveRange(db.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));
                db.HIFIS_Services.Remove(service);
                // One SaveChanges writes every removal queued in this context together.
                db.SaveChanges();
                validationResult.ObjectID = serviceID;
                validationResult.ValidationResultCode = ValidationResultCode.Success;
            }
            catch (Exception exc)
            {
                // On failure the result keeps its not-valid state and carries the error message.
                Helper.FormatErrorMessageValidationResults(ref validationResult, exc);
            }    

            return validationResult;
        }
    }
}
