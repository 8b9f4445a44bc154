/*
 * Converts user-related Entity Framework entities (audit log rows, user profiles,
 * user-organization links, rights templates and rights) into WCF data contracts, and copies user
 * profile and template contracts back onto entities. The outgoing mappings read navigation
 * properties, so related rows must be reachable when they are called. The profile mappings also
 * query the ASP.NET membership provider for login data, and the full profile mapping checks a
 * cache manager for a token. Stored "Y"/"N" strings become booleans on the way out and go back to
 * "Y"/"N" on the way in. Base-table fields are handed to BaseTableMapper after the type-specific
 * fields are copied.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class UsersMapper
    {
        #region Persistence To WCF
        /// <summary>
        /// Maps the Persistence model to a WCF DataContract.
        /// </summary>
        /// <param name="ef">The Persistence model.</param>
        /// <param name="authentication">The authentication DataContract.</param>
        /// <returns>A WCF DataContract.</returns>
        static public CONTRACTS.WCFContracts.DataContracts.Audit ToWCF(DATA.EntityDataModel.HIFIS_AuditLog ef, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            CONTRACTS.WCFContracts.DataContracts.Audit wcf = new CONTRACTS.WCFContracts.DataContracts.Audit();

            wcf.AuditLogID = ef.AuditLogID;
            // The user name is built as "last, first" from the user profile navigation, so a last
            // name L and first name F give "L, F".
            wcf.UserName = ef.HIFIS_UserProfiles.UserLastName + ", " + ef.HIFIS_UserProfiles.UserFirstName;
            wcf.OrgName = ef.HIFIS_Organizations.Name;
            // ClientID is nullable, and the client and person navigations are read only when it
            // has a value; otherwise a fixed placeholder text is used.
            if (ef.ClientID.HasValue)
            {
                wcf.ClientName = ef.HIFIS_Clients.HIFIS_People.LastName + ", " + ef.HIFIS_Clients.HIFIS_People.FirstName;
            }
            else
            {
                wcf.ClientName = "Not Available";
            }

            // The culture is looked up on each call through HIFISUserCache using the caller's
            // authentication. Only the exact string "en-CA" selects the English columns; any other
            // value, including another English culture, gets the French module name and message.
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
        /// Maps the Persistence model to a WCF DataContract.
        /// </summary>
        /// <param name="ef">The Persistence model.</param>
        /// <param name="authentication">The authentication DataContract.</param>
        /// <returns>A WCF DataContract.</returns>
        static public CONTRACTS.WCFContracts.DataContracts.UserProfile ToWCF_User_Meta(this DATA.EntityDataModel.HIFIS_UserProfiles ef, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            // This is a lighter profile mapping than ToWCF: it copies only identity fields, the
            // active flag and the last login date, with no organizations, roles, security key or
            // cache data.
            CONTRACTS.WCFContracts.DataContracts.UserProfile wcf = new CONTRACTS.WCFContracts.DataContracts.UserProfile();
            wcf.UserFirstName = ef.UserFirstName;
            wcf.UserID = ef.UserID;
            wcf.UserLastName = ef.UserLastName;
            wcf.UserName = ef.UserName;
            wcf.PersonID = ef.PersonID;
            // Only the exact string "Y" gives true; "y", "N" or any other value gives false.
            wcf.ActiveYN = (ef.ActiveYN.Equals("Y"));
            // The membership lookup is skipped for a null user name. Passing true as the second
            // argument to GetUser marks the user as online, which updates the provider's
            // last-activity date.
            if (ef.UserName != null)
            {
                var mp = System.Web.Security.Membership.Provider;
                var user = mp.GetUser(ef.UserName, true);
                // If the membership store has no such user, LastLogin keeps its default value.
                if (user != null)
                {
                    wcf.LastLogin = user.LastLoginDate;
                }
            }
            return wcf;
        }
        /// <summary>
        /// Maps the Persistence model to a WCF DataContract.
        /// </summary>
        /// <param name="ef">The Persistence model.</param>
        /// <param name="authentication">The authentication DataContract.</param>
        /// <param name="currentOrgID">current OrgID</param>
        /// <returns>A WCF DataContract.</returns>
        static public CONTRACTS.WCFContracts.DataContracts.UserProfile ToWCF(this DATA.EntityDataModel.HIFIS_UserProfiles ef, CONTRACTS.WCFContracts.DataContracts.Authentication authentication = null, int? currentOrgID = null)
        {
            CONTRACTS.WCFContracts.DataContracts.UserProfile wcf = new CONTRACTS.WCFContracts.DataContracts.UserProfile();
            wcf.Comments = ef.Comments;
            wcf.UserFirstName = ef.UserFirstName;
            wcf.UserID = ef.UserID;
            wcf.UserLastName = ef.UserLastName;
            wcf.UserName = ef.UserName;
            wcf.SecurityKey = ef.SecurityKey;
            wcf.PersonID = ef.PersonID;
            // A missing culture type becomes 0 through GetValueOrDefault, while GenderTypeID uses
            // .Value and therefore requires a value; a null gender throws
            // InvalidOperationException.
            wcf.CultureTypeID = ef.UserCultureTypeID.GetValueOrDefault();
            wcf.GenderTypeID = ef.GenderTypeID.Value;
            wcf.CurrentCulture = ef.HIFIS_UserCultureTypes.Culture;
            // The authentication's org wins when it is supplied. Otherwise currentOrgID must have
            // a value, and passing null for both throws InvalidOperationException.
            wcf.CurrentOrgID = (authentication != null) ? authentication.CurrentOrgID : currentOrgID.Value;
            wcf.CurrentUserCode = ef.UserGuid;
            wcf.ActiveYN = (ef.ActiveYN.Equals("Y"));
            wcf.ConcurrentYN = (ef.MultipleLoginYN.Equals("Y"));
            wcf.DefaultOrganizationId = ef.DefaultOrganizationID;
            wcf.DefaultOrganizationName = ef.HIFIS_Organizations.Name;
            // The link collections are materialized with ToList before being projected to plain ID
            // lists.
            wcf.UserOrganizations = ef.HIFIS_User_Organization.ToList().Select(uo => uo.OrganizationID).ToList();
            wcf.ReportCategories = ef.HIFIS_User_ReportCategories.ToList().Select(rc => rc.ReportCategoryTypeID).ToList();
            wcf.EmailAddress = ef.EmailAddress;
            var cache = new Utilities.CacheManager();
            // When authentication is null, reading userCache throws and the empty catch leaves
            // UserCache unset, so the mapping still completes.
            try
            {
                wcf.UserCache = authentication.userCache;
            }
            catch (Exception)
            {
            }
            // The token check uses the lower-cased user name as the cache key, so a profile named
            // "AdminUser" is looked up as "adminuser".
            if (cache.Contains(ef.UserName.ToLower())) wcf.HasAuthenticationToken = true;
            else wcf.HasAuthenticationToken = false;
            // Roles are copied only when both the person and its role collection are non-null;
            // otherwise SelectedRoles keeps whatever the new contract holds.
            if (ef.HIFIS_People != null)
            {
                // roles
                if (ef.HIFIS_People.HIFIS_People_PeopleRoles != null)
                {
                    wcf.SelectedRoles = ef.HIFIS_People.HIFIS_People_PeopleRoles.Select(r => r.PeopleRoleTypeID).ToList();
                }
            }
            // This is the same membership lookup as in ToWCF_User_Meta, but it also copies the
            // password change date and the lockout state.
            if (ef.UserName != null)
            {
                var mp = System.Web.Security.Membership.Provider;
                var user = mp.GetUser(ef.UserName, true);
                if (user != null)
                {
                    wcf.LastPasswordChangedDate = user.LastPasswordChangedDate;
                    wcf.LastLogin = user.LastLoginDate;
                    wcf.IsLockedOut = user.IsLockedOut;
                }
            }
            // The dictionary is keyed by OrganizationID, so two link rows with the same
            // organization would make ToDictionary throw ArgumentException.
            if (ef.HIFIS_User_Organization != null) wcf.ServiceProviders = ef.HIFIS_User_Organization.ToDictionary(uo => uo.OrganizationID, uo => uo.HIFIS_Organizations.Name);
            // Base-table fields are copied last, after all profile-specific values are set.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }
        /// <summary>
        /// Maps the Persistence model to a WCF DataContract.
        /// </summary>
        /// <param name="ef">The Persistence model.</param>
        /// <param name="authentication">The authentication DataContract.</param>
        /// <returns>A WCF DataContract.</returns>
        static public CONTRACTS.WCFContracts.DataContracts.ListItem ToWCF(this DATA.EntityDataModel.HIFIS_User_Organization ef, CONTRACTS.WCFContracts.DataContracts.Authentication authentication = null)
        {
            // Pairs the linked organization's ID with its name.
            CONTRACTS.WCFContracts.DataContracts.ListItem wcf = new CONTRACTS.WCFContracts.DataContracts.ListItem()
            {
                Value = ef.OrganizationID,
                Label = ef.HIFIS_Organizations.Name
            };

            return wcf;
        }

        /// <summary>
        /// Maps the Persistence model to a WCF DataContract.
        /// </summary>
        /// <param name="ef">The Persistence model.</param>
        /// <param name="authentication">The authentication DataContract.</param>
        /// <returns>A WCF DataContract.</returns>
        static public CONTRACTS.WCFContracts.DataContracts.ListItem ToWCFList(DATA.EntityDataModel.HIFIS_Template_Rights ef, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            // Pairs the template's ID with its name; the authentication argument does not affect
            // the result.
            CONTRACTS.WCFContracts.DataContracts.ListItem wcf = new CONTRACTS.WCFContracts.DataContracts.ListItem()
            {
                Value = ef.TemplateRightsID,
                Label = ef.Name
            };

            return wcf;
        }
        #endregion

        #region WCF To Persistence
        /// <summary>
        /// Maps the WCF DataContract to Persistence model.
        /// </summary>
        /// <param name="ef">The Persistence model.</param>
        /// <param name="wcf">The WCF DataContract.</param>
        /// <param name="authentication">The authentication DataContract.</param>
        /// <returns>A Persistence model.</returns>
        static public DATA.EntityDataModel.HIFIS_UserProfiles ToEF(this DATA.EntityDataModel.HIFIS_UserProfiles ef, CONTRACTS.WCFContracts.DataContracts.UserProfile wcf, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            // Overwrites fields on the passed-in entity and returns that same instance. UserName
            // and the organization, report-category and role collections are not written here.
            // UserGuid is filled from MembershipProviderID, while ToWCF exposes it as
            // CurrentUserCode.
            ef.Comments = wcf.Comments;
            ef.UserFirstName = wcf.UserFirstName;
            ef.UserID = wcf.UserID;
            ef.UserLastName = wcf.UserLastName;
            ef.PersonID = wcf.PersonID;
            ef.UserGuid = wcf.MembershipProviderID;
            ef.UserCultureTypeID = wcf.CultureTypeID;
            ef.GenderTypeID = wcf.GenderTypeID;
            // The booleans are stored back as "Y"/"N", which matches the Equals("Y") reads in the
            // outgoing mappings.
            ef.ActiveYN = wcf.ActiveYN ? "Y" : "N";
            ef.MultipleLoginYN = wcf.ConcurrentYN ? "Y" : "N";
            ef.SecurityKey = wcf.SecurityKey;
            ef.EmailAddress = wcf.EmailAddress;
            ef.DefaultOrganizationID = wcf.DefaultOrganizationId;
            // BaseTableMapper receives the authentication so it can fill base-table fields after
            // the profile fields.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        /// <summary>
        /// Maps the WCF DataContract to Persistence model.
        /// </summary>
        /// <param name="ef">The Persistence model.</param>
        /// <param name="wcf">The WCF DataContract.</param>
        /// <param name="authentication">The authentication DataContract.</param>
        /// <returns>A Persistence model.</returns>
        static public DATA.EntityDataModel.HIFIS_Template_Rights ToEFTemplate(DATA.EntityDataModel.HIFIS_Template_Rights ef, CONTRACTS.WCFContracts.DataContracts.TemplateRights wcf, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            ef.Description = wcf.Description;
            ef.Name = wcf.Name;
            ef.TemplateRightsID = wcf.TemplateRightsID;
            ef.ActiveYN = wcf.ActiveYN ? "Y" : "N";
            // An OwnerOrgID of 0 counts as not set, so the entity keeps its existing owner; the
            // service provider and report category links are not touched here.
            if (wcf.OwnerOrgID != 0)
            {
                ef.OwnerOrgID = wcf.OwnerOrgID;
            }
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        /// <summary>
        /// Maps the Persistence model to a WCF DataContract.
        /// </summary>
        /// <param name="ef">The Persistence model.</param>
        /// <param name="authentication">The authentication DataContract.</param>
        /// <returns>A WCF DataContract.</returns>
        static public CONTRACTS.WCFContracts.DataContracts.TemplateRights ToWCFTemplate(this DATA.EntityDataModel.HIFIS_Template_Rights ef, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            CONTRACTS.WCFContracts.DataContracts.TemplateRights wcf = new CONTRACTS.WCFContracts.DataContracts.TemplateRights();
            wcf.Description = ef.Description;
            wcf.Name = ef.Name;
            wcf.TemplateRightsID = ef.TemplateRightsID;
            // The link rows are filtered again to those whose TemplateRightsID matches this
            // template, then projected to organization IDs; report categories are handled the same
            // way on the next line.
            wcf.SelectedSPs = ef.HIFIS_Template_Rights_SP.Where(s => s.TemplateRightsID == ef.TemplateRightsID).Select(sp => sp.OrgID).ToList();
            wcf.ReportCategories = ef.HIFIS_Template_ReportCategories.Where(c => c.TemplateRightsID == ef.TemplateRightsID).Select(c => c.ReportCategoryTypeID).ToList();
            wcf.ActiveYN = (ef.ActiveYN.Equals("Y"));
            wcf.OwnerOrgID = ef.OwnerOrgID;
            // The owner organization's display name is resolved by BaseTableMapper.OrgName using
            // the caller's authentication.
            wcf.OwnerOrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Maps the Persistence model to a WCF DataContract.
        /// </summary>
        /// <param name="ef">The Persistence model.</param>
        /// <param name="authentication">The authentication DataContract.</param>
        /// <returns>A WCF DataContract.</returns>
        static public CONTRACTS.WCFContracts.DataContracts.Right ToWCF(this DATA.EntityDataModel.HIFIS_Rights ef, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            CONTRACTS.WCFContracts.DataContracts.Right wcf = new CONTRACTS.WCFContracts.DataContracts.Right();
            wcf.RightID = ef.RightID;
            // Both the English and French names and descriptions are copied, so the client picks
            // the language rather than this mapper.
            wcf.NameE = ef.NameE;
            wcf.NameF = ef.NameF;
            wcf.DescriptionE = ef.DescriptionE;
            wcf.DescriptionF = ef.DescriptionF;
            wcf.ParentRightID = ef.ParentRightID;
            // The service type ID and names are filled only when the navigation is non-null, so a
            // set foreign key with an unloaded navigation leaves all three at their defaults; the
            // operation type block below follows the same rule.
            if (ef.HIFIS_DomainServiceTypes != null)
            {
                wcf.DomainServiceTypeID = ef.DomainServiceTypeID;
                wcf.DomainServiceTypeNameE = ef.HIFIS_DomainServiceTypes.NameE;
                wcf.DomainServiceTypeNameF = ef.HIFIS_DomainServiceTypes.NameF;
            }
            if (ef.HIFIS_DomainOperationTypes != null)
            {
                wcf.DomainOperationTypeID = ef.DomainOperationTypeID;
                wcf.DomainOperationNameE = ef.HIFIS_DomainOperationTypes.NameE;
                wcf.DomainOperationNameF = ef.HIFIS_DomainOperationTypes.NameF;
            }
            return wcf;
        }
        #endregion
    }
}
