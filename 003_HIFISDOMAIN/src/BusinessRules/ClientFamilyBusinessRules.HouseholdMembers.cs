/*
 * Builds the lists of people who share a household group with a given person or client, for pick
 * lists and family views. One method resolves a person ID, takes that person's group members and
 * turns each into a ListItem keyed by client ID. The other gathers members from every group of the
 * client, puts the client first, then adds only members who pass the state and consent checks.
 */
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using ClientStateType = HIFIS.ENUMS.CommonClasses.ClientStateTypes;
using ConsentType = HIFIS.ENUMS.CommonClasses.ConsentTypes;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class ClientFamilyBusinessRules : ClientBusinessRules
    {
        internal List<ListItem> GetClientMembersInHouseholdListClientIDs(int pID, int clientID,
            Authentication authentication)
        {
            var drClients = new DataRepository<HIFIS_Clients>(UnitOfWork);
            // A clientID of 0 means pID is already the person ID; otherwise Single() requires
            // exactly one client row with that ID and throws if there are none or several.
            var personID = clientID == 0
                ? pID
                : drClients.Get(p => p.ClientID == clientID).Single().PersonID;
            var persons = GetClientGroupMembers(personID, authentication);
            var members = new List<ListItem>();
            foreach (var person in persons)
            {
                members.Add(new ListItem
                {
                    Value = (GetClientByPersonID(person.HIFIS_People.PersonID)).ClientID,
                    Label = person.HIFIS_People.FirstName + ", " + person.HIFIS_People.LastName
                });
            }
            return members;
        }

   
        public List<ClientVitals> GetClientWithFamily(int clientID, Authentication authentication)
        {
            var drClients = new DataRepository<HIFIS_Clients>(UnitOfWork);
            var drGroups = new DataRepository<HIFIS_People_Groups>(UnitOfWork);
            var drGroupDetails = new DataRepository<HIFIS_Groups>(UnitOfWork);
            var personID = drClients.Get().Where(c => c.ClientID == clientID)
                .Select(c => new { c.PersonID}).FirstOrDefault().PersonID;
            var groupIDs = GetMultipleGroupIDs(personID, authentication);
            var groupPeoples = new List<HIFIS_People_Groups>();
            // With no group IDs the result is empty, so the requested client is not returned
            // either.
            if (groupIDs == null)
            {
                return new List<ClientVitals>();
            }
          
            foreach (var id in groupIDs)
            {
                // The first group's members become the list and later groups are appended, so a
                // person in two shared groups appears twice.
                if (Helper.IsEmptyOrNull(groupPeoples))
                {
                    groupPeoples = GetFamilyMembersInHousehold(id, personID, authentication);
                }
                else
                {
                    groupPeoples.AddRange(GetFamilyMembersInHousehold(id, personID, authentication));
                }
               
            }
            
            var clientVitals = new List<ClientVitals>();
            var clientPersonID = drClients.Get().Where(c => (c.ClientID == clientID)).Select(c => c.PersonID);
            var clientDetails = drPeople.Get().Where(p => p.PersonID == clientPersonID.FirstOrDefault())
                .Select(p => new { p.FirstName, p.MiddleName, p.LastName, p.DOB });

            // The requested client always goes first and skips the state and consent checks that
            // apply to members.
            var clientVital = new ClientVitals
            {
                ClientID = clientID,
                FirstName = clientDetails.FirstOrDefault().FirstName,
                MiddleName = clientDetails.FirstOrDefault().MiddleName,
                LastName = clientDetails.FirstOrDefault().LastName,
                DOB = clientDetails.FirstOrDefault().DOB
            };
            clientVitals.Add(clientVital);
            foreach (HIFIS_People_Groups person in groupPeoples)
            {
                var client = drClients.Get().Where(c => c.PersonID == person.PersonID)
                    .Select(c => new { c.ClientID,
                        c.HIFIS_People.FirstName,
                        c.HIFIS_People.MiddleName,
                        c.HIFIS_People.LastName,
                        c.HIFIS_People.DOB,
                        c.ClientStateTypeID,
                        c.HIFIS_Consent});
                // Only members whose client state is Active or Historical are considered.
                if (client.FirstOrDefault().ClientStateTypeID == (short) ClientStateType.Active ||
                    client.FirstOrDefault().ClientStateTypeID == (short)ClientStateType.Historical)
                {
                   
                    // A member is added when consent is not enforced, or when it is enforced and
                    // the member has a Client consent record, or when the member has no consent
                    // records of any other type, whatever the setting.
                    if ((authentication.AppSettings.EnforceConsent() && client.FirstOrDefault().HIFIS_Consent.Count(s => s.ConsentTypeID == (short)ConsentType.Client) > 0)
                        || client.FirstOrDefault().HIFIS_Consent.Count(s => s.ConsentTypeID != (short)ConsentType.Client) == 0
                        || !authentication.AppSettings.EnforceConsent())
                    {
                        var clientConsent = new ClientVitals
                        {
                            ClientID = client.FirstOrDefault().ClientID,
                            FirstName = client.FirstOrDefault().FirstName,
                            MiddleName = client.FirstOrDefault().MiddleName,
                            LastName = client.FirstOrDefault().LastName,
                            DOB = client.FirstOrDefault().DOB
                        };
                        clientVitals.Add(clientConsent);
                    }
                    
                }
            
           
            }

            // The list is the client followed by qualifying members, in group order.
            return clientVitals;
        }
    }
}
