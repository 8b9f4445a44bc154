/*
 * Converts between Entity Framework entities and WCF contracts for addresses, houses, digital
 * contacts and many lookup tables. Lookup rows become `ListItem` value/label pairs. The label is
 * usually picked from the English or French name by `BaseTableMapper.LanguagePicker` according to
 * `authentication`. Each contract or entity converter sets its own fields first and then lets
 * `BaseTableMapper` copy the shared base-table fields. Two helpers query user profiles directly
 * through a fresh `HIFISEntities` context.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS.Labels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class SharedMapper
    {
        /// <summary>
        /// Expects a profile to exist for the person. `FirstOrDefault` returns null otherwise, and
        /// reading `UserID` from it then throws.
        /// </summary>
        public static int GetGUIDByPersonID(int personID)
        {
            HIFISEntities db = new HIFISEntities();
            return db.HIFIS_UserProfiles.Where(up => up.PersonID == personID).FirstOrDefault().UserID;
        }
        /// <summary>
        /// Returns null when no profile matches. A null `userId` matches no profile with a non-null
        /// `UserID`.
        /// </summary>
        public static HIFIS_UserProfiles GetUserProfile(int? userId)
        {
            HIFISEntities db = new HIFISEntities();
            return db.HIFIS_UserProfiles.Where(up => up.UserID == userId).FirstOrDefault();
        }
        #region EFtoWCF      
        public static Address ToWCF(HIFIS_Addresses pEF, Authentication authentication)
        {
            Address wcf = new Address();
            // A null entity is replaced by a blank one, so the caller still gets an `Address` with
            // default field values instead of null.
            if (pEF == null)
            {
                pEF = new HIFIS_Addresses();
            }
            wcf.AddressID = pEF.AddressID;
            wcf.AddressLn1 = pEF.AddressLn1;
            wcf.AddressLn2 = pEF.AddressLn2;
            wcf.Building = pEF.Building;
            wcf.CityID = pEF.CityID;
            wcf.CountryID = pEF.CountryID;
            wcf.Floor = pEF.Floor;
            wcf.InternationalCityName = pEF.InternationalCityName;
            wcf.InternationalPostalCode = pEF.InternationalPostalCode;
            wcf.InternationalProvinceName = pEF.InternationalProvinceName;
            wcf.PostalCode = pEF.PostalCode;
            wcf.ProvinceID = pEF.ProvinceID;
            BaseTableMapper.ToWCF(wcf, pEF);
            return wcf;
        }
        /// <summary>
        /// Only the base-table fields are copied to the house contract.
        /// </summary>
        public static HouseContract ToWCF(HIFIS_Houses pEF, Authentication authentication)
        {
            HouseContract h = new HouseContract();
            BaseTableMapper.ToWCF(h, pEF);
            return h;
        }
        /// <summary>
        /// Each element goes through the single-address converter, so null elements become blank
        /// addresses. A null list itself is not handled.
        /// </summary>
        public static List<Address> ToWCF(List<HIFIS_Addresses> pEF, Authentication authentication)
        {
            List<Address> wcf = new List<Address>();
            foreach (HIFIS_Addresses ef in pEF)
            {
                wcf.Add(ToWCF(ef, authentication));
            }
            return wcf;
        }

        public static ListItem ToWCF(HIFIS_Organizations ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.OrganizationID,
                Label = ef.Name
            };
            return wcf;
        }

        /// <summary>
        /// When two arguments are given, C# resolves the call to the overload without the optional
        /// flag. That is why the else branch calls the simpler method and does not recurse.
        /// </summary>
        public static ListItem ToWCF(HIFIS_Organizations ef, Authentication authentication, bool IncludeAge = false)
        {
            ListItem wcf = new ListItem();
            if (IncludeAge)
            {
                // Packs the three ages into one integer, three digits each. For example, ages 12,
                // 24 and 65 give "012024065", which becomes 12024065. Ages up to 999 keep the
                // nine-digit form, which fits in an `Int32`.
                wcf.Value = Int32.Parse(
                    ef.ChildhoodAge.ToString().PadLeft(3, '0') +
                    ef.YouthAge.ToString().PadLeft(3, '0') +
                    ef.SeniorAge.ToString().PadLeft(3, '0')
                    );
                // The label shows the organization name followed by each age with its localized
                // label, separated by "| ".
                wcf.Label = ef.Name + ": " +
                    Labels.ChildhoodAge + " " + ef.ChildhoodAge.ToString() + "| "
                    + Labels.YouthAge + " " + ef.YouthAge.ToString() + "| "
                    + Labels.SeniorAge + " " + ef.SeniorAge.ToString();
            }
            else
            {
                wcf = ToWCF(ef, authentication);
            }
            return wcf;
        }
        public static ListItem ToWCF(HIFIS_Programs ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.ProgramID,
                Label = ef.Name
            };
            return wcf;
        }

        /// <summary>
        /// The label is the localized referrer category name, then " - ", then the place name, so
        /// the category navigation must be loaded.
        /// </summary>
        public static ListItem ToWCF(HIFIS_Places ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.PlaceID,
                Label = BaseTableMapper.LanguagePicker(ef.HIFIS_ReferrerCategTypes.NameE, ef.HIFIS_ReferrerCategTypes.NameF, authentication)
                        + " - " + ef.Name
            };
            return wcf;
        }

        /// <summary>
        /// Declared as an extension method, so callers can write
        /// `moduleType.ToWCF(authentication)`. The same applies to the other `this` overloads here.
        /// </summary>
        public static ListItem ToWCF(this HIFIS_ModuleTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.ID,
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication)
            };
            return wcf;
        }
        public static ListItem ToWCF(HIFIS_HouseTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.ID,
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication)
            };
            return wcf;
        }
        public static ListItem ToWCF(this HIFIS_ContributingFactorTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.ID,
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication)
            };
            return wcf;
        }

        public static ListItem ToWCF(HIFIS_GenderTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.ID,
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication)
            };
            return wcf;
        }
        public static ListItem ToWCF(HIFIS_ServicesOfferedTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.ID,
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication)
            };
            return wcf;
        }

        public static ListItem ToWCF(HIFIS_OrgAttributeTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.ID,
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication)
            };
            return wcf;
        }

        /// <summary>
        /// The value is the person's ID rather than the group row's ID. The label is "Last,First"
        /// with no space.
        /// </summary>
        public static ListItem ToWCF(HIFIS_People_Groups ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.HIFIS_People.PersonID,
                Label = ef.HIFIS_People.LastName + "," + ef.HIFIS_People.FirstName
            };
            return wcf;
        }


        public static ListItem ToWCF(this HIFIS_PeopleRoleTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.ID,
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication)
            };
            return wcf;
        }

        public static ListItem ToWCF(HIFIS_ClientRacialIdentityTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.ID,
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication)
            };
            return wcf;
        }

        public static ListItem ToWCF(this HIFIS_GeoRegionTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.ID,
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication)
            };
            return wcf;
        }
        #endregion EFtoWCF

        #region WCFtoEF   

        /// <summary>
        /// Because `pEF` is passed by `ref`, a null entity is replaced by a new one and the
        /// caller's variable then points to it.
        /// </summary>
        public static void ToEF(ref HIFIS_Addresses pEF, Address pWCF, Authentication authentication)
        {
            if (pEF == null)
            {
                pEF = new HIFIS_Addresses();
            }
            pEF.AddressID = pWCF.AddressID;
            pEF.AddressLn1 = pWCF.AddressLn1;
            pEF.AddressLn2 = pWCF.AddressLn2;
            pEF.Building = pWCF.Building;
            pEF.CityID = pWCF.CityID;
            pEF.CountryID = pWCF.CountryID;
            pEF.Floor = pWCF.Floor;
            pEF.InternationalCityName = pWCF.InternationalCityName;
            pEF.InternationalPostalCode = pWCF.InternationalPostalCode;
            pEF.InternationalProvinceName = pWCF.InternationalProvinceName;
            pEF.PostalCode = pWCF.PostalCode;
            pEF.ProvinceID = pWCF.ProvinceID;
            BaseTableMapper.ToEF(pEF, pWCF, authentication);
        }

        /// <summary>
        /// A null list gives an empty list. Otherwise each contact becomes a new entity.
        /// </summary>
        public static List<HIFIS_DigitalContacts> ToEF(List<DigitalContact> wcfs, Authentication authentication)
        {
            return wcfs == null ? new List<HIFIS_DigitalContacts>() : wcfs.Select(wcf => ToEF(wcf, authentication)).ToList();
        }
        /// <summary>
        /// Always builds a new entity and copies the IDs from the contract, including
        /// `DigitalContactID`.
        /// </summary>
        public static HIFIS_DigitalContacts ToEF(DigitalContact wcf, Authentication authentication)
        {
            HIFIS_DigitalContacts ef = new HIFIS_DigitalContacts()
            {
                DigitalContactID = wcf.DigitalContactID,
                DigitalContactTypeID = wcf.DigitalContactTypeID,
                DigitalContactValue = wcf.DigitalContactValue,
                DigitalContactExt = wcf.DigitalContactExt,
                OrganizationID = wcf.OrganizationID,
                PersonID = wcf.PersonID
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        #endregion WCFtoEF
        #region EFCollToWCFList
        /// <summary>
        /// A null collection gives an empty list.
        /// </summary>
        public static List<DigitalContact> ToWCF(ICollection<HIFIS_DigitalContacts> efs, Authentication authentication)
        {
            return efs == null ? new List<DigitalContact>() : efs.Select(ef => ToWCF(ef, authentication)).ToList();
        }
        /// <summary>
        /// Reads the contact type navigation for the localized type name, so it must be loaded.
        /// </summary>
        public static DigitalContact ToWCF(HIFIS_DigitalContacts ef, Authentication authentication)
        {
            DigitalContact wcf = new DigitalContact()
            {
                DigitalContactID = ef.DigitalContactID,
                DigitalContactTypeID = ef.DigitalContactTypeID,
                DigitalContactTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_DigitalContactTypes.NameE, ef.HIFIS_DigitalContactTypes.NameF, authentication),
                DigitalContactValue = ef.DigitalContactValue,
                DigitalContactExt = ef.DigitalContactExt,
                OrganizationID = ef.OrganizationID,
                PersonID = ef.PersonID
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        #endregion EFCollToWCFList
    }
}
