/*
 * Business rules for group activities. Each activity hangs off a HIFIS_Services row, which may
 * carry an outreach address and its geo-region links, and owns client rows (attendance "Y"/"N")
 * and contact rows (people). All eight repositories are built over the one UnitOfWork given to the
 * constructor, so anything staged through any of them is committed by a single
 * UnitOfWork.SaveChanges call. Read methods load entities and map them to WCF contract types
 * through the mappers. Write methods run inside try/catch and route any exception into a
 * WCFValidationResult through Helper. Contacts are split into organizers and plain contacts by
 * whether the person holds people role type 12.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Derives from ServiceBusinessRules, which supplies the UnitOfWork property used for every
    /// commit here and the Insert overload that InsertGroupActivity calls.
    /// </summary>
    class GroupActivitiesBusinessRules : ServiceBusinessRules
    {
        /// <summary>
        /// Activity rows; the other repositories cover the activity's client and contact link rows,
        /// service programs, services, people, addresses and address geo regions.
        /// </summary>
        private DataRepository<HIFIS_GroupActivities> drGroupActivities;
        private DataRepository<HIFIS_GroupActivities_Clients> drGroupActivitiesClients;
        private DataRepository<HIFIS_GroupActivities_Contacts> drGroupActivitiesContacts;
        private DataRepository<HIFIS_Services_SP_Programs> drServicesSPPrograms;
        private DataRepository<HIFIS_Services> drServices;
        private DataRepository<HIFIS_People> drPeople;
        private DataRepository<HIFIS_Addresses> drAddress;
        private DataRepository<HIFIS_Addresses_GeoRegion> drAddressesGeoRegion;


        /// <summary>
        /// Every repository shares the UnitOfWork passed to the base class, so an Add on one
        /// repository and an Update on another go out in the same SaveChanges.
        /// </summary>
        public GroupActivitiesBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drGroupActivities = new DataRepository<HIFIS_GroupActivities>(UnitOfWork);
            drGroupActivitiesContacts = new DataRepository<HIFIS_GroupActivities_Contacts>(UnitOfWork);
            drGroupActivitiesClients = new DataRepository<HIFIS_GroupActivities_Clients>(UnitOfWork);
            drServicesSPPrograms = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            drServices = new DataRepository<HIFIS_Services>(UnitOfWork);
            drPeople = new DataRepository<HIFIS_People>(UnitOfWork);
            drAddress = new DataRepository<HIFIS_Addresses>(UnitOfWork);
            drAddressesGeoRegion = new DataRepository<HIFIS_Addresses_GeoRegion>(UnitOfWork);
        }


        /// <summary>
        /// Maps the activity first, then loads its service and, only when that service has an
        /// AddressID, replaces OutReachAddress on the mapped result with the loaded address.
        /// </summary>
        internal GroupActivity GetGroupActivity(int groupActivityID, Authentication authentication)
        {
            HIFIS_GroupActivities ef = drGroupActivities.GetByID(groupActivityID);

            GroupActivity wcf = GroupActivitiesMapper.ToWCF(ef, authentication);
            // The service is assigned onto the navigation property so the AddressID test and the
            // address assignment below read from it.
            ef.HIFIS_Services = drServices.GetByID(ef.ServiceID);
            if (ef.HIFIS_Services.AddressID.HasValue)
            {
                ef.HIFIS_Services.HIFIS_Addresses = drAddress.GetByID(ef.HIFIS_Services.AddressID);

                wcf.OutReachAddress = OutreachMapper.ToEncampmentAddressWCF(ef.HIFIS_Services.HIFIS_Addresses, authentication);
            }

            return wcf;
        }

        /// <summary>
        /// Only activities whose organization matches authentication.CurrentOrgID are kept.
        /// applyFilters adds its conditions to the same IQueryable, so everything is evaluated by
        /// the first ToList. The lighter ToWCF_Mini mapping then runs in memory.
        /// </summary>
        internal List<GroupActivity> GetGroupActivities(int organizationID, GroupActivitiesFilter filters, Authentication authentication)
        {
            return applyFilters(drGroupActivities.Get(filter: p=>p.HIFIS_Organizations.OrganizationID == authentication.CurrentOrgID), filters).ToList()
                .Select(ef => GroupActivitiesMapper.ToWCF_Mini(ef,authentication)).ToList();
        }

        /// <summary>
        /// No organization restriction is applied here. When filters is null, applyFilters returns
        /// the query unchanged and every activity is mapped with the full ToWCF.
        /// </summary>
        internal List<GroupActivity> GetClientGroupActivities(Authentication authentication, GroupActivitiesFilter filters = null)
        {
           return applyFilters(drGroupActivities.Get(), filters).ToList()
                .Select(ef => GroupActivitiesMapper.ToWCF(ef, authentication)).ToList();
        }

        /// <summary>
        /// Returns one mapped GroupActivityClient per client row of the activity, or an empty list
        /// when there are none.
        /// </summary>
        internal List<GroupActivityClient> GetActivityClients(int groupActivityID, Authentication authentication)
        {
            List<HIFIS_GroupActivities_Clients> results = drGroupActivitiesClients.Get(filter: g=>g.GroupActivityID == groupActivityID).ToList();
            List<GroupActivityClient> wcfResults = new List<GroupActivityClient>();
            foreach (HIFIS_GroupActivities_Clients client in results)
            {
                wcfResults.Add(GroupActivitiesMapper.ToWCF(client, authentication));
            }
            return wcfResults;
        }

        /// <summary>
        /// Organizers are the contact rows whose person holds role type 12. GetActivityContacts
        /// keeps exactly the other rows, so together the two lists cover every contact row of the
        /// activity.
        /// </summary>
        internal List<PeopleVitals> GetActivityOrganizers(int groupActivityID, Authentication authentication)
        {
            List<PeopleVitals> organizers = drGroupActivitiesContacts.Get(filter: g => g.GroupActivityID == groupActivityID)
                .Where(a => a.HIFIS_People.HIFIS_People_PeopleRoles.Any(p=>p.PeopleRoleTypeID==12))
                .ToList()
                .Select(ga => PeopleMapper.ToWCF(ga.HIFIS_People)).ToList();

            return organizers;
        }

        /// <summary>
        /// The complement of GetActivityOrganizers: contact rows whose person has no role type 12
        /// entry.
        /// </summary>
        internal List<PeopleVitals> GetActivityContacts(int groupActivityID, Authentication authentication)
        {
            List<PeopleVitals> contacts = drGroupActivitiesContacts.Get(filter: g => g.GroupActivityID == groupActivityID)
                .Where(a => !a.HIFIS_People.HIFIS_People_PeopleRoles.Any(p=>p.PeopleRoleTypeID==12))
                .ToList()
                .Select(ga => PeopleMapper.ToWCF(ga.HIFIS_People)).ToList();

            return contacts;
        }

        /// <summary>
        /// First throws when the client has no row on this activity, so callers should check
        /// GetClientStatus first if the row may be missing.
        /// </summary>
        public GroupActivityClient GetActivityClient(int clientID, int groupActivityID, Authentication authentication)
        {
            HIFIS_GroupActivities_Clients result = drGroupActivitiesClients.Get(filter: g => g.GroupActivityID == groupActivityID && g.ClientID == clientID).First();
            return GroupActivitiesMapper.ToWCF(result, authentication);
        }

        /// <summary>
        /// True when at least one client row links this client to this activity.
        /// </summary>
        internal bool GetClientStatus(int clientID, int activityID, Authentication authentication)
        {
            return drGroupActivitiesClients.Get(filter: c => c.GroupActivityID == activityID && c.ClientID == clientID).Any();
        }

        /// <summary>
        /// True when at least one contact row links this person to this activity.
        /// </summary>
        internal bool GetContactStatus(int personID, int activityID, Authentication authentication)
        {
            return drGroupActivitiesContacts.Get(filter: c => c.GroupActivityID == activityID && c.PersonID == personID).Any();
        }

        /// <summary>
        /// The user ID is first resolved to the person that owns a matching user profile. First
        /// throws if no person has that user, and the contact check then uses that person's ID.
        /// </summary>
        internal bool GetOrganizerStatus(int userID, int activityID, Authentication authentication)
        {
            HIFIS_People person = drPeople.Get(filter: p => p.HIFIS_UserProfiles.Any(u => u.UserID == userID)).First();
            return drGroupActivitiesContacts.Get(filter: c => c.GroupActivityID == activityID && c.PersonID == person.PersonID).Any();
        }

        /// <summary>
        /// Uses the same role type 12 test that separates organizers from contacts.
        /// </summary>
        internal bool GetStaffStatus(int personID, Authentication authentication)
        {
            return drPeople.GetByID(personID).HIFIS_People_PeopleRoles.Any(p => p.PeopleRoleTypeID == 12);
        }

        /// <summary>
        /// Finds the client row for the activity and client, lets ToEF_Toggle apply the change,
        /// then saves. ObjectID is the row's GroupActivitiesClientID. Any exception, including one
        /// from the lookup or mapping, ends up in the returned result.
        /// </summary>
        internal WCFValidationResult ToggleAttendence(GroupActivityClient client, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                HIFIS_GroupActivities_Clients ef = drGroupActivitiesClients.Get(filter: g => g.GroupActivityID == client.GroupActivityID && g.ClientID == client.ClientID).FirstOrDefault();
                ef = GroupActivitiesMapper.ToEF_Toggle(ef, client, authentication);
                drGroupActivitiesClients.Update(ef);
                UnitOfWork.SaveChanges();
                results.ObjectID = ef.GroupActivitiesClientID;
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }

        /// <summary>
        /// Marks every client row of the activity as attended ("Y") and commits them all in one
        /// SaveChanges. With no client rows, nothing is changed.
        /// </summary>
        internal WCFValidationResult AllAttended(int activityID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                List<HIFIS_GroupActivities_Clients> clients = drGroupActivitiesClients.Get(filter: g => g.GroupActivityID == activityID).ToList();
                foreach (HIFIS_GroupActivities_Clients client in clients)
                {
                    client.AttendanceYN = "Y";
                    drGroupActivitiesClients.Update(client);
                }
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }

        /// <summary>
        /// Mirror of AllAttended that sets every client row of the activity to "N" in one commit.
        /// </summary>
        internal WCFValidationResult NoneAttended(int activityID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                List<HIFIS_GroupActivities_Clients> clients = drGroupActivitiesClients.Get(filter: g => g.GroupActivityID == activityID).ToList();
                foreach (HIFIS_GroupActivities_Clients client in clients)
                {
                    client.AttendanceYN = "N";
                    drGroupActivitiesClients.Update(client);
                }
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }

        /// <summary>
        /// Creates one copy of the activity's service per entry in dates, optionally copying client
        /// rows, contact rows and service programs onto each copy. With three dates, three new
        /// services are added. Each is saved inside the loop, and the final SaveChanges commits the
        /// child rows from the last pass. An empty dates list adds nothing.
        /// </summary>
        internal WCFValidationResult ReplicateActivity(
            int activityID,
            bool copyAttendees,
            bool copyOrganizers,
            bool copyPrograms,
            List<DateTime> dates,
            Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                // The source service is the one whose first group activity has this ID. First
                // throws if none matches, and the whole replication is then reported through the
                // catch.
                HIFIS_Services serviceToCopy = drServices.Get(filter: s => s.HIFIS_GroupActivities.FirstOrDefault().GroupActivityID == activityID).First();
                HIFIS_GroupActivities activityToCopy = drGroupActivities.GetByID(activityID);
                foreach (DateTime date in dates)
                {
                    // The mapper builds the new service, including its group activity, for the
                    // given date from the source service and activity.
                    HIFIS_Services newService = GroupActivitiesMapper.ReplicateActivity(serviceToCopy,activityToCopy, date, authentication);
                    drServices.Add(newService);
                    // Saved at once so the new service's group activity has its generated
                    // GroupActivityID before the child rows below read it. This save also commits
                    // child rows added for the previous date.
                    UnitOfWork.SaveChanges();
                    if (copyAttendees)
                    {
                        // Attendees are read again from the source activity on every pass. Each
                        // copy starts unattended ("N") whatever the source row held.
                        List<HIFIS_GroupActivities_Clients> attendees = drGroupActivitiesClients.Get(filter: c => c.GroupActivityID == activityID).ToList();
                        foreach (HIFIS_GroupActivities_Clients client in attendees)
                        {
                            HIFIS_GroupActivities_Clients newClient = new HIFIS_GroupActivities_Clients()
                            {
                                ClientID = client.ClientID,
                                GroupActivityID = newService.HIFIS_GroupActivities.FirstOrDefault().GroupActivityID,
                                AttendanceYN = "N"
                            };
                            drGroupActivitiesClients.Add(newClient);
                        }
                    }
                    if (copyOrganizers)
                    {
                        // Copies every contact row of the source activity, organizers and plain
                        // contacts alike, keeping only PersonID.
                        List<HIFIS_GroupActivities_Contacts> orgs = drGroupActivitiesContacts.Get(filter: c => c.GroupActivityID == activityID).ToList();
                        foreach (HIFIS_GroupActivities_Contacts org in orgs)
                        {
                            HIFIS_GroupActivities_Contacts newOrg = new HIFIS_GroupActivities_Contacts()
                            {
                                PersonID = org.PersonID,
                                GroupActivityID = newService.HIFIS_GroupActivities.FirstOrDefault().GroupActivityID
                            };
                            drGroupActivitiesContacts.Add(newOrg);
                        }
                    }
                    if (copyPrograms)
                    {
                        // Programs are looked up by the source service's ID, and each copy points
                        // at the new service through its group activity's ServiceID.
                        long sid = serviceToCopy.ServiceID;
                        List<HIFIS_Services_SP_Programs> serviceProvider = drServicesSPPrograms.Get(filter: c => c.ServiceID == sid).ToList();
                        foreach (HIFIS_Services_SP_Programs program in serviceProvider)
                        {
                            HIFIS_Services_SP_Programs newServiceProvider = new HIFIS_Services_SP_Programs()
                            {
                                ServiceID = newService.HIFIS_GroupActivities.FirstOrDefault().ServiceID,
                                ProgramServiceProviderID = program.ProgramServiceProviderID
                            };
                            drServicesSPPrograms.Add(newServiceProvider);
                        }
                    }
                }

                // Commits the child rows added during the last date's pass. The rows from earlier
                // passes were committed by the next pass's SaveChanges.
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }

        /// <summary>
        /// Adds a client row, unattended and stamped with creator and time, for each ID not already
        /// linked to the activity in the database. If attestation is enabled, confirms attestation
        /// for each ID. Then saves and refreshes each client's state.
        /// </summary>
        internal WCFValidationResult InsertGroupActivityClients(List<int> clientIDs, int groupActivityID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                HIFIS_GroupActivities_Clients client = new HIFIS_GroupActivities_Clients();
                foreach (int clientId in clientIDs)
                {
                    // This existence check queries the repository, so IDs already on the activity
                    // are skipped rather than duplicated.
                    if (!drGroupActivitiesClients.Get(filter: c => c.GroupActivityID == groupActivityID && c.ClientID == clientId).Any())
                    {
                        client = new HIFIS_GroupActivities_Clients()
                        {
                            ClientID = clientId,
                            GroupActivityID = groupActivityID,
                            AttendanceYN = "N",
                            CreatedDate = DateTime.Now,
                            CreatedBy = authentication.userID
                        };
                        drGroupActivitiesClients.Add(client);
                    }
                }

                // Attestation is confirmed for every ID in the list, including clients that were
                // already on the activity.
                if (authentication.AppSettings.IsAttestationEnabled())
                {
                    foreach (var clientId in clientIDs)
                    {
                        new ClientAttestationBusinessRules(UnitOfWork).ConfirmClientAttestation(clientId, authentication);
                    }
                }

                UnitOfWork.SaveChanges();
                // Runs after the commit, once per ID in the list, through the same UnitOfWork.
                clientIDs.ForEach(clientId => Helper.UpdateClientState(clientId, this.UnitOfWork));
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }

        /// <summary>
        /// Same skip-if-linked pattern as InsertGroupActivityClients, for contact rows keyed by
        /// person ID. All new rows are committed by one SaveChanges after the loop.
        /// </summary>
        internal WCFValidationResult InsertGroupActivityContacts(int groupActivityID,List<int> personIDs, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                HIFIS_GroupActivities_Contacts contact = new HIFIS_GroupActivities_Contacts();
                foreach (int personId in personIDs)
                {
                    if (!drGroupActivitiesContacts.Get(filter: c => c.GroupActivityID == groupActivityID && c.PersonID == personId).Any())
                    {
                        contact = new HIFIS_GroupActivities_Contacts()
                        {
                            PersonID = personId,
                            GroupActivityID = groupActivityID
                        };
                        drGroupActivitiesContacts.Add(contact);
                    }
                }
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }

        /// <summary>
        /// Takes user IDs rather than person IDs and resolves each to a person through user
        /// profiles. First throws for a user with no person, which aborts the batch before
        /// SaveChanges, so none of the staged rows are committed.
        /// </summary>
        internal WCFValidationResult InsertGroupActivityOrganizers(int groupActivityID, List<int> userIDs, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                HIFIS_GroupActivities_Contacts organizers = new HIFIS_GroupActivities_Contacts();
                foreach (int userId in userIDs)
                {
                    HIFIS_People person = drPeople.Get(filter: p => p.HIFIS_UserProfiles.Any(u => u.UserID == userId)).First();
                    if (!drGroupActivitiesContacts.Get(filter: c => c.GroupActivityID == groupActivityID && c.PersonID == person.PersonID).Any())
                    {
                        organizers = new HIFIS_GroupActivities_Contacts()
                        {
                            PersonID = person.PersonID,
                            GroupActivityID = groupActivityID
                        };
                        drGroupActivitiesContacts.Add(organizers);
                    }
                }
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }

        /// <summary>
        /// If validation fails, the results filled in by the validator are returned and nothing is
        /// written. Otherwise a new service carrying the optional outreach address and the mapped
        /// activity is passed with wcf to the inherited Insert, then saved. ObjectID is read after
        /// the save, once the activity's key has been generated.
        /// </summary>
        internal WCFValidationResult InsertGroupActivity(GroupActivity wcf, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            if (DataObjectValidator.TryValidate(wcf, ref results))
            {
                try
                {
                    HIFIS_GroupActivities ef = new HIFIS_GroupActivities();
                    // The service type is forced to 42 on the incoming object before it is mapped
                    // and inserted, whatever the caller sent.
                    wcf.ServiceTypeID = (short)42;
                    HIFIS_Services outreachService = new HIFIS_Services();
                    if (wcf.OutReachAddress != null)
                    {
                        outreachService.HIFIS_Addresses = OutreachMapper.ToEncampmentAddressEF(wcf.OutReachAddress, authentication);
                    }

                    ef = GroupActivitiesMapper.ToEF_GA(wcf, authentication);
                    // The activity is attached through the service's collection, so both rows are
                    // inserted together and the activity's ServiceID comes from that relationship.
                    outreachService.HIFIS_GroupActivities.Add(ef);
                    Insert(wcf, authentication, outreachService);
                    UnitOfWork.SaveChanges();
                    results.ObjectID = ef.GroupActivityID;

                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref results, e);
                }
            }
            return results;
        }

        /// <summary>
        /// Maps wcf onto the loaded activity and service, then reconciles the outreach address. An
        /// existing address is either deleted or updated. A new address is created only when
        /// coordinates or regions are supplied. When OutReachAddress is null, the address is left
        /// untouched. The service and activity updates are committed by the last SaveChanges.
        /// </summary>
        internal WCFValidationResult UpdateGroupActivity(GroupActivity wcf, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            if (DataObjectValidator.TryValidate(wcf, ref results))
            {
                try
                {
                    HIFIS_GroupActivities ef = drGroupActivities.GetByID(wcf.GroupActivityID);
                    ef = GroupActivitiesMapper.ToEF(ef, wcf, authentication);
                    HIFIS_Services service = drServices.GetByID(wcf.ServiceID);
                    service = GroupActivitiesMapper.ToEF(service, wcf, authentication);
                    // The existing-address branch applies only when the service already has an
                    // address and the caller sent an address object.
                    if (service.AddressID.HasValue && wcf.OutReachAddress != null)
                    {
                        service.HIFIS_Addresses = drAddress.GetByID(service.AddressID);
                        // The sent address counts as empty when both coordinates are null and the
                        // region list is null or has no entries. In that case the stored address
                        // is removed.
                        if (wcf.OutReachAddress.Latitude == null && wcf.OutReachAddress.Longitude == null && (wcf.OutReachAddress.GeoRegionIDs == null || wcf.OutReachAddress.GeoRegionIDs.Count <= 0))
                        {
                            //deleting
                            drAddressesGeoRegion.RemoveAll(g => g.AddressID == service.AddressID);
                            drAddress.Remove(service.AddressID);
                        }
                        else
                        {
                            //updating
                            OutreachMapper.ToEncampmentAddressEF(wcf.OutReachAddress, service.HIFIS_Addresses, authentication);
                            // The stored address is updated in place from the sent values before
                            // its region links are reconciled.
                            drAddress.Update(service.HIFIS_Addresses);
                            // The null-conditional count is false for a null list. A non-empty
                            // list replaces all existing region links with ones built by
                            // PlaceMapper.
                            if (wcf.OutReachAddress.GeoRegionIDs?.Count > 0)
                            {
                                drAddressesGeoRegion.RemoveAll(g => g.AddressID == service.AddressID);
                                List<HIFIS_Addresses_GeoRegion> updateRegionIDs = wcf.OutReachAddress.GeoRegionIDs.Select(g => PlaceMapper.ToEF_GR(wcf.OutReachAddress, g, authentication)).ToList();
                                drAddressesGeoRegion.Add(updateRegionIDs);
                            }
                            else if (wcf.OutReachAddress.Latitude != null && wcf.OutReachAddress.Longitude != null)
                            {
                                // Both coordinates set with no regions means the address is now
                                // point-based, so existing region links are cleared. If only one
                                // coordinate is set and there are no regions, the links are kept.
                                drAddressesGeoRegion.RemoveAll(g => g.AddressID == service.AddressID);
                            }

                        }
                        // The address changes are committed here, before the service and activity
                        // updates below.
                        UnitOfWork.SaveChanges();
                    }
                    else if (wcf.OutReachAddress != null && ((wcf.OutReachAddress.Latitude != null && wcf.OutReachAddress.Longitude != null) || (wcf.OutReachAddress.GeoRegionIDs?.Count > 0)))
                    {
                        // Builds a new address from the sent values for a service that had none;
                        // the else-if condition only lets this run when both coordinates or at
                        // least one region were given.
                        service.HIFIS_Addresses = OutreachMapper.ToEncampmentAddressEF(wcf.OutReachAddress, authentication);
                        drAddress.Add(service.HIFIS_Addresses);
                        // Saved first so the new address has its generated AddressID, which is
                        // then copied onto the service.
                        UnitOfWork.SaveChanges();
                        service.AddressID = service.HIFIS_Addresses.AddressID;
                    }


                    // The service and activity updates are committed together. ObjectID is the
                    // activity's ID.
                    drServices.Update(service);
                    drGroupActivities.Update(ef);
                    UnitOfWork.SaveChanges();

                    results.ObjectID = ef.GroupActivityID;
                    
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref results, e);
                }
            }
            return results;
        }

        /// <summary>
        /// Removes the activity, its service, and the service's address if there is one, in a
        /// single SaveChanges. The service is reached through the activity's navigation property.
        /// Client and contact rows are not touched by this method.
        /// </summary>
        internal WCFValidationResult RemoveGroupActivity(int groupActivityID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                HIFIS_GroupActivities ef = drGroupActivities.GetByID(groupActivityID);
                HIFIS_Services service = drServices.GetByID(ef.HIFIS_Services.ServiceID);

                drGroupActivities.Remove(ef);
                drServices.Remove(service);
                // The address is loaded again by ID and removed only when the service referenced
                // one.
                if (service.AddressID != null)
                {
                    HIFIS_Addresses outreachAddress = drAddress.GetByID(service.AddressID);
                    drAddress.Remove(outreachAddress);
                }
                
                UnitOfWork.SaveChanges();


            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }

        /// <summary>
        /// Adds the mapped client through the activity's collection, so the relationship supplies
        /// its GroupActivityID. Unlike InsertGroupActivityClients, this adds the row without
        /// checking for an existing one. ObjectID is the new row's key after the save.
        /// </summary>
        internal WCFValidationResult InsertGroupActivityClient(int groupActivityID, GroupActivityClient client, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                HIFIS_GroupActivities ef = drGroupActivities.GetByID(groupActivityID);
                HIFIS_GroupActivities_Clients newClient = GroupActivitiesMapper.ToEF(new HIFIS_GroupActivities_Clients(), client, authentication);

                ef.HIFIS_GroupActivities_Clients.Add(newClient);
                drGroupActivities.Update(ef);

                UnitOfWork.SaveChanges();
                results.ObjectID = newClient.GroupActivitiesClientID;

            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }

        /// <summary>
        /// Looks up the client row for this activity and client, copies the incoming values onto it
        /// with the mapper, saves, and returns its GroupActivitiesClientID.
        /// </summary>
        internal WCFValidationResult UpdateGroupActivityClient(int groupActivityID, GroupActivityClient client, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };

            try
            {
                HIFIS_GroupActivities_Clients ef = drGroupActivitiesClients.Get(filter: g => g.GroupActivityID == groupActivityID && g.ClientID == client.ClientID).FirstOrDefault();

                ef = GroupActivitiesMapper.ToEF(ef, client, authentication);

                drGroupActivitiesClients.Update(ef);
                UnitOfWork.SaveChanges();

                results.ObjectID = ef.GroupActivitiesClientID;
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;

        }

        /// <summary>
        /// Validates the incoming activity, then lets ToEF_Anons apply the anonymous count onto the
        /// loaded activity before saving.
        /// </summary>
        internal WCFValidationResult UpdateAnonymousCount(GroupActivity wcf, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            if (DataObjectValidator.TryValidate(wcf, ref results))
            {
                try
                {
                    HIFIS_GroupActivities ef = drGroupActivities.GetByID(wcf.GroupActivityID);
                    ef = GroupActivitiesMapper.ToEF_Anons(ef, wcf, authentication);
                    drGroupActivities.Update(ef);
                    UnitOfWork.SaveChanges();

                    results.ObjectID = ef.GroupActivityID;
                   
                    
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref results, e);
                }
            }
            return results;
        }

        /// <summary>
        /// Comments are stored on the activity's service, found through its first group activity.
        /// The service is stamped with the cached user's ID and the current time. ObjectID is the
        /// ServiceID, not the activity ID.
        /// </summary>
        internal WCFValidationResult UpdateComments(string comments, int activityID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                HIFIS_Services ef = drServices.Get(filter: s => s.HIFIS_GroupActivities.FirstOrDefault().GroupActivityID == activityID).First();
                ef.Comments = comments;
                ef.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;
                ef.LastUpdatedDate = DateTime.Now;
                drServices.Update(ef);
                
                UnitOfWork.SaveChanges();
                results.ObjectID = ef.ServiceID;
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }

        /// <summary>
        /// Unlike UpdateAnonymousCount, there is no validation step here. ToEF_Demo writes the
        /// anonymous demographics onto the loaded activity, which is then saved.
        /// </summary>
        internal WCFValidationResult UpdateDemographics(GroupActivity wcf, GroupActivityAnonDemographics demos, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                HIFIS_GroupActivities ef = drGroupActivities.GetByID(wcf.GroupActivityID);
                ef = GroupActivitiesMapper.ToEF_Demo(ef, wcf, demos, authentication);
                drGroupActivities.Update(ef);
                UnitOfWork.SaveChanges();
                results.ObjectID = ef.GroupActivityID;
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }



        /// <summary>
        /// Removes the client row for the activity and client. Any exception from the lookup,
        /// remove or save is caught into the result.
        /// </summary>
        internal WCFValidationResult RemoveGroupActivityClient(int groupActivityID, int clientID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                HIFIS_GroupActivities_Clients existing = drGroupActivitiesClients.Get(filter: g => g.GroupActivityID == groupActivityID && g.ClientID == clientID).FirstOrDefault();
                drGroupActivitiesClients.Remove(existing);
                UnitOfWork.SaveChanges();

            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }

        /// <summary>
        /// Adds the contact through the activity's collection, so only PersonID is set by hand.
        /// Unlike InsertGroupActivityContacts, it does not check for an existing row. ObjectID is
        /// the new contact row's key after the save.
        /// </summary>
        internal WCFValidationResult InsertGroupActivityContact(int groupActivityID, int personID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                HIFIS_GroupActivities ef = drGroupActivities.GetByID(groupActivityID);
                HIFIS_GroupActivities_Contacts newContact = new HIFIS_GroupActivities_Contacts
                {
                    PersonID = personID
                };
                ef.HIFIS_GroupActivities_Contacts.Add(newContact);
                drGroupActivities.Update(ef);
                UnitOfWork.SaveChanges();
                results.ObjectID = newContact.GroupActivitiesContactID;
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }

        /// <summary>
        /// Removes the contact row that links this person to this activity.
        /// </summary>
        internal WCFValidationResult RemoveGroupActivityContact(int groupActivityID, int personID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            try
            {
                HIFIS_GroupActivities_Contacts existing = drGroupActivitiesContacts.Get(filter: g => g.GroupActivityID == groupActivityID && g.PersonID == personID).FirstOrDefault();
                drGroupActivitiesContacts.Remove(existing);
                UnitOfWork.SaveChanges();

            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return results;
        }


        /// <summary>
        /// Builds client demographics for attended clients only. Each client's entity and person
        /// are folded into the same result object by the mapper, which returns the updated
        /// accumulator. The validation result is local and not returned, so after an exception the
        /// caller receives whatever had been accumulated.
        /// </summary>
        public GroupActivityClientDemographics ClientDemographics (int activityID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            GroupActivityClientDemographics wcf = new GroupActivityClientDemographics();
            try
            {
                List<HIFIS_GroupActivities_Clients> ef = drGroupActivitiesClients.Get(filter: g => g.GroupActivityID == activityID).ToList();
                // Applied in memory after the query runs. Attendance counts as "Y" in either
                // letter case.
                ef = ef.Where(g => g.AttendanceYN == "Y" || g.AttendanceYN == "y").ToList();

                HIFIS_GroupActivities efga = drGroupActivities.GetByID(activityID);

                foreach (HIFIS_GroupActivities_Clients client in ef)
                {
                    HIFIS_Clients efc = client.HIFIS_Clients;
                    HIFIS_People efp = client.HIFIS_Clients.HIFIS_People;
                    wcf = GroupActivitiesMapper.ToWCF(wcf, efga, efc, efp, authentication);
                }
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return wcf;
        }

        /// <summary>
        /// Maps the anonymous demographics stored on the activity. As in ClientDemographics, an
        /// exception leaves the caller with the empty object created before the try.
        /// </summary>
        public GroupActivityAnonDemographics GetAnonDemographics(int activityID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult { HasSucceeded = false };
            GroupActivityAnonDemographics wcf = new GroupActivityAnonDemographics();
            try
            {
                HIFIS_GroupActivities ef = drGroupActivities.GetByID(activityID);
                wcf = GroupActivitiesMapper.ToWCF(wcf, ef);
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }
            return wcf;
        }


        #region Helpers

        /// <summary>
        /// Adds conditions to the query without running it. A null filter object returns the query
        /// unchanged, and each non-null filter property adds one more Where, so the conditions
        /// combine with AND.
        /// </summary>
        IQueryable<HIFIS_GroupActivities> applyFilters(IQueryable<HIFIS_GroupActivities> query, GroupActivitiesFilter filters)
        {
            if (filters == null)
                return query;

            if (filters.ClientID != null)
            {
                // Keeps activities that have at least one client row for the filter's client.
                query = query.Where(c => c.HIFIS_GroupActivities_Clients.Count(l => l.ClientID == filters.ClientID) > 0);
            }

            if (filters.OrganizationID != null)
            {
                // Keeps activities of organizations whose PrivacyYN is "N", plus any activity of
                // the filter's organization.
                query = query.Where(o => o.HIFIS_Organizations.PrivacyYN == "N" || o.HIFIS_Organizations.OrganizationID == filters.OrganizationID);
            }

            if (filters.DaysPast != null)
            {
                // DaysPast 0 removes the date limit by spanning MinValue to MaxValue. Otherwise
                // the window runs from now minus N days to 23:59:59 today. With DaysPast 7 at
                // 10:00, the window starts at 10:00 seven days earlier.
                DateTime oldestDate = filters.DaysPast == 0 ? DateTime.MinValue : DateTime.Now.Subtract(TimeSpan.FromDays(filters.DaysPast.Value));
                DateTime newestDate = filters.DaysPast == 0 ? DateTime.MaxValue : DateTime.Today + new TimeSpan(23, 59, 59);

                // Both ends are inclusive, and the test uses the start date of the owning service.
                query = query.Where(d => d.HIFIS_Services.DateStart <= newestDate && d.HIFIS_Services.DateStart >= oldestDate);
            }

            return query;
        }

        #endregion
    }
}
