/*
 * Builds lookup lists and user-profile helpers. Mailing lists, cities, geo-region cities,
 * provinces, side-menu items, roles and organizations are read through repositories and turned
 * into ListItem or contract objects, mostly ordered by name. The user-profile overloads come in
 * pairs: one returns the HIFIS_UserProfiles entity, and its Authentication counterpart maps that
 * entity through UsersMapper. UpdateAgeValues recomputes every person's age with raw SQL on its
 * own context. SendEmailMessage picks a subject and body label by message type and sends them
 * through Smtp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;
using HIFIS.DATA;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using AutoMapper;

using System.Data.SqlClient;
using System.Data;
using System.Data.Entity;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class SupportBusinessRules : BaseBusinessRules
    {


        #region Internal Methods

        internal List<ListItem> GetMailingListMembers(int mailListID, Authentication authentication)
        {
            // Only members whose user profile is active are returned. ToList runs the query before
            // the projection, so the "Last, First" label is built in memory. Value is the member's
            // PersonID, not the user ID.
            var members = drMailingListMembers.Get(uM => uM.MailListID == mailListID && uM.HIFIS_UserProfiles.ActiveYN.Equals("Y")).ToList().Select(u => new ListItem
            {
                Value = u.HIFIS_UserProfiles.PersonID,
                Label = u.HIFIS_UserProfiles.UserLastName + ", " + u.HIFIS_UserProfiles.UserFirstName
            }).ToList();

            return members;
        }

        internal List<ListItem> GetActiveMailingListsByUser(int userID, Authentication authentication)
        {
            // Lists only the active mailing lists owned by userID; Value is the list ID.
            var lists = drMailingLists.Get(list => list.UserID == userID && list.ActiveYN.Equals("Y")).ToList().Select(mList => new ListItem
            {
                Value = mList.MailListID,
                Label = mList.MailListName

            }).ToList();

            return lists;
        }

        internal List<ListItem> GetCityList(Int16 ProvinceID, Authentication authentication)
        {
            // Keeps only the active cities of the province, then sorts them by English name.
            IEnumerable<HIFIS_CityTypes> data = drCities.Get().Where(c => c.ProvinceID == ProvinceID).Where(c => c.ActiveYN == "Y");
            data = data.OrderBy(u => u.NameE);
            var mylist = new List<ListItem>();
            foreach (var t in data.ToList())
            {
                ListItem list = new ListItem();
                list.Value = t.CityTypeID;
                // Reserve cities get " - " and the Reserve label appended to their English name,
                // and other cities show the name alone.
                list.Label = t.ReserveYN == "Y" ? t.NameE + " - " + Labels.Reserve : t.NameE;
                mylist.Add(list);
            }

            return mylist;

        }

        internal List<ListItem> GetAvailableGeoCityList(Int16 ProvinceID, Int16 GeoID, Authentication authentication)
        {

            // A city qualifies when each of its geo-region links either names another city or
            // belongs to GeoID. All is true on an empty collection, so cities with no links
            // qualify. Example with GeoID 3: a city linked only to region 3 is kept, but one also
            // linked to region 5 is dropped.
            IEnumerable<HIFIS_CityTypes> data = drCities.Get()
                .Where(c => c.ProvinceID == ProvinceID && c.HIFIS_GeoRegion_CityTypes.All(d => d.CityID != c.CityTypeID || d.GeoRegion == GeoID));

        
            data = data.OrderBy(u => u.NameE);
            var mylist = new List<ListItem>();
            foreach (var t in data.ToList())
            {
                ListItem list = new ListItem();
                list.Value = t.CityTypeID;
                list.Label = t.NameE;
                mylist.Add(list);
            }
            return mylist;
        }


        internal List<ListItem> GetGeoCityList(Int16 GeoID, Authentication authentication)
        {

            // Returns the cities assigned to region GeoID. Value and label are read through the
            // link's city navigation, and the list is sorted by English name.
            IEnumerable<HIFIS_GeoRegion_CityTypes> data = drGeoCities.Get()
                .Where(c => c.GeoRegion == GeoID);


            data = data.OrderBy(u => u.HIFIS_CityTypes.NameE);
            var mylist = new List<ListItem>();
            foreach (var t in data.ToList())
            {
                ListItem list = new ListItem();
                list.Value = t.HIFIS_CityTypes.CityTypeID;
                list.Label = t.HIFIS_CityTypes.NameE;
                mylist.Add(list);
            }
            return mylist;
        }

        internal List<ListItem> GetProvinceList(Int16 CountryID, Authentication authentication)
        {
            IEnumerable<HIFIS_ProvinceTypes> data = drProvinces.Get().Where(c => c.CountryID == CountryID);
            
            var mylist = new List<ListItem>();
            // Only the exact culture string "en-CA" selects English names. Any other value,
            // including null, sorts and labels by the French name.
            if (HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA")
            {

                data = data.OrderBy(u => u.NameE);
                foreach (var t in data.ToList())
                {
                    ListItem list = new ListItem();
                    list.Value = t.ID;
                    list.Label = t.NameE;
                    mylist.Add(list);
                }
            }
            else
            {
                data = data.OrderBy(u => u.NameF);
                foreach (var t in data.ToList())
                {
                    ListItem list = new ListItem();
                    list.Value = t.ID;
                    list.Label = t.NameF;
                    mylist.Add(list);
                }
            }

            return mylist;
        }
        #endregion

        #region Mapping Methods

        internal bool UpdateAgeValues()
        {
            // DATEDIFF counts whole hours from DOB to now. Dividing by 8766, the hours in a
            // 365.25-day year, truncates to whole years by integer division. Example: born 10
            // years and 200 days ago gives about 92460 hours, and 92460 / 8766 = 10. With no WHERE
            // clause, every row in HIFIS_People is updated.
            string sqlUpdate = "UPDATE HIFIS_People SET CurrentAge = DATEDIFF(hour,CONVERT(DATETIME2, DOB),GETDATE())/8766";

            // Runs on a new HIFISEntities context rather than the UnitOfWork. ExecuteSqlCommand
            // executes at once and is not part of any pending SaveChanges.
            int test = new HIFISEntities().Database.ExecuteSqlCommand(sqlUpdate);
            return true;

        }

        /// <summary>
        /// The three GetSettings overloads all delegate to GetHIFISSetting; the enum overload first
        /// casts its argument to int.
        /// </summary>
        internal string GetSettings(int SettingID)
        {
            string returnvalue = string.Empty;

            returnvalue = GetHIFISSetting(SettingID);
            return returnvalue;
        }

        internal string GetSettings(HIFISSettings SettingID)
        {
            return GetSettings((int)SettingID);
        }

        internal string GetSettings(string FieldName)
        {
            string returnvalue = string.Empty;

            returnvalue = GetHIFISSetting(FieldName);
            return returnvalue;
        }

        internal List<SideMenuContract> GetSideMenu(List<SideMenuParameter> pParameters, string RouteUri, Authentication authentication)
        {
            List<SideMenuContract> data = new List<SideMenuContract>();
            List<HIFIS_MVCMenus_MenuItems> wcfm = null;

            // Selects the items of every menu attached to a view whose ViewName equals RouteUri.
            var menuitems = drMenuItems.Get(
                f => f.HIFIS_MVCMenus.HIFIS_MVCViews.Any(v => v.ViewName == RouteUri)
            );

            // Ordering by parent and then by Position keeps the items of one parent together in
            // display order before SideMenuMapper receives them with pParameters.
            wcfm = menuitems.
                       OrderBy(f => f.ParentItemID)
                       .ThenBy(f => f.Position)
                       .ToList();

            // Map the menu items returned from EF to the side menu of the application
            data = SideMenuMapper.ToWCF(wcfm, pParameters, authentication);

            return data;
        }

        /// <summary>
        /// Gets all user roles available in the roles table, ordered by name.
        /// </summary>
        /// <returns>List(UserRoleContract)</returns>
        public List<UserRoleContract> GetUserRoles()
        {
            List<UserRoleContract> data = new List<UserRoleContract>();
            // Roles are read once, sorted by RoleName, and copied to contracts carrying only ID
            // and name.
            var AspnetRoles = drRoles.Get().OrderBy(f => f.RoleName).ToList();

            // Now iterate through the records and return the query in a list( UserRoleContract ) generated from EF
            foreach (var d in AspnetRoles)
            {
                UserRoleContract wcf = new UserRoleContract();
                wcf.RoleID = d.RoleId;
                wcf.RoleName = d.RoleName;
                data.Add(wcf);
            }
            return data;
        }
        /// <summary>
        /// Gets the organizations available to the logged in user.
        /// </summary>
        /// <returns>List(OrganizationContract)</returns>
        public List<OrganizationContract> GetOrganizations(Authentication authentication)
        {
            List<OrganizationContract> data = new List<OrganizationContract>();
            OrganizationBusinessRules _bo = new OrganizationBusinessRules(UnitOfWork);
            // The organization set comes from OrganizationBusinessRules.GetAllOrganizations on the
            // same UnitOfWork and the caller's authentication; only ID and name are copied.
            List<OrganizationBasic> oData = _bo.GetAllOrganizations(authentication);
            foreach (var d in oData)
            {
                OrganizationContract wcf = new OrganizationContract();
                wcf.OrganizationID = d.OrganizationID;
                wcf.Name = d.Name;
                data.Add(wcf);
            }

            return data;

        }

        internal HIFIS_UserProfiles GetUserProfile(int personID)
        {
            // Matches on PersonID and returns null when nothing matches. The int overload that
            // takes Authentication also delegates here, so its argument is compared with PersonID.
            return drUsers.Get(f => f.PersonID == personID).FirstOrDefault();
        }

        internal HIFIS_UserProfiles GetUserProfile(Guid pUserID)
        {
            HIFIS_UserProfiles entity = null;
              // Guid.ToString gives the lowercase hyphenated form, which is compared as text with
              // the stored UserGuid.
              string userID = pUserID.ToString();
              entity = drUsers.Get(f => f.UserGuid.Equals(userID)).FirstOrDefault();
            return entity;
        }

        internal HIFIS_UserProfiles GetUserProfile(string pUserNameOrEmailAddress)
        {
            // Matches the argument against UserName by equality and returns null when nothing
            // matches.
            HIFIS_UserProfiles entity = null;
            
                if (entity == null)
                    entity = drUsers.Get(f => f.UserName.Equals(pUserNameOrEmailAddress)).FirstOrDefault();
            
            return entity;
        }

        internal UserProfile GetUserProfile(int pUserID, Authentication authentication)
        {
            // Maps the entity found by PersonID through UsersMapper.
            return UsersMapper.ToWCF(GetUserProfile(pUserID), authentication);
        }

        internal UserProfile GetUserProfile(Guid pUserID, Authentication authentication)
        {
            return UsersMapper.ToWCF(GetUserProfile(pUserID), authentication);
        }

        internal UserProfile GetUserProfile(string pUserNameOrEmailAddress, Authentication authentication)
        {
            // The argument is lowercased before the UserName match, so a null argument makes
            // ToLower throw.
            return UsersMapper.ToWCF(GetUserProfile(pUserNameOrEmailAddress.ToLower()), authentication);
        }

        /// <param name="pWCF"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult containing validation messages if any.</returns>
        internal WCFValidationResult InsertUserProfile(UserProfile pWCF, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);

           

            try
            {
                
            }
            catch (DBConcurrencyException ex) { Helper.FormatConcurrencyConflictValidationResults(ref validationResult, ex); }
           
            return validationResult;

        }

        internal WCFValidationResult DeleteUserProfile(Guid pUserID)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            // The result stays UnableToDeleteItem unless the save completes. Only concurrency
            // exceptions are caught; any other error propagates to the caller.
            validationResult.ValidationResultCode = ValidationResultCode.UnableToDeleteItem;

            try
            {
                var entity = drUsers.Get(f => f.UserID.Equals(pUserID)).FirstOrDefault();
                drUsers.Remove(entity);
                UnitOfWork.SaveChanges();

                validationResult.ValidationResultCode = ValidationResultCode.Valid;
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException ex) { Helper.FormatConcurrencyConflictValidationResults(ref validationResult, ex); }

          
            return validationResult;
        }

        internal WCFValidationResult DeleteUserProfile(String pUserNameOrEmailAddress)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            

            try
            {

            }
            catch (DBConcurrencyException ex) { Helper.FormatConcurrencyConflictValidationResults(ref validationResult, ex); }

           
            return validationResult;

        }

        /// <summary>
        /// Send a notification to the user who was created, locked, unlocked, enabled, disabled, or reset
        /// </summary>
        /// <param name="pUserProfile"></param>
        /// <param name="messageType"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private Boolean SendEmailMessage(HIFIS_UserProfiles pUserProfile, EmailMessageType messageType, String message = "")
        {
            String messageEn = String.Empty;
            String subject = String.Empty;

            // Each message type selects a body and subject label pair. A type without a case
            // leaves both strings empty.
            switch (messageType)
            {
                case EmailMessageType.AccountCreated:

                    messageEn +=  Labels.msgMailMessageAccountCreated ;

                    subject +=  Labels.msgMailSubjectAccountCreated;

                    break;
                case EmailMessageType.AccountEnabled:

                    messageEn +=  Labels.msgMailMessageAccountEnabled;

                    subject +=  Labels.msgMailSubjectAccountEnabled;

                    break;
                case EmailMessageType.AccountDisabled:

                    messageEn +=  Labels.msgMailMessageAccountDisabled;

                    subject +=  Labels.msgMailSubjectAccountDisabled;


                    break;
                case EmailMessageType.AccountLocked:

                    messageEn +=  Labels.msgMailMessageAccountLocked;

                    subject +=  Labels.msgMailSubjectAccountLocked;


                    break;
                case EmailMessageType.AccountUnlocked:

                    messageEn +=  Labels.msgMailMessageAccountUnlocked;

                    subject +=  Labels.msgMailSubjectAccountUnlocked;


                    break;

                case EmailMessageType.ResetPassword:

                    messageEn +=  Labels.msgMailMessageResetPassword;

                    subject +=  Labels.msgMailSubjectResetPassword;

                    break;




            }

           // UserName serves as the recipient address and "First Last" as the display name. The
           // Boolean from Smtp.SendMessage is returned as is.
           return Smtp.SendMessage(pUserProfile.UserName, pUserProfile.UserFirstName + " " + pUserProfile.UserLastName, subject, messageEn );

            
        }



        /// <summary>
        /// Gets app setting based on setting Id.
        /// </summary>
        /// <param name="SettingID"></param>
        /// <returns></returns>
        public string GetHIFISSetting(int SettingID)
        {
            string str = String.Empty;

            return str;
        }

        public string GetHIFISSetting(string FieldName)
        {
            string str = String.Empty;

            return str;
        }

        #endregion
    }
}
