/*
 * Converts bulletin data between Entity Framework rows and WCF data contracts, in both directions.
 * ToWCFList builds a full bulletin contract and calls the bulletin-client overload for each linked
 * client row. The other ToWCF overloads map single related rows or lists, such as users, priority
 * types, clients and organizations. Names kept in two languages are chosen from the current
 * culture that HIFISUserCache returns for the given authentication. ToEF copies contract values
 * onto an entity the caller supplies and then passes the shared columns to BaseTableMapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EF = HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    public static class BulletinsMapper
    {
        /// <summary>
        /// Builds the complete bulletin contract. The priority type, organization and linked client
        /// rows are read through navigation properties, so the priority type and each client's
        /// person must be reachable, or the call fails.
        /// </summary>
        public static CONTRACTS.WCFContracts.DataContracts.Bulletin ToWCFList(EF.HIFIS_Bulletins pEF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new CONTRACTS.WCFContracts.DataContracts.Bulletin();
            wcf.BulletinID = pEF.BulletinID;
            wcf.BulletinPriorityTypeID = pEF.BulletinPriorityTypeID;
            // Only the exact culture "en-CA" gets the English name, and any other culture, for
            // example "fr-CA", gets the French name.
            wcf.BulletinPriorityTypeName = HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA" ? pEF.HIFIS_BulletinPriorityTypes.NameE : pEF.HIFIS_BulletinPriorityTypes.NameF;
            wcf.Subject = pEF.Subject;
            wcf.Description = pEF.Description;
            wcf.DateStart = pEF.DateStart;
            // Convert.ToDateTime turns the stored end date into the plain DateTime that the
            // contract holds.
            wcf.DateEnd = Convert.ToDateTime(pEF.DateEnd);
            wcf.OwnerOrgID = pEF.OwnerOrgID;
            // A bulletin with no loaded owning organization shows an empty name rather than null.
            wcf.OwnerOrgName = pEF.HIFIS_Organizations != null ? pEF.HIFIS_Organizations.Name : "";
            // OnBehalfOf holds the key that SharedMapper resolves to a user profile. ToEF stores
            // it back through SharedMapper.GetGUIDByPersonID, so the person ID and this key map to
            // each other in both directions.
            if (pEF.OnBehalfOf != null)
            {
                var user = SharedMapper.GetUserProfile(pEF.OnBehalfOf);
                wcf.OnBehalfOfPersonID = user.PersonID;
                // The name is shown as "Last, First", for example "Smith, Ann".
                wcf.OnBehalfOfPersonName = user.UserLastName + ", " + user.UserFirstName;
            }

            foreach (var bClient in pEF.HIFIS_Bulletins_Clients)
            {
                wcf.BulletinsClient.Add(ToWCF(bClient, authentication));
            }

            // The shared base columns are copied after the bulletin-specific fields.
            BaseTableMapper.ToWCF(wcf, pEF);
            return wcf;
        }

        /// <summary>
        /// Copies only the ID and the two name fields into a new profile, and every other profile
        /// field stays at its default.
        /// </summary>
        public static CONTRACTS.WCFContracts.DataContracts.UserProfile ToWCF(CONTRACTS.WCFContracts.DataContracts.UserProfile pEF,CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            CONTRACTS.WCFContracts.DataContracts.UserProfile wcf = new CONTRACTS.WCFContracts.DataContracts.UserProfile();
            wcf.UserID = pEF.UserID;
            wcf.UserFirstName = pEF.UserFirstName; 
            wcf.UserLastName = pEF.UserLastName;
            return wcf;
        }

        public static List<CONTRACTS.WCFContracts.DataContracts.ClientListItem> ToWCF(List<EF.HIFIS_Clients> pEF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            List<CONTRACTS.WCFContracts.DataContracts.ClientListItem> wcfList = new List<CONTRACTS.WCFContracts.DataContracts.ClientListItem>();

            // Stops after at most 1000 clients, so a list of 1500 gives the first 1000 in list
            // order.
            for (var i = 0; i < pEF.Count && i < 1000; i++)
            {
                wcfList.Add(ToWCF(pEF[i], authentication));
            }

            return wcfList;
        }

        public static CONTRACTS.WCFContracts.DataContracts.ClientListItem ToWCF(EF.HIFIS_Clients pEF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            CONTRACTS.WCFContracts.DataContracts.ClientListItem client = new CONTRACTS.WCFContracts.DataContracts.ClientListItem();

            client.ClientID = pEF.ClientID;

            //Name

            client.FullName = pEF.HIFIS_People.LastName + ", " + pEF.HIFIS_People.FirstName;
            client.Aka1 = pEF.HIFIS_People.Aka1;

            //Age

            if (pEF.HIFIS_People.DOB != null)
                client.AproximativeAge = Convert.ToInt16((DateTime.Now.Subtract((DateTime)pEF.HIFIS_People.DOB).Days / 365));
            client.FileNumber = pEF.FileNumber;

            //Gender

            client.Gender = pEF.HIFIS_People.GenderTypeID.ToString();

            return client;
        }

        public static CONTRACTS.WCFContracts.DataContracts.BulletinsUser ToWCF(EF.HIFIS_Bulletins_Users pEF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new CONTRACTS.WCFContracts.DataContracts.BulletinsUser();
            wcf.BulletinUserID = pEF.BulletinUserID;
            wcf.BulletinID = pEF.BulletinID;
            wcf.UserID = pEF.UserID;
            wcf.AcknowledgedYN = pEF.AcknowledgedYN;
            return wcf;
        }

        /// <summary>
        /// Produces a new contract holding the same four values, so the caller can change the copy
        /// without touching the source.
        /// </summary>
        public static CONTRACTS.WCFContracts.DataContracts.BulletinsUser ToWCF(CONTRACTS.WCFContracts.DataContracts.BulletinsUser pEF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new CONTRACTS.WCFContracts.DataContracts.BulletinsUser();
            wcf.BulletinUserID = pEF.BulletinUserID;
            wcf.BulletinID = pEF.BulletinID;
            wcf.UserID = pEF.UserID;
            wcf.AcknowledgedYN = pEF.AcknowledgedYN;
            return wcf;
        }

        public static CONTRACTS.WCFContracts.DataContracts.BulletinPriorityTypes ToWCF(EF.HIFIS_BulletinPriorityTypes pEF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new CONTRACTS.WCFContracts.DataContracts.BulletinPriorityTypes();
            wcf.NameE = pEF.NameE;
            wcf.NameF = pEF.NameF;
            // PersonName carries the culture-specific name, chosen the same way as in ToWCFList.
            wcf.PersonName = HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA" ? pEF.NameE : pEF.NameF;
            wcf.ActiveYN = pEF.ActiveYN;
            return wcf;
        }

        public static CONTRACTS.WCFContracts.DataContracts.BulletinsClient ToWCF(EF.HIFIS_Bulletins_Clients pEF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new CONTRACTS.WCFContracts.DataContracts.BulletinsClient();
            wcf.BulletinClientID = pEF.BulletinClientID;
            wcf.BulletinID = pEF.BulletinID;
            wcf.ClientID = pEF.ClientID;
            wcf.FirstName = pEF.HIFIS_Clients.HIFIS_People.FirstName;
            wcf.LastName = pEF.HIFIS_Clients.HIFIS_People.LastName;
            return wcf;
        }

        /// <summary>
        /// Builds a separate copy of a bulletin-client contract, with the first and last names
        /// copied as given whatever the culture.
        /// </summary>
        public static CONTRACTS.WCFContracts.DataContracts.BulletinsClient ToWCF(CONTRACTS.WCFContracts.DataContracts.BulletinsClient pEF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new CONTRACTS.WCFContracts.DataContracts.BulletinsClient();
            wcf.BulletinClientID = pEF.BulletinClientID;
            wcf.BulletinID = pEF.BulletinID;
            wcf.ClientID = pEF.ClientID;
            wcf.FirstName = HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA" ? pEF.FirstName : pEF.FirstName;
            wcf.LastName = HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA" ? pEF.LastName : pEF.LastName;
            return wcf;
        }

        public static CONTRACTS.WCFContracts.DataContracts.BulletinsOrganizations ToWCF(EF.HIFIS_BulletinsOrganizations ef, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new CONTRACTS.WCFContracts.DataContracts.BulletinsOrganizations();
            wcf.BulletinOrganizationID = ef.BulletinOrganizationID;
            wcf.OrganizationID = ef.OrganizationID;
            wcf.BulletinID = ef.BulletinID;
            // The organization name comes from BaseTableMapper.OrgName, which also receives the
            // authentication.
            wcf.OrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);
            return wcf;
        }

        public static List<CONTRACTS.WCFContracts.DataContracts.OrganizationBasic> ToWCF(List<EF.HIFIS_Organizations> ef, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            List<CONTRACTS.WCFContracts.DataContracts.OrganizationBasic> wcf = new List<CONTRACTS.WCFContracts.DataContracts.OrganizationBasic>();
            // Each organization is converted by OrganizationMapper.ToWcf, not by the
            // single-organization overload below, and the order of the input list is kept.
            wcf.AddRange(ef.Select(ob => OrganizationMapper.ToWcf(ob, authentication)));
            return wcf;
        }

        public static CONTRACTS.WCFContracts.DataContracts.OrganizationBasic ToWCF(EF.HIFIS_Organizations ef, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new CONTRACTS.WCFContracts.DataContracts.OrganizationBasic();
            wcf.OrganizationID = ef.OrganizationID;
            wcf.Name = ef.Name;
            return wcf;
        }

        /// <summary>
        /// Points the link row at the organization in the contract's NewServiceProviderID, not at
        /// OwnerOrgID.
        /// </summary>
        public static EF.HIFIS_BulletinsOrganizations ToEF(EF.HIFIS_BulletinsOrganizations ef, CONTRACTS.WCFContracts.DataContracts.Bulletin wcf, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            ef.OrganizationID = wcf.NewServiceProviderID;
            ef.BulletinID = wcf.BulletinID;
            return ef;
        }

        /// <summary>
        /// Overwrites the given entity in place and returns the same instance.
        /// </summary>
        public static EF.HIFIS_Bulletins ToEF(EF.HIFIS_Bulletins ef, CONTRACTS.WCFContracts.DataContracts.Bulletin wcf, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            ef.BulletinID = wcf.BulletinID;
            ef.BulletinPriorityTypeID = wcf.BulletinPriorityTypeID;
            ef.Subject = wcf.Subject;
            ef.Description = wcf.Description;
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateEnd;

            // Rebuilds the client link collection from ClientIDs. For example, IDs 5 and 9 become
            // two new rows, each carrying the contract's BulletinID. A null list sets the
            // collection to null, while an empty list gives an empty collection.
            ef.HIFIS_Bulletins_Clients = wcf.ClientIDs == null ? null : wcf.ClientIDs.Select(c => new EF.HIFIS_Bulletins_Clients 
            {
                ClientID = c,
                BulletinID = wcf.BulletinID
            }).ToList();

            ef.OwnerOrgID = wcf.OwnerOrgID;
            
            // A null person ID clears the on-behalf-of value instead of keeping the old one.
            if (wcf.OnBehalfOfPersonID != null)
                ef.OnBehalfOf =
                SharedMapper.GetGUIDByPersonID((int)wcf.OnBehalfOfPersonID);
            else
                ef.OnBehalfOf = null;
            
            BaseTableMapper.ToEF(ef, wcf, authentication);           
            return ef;
        }
    }
}
