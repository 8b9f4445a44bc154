/*
 * Converts Entity Framework client, client-vitals, group and group-membership records into flat
 * WCF list items (ClientListItem, FamilyList). Each list overload loops over its input and hands
 * every element to the single-record overload of the same name, so one rule set applies per
 * record. Display names for gender, status and housing go through BaseTableMapper.LanguagePicker,
 * which picks between NameE and NameF based on the Authentication passed in. The entity overloads
 * read navigation properties such as HIFIS_People and the type tables, so those must be loadable
 * when the mapper runs.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace HIFIS.DOMAIN.Mappers
{
    public class ClientListMapper
    {
        public static List<ClientListItem> ToWCF(List<HIFIS_Clients> pEF, Authentication authentication)
        {
            List<ClientListItem> pWCF = new List<ClientListItem>();
            foreach (var client in pEF)
            {
                pWCF.Add(ToWCF(client, authentication));
            }
            return pWCF;
        }
        /// <summary>
        /// Maps one client using its linked person and type rows; FullName comes out as "Last,
        /// First".
        /// </summary>
        public static ClientListItem ToWCF(HIFIS_Clients pEF, Authentication authentication)
        {
            ClientListItem pWCF = new ClientListItem();
            pWCF.ClientID = pEF.ClientID;
            pWCF.PersonID = pEF.PersonID;
            pWCF.FullName = pEF.HIFIS_People.LastName + ", " + pEF.HIFIS_People.FirstName;
            pWCF.DOB = pEF.HIFIS_People.DOB;
            pWCF.Gender = BaseTableMapper.LanguagePicker(pEF.HIFIS_People.HIFIS_GenderTypes.NameE, pEF.HIFIS_People.HIFIS_GenderTypes.NameF, authentication);
            
            // The age step below subtracts one from the year difference when the birthday, placed
            // in leap year 2000 so 29 February still parses, falls later in the year than today.
            // Example: DOB 10 Aug 1990 and today 5 Mar 2024 give 34 - 1 = 33. On the birthday
            // itself the sign is 0, so nothing is subtracted. Without a DOB, AproximativeAge keeps
            // its default.
            pWCF.Aka1 = pEF.HIFIS_People.Aka1;
            // calculate age
            if (pEF.HIFIS_People.DOB.HasValue)
            pWCF.AproximativeAge = (Int16)((DateTime.Today.Year - pEF.HIFIS_People.DOB.Value.Year) - Math.Max(0, Math.Sign(DateTime.Parse("2000-" + pEF.HIFIS_People.DOB.Value.Month.ToString()+"-" + pEF.HIFIS_People.DOB.Value.Day.ToString()).Subtract(DateTime.Parse("2000-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString())).Days)));

            pWCF.FileNumber = pEF.FileNumber;
            pWCF.Status = BaseTableMapper.LanguagePicker(pEF.HIFIS_ClientStateTypes.NameE, pEF.HIFIS_ClientStateTypes.NameF, authentication);
            pWCF.ClientHousingStatus = BaseTableMapper.LanguagePicker(pEF.HIFIS_ClientHousingStatusTypes.NameE, pEF.HIFIS_ClientHousingStatusTypes.NameF, authentication);
            // The raw state ID is sent alongside the localized Status text.
            pWCF.StatusID = pEF.ClientStateTypeID;
            return pWCF;
        }
        /// <summary>
        /// Copies type IDs as they are and makes no LanguagePicker call, so codes reach the client
        /// unresolved. hasProfilePic is copied exactly as the caller passes it.
        /// </summary>
        public static ClientListItem ToWCF(ClientVitals pEF, Authentication authentication, Boolean hasProfilePic = false)
        {
            ClientListItem pWCF = new ClientListItem();
            pWCF.ClientID = pEF.ClientID;
            pWCF.PersonID = pEF.PersonID;
            // A null MiddleName concatenates as empty and leaves a trailing space after the first
            // name.
            pWCF.FullName = pEF.LastName + ", " + pEF.FirstName + " " + pEF.MiddleName;
            pWCF.DOB = pEF.DOB;
            pWCF.GenderID = pEF.GenderTypeID;
            
            // Age uses the same birthday-in-2000 comparison as the HIFIS_Clients overload.
            pWCF.Aka1 = pEF.Aka1;
            // calculate age
            if (pEF.DOB.HasValue)
            pWCF.AproximativeAge = (Int16)((DateTime.Today.Year - pEF.DOB.Value.Year) - Math.Max(0, Math.Sign(DateTime.Parse("2000-" + pEF.DOB.Value.Month + "-" + pEF.DOB.Value.Day).Subtract(DateTime.Parse("2000-" + DateTime.Today.Month + "-" + DateTime.Today.Day)).Days)));
            pWCF.FileNumber = pEF.FileNumber;
            pWCF.HasProfilePic = hasProfilePic;
            pWCF.AboriginalIndicatorID = pEF.AboriginalIndicatorID;
            pWCF.Aka2 = pEF.Aka2;
            pWCF.VeteranStateID = pEF.VeteranStateID;
            pWCF.StatusID = pEF.ClientStateTypeID;
            pWCF.ClientHousingStatusTypeID = pEF.ClientHousingStatusTypeID;
            pWCF.ClientRacialIdentitiesTypeID = pEF.ClientRacialIdentitiesTypeID;
            pWCF.HasActiveWatchConcern = pEF.HasActiveWatchConcern;
            return pWCF;
        }

        // family lists 

        public static List<FamilyList> ToWCF(List<HIFIS_Groups> pEF, Authentication authentication)
        {
            List<FamilyList> pWCF = new List<FamilyList>();
            foreach (var group in pEF)
            {
                pWCF.Add(ToWCF(group, authentication));
            }
            return pWCF;
        }
        public static FamilyList ToWCF(HIFIS_Groups pEF, Authentication authentication)
        {
            // Membership role ID treated as head of family when searching the group's members.
            Int32 HEAD_GROUP_ROLE = 2;
            FamilyList pWCF = new FamilyList();

            // Keeps only memberships with that role whose DateEnd is null or strictly after today,
            // so a head ending today is excluded. The ?. operator yields null when no such member
            // exists.
            var theHead = pEF.HIFIS_People_Groups.Where(f => f.GroupRoleTypeID == HEAD_GROUP_ROLE && (f.DateEnd == null || f.DateEnd > DateTime.Today)).FirstOrDefault()?.HIFIS_People;
            //Filter on HOF - this leverage info that each group has only one HOF at a time.
            if(theHead != null)
            {
                pWCF.PersonID = theHead.PersonID;
                pWCF.DOB = theHead.DOB;
                pWCF.FullName = theHead.LastName + ", " + theHead.FirstName;
                pWCF.Gender = BaseTableMapper.LanguagePicker(theHead.HIFIS_GenderTypes.NameE, theHead.HIFIS_GenderTypes.NameF, authentication);
            }
            
            // Group fields are set even without a current head, leaving the person fields at their
            // defaults.
            pWCF.GroupID = pEF.GroupID;
            pWCF.FamilyCode = pEF.GroupCode;
            return pWCF;
        }
        /// <summary>
        /// Chosen over the HIFIS_Groups overload by the list's element type. Each row maps one
        /// member and their group.
        /// </summary>
        public static List<FamilyList> ToWCF(List<HIFIS_People_Groups> pEF, Authentication authentication)
        {
            List<FamilyList> pWCF = new List<FamilyList>();
            foreach (var group in pEF)
            {
                pWCF.Add(ToWCF(group, authentication));
            }
            return pWCF;
        }
        /// <summary>
        /// Either navigation may be null; the fields tied to a missing side keep their defaults.
        /// </summary>
        public static FamilyList ToWCF(HIFIS_People_Groups pEF, Authentication authentication)
        {
            FamilyList pWCF = new FamilyList();

            var thePerson = pEF.HIFIS_People;
            if (thePerson != null)
            {
                pWCF.PersonID = thePerson.PersonID;
                pWCF.DOB = thePerson.DOB;
                pWCF.FullName = thePerson.LastName + ", " + thePerson.FirstName;
                pWCF.Gender = BaseTableMapper.LanguagePicker(thePerson.HIFIS_GenderTypes.NameE, thePerson.HIFIS_GenderTypes.NameF, authentication);
            }
            var theGroup = pEF.HIFIS_Groups;
            if (theGroup != null)
            {
                // GroupID is read from the membership row, but only when the linked group is
                // present.
                pWCF.GroupID = pEF.GroupID;
                pWCF.FamilyCode = theGroup.GroupCode;
            }

            return pWCF;
        }
    }
}
