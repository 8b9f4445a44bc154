/*
 * Looks up client and person records and maps them into read-only vitals contracts through
 * ClientMapper, with most single-client lookups limited to the caller's current cluster. Also
 * resolves family heads, builds a text status for a client's current stay, returns filtered audit
 * activity, finds a property's start offset in a packed property string, lists active racial
 * identity types, and runs stored procedures that check client state or update housing status.
 * Every repository is created in the constructor on the unit of work given to the base class.
 * ClientCountryBusinessRules derives from this class and reuses its client lookup and client
 * repository.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using NLog;
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Runtime.Caching;
using System.Text.RegularExpressions;
using WCF = HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.TWOFACTOR.AUTH;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class ClientBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Repositories used by this class and its subclasses; protected so derived rules such as
        /// ClientCountryBusinessRules can update through them.
        /// </summary>
        protected DataRepository<HIFIS_People> drPeople;
        protected DataRepository<HIFIS_Clients> drClients;
        protected DataRepository<HIFIS_ClientHistoryChanges> drClientHistory;
        protected DataRepository<HIFIS_Groups> drGroups;
        protected DataRepository<HIFIS_People_Groups> drPeopleGroups;
        protected DataRepository<HIFIS_Client_Services> drClientServices;
        protected DataRepository<HIFIS_PeopleIdentification> drID;
        protected DataRepository<HIFIS_IndianStatus> drIndianStatus;
        protected DataRepository<HIFIS_ClientRacialIdentityTypes> drRacialIdentityTypes;
        protected DataRepository<HIFIS_Client_RacialIdentities> drRacialIdentities;

        /// <summary>
        /// Each repository is built on the same UnitOfWork instance that the base class receives.
        /// </summary>
        public ClientBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drPeople = new DataRepository<HIFIS_People>(UnitOfWork);
            drClients = new DataRepository<HIFIS_Clients>(UnitOfWork);
            drClientHistory = new DataRepository<HIFIS_ClientHistoryChanges>(UnitOfWork);
            drGroups = new DataRepository<HIFIS_Groups>(UnitOfWork);
            drPeopleGroups = new DataRepository<HIFIS_People_Groups>(UnitOfWork);
            drClientServices = new DataRepository<HIFIS_Client_Services>(UnitOfWork);
            drID = new DataRepository<HIFIS_PeopleIdentification>(UnitOfWork);
            drIndianStatus = new DataRepository<HIFIS_IndianStatus>(UnitOfWork);
            drRacialIdentityTypes = new DataRepository<HIFIS_ClientRacialIdentityTypes>(UnitOfWork);
            drRacialIdentities = new DataRepository<HIFIS_Client_RacialIdentities>(UnitOfWork);
        }

        internal WCF.ClientReadOnlyVitals GetROVFromFileNumber(string fileNumber, Authentication authentication)
        {
            // Only the cluster is checked here, so if a file number is shared, the first matching
            // client is returned; IsMultipleClientsWithFileNumber detects that case.
            HIFIS_Clients clients = drClients.Get(f => f.FileNumber == fileNumber && f.HIFIS_People.ClusterID == authentication.CurrentClusterID).FirstOrDefault();
            if (clients == null)
                return null;

            return ClientMapper.ToWCF(clients, authentication);
        }

        public WCF.ClientReadOnlyVitals GetROVByPersonID(int PersonID, Authentication authentication)
        {
            HIFIS_Clients clients = drClients.Get(p => p.PersonID == PersonID && p.HIFIS_People.ClusterID == authentication.CurrentClusterID).FirstOrDefault();
            if (clients == null)
                return null;

            return ClientMapper.ToWCF(clients, authentication);
        }

        internal List<WCF.ClientReadOnlyVitals> GetROVFromClientIDList(List<int> clientIDs, Authentication authentication)
        {
            DataRepository<HIFIS_Clients> drClients = new DataRepository<HIFIS_Clients>(UnitOfWork);
            // Contains is applied to the query, so only the listed IDs are fetched, and this
            // lookup does not filter by cluster. ToList runs the query first, so
            // ClientMapper.ToWCF runs in memory on each loaded entity.
            List<WCF.ClientReadOnlyVitals> list = drClients.Get(c => clientIDs.Contains(c.ClientID)).ToList()
                .Select(client => ClientMapper.ToWCF(client, authentication)).ToList();
            return list;
        }

        public List<int> GetClientIDListFromPersonIDList(List<int> personIDList, Authentication authentication)
        {
            // Each person ID costs one lookup through GetROVByPersonID. Persons with no client in
            // the current cluster are skipped, so the result can be shorter than the input and
            // positions need not line up.
            List<int> retVal = new List<int>();
            foreach (int ID in personIDList)
            {
                WCF.ClientReadOnlyVitals rov = GetROVByPersonID(ID, authentication);
                if (rov != null)
                {
                    retVal.Add(rov.ClientID);
                }
            }
            return retVal;
        }

        public bool IsMultipleClientsWithFileNumber(string fileNumber, Authentication authentication)
        {
            // Counts matching clients in the current cluster; for example, two clients sharing the
            // file number give a count of 2, which returns true.
            int clientCount =  drClients.Get(f => f.FileNumber == fileNumber && f.HIFIS_People.ClusterID == authentication.CurrentClusterID).Count();
            if (clientCount > 1)
                return true;
			return false;
		}

        internal HIFIS_Clients GetClient(int pClientID)
        {
            return drClients.Get(f => f.ClientID == pClientID).FirstOrDefault();
        }

		internal HIFIS_People GetPerson(int pPersonID)
		{
			return drPeople.Get(f => f.PersonID == pPersonID).FirstOrDefault();
		}

        internal HIFIS_People GetFamilyHead(HIFIS_People person)
        {
            return GetFamilyHead(person.PersonID);
        }

        /// <summary>
        /// The head of the current family of the person, or the person when in no family.
        /// </summary>
        internal HIFIS_People GetFamilyHead(int personID)
        {
            // A membership counts only if it has not ended, meaning DateEnd is null or after
            // today, and the group is a Family group that has also not ended. If several such
            // groups match, the first one returned by the query is used.
            HIFIS_Groups family = drPeopleGroups.Get(f => f.PersonID == personID && (f.DateEnd == null || f.DateEnd > DateTime.Today)
                && f.HIFIS_Groups.GroupTypeID == (short)GroupTypes.Family && (f.HIFIS_Groups.DateEnd == null || f.HIFIS_Groups.DateEnd > DateTime.Today))
                .Select(f => f.HIFIS_Groups).FirstOrDefault();
            // When no active family exists, the person's own record is loaded, so a person outside
            // any family is their own head.
            return GetPerson(family != null ? family.GroupHeadPersonID : personID);
        }

        public WCF.ClientReadOnlyVitals GetReadOnlyVitals(int pClientID, Authentication authentication)
        {
            return ClientMapper.ToWCF(GetClient(pClientID), authentication);
        }

        public WCF.ClientReadOnlyVitals GetReadOnlyVitals(HIFIS_Clients pClient, Authentication authentication)
        {
            return ClientMapper.ToWCF(pClient, authentication);
        }

        internal string GetStaysCurrentStatus(int pClientID, Authentication authentication)
        {
            // A single space is returned when the client has no open stay service or that service
            // has no stay.
            string displayMessage = " ";
            // The open services of service type 1 for this client, where the service's DateEnd is
            // null.
            List<HIFIS_Client_Services> clientCurrentStays = drClientServices.Get(f => f.ClientID == pClientID
                && f.HIFIS_Services.DateEnd == null
                && f.HIFIS_Services.ServiceTypeID == 1).ToList();

            if (clientCurrentStays.Count != 0)
            {
                // Uses the last open service and the last stay on it, in whatever order the
                // collections are loaded.
                HIFIS_Stays cStay = clientCurrentStays.LastOrDefault().HIFIS_Services.HIFIS_Stays.LastOrDefault();
                if (cStay != null)
                {
                    // The highest history ID is taken as the most recent room and bed assignment.
                    var lastRoomBedsHistory = cStay.HIFIS_StaysRoomBedsHistory.OrderByDescending(h => h.StaysRoomBedsHistoryID).FirstOrDefault();
                    //if the stay org has set display status to private and is not viewed within the context of that org
                    if (cStay.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "Y" && cStay.HIFIS_Services.HIFIS_Organizations.OrganizationID != authentication.CurrentOrgID)
                    {
                        displayMessage = HIFIS.ENUMS.Labels.Labels.Private;
                    }
                    else
                    {
                        // The result takes the form "<org name>- RoomName [BedName]", using the
                        // organization of the room, not the organization of the service.
                        displayMessage = BaseTableMapper.OrgName(lastRoomBedsHistory.HIFIS_Rooms.HIFIS_Organizations, authentication);
                        displayMessage += "- " + lastRoomBedsHistory.HIFIS_Rooms.RoomName + " [" + lastRoomBedsHistory.HIFIS_Beds.BedName + "]";
                    }
                }
            }

            return displayMessage;
        }

        public int GetProfilePropertyStart(string propertyNames, string propertyName)
        {
            // propertyNames is read as "name:letters:start:length" entries. For example, with
            // "FirstName:S:0:5LastName:S:5:8" and "LastName", the lowercased input matches
            // "lastname:s:5:8". The second pattern then picks "5:8", and the number before the
            // colon, 5, is returned. If the name is not found, the method returns -1.
            string regular = propertyName.ToLower() + "\\:[A-Za-z]*\\:\\d{1,3}\\:\\d{1,3}";
            Regex r = new Regex(regular);


            Match match = r.Match(propertyNames.ToLower());
            if (match.Success)
            {
                string matchString = match.Groups[0].Value;
                //This part isn't done well but we need to get the character count
                regular = "\\d{1,3}\\:\\d{1,3}";
                r = new Regex(regular);
                match = r.Match(matchString);

                int start = int.Parse(match.Groups[0].Value.Split(':')[0]);
                return start;
            }
            return -1;
        }

        internal void CheckClientState(UnAuthenticatedAppToken key, int? clientId)
        {
            // Passes the client ID to the stored procedure as given; the key parameter takes no
            // part in the call.
            UnitOfWork.GetDataContext().sp_CheckClientState(clientId);
        }

        internal void UpdateAllClientHousingHistorical(WCF.UnAuthenticatedAppToken key)
        {
            // A null client ID with false covers all clients in historical mode. The single-client
            // method below passes an ID, and the two Active methods pass true.
            UnitOfWork.GetDataContext().sp_UpdateClientHousingStatus(null, false);
        }

        internal void UpdateClientHousingHistorical(int ClientID, Authentication authentication)
        {
            UnitOfWork.GetDataContext().sp_UpdateClientHousingStatus(ClientID, false);
        }

        internal void UpdateAllClientHousingActive(WCF.UnAuthenticatedAppToken key)
        {
            UnitOfWork.GetDataContext().sp_UpdateClientHousingStatus(null, true);
        }

        internal void UpdateClientHousingActive(int ClientID, Authentication authentication)
        {
            UnitOfWork.GetDataContext().sp_UpdateClientHousingStatus(ClientID, true);
        }

        internal List<Audit> GetClientActivityLog(int id, Authentication authentication, AuditFilter filters)
        {
            DataRepository<HIFIS_AuditLog> drAuditLog = new DataRepository<HIFIS_AuditLog>(UnitOfWork);
            // applyFilters narrows the query in the database, then ToList loads the rows and each
            // one is mapped in memory.
            List<Audit> list = applyFilters(drAuditLog.Get(c => c.ClientID == id), filters).ToList()
                .Select(ef => ClientMapper.ToWCF(ef, authentication)).ToList();
            return list;
        }

        private IQueryable<HIFIS_AuditLog> applyFilters(IQueryable<HIFIS_AuditLog> query, AuditFilter filters)
        {
            // Activity add and activity delete entries are always excluded, even when no filters
            // are supplied.
            query = query.Where(s =>
            s.AuditMessageID != (int)AuditMessageTypes.ActivityAdd &&
            s.AuditMessageID != (int)AuditMessageTypes.ActivityDelete);

            if (filters == null) return query;

            if (filters.OrganizationID != null)
            {
                // Keeps entries from organizations that are not private, plus entries from the
                // filter's organization even if it is private.
                query = query.Where(c =>
                    c.HIFIS_Organizations.PrivacyYN == "N" ||
                    c.HIFIS_Organizations.OrganizationID == filters.OrganizationID);
            }

            if (filters.DaysPast != null)
            {
                // A DaysPast of 0 sets no lower bound. With 7, only entries from the last seven
                // days up to now are kept. Entries with timestamps in the future are excluded
                // either way.
                DateTime oldestDate = filters.DaysPast == 0 ? DateTime.MinValue : DateTime.Now.Subtract(TimeSpan.FromDays((double)filters.DaysPast));

                query = query.Where(d =>
                d.Timestamp <= DateTime.Now &&
                d.Timestamp >= oldestDate)
                    .OrderByDescending(d => d.Timestamp);
            }
            return query;
        }

        public List<ListItem> GetClientRacialIdentitiesList(Authentication authentication)
        {
            // Inactive types are excluded, and sorting by NameE happens in memory after the rows
            // are loaded.
            var rt = drRacialIdentityTypes.Get(f => f.ActiveYN.Equals("Y")).ToList()
                .OrderBy(f => f.NameE);
            List<ListItem> retVal = new List<ListItem>();
            retVal.AddRange(rt.Select(ef => SharedMapper.ToWCF(ef, authentication)));
            return retVal;
        }
    }
}
