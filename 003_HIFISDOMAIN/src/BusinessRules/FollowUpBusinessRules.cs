/*
 * Reads and writes follow-up records, converting between entity rows and WCF contract objects
 * through ToWCF and ToEF mappers. Every repository works on the one UnitOfWork given to the
 * constructor, so changes staged in several repositories are committed together by a single
 * SaveChanges call. Reads filter by service, client house or follow-up ID and order the rows
 * before mapping them. Each insert or update validates the incoming contract first and returns a
 * WCFValidationResult built with false; exceptions raised while saving are folded into that result
 * instead of being thrown. The placement insert also ends placements, records each client's
 * housing outcome, reschedules the next follow-up and refreshes client and house status.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Business rules for follow-ups; it inherits the shared UnitOfWork from BaseBusinessRules, and
    /// methods here create more repositories on it as they need them.
    /// </summary>
    internal class FollowUpBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Repository for follow-up header rows.
        /// </summary>
        private DataRepository<HIFIS_FollowUps> drFollowUps;
        /// <summary>
        /// Repository for the per-client-house rows that hang off a follow-up.
        /// </summary>
        private DataRepository<HIFIS_Followup_Housing> drFollowUpHousing;

        /// <summary>
        /// Both repositories share the given unit of work, so their pending changes are saved by
        /// the same UnitOfWork.SaveChanges call.
        /// </summary>
        internal FollowUpBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            drFollowUps = new DataRepository<HIFIS_FollowUps>(unitOfWork);
            drFollowUpHousing = new DataRepository<HIFIS_Followup_Housing>(unitOfWork);
        }

        //This returns the full list of all follow-ups for a particular service id
        internal List<FollowUp> GetList(long serviceID, Authentication authentication)
        {
            // The first ToList runs the filtered, ordered query, so the ToWCF mapping with its
            // authentication argument is applied to loaded objects rather than inside the query.
            return drFollowUps.Get(f => f.HIFIS_Services.ServiceID == serviceID).OrderBy(f => f.NumberOfMonths).ToList().Select(f => f.ToWCF(authentication)).ToList();
        }

        //This returns any follow-ups associated with a client house id(both stayed in and left)
        internal List<FollowUp> GetClientHouseFollowUpList(int clienthouseID, Authentication authentication)
        {
            // Collects the IDs of follow-ups that have a housing row for this client house; the
            // list is then used as an IN-style filter by Contains.
            var followUpList = drFollowUpHousing.Get(fh => fh.ClientHouseID == clienthouseID).Select(fh => fh.FollowUpID).ToList();

            // Follow-ups with no ServiceID are left out even when they are linked to the client
            // house, and results are ordered by the check date.
            return drFollowUps.Get(f => followUpList.Contains(f.FollowUpID) && f.ServiceID != null).OrderBy(f => f.DateOfCheck).ToList().Select(f => f.ToWCF(authentication)).ToList();

        }

        //Get and return a single followup
        internal FollowUp GetFollowUp(int followUpID, Authentication authentication)
        {
            return drFollowUps.Get(f => f.FollowUpID == followUpID).FirstOrDefault().ToWCF(authentication);

        }

        //This is used specifically for the housing placement screen
        internal FollowUpPlacement GetPlacementFollowUp(int followUpID, Authentication authentication)
        {
            FollowUpPlacement followUp = new FollowUpPlacement();
            // The header is loaded first because its ServiceID is what selects the house placement
            // below.
            followUp.FollowUpHeader = GetFollowUp(followUpID, authentication);
            followUp.FollowUpDetailsList = GetPlacementFollowUpDetailsList(followUpID, authentication);
            var drPlacement = new DataRepository<HIFIS_HousePlacements>(UnitOfWork);
            var housePlacement = drPlacement.Get(p => p.ServiceID == followUp.FollowUpHeader.ServiceID).FirstOrDefault();
            followUp.HousePlacementID = housePlacement.HousePlacementID;
            followUp.PrimaryClientID = housePlacement.PrimaryClientID;
            followUp.DateMovedIn = housePlacement.MovedInDate.Value;

            return followUp;
        }

        internal List<FollowUpPlacementDetails> GetPlacementFollowUpDetailsList(int followUpID, Authentication authentication)
        {
            // One details entry per housing row of the follow-up, so a placement shared by three
            // clients gives three entries.
            return drFollowUpHousing.Get(fh => fh.FollowUpID == followUpID).ToList().Select(fh => fh.ToWCF()).ToList();
        }

        internal WCFValidationResult InsertFollowUp(FollowUp wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            // TryValidate fills validationResult through the ref parameter; when it fails, nothing
            // is saved and the validation errors are returned.
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                var ef = wcf.ToEF(authentication);

                try
                {
                    drFollowUps.Add(ef);
                    UnitOfWork.SaveChanges();
                    // The new key is read only after SaveChanges, once the store has generated it.
                    validationResult.ObjectID = ef.FollowUpID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }

            return validationResult;
        }

        internal WCFValidationResult InsertPlacementFollowUp(FollowUpPlacement wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            if(DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                var drServices = new DataRepository<HIFIS_Services>(UnitOfWork);
                var drPlacement = new DataRepository<HIFIS_HousePlacements>(UnitOfWork);
                var drClientHouses = new DataRepository<HIFIS_Clients_Houses>(UnitOfWork);
                var drClientHousePlacements = new DataRepository<HIFIS_Clients_HousePlacements>(UnitOfWork);

                //Here is the followup service
                var ef = wcf.FollowUpHeader.ToEF(authentication);
                // Loads the service so that its DateEnd can be set below and the change saved with
                // drServices.Update.
                ef.HIFIS_Services = drServices.GetByID(ef.ServiceID);
                //Get the client house id for the primary client id (i.e, the client that got the housing assistance is the one that gets the followup org association)
                int clientHouseID = drClientHouses.Get(c => (c.HousePlacementID == wcf.HousePlacementID || c.HouseRetentionID == wcf.HousePlacementID) && c.ClientID == wcf.PrimaryClientID).First().ClientHouseID;
                ef.ClientHouseID = clientHouseID;
                ef.HousePlacementID = wcf.HousePlacementID;

                var housePlacement = drPlacement.GetByID(wcf.HousePlacementID);
                // The submitted primary client overwrites the one stored on the placement.
                housePlacement.PrimaryClientID = wcf.PrimaryClientID;
                //based on the housing placement service type, we determine who the family members are
                List<int> clientList = new List<int>();
                // For service type 35 the family comes from HIFIS_Clients_Houses, leaving out any
                // client who already has a housing row marked 2 on a follow-up for this same
                // placement; the code writes 2 for clients who have left. Other types take every
                // client from HIFIS_Clients_Houses1.
                if(housePlacement.HIFIS_Services.ServiceTypeID == 35)
                {
                    clientList = housePlacement.HIFIS_Clients_Houses.Where(c => !c.HIFIS_Followup_Housing.Where(f => f.HIFIS_FollowUps.HousePlacementID == c.HousePlacementID).Any(h => h.StillInHousingTypeID == 2)).Select(c => c.ClientID).ToList();
                }
                else
                {
                    clientList = housePlacement.HIFIS_Clients_Houses1.Select(c => c.ClientID).ToList();
                }
                
                // The placement ends on a final follow-up or when the count of leaving IDs equals
                // the family size; for example, three remaining clients with three IDs in
                // ClientsThatHaveLeftIDs close the service and placement with the current time.
                if(wcf.IsFinalFollowUp || (wcf.ClientsThatHaveLeftIDs != null && wcf.ClientsThatHaveLeftIDs.Count() == clientList.Count()))
                {
                    ef.HIFIS_Services.DateEnd = DateTime.Now;
                    housePlacement.PlacementEndedYN = "Y";
                    housePlacement.FollowUpCompleteYN = "Y";
                    housePlacement.DateSearchEnded = DateTime.Now;
                }
                
                try
                {
                    var drScheduledFollowUps = new DataRepository<HIFIS_ScheduledFollowUps>(UnitOfWork);
                    //Clear out previous follow up schedules and insert the one thats new
                    drScheduledFollowUps.RemoveAll(f => f.ServiceID == ef.ServiceID);

                    if (wcf.FollowUpHeader.NextScheduledFollowUp.HasValue)
                    {
                        
                        drScheduledFollowUps.Add(FollowUpsMapper.ToEF(ef.ServiceID, wcf.FollowUpHeader.NextScheduledFollowUp, authentication));
                    }


                    // Gathers the clients who are still housed; only these are passed to
                    // UpdateClientState.
                    List<int> clientIDList = new List<int>();
                    foreach (var clientID in clientList)
                    {
                        // Each family member's own client house row for this placement or
                        // retention.
                        var clientHouse = drClientHouses.Get(c => (c.HousePlacementID == wcf.HousePlacementID || c.HouseRetentionID == wcf.HousePlacementID) && c.ClientID == clientID).First();
                        var clientHouseFollowUp = new HIFIS_Followup_Housing();

                        clientHouseFollowUp.ClientHouseID = clientHouse.ClientHouseID;
                        //A client can still be in the house at the time of followup, but leave the house before the next follow up starts
                        if (wcf.ClientsThatHaveLeftIDs != null && wcf.ClientsThatHaveLeftIDs.Contains(clientID))
                        {
                            
                            clientHouseFollowUp.StillInHousingTypeID = (short)2;
                            clientHouseFollowUp.ReasonLeftHouseTypeID = wcf.ReasonLeftHousing;
                            clientHouseFollowUp.HousedElsewhereYN = wcf.IsHousedElsewhere ? "Y" : "N";
                            // An end date already in the past or today is kept; an open or future
                            // one becomes the leave date, or today when none was given. For
                            // example, DateEnd null and DateLeftHousing null give DateEnd = today.
                            if (clientHouse.DateEnd == null || clientHouse.DateEnd > DateTime.Today)
                            {
                                clientHouse.DateEnd = wcf.DateLeftHousing ?? DateTime.Today;
                            }
                            drClientHouses.Update(clientHouse);
                            // The client's housing status is refreshed while the client house
                            // change is still only staged.
                            Helper.UpdateClientHousingStatus(clientID, UnitOfWork, authentication);
                            
                            // Links this client's placement row to the follow-up as one of the
                            // clients who left.
                            ef.HIFIS_Clients_HousePlacements.Add(drClientHousePlacements.Get(p => p.HousePlacementID == wcf.HousePlacementID && p.ClientID == clientID).First());
                        }
                        else
                        {
                            // A submitted status of 2, the value used for leaving, is stored as 1
                            // for clients who stay; any other value is copied as given.
                            clientHouseFollowUp.StillInHousingTypeID = wcf.ClientStillInHousingTypeID == 2 ? (short)1 : wcf.ClientStillInHousingTypeID;
                            
                            clientHouseFollowUp.HousedElsewhereYN = "N";
                        }

                        // The mapper completes the housing row from the submitted placement
                        // follow-up before it is attached to the header.
                        clientHouseFollowUp.ToEF(wcf, authentication);
                        ef.HIFIS_Followup_Housing.Add(clientHouseFollowUp);
                        // The inverse of the leaving test above, so each client lands in exactly
                        // one of the two groups.
                        if (wcf.ClientsThatHaveLeftIDs == null || !wcf.ClientsThatHaveLeftIDs.Contains(clientID))
                        {
                            clientIDList.Add(clientID);
                        }
                    }

                    //If this is the final followup or all clients have left the home, we update the house occupancy status
                    if((wcf.IsFinalFollowUp || (wcf.ClientsThatHaveLeftIDs != null && wcf.ClientsThatHaveLeftIDs.Count() == clientList.Count())) && housePlacement.HIFIS_Services.ServiceTypeID == 35)
                    {
                        var drhouse = new DataRepository<HIFIS_Houses>(UnitOfWork);
                        // HouseNowAvailable chooses occupancy status 1, otherwise 5; either way
                        // the occupancy date is stamped with the current time.
                        if (wcf.HouseNowAvailable)
                        {
                            housePlacement.HIFIS_Houses.OccupancyStatusTypeID = (short)1;
                            housePlacement.HIFIS_Houses.DateOfOccupancy = DateTime.Now;
                            drhouse.Update(housePlacement.HIFIS_Houses);
                        }
                        else
                        {
                            housePlacement.HIFIS_Houses.OccupancyStatusTypeID = (short)5;
                            housePlacement.HIFIS_Houses.DateOfOccupancy = DateTime.Now;
                            drhouse.Update(housePlacement.HIFIS_Houses);
                        }
                    }

                    // Client state, placement, service and the new follow-up are all staged before
                    // the single save.
                    Helper.UpdateClientState(clientIDList, UnitOfWork);
                    drPlacement.Update(housePlacement);
                    drServices.Update(ef.HIFIS_Services);
                    drFollowUps.Add(ef);


                    // Commits every staged change: the removed and new schedules, client houses,
                    // house, placement, service and follow-up with its housing rows.
                    UnitOfWork.SaveChanges();
                    // Runs only once SaveChanges has succeeded, since an exception jumps straight
                    // to the catch; historical housing and chronicity are recomputed only for
                    // clients who left.
                    foreach(var clientID in clientList)
                    {
                        if (wcf.ClientsThatHaveLeftIDs != null && wcf.ClientsThatHaveLeftIDs.Contains(clientID))
                        {
                            var clientBloc = new ClientService();
                            clientBloc.UpdateClientHousingHistorical(clientID, authentication);
                            clientBloc.UpdateClientChronicityStatus(authentication, clientID);
                        }
                    }                    
                }
                catch (Exception ex)
                {
                    // Save or lookup errors inside the try become messages on the result instead
                    // of propagating to the caller.
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }

        //This creation uses the housing history model
        internal WCFValidationResult InsertHousingHistoryFollowUp(FollowUpHousingHistory wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                var ef = wcf.FollowUpHeader.ToEF(authentication);
                // Adds one housing row for the given client house, marked as not housed elsewhere;
                // unlike the other inserts, ObjectID is not set on success.
                ef.HIFIS_Followup_Housing.Add(new HIFIS_Followup_Housing() { ClientHouseID = wcf.ClientHouseID, HousedElsewhereYN = "N" });

                try
                {
                    drFollowUps.Add(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }

            return validationResult;
        }



        internal WCFValidationResult UpdateFollowUp(FollowUp wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            var storedFollowUp = drFollowUps.GetByID(wcf.FollowUpID);
            // Editing is allowed only when the stored follow-up exists and both it and the
            // submitted one belong to the caller's current organization; otherwise the result
            // built with false is returned without validating.
            if(storedFollowUp != null && storedFollowUp.ToWCF(authentication).OrganizationID == authentication.CurrentOrgID && wcf.OrganizationID == authentication.CurrentOrgID)
            {
                if (DataObjectValidator.TryValidate(wcf, ref validationResult))
                {
                    // The row is fetched again and the mapper copies the submitted values onto it,
                    // so fields the mapper leaves alone keep their stored values.
                    var ef = drFollowUps.GetByID(wcf.FollowUpID);
                    ef = FollowUpsMapper.ToEF(ef, wcf, authentication);
                    try
                    {
                        drFollowUps.Update(ef);
                        UnitOfWork.SaveChanges();
                        // Returns the ID of the updated follow-up once the save succeeds.
                        validationResult.ObjectID = ef.FollowUpID;
                    }
                    catch (Exception ex)
                    {
                        Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                    }
                }                
            }


            return validationResult;
        }
    }
}
