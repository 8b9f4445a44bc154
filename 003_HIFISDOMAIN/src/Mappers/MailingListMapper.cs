/*
 * Converts mailing lists and their member rows between the entity model and the service contract
 * types. The list-level ToWCF builds the owner profile from the entity's user profile and maps
 * each member row through the member overload. The list-level ToEF copies only the list's own
 * columns, so member rows are built separately through the UserProfile overloads, which find a
 * UserID from the profile's PersonID with a repository query. Every method passes the new object
 * and its source to BaseTableMapper after setting its own fields.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace HIFIS.DOMAIN.Mappers
{
    public static class MailingListMapper
    {
        #region - Mailing List -
        public static MailingList ToWCF(HIFIS_MailingList ef, Authentication authentication)
        {
            // Only an exact, case-sensitive "Y" in ActiveYN makes IsActive true; "N", "y" or any
            // other text makes it false.
            var mailingList = new MailingList()
            {
                MailListID = ef.MailListID,
                Owner = new UserProfile()
                {
                    UserID = ef.UserID,
                    PersonID = ef.HIFIS_UserProfiles.PersonID.Value,
                    UserFirstName = ef.HIFIS_UserProfiles.UserFirstName,
                    UserLastName = ef.HIFIS_UserProfiles.UserLastName
                },
                MailListName = ef.MailListName,
                IsActive = ef.ActiveYN.Equals("Y"),
                Members = ef.HIFIS_MailingList_Users.Select(member => ToWCF(member, authentication)).ToList()
            };

            BaseTableMapper.ToWCF(mailingList, ef);

            return mailingList;
        }
        #endregion - Mailing List -

        #region - Mailing List Users -
        public static UserProfile ToWCF(HIFIS_MailingList_Users ef, Authentication authentication)
        {
            var userProfile = new UserProfile()
            {
                UserID = ef.UserID,
                PersonID = ef.HIFIS_UserProfiles.PersonID.Value,
                UserFirstName = ef.HIFIS_UserProfiles.UserFirstName,
                UserLastName = ef.HIFIS_UserProfiles.UserLastName
            };

            BaseTableMapper.ToWCF(userProfile, ef);

            return userProfile;
        }
        #endregion - Mailing List Users -

        #region - Mailing List -
        public static HIFIS_MailingList ToEF(MailingList wcf, Authentication authentication)
        {
            // IsActive true is stored as "Y" and false as "N", the two values the reverse mapping
            // reads back; the Members list is not copied into the entity here.
            var mailingList = new HIFIS_MailingList()
            {
                MailListID = wcf.MailListID,
                UserID = wcf.Owner.UserID,
                MailListName = wcf.MailListName,
                ActiveYN = (wcf.IsActive) ? "Y" : "N"
            };

            BaseTableMapper.ToEF(mailingList, wcf, authentication);

            return mailingList;
        }
        #endregion - Mailing List -

        #region - Mailing List Users -
        public static HIFIS_MailingList_Users ToEF(UserProfile wcf, Authentication authentication)
        {
            // A profile with no PersonID cannot be matched to a user, so the result is null and no
            // repository query runs.
            if (!wcf.PersonID.HasValue)
            {
                return null;
            }

            // Each call opens its own UnitOfWork and repository. The first profile whose PersonID
            // equals the contract's supplies the UserID, so PersonID 42 gives the row the UserID
            // of the profile holding PersonID 42.
            var UserRepository = new DataRepository<HIFIS_UserProfiles>(new UnitOfWork());

            var mailingListUser = new HIFIS_MailingList_Users()
            {
                UserID = UserRepository.Get(m => m.PersonID == wcf.PersonID.Value).FirstOrDefault().UserID
            };

            BaseTableMapper.ToEF(mailingListUser, wcf, authentication);

            return mailingListUser;
        }

        /// <summary>
        /// Works like the previous overload but also sets MailListID to mailListId, so the row is
        /// tied to that list.
        /// </summary>
        public static HIFIS_MailingList_Users ToEF(UserProfile wcf, int mailListId, Authentication authentication)
        {
            if (!wcf.PersonID.HasValue)
            {
                return null;
            }

            var UserRepository = new DataRepository<HIFIS_UserProfiles>(new UnitOfWork());

            var mailingListUser = new HIFIS_MailingList_Users()
            {
                UserID = UserRepository.Get(m => m.PersonID == wcf.PersonID.Value).FirstOrDefault().UserID,
                MailListID = mailListId
            };

            BaseTableMapper.ToEF(mailingListUser, wcf, authentication);

            return mailingListUser;
        }
        #endregion - Mailing List Users -
    }
}
