/*
 * Checks whether two client records conflict before a merge, and builds user lists for pick lists.
 * The conflict checks create a new HIFISEntities context on each call and query stays and
 * family-group memberships for both clients. The stay-history check returns overlapping stay dates
 * and organisation names in parallel lists. The user-list methods query profiles through
 * DataRepository over the shared UnitOfWork, sort them by last name joined to first name, and map
 * each profile to a value and a "Last, First" label. GetActiveUsersByCluster and
 * GetActiveUsersByOrganization assign the drUsers field, and GetMessageRecipients depends on the
 * drUserMessages field being set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class SupportBusinessRules : BaseBusinessRules 
    {

        /// <summary>
        /// Returns true only when both clients have an open stay (DateEnd null) at a service of the
        /// current organisation, and that organisation does not allow concurrent stays. Each stay
        /// is matched to a client through the first client-service row of its service. For example,
        /// if the to-client has an open stay and the from-client has none, the result is false.
        /// </summary>
        internal bool GetBookinConflicts(int toClientID, int fromClientID, Authentication authentication) {
            HIFISEntities dbContext = new HIFISEntities();
            bool toClientInCurrentStay = dbContext.HIFIS_Stays.Where(s => s.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().ClientID == toClientID)
                                                              .Where(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID && s.DateEnd == null)
                                                              .Where(s => s.HIFIS_Services.HIFIS_Organizations.AllowConcurrentStaysYN == "N" && s.DateEnd == null)
                                                              .Any();
            bool fromClientInCurrentStay = dbContext.HIFIS_Stays.Where(s => s.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().ClientID == fromClientID)
                                                              .Where(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID && s.DateEnd == null)
                                                              .Where(s => s.HIFIS_Services.HIFIS_Organizations.AllowConcurrentStaysYN == "N" && s.DateEnd == null)
                                                              .Any();

            
            // An open stay on just one side does not count as a conflict; both must be true.
            if (toClientInCurrentStay && fromClientInCurrentStay)
                return true;

            return false;
        }

        /// <summary>
        /// Resolves each client to its person, then checks whether that person has a group
        /// membership active at this moment. It returns true only when both people are in some
        /// group, not necessarily the same one.
        /// </summary>
        internal bool GetFamilyConflicts(int toClientID, int fromClientID, Authentication authentication)
        {
            HIFISEntities dbContext = new HIFISEntities();
            DateTime now = DateTime.Now;

            // An unknown client ID makes FirstOrDefault return null, so reading PersonID throws
            // instead of returning false.
            int toPersonID = dbContext.HIFIS_Clients.Where(c => c.ClientID == toClientID).FirstOrDefault().PersonID;
            int fromPersonID = dbContext.HIFIS_Clients.Where(c => c.ClientID == fromClientID).FirstOrDefault().PersonID;

            // A membership is active if it started on or before now and either has no end or ends
            // on or after now. For example, a start of yesterday with a null end counts, while an
            // end of yesterday does not.
            bool toClientinFamily = dbContext.HIFIS_People_Groups.Where(p => p.PersonID == toPersonID).Where(p => p.DateStart <= now && (p.DateEnd >= now || p.DateEnd == null)).Any();
            bool fromClientinFamily = dbContext.HIFIS_People_Groups.Where(p => p.PersonID == fromPersonID).Where(p => p.DateStart <= now && (p.DateEnd >= now || p.DateEnd == null)).Any();

            if(toClientinFamily && fromClientinFamily) 
                return true;

            return false;
        }

        /// <summary>
        /// Compares the closed stays (DateEnd set) of the two clients in the current organisation,
        /// where that organisation disallows concurrent stays. Every overlapping pair is collected.
        /// The lists are created empty, so callers can read them even when no conflict is found.
        /// </summary>
        internal MergeConflicts GetStayHistoryConflicts(int toClientID, int fromClientID, Authentication authentication)
        {
            HIFISEntities dbContext = new HIFISEntities();
            MergeConflicts mergeConflicts = new MergeConflicts {
                toClientDates = new List<string>(),
                fromClientDates = new List<string>(),
                toClientSPs = new List<string>(),
                fromClientSPs = new List<string>()
            };

            //retrieve the stays, filtering by the user's current organisation
            List<HIFIS_Stays> toStays = dbContext.HIFIS_Stays.Where(s => s.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().ClientID == toClientID) 
                                                                   .Where(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID)
                                                                   .Where(s => s.HIFIS_Services.HIFIS_Organizations.AllowConcurrentStaysYN == "N")
                                                                   .Where(s => s.DateEnd != null).ToList();
            List<HIFIS_Stays> fromStays = dbContext.HIFIS_Stays.Where(s => s.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().ClientID == fromClientID)
                                                                     .Where(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID)
                                                                     .Where(s => s.HIFIS_Services.HIFIS_Organizations.AllowConcurrentStaysYN == "N")
                                                                     .Where(s => s.DateEnd != null).ToList();

            //If there are no stays, return and treat as valid merge (not exceptions thrown)
            if (toStays.Count > 0 && fromStays.Count > 0) { 
                // The names are set only when both sides have stays. Each is taken from the first
                // stay's first client-service row and formatted "Last, First".
                mergeConflicts.toClientName = toStays.FirstOrDefault().HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients.HIFIS_People.LastName + ", " + toStays.FirstOrDefault().HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients.HIFIS_People.FirstName;
                mergeConflicts.fromClientName = fromStays.FirstOrDefault().HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients.HIFIS_People.LastName + ", " + fromStays.FirstOrDefault().HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients.HIFIS_People.FirstName;

                // Every to-stay is tested against every from-stay. A to-stay that overlaps two
                // from-stays is therefore recorded twice, once for each pair.
                foreach (HIFIS_Stays toStay in toStays)
                {
                    // Strict comparisons mean stays that only touch at a boundary do not conflict.
                    // For example, a to-stay from the 1st to the 10th and a from-stay starting at
                    // the same instant on the 10th give 10 > 10, which is false. A from-stay
                    // starting on the 9th does conflict.
                    foreach (HIFIS_Stays fromStay in fromStays)
                    {
                        //check for overlap of start/end.  If there's an overlap, add to conflicts
                        if (toStay.DateEnd > fromStay.DateStart && fromStay.DateEnd > toStay.DateStart)
                        {
                            //add the two dates to the client objects
                            mergeConflicts.toClientDates.Add(toStay.DateStart.ToString("yyyy-MM-dd"));
                            // DateEnd cannot be null here because the queries kept only closed
                            // stays. Each conflict adds two dates (start, end) and one
                            // organisation name per side, so dates at index 2i and 2i+1 belong
                            // with the name at index i.
                            mergeConflicts.toClientDates.Add(toStay.DateEnd.Value.ToString("yyyy-MM-dd"));
                            mergeConflicts.toClientSPs.Add(toStay.HIFIS_Services.HIFIS_Organizations.Name);

                            mergeConflicts.fromClientDates.Add(fromStay.DateStart.ToString("yyyy-MM-dd"));
                            mergeConflicts.fromClientDates.Add(fromStay.DateEnd.Value.ToString("yyyy-MM-dd"));
                            mergeConflicts.fromClientSPs.Add(fromStay.HIFIS_Services.HIFIS_Organizations.Name);
                        }
                    }
                }
            }

            return mergeConflicts;
        }

        /// <summary>
        /// Unlike the conflict checks, this lookup goes through the repository on the shared
        /// UnitOfWork.
        /// </summary>
        internal int GetPersonIDByClientID(int clientID) {
            DataRepository<HIFIS_Clients> drClients = new DataRepository<HIFIS_Clients>(UnitOfWork);
            return drClients.GetByID(clientID).PersonID;
        }

        /// <summary>
        /// Retrieves users that are members of given role
        /// </summary>
        internal List<UserListContract> GetUserListByRole(int pRoleID, Authentication authentication)
        {
            DataRepository<HIFIS_UserProfiles> drUsers = new DataRepository<HIFIS_UserProfiles>(UnitOfWork);

            // The role ID is compared with the profile's AccountTypeID.
            IEnumerable<HIFIS_UserProfiles> hUsers = drUsers.Get(u => u.AccountTypeID == pRoleID);
            // The sort key is the last name followed directly by the first name, with no separator
            // between them.
            hUsers = hUsers.OrderBy(u => u.UserLastName + u.UserFirstName);

            List<UserListContract> users = new List<UserListContract>();
            // The filtered, sorted profiles are loaded into a list before each one is mapped to a
            // contract holding the UserID and a "Last, First" name.
            foreach (HIFIS_UserProfiles _u in hUsers.ToList())
            {
                UserListContract user = new UserListContract();
                user.UserID = _u.UserID;
                user.UserFullName = _u.UserLastName + ", " + _u.UserFirstName;
                users.Add(user);
            }

            return users;
        }

        /// <summary>
        /// Retrieves User List
        /// </summary>
        internal List<ListItem> GetPersonIDUserList(Authentication authentication)
        {

            DataRepository<HIFIS_UserProfiles> drUsers = new DataRepository<HIFIS_UserProfiles>(UnitOfWork);

            // Has no filter, so every profile is returned whatever its organisation or active
            // flag. The item value is PersonID, not UserID.
            IEnumerable<HIFIS_UserProfiles> hUsers = drUsers.Get();
            hUsers = hUsers.OrderBy(u => u.UserLastName + u.UserFirstName);

            List<ListItem> user = new List<ListItem>();
            foreach (HIFIS_UserProfiles _u in hUsers.ToList())
            {
                ListItem listItem = new ListItem();
                listItem.Value = _u.PersonID;
                listItem.Label = _u.UserLastName + ", " + _u.UserFirstName;
                user.Add(listItem);
            }

            return user;
        }

        /// <summary>
        /// Retrieves User List
        /// </summary>
        internal List<ListItem> GetUserList(Authentication authentication)
        {

            DataRepository<HIFIS_UserProfiles> drUsers = new DataRepository<HIFIS_UserProfiles>(UnitOfWork);

            // Includes any user with a user-organisation row for the current organisation, whether
            // the user is active or not.
            IEnumerable<HIFIS_UserProfiles> hUsers = drUsers.Get(u => u.HIFIS_User_Organization.Any(w => w.OrganizationID == authentication.CurrentOrgID));
            hUsers = hUsers.OrderBy(u => u.UserLastName + u.UserFirstName);

            List<ListItem> user = new List<ListItem>();
            foreach (HIFIS_UserProfiles _u in hUsers.ToList())
            {
                ListItem listItem = new ListItem();
                listItem.Value = _u.PersonID;
                listItem.Label = _u.UserLastName + ", " + _u.UserFirstName;
                user.Add(listItem);
            }

            return user;
        }


        /// <summary>
        /// retrieves active staff users within the current cluster
        /// </summary>
        internal List<ListItem> GetActiveUsersByCluster(Authentication authentication)
        {
            // Sets the drUsers field rather than a local variable, so the repository stays on the
            // instance after this call.
            drUsers = new DataRepository<HIFIS_UserProfiles>(UnitOfWork);
            // Keeps users whose ActiveYN is "Y" and who belong to at least one organisation in the
            // current cluster. The ListItem mapping runs on the loaded list because ToList comes
            // before Select.
            List<ListItem> ret = drUsers.Get(user => user.ActiveYN.Equals("Y") && user.HIFIS_User_Organization.Any(org => org.HIFIS_Organizations.ClusterID == authentication.CurrentClusterID))
                                        .OrderBy(user => user.UserLastName + user.UserFirstName)
                                        .ToList()
                                        .Select(u => new ListItem { Value = u.PersonID, Label = u.UserLastName + ", " + u.UserFirstName })
                                        .ToList();

            return ret;
        }

        /// <summary>
        /// Get users that are currently active, within the current org
        /// </summary>
        /// <param name="authentication"></param>
        internal List<ListItem> GetActiveUsersByOrganization(Authentication authentication)
        {
            drUsers = new DataRepository<HIFIS_UserProfiles>(UnitOfWork);
            // Same as the cluster version, but it matches the user-organisation row on the current
            // organisation ID instead of on the cluster.
            List<ListItem> ret = drUsers.Get(user => user.ActiveYN.Equals("Y") && user.HIFIS_User_Organization.Any(org => org.OrganizationID == authentication.CurrentOrgID))
                                        .OrderBy(user => user.UserLastName + user.UserFirstName)
                                        .ToList()
                                        .Select(u => new ListItem { Value = u.PersonID, Label = u.UserLastName + ", " + u.UserFirstName })
                                        .ToList();

            return ret;
        }

        /// <summary>
        /// Get users that received the provided message content
        /// </summary>
        internal List<ListItem> GetMessageRecipients(int messageID, Authentication authentication)
        {

            // Lists the users with a row for this message whose profile is active, giving PersonID
            // as the value and "Last, First" as the label.
            List<ListItem> ret = drUserMessages.Get(uM => uM.MessageID == messageID && uM.HIFIS_UserProfiles.ActiveYN.Equals("Y"))
                                               .ToList()
                                               .Select(u => new ListItem { Value = u.HIFIS_UserProfiles.PersonID, Label = u.HIFIS_UserProfiles.UserLastName + ", " + u.HIFIS_UserProfiles.UserFirstName })
                                               .ToList();

            return ret;
        }



    }

}
