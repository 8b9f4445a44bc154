/*
 * Converts between person-related entities and their service contracts in both directions: core
 * person details, audit log entries, person addresses and person languages. Most methods copy
 * fields one by one and then pass the object and its source to BaseTableMapper.ToWCF or ToEF as
 * their last step. Culture-dependent labels are picked from the E or F columns using the culture
 * that HIFISUserCache holds for the caller's authentication. Address details are delegated to
 * AddressMapper, and list overloads map each element with the matching single-item overload.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Linq;


namespace HIFIS.DOMAIN.Mappers
{
    public static class PeopleMapper
    {
        /// <summary>
        /// Fills the given vitals object, or a new one when null is passed, so callers can reuse an
        /// instance.
        /// </summary>
        public static PeopleReadOnlyVitals ToWCF(this HIFIS_People pEF, PeopleReadOnlyVitals pWCF, Authentication authentication)
        {
            if (pWCF == null) pWCF = new PeopleReadOnlyVitals();

            pWCF.PersonID = pEF.PersonID;
            pWCF.FirstName = pEF.FirstName;
            pWCF.LastName = pEF.LastName;
            pWCF.MiddleName = pEF.MiddleName;
            pWCF.GenderID = pEF.GenderTypeID;
            pWCF.ClusterID = pEF.ClusterID;
            pWCF.Aka1 = pEF.Aka1;
            pWCF.Aka2 = pEF.Aka2;
            pWCF.DOB = pEF.DOB;
            pWCF.ActiveYN = pEF.ActiveYN;
            // Same whole-year age as in the list mapper; a missing DOB sets the age to null, so a
            // reused object keeps no earlier value.
            if (pEF.DOB.HasValue)
            {
                pWCF.AproximativeAge = (short)(DateTime.Today.Year - pEF.DOB.Value.Year - Math.Max(0, Math.Sign((DateTime.Parse("2000-" + pEF.DOB.Value.Month.ToString() + "-" + pEF.DOB.Value.Day.ToString()) - DateTime.Parse("2000-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString())).Days)));
            }
            else
            {
                pWCF.AproximativeAge = null;
            }
            // True if any identification row has type ID 18; HIFIS_PeopleIdentification must be
            // loaded.
            pWCF.HasPicture = pEF.HIFIS_PeopleIdentification.Any(d => d.IdentificationTypeID == 18);
            

            return pWCF;

        }

        public static Audit ToWCF(HIFIS_AuditLog ef, Authentication authentication)
        {
            var wcf = new Audit();
            // Assumes the audit row's user, module and message navigations are loaded; the user
            // name is "Last, First".
            wcf.UserName = ef.HIFIS_UserProfiles.UserLastName + ", " + ef.HIFIS_UserProfiles.UserFirstName;
            wcf.OrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);

            // Only the exact culture "en-CA" picks the E columns; any other culture falls back to
            // the F columns.
            if (HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA")
            {
                wcf.ModuleName = ef.HIFIS_ModuleTypes.NameE;
                wcf.Message = ef.HIFIS_AuditMessages.MessageE;
            }
            else
            {
                wcf.ModuleName = ef.HIFIS_ModuleTypes.NameF;
                wcf.Message = ef.HIFIS_AuditMessages.MessageF;
            }

            wcf.Timestamp = ef.Timestamp;
            return wcf;
        }

        /// <summary>
        /// Builds a new entity from the contract, including one role row per role, each stamped
        /// with the current time as DateStart.
        /// </summary>
        public static HIFIS_People ToEF(PeopleVitals wcf, Authentication authentication)
        {

            HIFIS_People ef = new HIFIS_People();

            ef.PersonID = wcf.PersonID;
            ef.FirstName = wcf.FirstName;
            ef.LastName = wcf.LastName;
            ef.MiddleName = wcf.MiddleName;
            ef.GenderTypeID = wcf.GenderTypeID;
            ef.Aka1 = wcf.Aka1;
            ef.Aka2 = wcf.Aka2;
            ef.DOB = wcf.DOB;
            ef.DOBDateFirmYN = BaseTableMapper.YNBoolean(wcf.DOBDateFirmYNbool);
            ef.ActiveYN = wcf.ActiveYN;
            ef.MetaDataSearch = wcf.MetaDataSearch;
            // With no roles chosen the person gets an Unassigned role row, and 15 is also appended
            // to the caller's RolesID list, so the contract changes too. RolesID must not be null,
            // as Count() would throw.
            if (wcf.RolesID.Count() == 0)
            {
                wcf.RolesID.Add(15); // setting the Unkown as role for a new person when none have been selected
                ef.HIFIS_People_PeopleRoles.Add(new HIFIS_People_PeopleRoles { PeopleRoleTypeID = (short)PeopleRoleTypes.Unassigned, PersonID = wcf.PersonID, DateStart = DateTime.Now });
            }
            else
            {
                foreach (short roleType in wcf.RolesID)
                {
                    ef.HIFIS_People_PeopleRoles.Add(new HIFIS_People_PeopleRoles { PeopleRoleTypeID = roleType, PersonID = wcf.PersonID, DateStart = DateTime.Now });
                }
            }

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Same copy onto an existing entity; role rows are appended to the ones the entity already
        /// holds rather than replacing them, so each call adds a new row per role.
        /// </summary>
        public static HIFIS_People ToEF(HIFIS_People ef, PeopleVitals wcf, Authentication authentication)
        {
            ef.PersonID = wcf.PersonID;
            ef.FirstName = wcf.FirstName;
            ef.LastName = wcf.LastName;
            ef.MiddleName = wcf.MiddleName;
            ef.GenderTypeID = wcf.GenderTypeID;
            ef.Aka1 = wcf.Aka1;
            ef.Aka2 = wcf.Aka2;
            ef.DOB = wcf.DOB;
            ef.DOBDateFirmYN = BaseTableMapper.YNBoolean(wcf.DOBDateFirmYNbool);
            ef.ActiveYN = wcf.ActiveYN;
            ef.MetaDataSearch = wcf.MetaDataSearch;

            if (wcf.RolesID.Count() == 0)
            {
                wcf.RolesID.Add(15); // setting the Unkown as role for a new person when none have been selected
                ef.HIFIS_People_PeopleRoles.Add(new HIFIS_People_PeopleRoles { PeopleRoleTypeID = (short)PeopleRoleTypes.Unassigned, PersonID = wcf.PersonID, DateStart = DateTime.Now });
            }
            else
            {
                foreach (short roleType in wcf.RolesID)
                {
                    ef.HIFIS_People_PeopleRoles.Add(new HIFIS_People_PeopleRoles { PeopleRoleTypeID = roleType, PersonID = wcf.PersonID, DateStart = DateTime.Now });
                }

            }

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// A null entity yields an empty PeopleVitals rather than null.
        /// </summary>
        public static PeopleVitals ToWCF(this HIFIS_People pEF)
        {
            PeopleVitals wcf = new PeopleVitals();

            if (pEF != null)
            {
                wcf.PersonID = pEF.PersonID;
                wcf.FirstName = pEF.FirstName;
                wcf.LastName = pEF.LastName;
                wcf.MiddleName = pEF.MiddleName;
                wcf.GenderTypeID = pEF.GenderTypeID;
                wcf.Aka1 = pEF.Aka1;
                wcf.Aka2 = pEF.Aka2;
                wcf.DOB = pEF.DOB;
                // The stored Y/N flag is turned back into the contract's bool by
                // BaseTableMapper.YNBoolean.
                wcf.DOBDateFirmYNbool = BaseTableMapper.YNBoolean(pEF.DOBDateFirmYN);
                if (pEF.DOB.HasValue)
                {
                    wcf.AproximativeAge = (short)(DateTime.Today.Year - pEF.DOB.Value.Year - Math.Max(0, Math.Sign((DateTime.Parse("2000-" + pEF.DOB.Value.Month.ToString() + "-" + pEF.DOB.Value.Day.ToString()) - DateTime.Parse("2000-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString())).Days)));
                }
                else
                {
                    wcf.AproximativeAge = null;
                }
                wcf.ActiveYN = pEF.ActiveYN;
                BaseTableMapper.ToWCF(wcf, pEF);
            }
            return wcf;
        }

        public static List<PeopleVitals> ToWCF(IEnumerable<HIFIS_People> pEF)
        {
            var wcf = new List<PeopleVitals>();

            foreach (var p in pEF)
            {
                wcf.Add(ToWCF(p));
            }

            return wcf;
        }

        #region "People_Addresses"

        /// <summary>
        /// A null collection maps to null, not to an empty list.
        /// </summary>
        public static List<PeopleAddress> ToWCF(ICollection<HIFIS_People_Addresses> efs, Authentication authentication) => efs == null ? null : efs.Select(ef => ToWCF(ef, authentication)).ToList();

        public static PeopleAddress ToWCF(this HIFIS_People_Addresses ef, Authentication authentication)
        {
            // The nested address is mapped only when loaded; otherwise Address stays null while
            // AddressID is still copied.
            var wcf = new PeopleAddress
            {
                Address = ef.HIFIS_Addresses == null ? null : AddressMapper.ToWCF(ef.HIFIS_Addresses, authentication),
                AddressID = ef.AddressID,
                DateEnd = ef.DateEnd,
                DateStart = ef.DateStart,
                PeopleAddressID = ef.PeopleAddressID,
                PersonID = ef.PersonID
            };

            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Updates an existing row in place; AddressID and PeopleAddressID are not copied, so the
        /// entity keeps its own keys.
        /// </summary>
        public static HIFIS_People_Addresses ToEF(PeopleAddress wcf, ref HIFIS_People_Addresses ef, Authentication authentication)
        {
            ef.DateEnd = wcf.DateEnd;
            ef.DateStart = wcf.DateStart;
            ef.PersonID = wcf.PersonID;

            // The navigation is copied to a local because C# can't pass a property by ref;
            // AddressMapper.ToEF then works on that local.
            var efAddress = ef.HIFIS_Addresses;
            AddressMapper.ToEF(wcf.Address, ref efAddress, authentication);

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Builds a new row with its keys and, when the contract has one, a new address entity; a
        /// null contract address leaves HIFIS_Addresses null.
        /// </summary>
        public static HIFIS_People_Addresses ToEF(this PeopleAddress wcf, Authentication authentication)
        {
            var ef = new HIFIS_People_Addresses
            {
                AddressID = wcf.AddressID,
                PeopleAddressID = wcf.PeopleAddressID,
                DateEnd = wcf.DateEnd,
                DateStart = wcf.DateStart,
                PersonID = wcf.PersonID,
                HIFIS_Addresses = wcf.Address == null ? null : AddressMapper.ToEF(wcf.Address, authentication)
            };

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        #endregion

        #region "People_Languages"

        internal static PeopleLanguages ToWCF(List<HIFIS_People_Languages> pEF, PeopleLanguages pWCF, Authentication authentication)
        {
            // The Languages list is replaced on each call, and every entry is mapped into a fresh
            // PeopleLanguage.
            pWCF.Languages = new List<PeopleLanguage>();
            foreach (HIFIS_People_Languages p in pEF)
            {
                pWCF.Languages.Add(ToWCF(p, new PeopleLanguage(), authentication));
            }

            return pWCF;
        }

        internal static PeopleLanguage ToWCF(this HIFIS_People_Languages pEF, PeopleLanguage pWCF, Authentication authentication)
        {
            pWCF.PersonID = pEF.PersonID;
            pWCF.PersonLanguageID = pEF.PeopleLanguageID;
            pWCF.LanguageID = pEF.LanguageID;
            pWCF.LanguageUsageTypeID = pEF.LanguageUsageTypeID;

            // E names are the default and are swapped for F names only when the culture is exactly
            // "fr-CA", the reverse of the audit mapping above.
            pWCF.LanguageUsageType = pEF.HIFIS_LanguageUsageTypes.NameE;
            pWCF.Language = pEF.HIFIS_LanguageTypes.NameE;
            if (HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "fr-CA")
            {
                pWCF.LanguageUsageType = pEF.HIFIS_LanguageUsageTypes.NameF;
                pWCF.Language = pEF.HIFIS_LanguageTypes.NameF;
            }

            pWCF.IsLanguageOfService = BaseTableMapper.YNBoolean(pEF.LanguageOfServiceYN);
            BaseTableMapper.ToWCF(pWCF, pEF);
            return pWCF;
        }

        /// <summary>
        /// Writes onto the given entity; the row ID is not copied, so the entity's own
        /// PeopleLanguageID is kept.
        /// </summary>
        internal static HIFIS_People_Languages ToEF(HIFIS_People_Languages pEF, PeopleLanguage pWCF, Authentication authentication)
        {
            pEF.PersonID = pWCF.PersonID;
            pEF.LanguageID = pWCF.LanguageID;
            pEF.LanguageUsageTypeID = pWCF.LanguageUsageTypeID;
            pEF.LanguageOfServiceYN = BaseTableMapper.YNBoolean(pWCF.IsLanguageOfService);
            BaseTableMapper.ToEF(pEF, pWCF, authentication);
            return pEF;
        }

        #endregion
    }
}
