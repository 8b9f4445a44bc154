/*
 * Flattens person and family entities into the list contracts used for listings, with names built
 * as "Last, First". Each list overload loops over its input and calls the single-item overload for
 * its element type, so order is kept and an empty list gives an empty result. Gender labels go
 * through BaseTableMapper.LanguagePicker with the caller's authentication. Related rows such as
 * gender and role types are read through navigation properties, which must be loaded when these
 * methods run.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public class PeopleListMapper
    {
        public static List<PeopleListItem> ToWCF(List<HIFIS_People> pEF, Authentication authentication)
        {
            var wcf = new List<PeopleListItem>();
            foreach(var ef in pEF)
            {
                wcf.Add(ToWCF(ef, authentication));
            }

            return wcf;
        }

        /// <summary>
        /// Lighter shape for drop-downs: the person ID becomes the value and "Last, First" the
        /// label; authentication is not used.
        /// </summary>
        public static ListItem ToWCFList(HIFIS_People ef, Authentication authentication)
        {
            var wcf = new ListItem {
                Value = ef.PersonID,
                Label = ef.LastName + ", " + ef.FirstName 
            };

            return wcf;
        }

        public static PeopleListItem ToWCF(HIFIS_People pEF, Authentication authentication)
        {
            PeopleListItem pWCF = new PeopleListItem();
            pWCF.PersonID = pEF.PersonID;
            // A person may have no user profile; when there are several, only the first one's
            // UserID is taken, otherwise UserID keeps its default.
            if(pEF.HIFIS_UserProfiles != null)
            {
                if(pEF.HIFIS_UserProfiles.Count > 0)
                {
                    pWCF.UserID = pEF.HIFIS_UserProfiles.FirstOrDefault().UserID;
                }
            }
            pWCF.FullName = pEF.LastName + ", " + pEF.FirstName;
            pWCF.DOB = pEF.DOB;
            pWCF.Gender = BaseTableMapper.LanguagePicker(pEF.HIFIS_GenderTypes.NameE, pEF.HIFIS_GenderTypes.NameF, authentication);
            pWCF.Aka1 = pEF.Aka1;
            pWCF.ActiveYN = pEF.ActiveYN;
            if (pEF.DOB.HasValue)
            {
                // Whole-year age: the year difference, minus one while this year's birthday is
                // still ahead. Both month/day pairs are parsed in year 2000, a leap year, so a
                // birthday on day 29 of month 2 still parses. Example: born 34 years ago on month
                // 8 day 15, today month 3 day 10: the day gap is positive, Sign gives 1, so 34 − 1
                // = 33; on the birthday itself the gap is 0 and the age stays 34.
                pWCF.AproximativeAge = (short)(DateTime.Today.Year - pEF.DOB.Value.Year - Math.Max(0, Math.Sign((DateTime.Parse("2000-" + pEF.DOB.Value.Month.ToString() + "-" + pEF.DOB.Value.Day.ToString()) - DateTime.Parse("2000-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString())).Days)));
            }
            // Only roles whose role type is flagged "Y" as active are listed, and only their role
            // type IDs are kept.
            pWCF.RolesID = pEF.HIFIS_People_PeopleRoles.Where(p => p.HIFIS_PeopleRoleTypes.ActiveYN.Equals("Y")).Select(p => p.PeopleRoleTypeID).ToList();
            return pWCF;
        }

        /// <summary>
        /// Same list item built from PeopleVitals, with the same age rule: gender is passed as an
        /// ID rather than a label, and RolesID is taken as given, without filtering.
        /// </summary>
        public static PeopleListItem ToWCF(PeopleVitals pEF, Authentication authentication)
        {
            PeopleListItem wcf = new PeopleListItem();
            wcf.PersonID = pEF.PersonID;
            wcf.FullName = pEF.LastName + ", " + pEF.FirstName;
            wcf.DOB = pEF.DOB;
            wcf.GenderID = pEF.GenderTypeID;
            wcf.Aka1 = pEF.Aka1;
            if (pEF.DOB.HasValue)
            {
                wcf.AproximativeAge = (short)(DateTime.Today.Year - pEF.DOB.Value.Year - Math.Max(0, Math.Sign((DateTime.Parse("2000-" + pEF.DOB.Value.Month.ToString() + "-" + pEF.DOB.Value.Day.ToString()) - DateTime.Parse("2000-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString())).Days)));
            }
            wcf.ActiveYN = pEF.ActiveYN;
            wcf.RolesID = pEF.RolesID;

            return wcf;
        }
        
        public static List<FamilyList> ToWCF(List<HIFIS_Groups> pEF, Authentication authentication)
        {
            var wcf = new List<FamilyList>();
            foreach (var ef in pEF)
            {
                wcf.Add(ToWCF(ef, authentication));
            }

            return wcf;
        }

        public static FamilyList ToWCF(HIFIS_Groups pEF, Authentication authentication)
        {
            const int groupRoleTypeID = 2;

            var wcf = new FamilyList();

            //get head of family
            HIFIS_People person = pEF.HIFIS_People_Groups.Where(
                f => f.GroupRoleTypeID == groupRoleTypeID && (f.DateEnd == null || f.DateEnd > DateTime.Today)
            ).FirstOrDefault()?.HIFIS_People;
            // When no membership has role 2 with an end date that is unset or still after today,
            // the person fields stay default and only GroupID and FamilyCode are filled; when
            // several match, the first in collection order wins.
            if (person != null)
            {
                wcf.PersonID = person.PersonID;
                wcf.DOB = person.DOB;
                wcf.FullName = person.LastName + ", " + person.FirstName;
                wcf.Gender = BaseTableMapper.LanguagePicker(person.HIFIS_GenderTypes.NameE, person.HIFIS_GenderTypes.NameF, authentication);
            }

            wcf.GroupID = pEF.GroupID;
            wcf.FamilyCode = pEF.GroupCode;

            return wcf;
        }

        public static List<FamilyList> ToWCF(List<HIFIS_People_Groups> pEF, Authentication authentication)
        {
            var wcf = new List<FamilyList>();
            foreach (var ef in pEF)
            {
                wcf.Add(ToWCF(ef, authentication));
            }

            return wcf;
        }

        /// <summary>
        /// Maps one membership row; each part is filled only if its navigation entity is present,
        /// so GroupID stays default when HIFIS_Groups is not loaded even though the row holds it.
        /// </summary>
        public static FamilyList ToWCF(HIFIS_People_Groups pEF, Authentication authentication)
        {
            var wcf = new FamilyList();

            HIFIS_People person = pEF.HIFIS_People;
            if (person != null)
            {
                wcf.PersonID = person.PersonID;
                wcf.DOB = person.DOB;
                wcf.FullName = person.LastName + ", " + person.FirstName;
                wcf.Gender = BaseTableMapper.LanguagePicker(person.HIFIS_GenderTypes.NameE, person.HIFIS_GenderTypes.NameF, authentication);
            }

            HIFIS_Groups group = pEF.HIFIS_Groups;
            if (group != null)
            {
                wcf.GroupID = pEF.GroupID;
                wcf.FamilyCode = group.GroupCode;
            }

            return wcf;
        }
    }
}
