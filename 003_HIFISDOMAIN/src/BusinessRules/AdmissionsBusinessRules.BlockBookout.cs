/*
 * Ends admission stays and lists current stays for the admissions rules, with every repository
 * sharing one UnitOfWork. BlockBookout finds each client's admission service at the current
 * organization, maps it to a StayTombstone, and stamps a book-out time and reason on it. It then
 * hands the tombstone to _EditStay, which ends the service and the open room-bed rows and writes
 * the mapped stay back. Changes are saved once after the loop, then client housing status is
 * updated and each affected organization's available bed count is sent to a remote
 * bed-availability service. CloseStay and CloseReservationToStay end a stay or reservation, with
 * its service, open room row and program rows, at one shared timestamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DOMAIN.Classes;
using HIFIS.ENUMS.CommonClasses;
using ServiceTypeEnum = HIFIS.ENUMS.CommonClasses.ServiceTypes;
using AutoMapper;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class AdmissionsBusinessRules : ServiceBusinessRules
    {

        /// <summary>
        /// Uses one timestamp so the service, the stay, the open room-bed row and the program rows
        /// all end at the same instant, and sets the discharge reason to ExpelledBarredSuspended.
        /// Updates are only registered on the UnitOfWork; nothing is saved here.
        /// </summary>
        private void CloseStay(HIFIS_Stays stayEntity)
        {

            var timeNow = DateTime.Now;
            var _Stays = new DataRepository<HIFIS_Stays>(UnitOfWork);
            var _Services = new DataRepository<HIFIS_Services>(UnitOfWork);
            var _SP_Programs = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            var _StaysRoomBedsHistory = new DataRepository<HIFIS_StaysRoomBedsHistory>(UnitOfWork);

            var serviceEntity = stayEntity.HIFIS_Services;
            //Close Service
            serviceEntity.DateEnd = timeNow;
            _Services.Update(serviceEntity);

            //Close Stay
            stayEntity.DateEnd = timeNow;
            stayEntity.ReasonForDischargeID = (short?)ReasonForDischargeTypes.ExpelledBarredSuspended;
            _Stays.Update(stayEntity);

            // Only the first room-bed row with no DateEnd is ended; any further open rows stay
            // open.
            var stayRoom = stayEntity.HIFIS_StaysRoomBedsHistory.Where(b => b.DateEnd == null).FirstOrDefault();

            //Close Room History
            stayRoom.DateEnd = timeNow;
            _StaysRoomBedsHistory.Update(stayRoom);


            // Every program row with this ServiceID gets the same end time, including rows that
            // were already ended.
            foreach (var spService in _SP_Programs.Get(p => p.ServiceID == serviceEntity.ServiceID).AsEnumerable())
            {
                spService.DateEnd = timeNow;
                _SP_Programs.Update(spService);
            }
        }

        /// <summary>
        /// Follows the same steps as CloseStay but ends a reservation, with the discharge reason
        /// CloseReservation.
        /// </summary>
        private void CloseReservationToStay(HIFIS_Reservations resEntity)
        {

            var timeNow = DateTime.Now;
            var _Stays = new DataRepository<HIFIS_Stays>(UnitOfWork);
            var _Reservations = new DataRepository<HIFIS_Reservations>(UnitOfWork);
            var _Services = new DataRepository<HIFIS_Services>(UnitOfWork);
            var _SP_Programs = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            var _StaysRoomBedsHistory = new DataRepository<HIFIS_StaysRoomBedsHistory>(UnitOfWork);

            var serviceEntity = resEntity.HIFIS_Services;
            //Close Service
            serviceEntity.DateEnd = timeNow;
            _Services.Update(serviceEntity);

            //Close Reservation
            resEntity.DateEnd = timeNow;
            resEntity.ReasonForDischargeID = (short?)ReasonForDischargeTypes.CloseReservation;
            _Reservations.Update(resEntity);

            var stayRoom = resEntity.HIFIS_StaysRoomBedsHistory.Where(b => b.DateEnd == null).FirstOrDefault();

            //Close Room History
            stayRoom.DateEnd = timeNow;
            _StaysRoomBedsHistory.Update(stayRoom);


            foreach (var spService in _SP_Programs.Get(p => p.ServiceID == serviceEntity.ServiceID).AsEnumerable())
            {
                spService.DateEnd = timeNow;
                _SP_Programs.Update(spService);
            }
        }

        public List<Accommodation> GetStaysForOrganization(int orgID, Authentication authentication)
        {
            var _Stays = new DataRepository<HIFIS_Stays>(UnitOfWork);

            // A stay counts as current when its service belongs to orgID, it started at or before
            // now, and it has no end date.
            var stays = _Stays.Get(s => (s.HIFIS_Services.OrganizationID == orgID) && s.DateStart <= DateTime.Now && s.DateEnd == null).ToList();

            var accommodationList = new List<Accommodation>();
            foreach (var hstay in stays)
            {
                var accom = new Accommodation();
                accom.StayID = hstay.StayID;
                // The room comes from the first open room-bed row, and the client is the first one
                // linked to the stay's service.
                accom.RoomID = hstay.HIFIS_StaysRoomBedsHistory.Where(sh => !sh.DateEnd.HasValue).FirstOrDefault().RoomID;
                var hclient = hstay.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients;

                accom.Client = new ClientReadOnlyVitals();
                accom.Client.ClientID = hclient.ClientID;
                accom.Client.FirstName = hclient.HIFIS_People.FirstName;
                accom.Client.LastName = hclient.HIFIS_People.LastName;
                accommodationList.Add(accom);
            }
            return accommodationList;
        }

        public WCFValidationResult BlockBookout(List<int> clientList, short reasonForDischarge, Authentication authentication)
        {
            var _Stays = new DataRepository<HIFIS_Stays>(UnitOfWork);
            var _Orgs = new DataRepository<HIFIS_Organizations>(UnitOfWork);
            // The result starts as not valid and is marked Success only after SaveChanges returns;
            // any exception raised in the outer try is written into the result instead of being
            // thrown.
            var result = new WCFValidationResult(false);

            var _Services = new DataRepository<HIFIS_Services>(UnitOfWork);
            var updatedOrgs = new HashSet<int>();

            try
            {
                foreach (var clientID in clientList)
                {
                    var Hstay = new StayTombstone();
                    
                    // Prefers the newest open admission at the current organization; if there is
                    // none, the next query takes the newest admission there whatever its end date.
                    var service = _Services.Get(s => (s.HIFIS_Client_Services.FirstOrDefault().ClientID == clientID) && s.ServiceTypeID == (int)ServiceTypeEnum.ADMISSIONS && s.DateEnd == null && s.OrganizationID == authentication.CurrentOrgID).OrderByDescending(s => s.DateStart).FirstOrDefault();
                    if (service == null)
                    {
                        service = _Services.Get(s => (s.HIFIS_Client_Services.FirstOrDefault().ClientID == clientID) && s.ServiceTypeID == (int)ServiceTypeEnum.ADMISSIONS && s.OrganizationID == authentication.CurrentOrgID).OrderByDescending(s => s.DateStart).FirstOrDefault();
                    }
                    // A found service that already has an end date means the client is already
                    // booked out, so that client is skipped.
                    if (service != null && service.DateEnd.HasValue)
                        continue;

                    StaysMapper.ToWCF(out Hstay, service, authentication);
                    Hstay.StayDetails.DateBookOut = DateTime.Now;
                    Hstay.StayDetails.ReasonForDischargeType = reasonForDischarge;
                    _EditStay(Hstay, authentication);

                    // The HashSet keeps each service provider once; for example, if clients 12 and
                    // 15 both stay at provider 4, updatedOrgs holds only {4} and that provider
                    // gets one bed update.
                    updatedOrgs.Add(Hstay.Accommodation.ServiceProviderID);

                }

                // Every client's changes are saved in this one call; an exception earlier in the
                // loop goes to the catch before this call is reached.
                UnitOfWork.SaveChanges();
                result.ValidationResultCode = ValidationResultCode.Success;
                // Receives the whole clientList, including clients skipped in the loop.
                Classes.Helper.UpdateClientHousingStatus(clientList, UnitOfWork, authentication);



                //update bedAvailabilities
                foreach (int orgServiceID in updatedOrgs)
                {

                    // Each organization's update has its own try, so one failing organization
                    // neither stops the others nor changes the Success result that was already
                    // set.
                    try
                    {
                        var org = _Orgs.GetByID(orgServiceID);
                        var bedAvailabilityService = new ca.hifis.services.BedAvailability();
                        // Reads the organization's first vw_bedAvailability row through a new
                        // HIFISEntities context and sends its AvailableBedsCount together with the
                        // organization name.
                        bedAvailabilityService.SetBedAvailability("YOUR_ACCOUNT_ID", org.Name, (int)new HIFISEntities().vw_bedAvailability.Where(b => b.OrganizationID == org.OrganizationID).FirstOrDefault().AvailableBedsCount.Value, "SERVICE_KEY_PLACEHOLDER");
                    }
                    catch (Exception)
                    {

                    }

                }

            }
            catch (Exception e)
            {
                Classes.Helper.FormatErrorMessageValidationResults(ref result, e);
            }



            return result;
        }

        /// <summary>
        /// Uses the same open-then-newest lookup as BlockBookout, but across all organizations;
        /// when no admission exists it returns an empty StayTombstone.
        /// </summary>
        public StayTombstone GetStayByClientID(int clientID, Authentication authentication)
        {
            var _Stays = new DataRepository<HIFIS_Services>(UnitOfWork);
            var Hstay = new StayTombstone();
            var service = _Stays.Get(s => (s.HIFIS_Client_Services.FirstOrDefault().ClientID == clientID) && s.ServiceTypeID == (int)ServiceTypeEnum.ADMISSIONS && s.DateEnd == null).OrderByDescending(s => s.DateStart).FirstOrDefault();
            if (service == null)
            {
                service = _Stays.Get(s => (s.HIFIS_Client_Services.FirstOrDefault().ClientID == clientID) && s.ServiceTypeID == (int)ServiceTypeEnum.ADMISSIONS).OrderByDescending(s => s.DateStart).FirstOrDefault();
            }

            if(service != null)
                StaysMapper.ToWCF(out Hstay, service, authentication);
            return Hstay;

        }

        /// <summary>
        /// Ends the service at the book-out date and ends each open room-bed row of the stay at the
        /// current time, not at the book-out time. It then maps the tombstone onto the stay entity
        /// and updates both the stay and its service, returning the service entity.
        /// </summary>
        private HIFIS_Services _EditStay(StayTombstone stayTombstone, Authentication authentication)
        {
            var _Services = new DataRepository<HIFIS_Services>(UnitOfWork);

            var _Stays = new DataRepository<HIFIS_Stays>(UnitOfWork);
            var _StaysRoomBedsHistory = new DataRepository<HIFIS_StaysRoomBedsHistory>(UnitOfWork);
            var serviceID = stayTombstone.Accommodation.ServiceID;
            // Single throws unless exactly one service has this ServiceID.
            var service = _Services.Get(s => s.ServiceID == serviceID).Single();
            service.DateEnd = stayTombstone.StayDetails.DateBookOut;
            _Services.Update(service);


            var roomHistoryList = _StaysRoomBedsHistory.Get(h => h.StayID == stayTombstone.StayDetails.StayID).ToList();
            foreach (var roomHistory in roomHistoryList)
            {
                if (!roomHistory.DateEnd.HasValue)
                {
                    roomHistory.DateEnd = DateTime.Now;
                    _StaysRoomBedsHistory.Update(roomHistory);
                }
            }

            var stayEntity = _Stays.GetByID(stayTombstone.StayDetails.StayID);
            // The mapper copies the tombstone's details, including the book-out date and discharge
            // reason, onto the loaded entity before it is updated.
            var HStayEntity = StaysMapper.ToEF(stayEntity, stayTombstone, authentication);

            _Stays.Update(HStayEntity);
            _Services.Update(HStayEntity.HIFIS_Services);

            return service;
        }
    }
}
