using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class ClientFamilyBusinessRules : ClientBusinessRules
    {
        // SP METHOD: FindPotentialFamilies - method to search the open families (by the name of their head or by family code)
        // that the client or person is not already a member of
        internal FamilySearchList FindPotentialFamilies(int pID, string pSearchString, string section, Authentication authentication)
        {
            //Create results
            FamilySearchList results = new FamilySearchList();

            //Convert ID to person ID as needed
            int personID = 0;
            // "people" means pID is already a person ID. Any other section treats pID as a client
            // ID and resolves its person.
            if (section == "people")
            {
                personID = pID;
            }
            else
            {
                HIFIS_Clients client = GetClient(pID);
                personID = client.PersonID;
            }

            //Avoid null searches
            if (string.IsNullOrEmpty(pSearchString))
            {
                pSearchString = string.Empty;
            }
            // Lower-casing matches the ToLower applied to each column below. An empty search
            // string is contained in every value, so an empty search returns every open family the
            // person is not in.
            pSearchString = pSearchString.ToLower();

            //Open families the person is not a current member of, with their members and the client file of their head
            IQueryable<HIFIS_Groups> query = drGroups.Get(g => g.GroupTypeID == (short)GroupTypes.Family
                && (g.DateEnd == null || g.DateEnd > DateTime.Today)
                && !g.HIFIS_People_Groups.Any(pg => pg.PersonID == personID && (pg.DateEnd == null || pg.DateEnd > DateTime.Today)),
                null, "HIFIS_People.HIFIS_Clients,HIFIS_People_Groups.HIFIS_People.HIFIS_GenderTypes");

            //Search on the family head and the family code
            query = query.Where(g => g.HIFIS_People.LastName.ToLower().Contains(pSearchString) || g.HIFIS_People.FirstName.ToLower().Contains(pSearchString)
                || (!string.IsNullOrEmpty(g.HIFIS_People.MiddleName) && g.HIFIS_People.MiddleName.ToLower().Contains(pSearchString))
                || (!string.IsNullOrEmpty(g.HIFIS_People.Aka1) && g.HIFIS_People.Aka1.ToLower().Contains(pSearchString))
                || (!string.IsNullOrEmpty(g.HIFIS_People.Aka2) && g.HIFIS_People.Aka2.ToLower().Contains(pSearchString))
                || (!string.IsNullOrEmpty(g.GroupCode) && g.GroupCode.ToLower().Contains(pSearchString)))
                .OrderBy(g => g.HIFIS_People.LastName).ThenBy(g => g.HIFIS_People.FirstName);

            // Materialized once, so the index loop below walks the same list that was mapped.
            List<HIFIS_Groups> families = query.ToList();

            //Convert to a WCF list, with the client file of the family head
            results.SelectedFamilies = PeopleListMapper.ToWCF(families, authentication);
            for (int i = 0; i < families.Count; i++)
            {
                // Pairs each mapped row with its family by index, so PeopleListMapper.ToWCF must
                // return exactly one row per family, in the same order. A family head with no
                // client file gets ClientID 0.
                results.SelectedFamilies[i].ClientID = families[i].HIFIS_People.HIFIS_Clients.Select(c => c.ClientID).FirstOrDefault();
            }

            //Set total found
            results.TotalRowsFound = results.SelectedFamilies.Count;

            //Return search results
            return results;
        }
    }
}
