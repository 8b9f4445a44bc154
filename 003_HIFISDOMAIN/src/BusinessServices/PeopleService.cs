/*
 * Forwards people-related service calls to two business-rule classes: PeopleBusinessRules for
 * person records, addresses, roles and languages, and PeopleVitalsBusinessRules for vitals lists,
 * searches and vitals edits. Both are built fresh on each use from the inherited UnitOfWork, so
 * the only state shared across calls is that unit of work. Many methods wrap the rule call in a
 * try/catch, hand any exception to ErrorCollector and return a fallback value: an empty list or
 * paged list, a WCFValidationResult built with false, or null. The one-line pass-throughs let
 * exceptions reach the caller. Inserts and updates of vitals and languages run DataObjectValidator
 * first and reach the rules only when it succeeds.
 */
using System;
using System.Collections.Generic;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DOMAIN.Classes;

namespace HIFIS.DOMAIN.BusinessServices
{
    ///
    ///   The service class that is exposed to the Service Layer as a public class.
    /// 
    public class PeopleService : BaseService, IPeopleService
    {
        /// <summary>
        /// Each read of this property constructs a new PeopleBusinessRules over the current
        /// UnitOfWork, so two uses within one method get separate rule instances that share only
        /// that unit of work.
        /// </summary>
        private PeopleBusinessRules peopleBusinessRules
        {
            get { return new PeopleBusinessRules(UnitOfWork); }
        }

        /// <summary>
        /// Uses the same per-access construction as peopleBusinessRules, here for the vitals rules.
        /// </summary>
        private PeopleVitalsBusinessRules peopleVitalsBusinessRules
        {
            get { return new PeopleVitalsBusinessRules(UnitOfWork); }
        }

        #region IPeopleService Members

        /// <summary>
        /// Has no try/catch, so any exception from the rules reaches the caller; note that the
        /// rules method takes authentication before filters.
        /// </summary>
        public List<Audit> GetPersonActivityLogList(int id, AuditFilter filters, Authentication authentication)
        {
            var lReturn = new PeopleBusinessRules(UnitOfWork);
            return lReturn.GetPersonActivityLog(id, authentication, filters);
        }

        /// <summary>
        /// On failure the exception goes to ErrorCollector and the caller receives the empty list
        /// created below, not null, so an error and a search with no matches look alike to the
        /// caller.
        /// </summary>
        public List<PeopleListItem> GetList(string pSearchString, int PeopleRoleType, Authentication authentication)
        {
            List<PeopleListItem> l = new List<PeopleListItem>();
            try
            {
                l = peopleVitalsBusinessRules.GetList(pSearchString, PeopleRoleType, authentication);   
            }
            catch (Exception e)
            {   
               ErrorCollector(e, authentication);   
            }
            return l;
        }

        /// <summary>
        /// The optional ordering arguments default to null and are passed through unchanged, which
        /// leaves the rules to choose the order.
        /// </summary>
        public PeoplePagedList GetPagedList(string pSearchString, int PeopleRoleType, int pBeginRowIndex, int pMaximumRows, bool allowClientsInSearch, Authentication authentication, OrderByPeopleList? pOrderBy = null, OrderByDirection? pOrderByDirection = null, bool ShowHiddenClients = false)
        {
            PeoplePagedList l = new PeoplePagedList();
            try
            {
                // The rules method expects the page size before the start index, the reverse of
                // this method's parameters; swapping them here would turn, say, start 20 with 10
                // rows into start 10 with 20 rows.
                l = peopleVitalsBusinessRules.GetPagedList(authentication, pSearchString, PeopleRoleType, pMaximumRows, pBeginRowIndex, allowClientsInSearch, ShowHiddenClients, pOrderBy, pOrderByDirection);
            }
            catch (Exception e)
            {   
               ErrorCollector(e, authentication);   
            }
            // After an error this is still the empty PeoplePagedList made at the start.
            return l;
        }

        public PeoplePagedList GetPList(string pSearchString, OrderByPeopleList pOrderBy, OrderByDirection pOrderByDirection, int pBeginRowIndex, int pMaximumRows, Authentication authentication)
        {
            PeoplePagedList l = new PeoplePagedList();
            try
            {
                // Uses the same argument reordering as GetPagedList, passing maximum rows before
                // the begin row index.
                l = peopleVitalsBusinessRules.GetPList(authentication, pSearchString, pOrderBy, pOrderByDirection, pMaximumRows, pBeginRowIndex);
            }
            catch (Exception e)
            {
                ErrorCollector(e, authentication);
            }
            return l;
        }

        /// <summary>
        /// Has the same fallback and argument reordering as GetPList, but calls GetUserList in the
        /// vitals rules.
        /// </summary>
        public PeoplePagedList GetUserList(string pSearchString, OrderByPeopleList pOrderBy, OrderByDirection pOrderByDirection, int pBeginRowIndex, int pMaximumRows, Authentication authentication)
        {
            PeoplePagedList l = new PeoplePagedList();
            try
            {
                l = peopleVitalsBusinessRules.GetUserList(authentication, pSearchString, pOrderBy, pOrderByDirection, pMaximumRows, pBeginRowIndex);
            }
            catch (Exception e)
            {
                ErrorCollector(e, authentication);
            }
            return l;
        }

        /// <summary>
        /// Reads the person through PeopleBusinessRules.SelectPerson rather than the vitals rules,
        /// and without a try/catch.
        /// </summary>
        public PeopleVitals GetVitals(int PersonID, Authentication authentication)
        {
            return peopleBusinessRules.SelectPerson(PersonID, authentication);
        }

        /// <summary>
        /// A null ID list and an empty one differ: null fetches everyone through SelectPeople,
        /// while an empty list returns an empty result without calling the rules.
        /// </summary>
        public List<PeopleVitals> GetListVitals(List<int> PersonIDs, Authentication authentication)
        {
            List<PeopleVitals> wVitals = new List<PeopleVitals>();
            if (PersonIDs == null)
            {
                // This branch is outside the try/catch, so an exception from SelectPeople reaches
                // the caller.
                wVitals = peopleVitalsBusinessRules.SelectPeople(authentication);
            }
            else
            {
                // The try wraps the whole loop, so an exception on one ID stops the loop and
                // returns the vitals fetched so far; with IDs 1, 2, 3 and a failure on 2, only the
                // entry for 1 comes back.
                try
                {
                    // Each ID is fetched separately and in list order, so a duplicate ID produces
                    // a duplicate entry.
                    foreach (var wID in PersonIDs)
                    {
                        var id = wID;
                        wVitals.Add(peopleVitalsBusinessRules.GetVitals(id, authentication));
                    }
                }
                catch (Exception e)
                {   
                   ErrorCollector(e, authentication);   
                }
            }
            return wVitals;
        }

        public WCFValidationResult RemoveVitals(PeopleVitals pWCF, Authentication authentication)
        {
            // Stays as a result built with false when DeleteVitals throws.
            WCFValidationResult wRes = new WCFValidationResult(false);
            try
            {
                wRes = peopleVitalsBusinessRules.DeleteVitals(pWCF, authentication);
            }
            catch (Exception e)
            {   
                ErrorCollector(e, authentication);   
            }
            return wRes;
        }
        /// <summary>
        /// Works like RemoveVitals but deletes by person ID through the DeleteVitals overload that
        /// takes an int.
        /// </summary>
        public WCFValidationResult RemoveVitalsByID(int PersonID, Authentication authentication)
        {
            int id = PersonID;
            WCFValidationResult wRes = new WCFValidationResult(false);
            try
            {
                wRes = peopleVitalsBusinessRules.DeleteVitals( id, authentication);
            }
            catch (Exception e)
            {
                ErrorCollector(e, authentication);   
            }
            return wRes;
        }

        public PeopleReadOnlyVitals GetReadOnlyVitals(int PersonID, Authentication authentication)
        {
            int id = PersonID;
            // Starts as null, so callers get null rather than an empty object when the rules
            // throw.
            PeopleReadOnlyVitals wVitalsReadOnly = null;
            try
            {
                wVitalsReadOnly = peopleVitalsBusinessRules.GetReadOnlyVitals(id, authentication);
            }
            catch (Exception e)
            {
                ErrorCollector(e, authentication);
            }
            return wVitalsReadOnly;
        }

        /// <summary>
        /// Fills the contract from the inherited GetSideMenuList; nothing here catches errors.
        /// </summary>
        public SideMenuListContract GetSideMenu(List<SideMenuParameter> pParameters, string routeURI, Authentication authentication)
        {
            SideMenuListContract l = new SideMenuListContract();
            l.SideMenuList = GetSideMenuList(pParameters, routeURI, authentication);
            return l;
        }

        public WCFValidationResult InsertVitals(PeopleVitals pWCF, Authentication authentication)
        {
            WCFValidationResult wRes = new WCFValidationResult(false);
            // TryValidate may write into wRes through ref; when it returns false, that result is
            // returned as is and the rules are not called.
            if (DataObjectValidator.TryValidate(pWCF, ref wRes))
            {
                try
                {
                    wRes = peopleVitalsBusinessRules.InsertVitals(pWCF, authentication);
                }
                catch (Exception e)
                {   
                   ErrorCollector(e, authentication);   
                }
            }
            return wRes;
        }

        /// <summary>
        /// Follows the same validate-then-call sequence as InsertVitals, ending in UpdateVitals.
        /// </summary>
        public WCFValidationResult UpdateVitals(PeopleVitals pWCF, Authentication authentication)
        {
            WCFValidationResult wRes = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(pWCF, ref wRes))
            {
                try
                {
                    wRes = peopleVitalsBusinessRules.UpdateVitals(pWCF, authentication);
                }
                catch (Exception e)
                {   
                   ErrorCollector(e, authentication);   
                }
            }

            return wRes;
        }

        /// <summary>
        /// Looks up a person by user Guid; like the role and address methods below, it is a direct
        /// pass-through with no error handling.
        /// </summary>
        public PeopleReadOnlyVitals GetUserPeopleROVitals(Guid user, Authentication authentication)
        {
            return peopleBusinessRules.GetUserPeopleROVitals(user, authentication);
        }

        public List<ListItem> GetPeopleRolesList(Authentication authentication)
        {
            return peopleBusinessRules.GetPeopleRolesList(authentication);
        }

        public List<ListItem> GetUserListByRole(int PeopleRoleType, Authentication authentication)
        {
            return peopleBusinessRules.GetUserListByRole(PeopleRoleType, authentication);
        }

        public List<ListItem> GetPeopleListByRole(int PeopleRoleType, Authentication authentication)
        {
            return peopleBusinessRules.GetPeopleListByRole(PeopleRoleType, authentication);
        }

        public PeopleSearchList GetSearchList(string pString, int pMaximumRows, Authentication authentication)
        {
            return peopleVitalsBusinessRules.GetSearchList(pString, pMaximumRows, authentication);
        }

        /// <summary>
        /// The address methods delegate to PeopleBusinessRules one to one, with no validation or
        /// exception handling at this level.
        /// </summary>
        public List<PeopleAddress> GetListAddress(int personID, Authentication authentication)
        {
            return peopleBusinessRules.GetPersonAddressList(personID, authentication);
        }

        public PeopleAddress GetAddress(int personAddressID, Authentication authentication)
        {
            return peopleBusinessRules.SelectPersonAddress(personAddressID, authentication);
        }

        public WCFValidationResult InsertAddress(PeopleAddress wcf, Authentication authentication)
        {
            return peopleBusinessRules.InsertPersonAddress(wcf, authentication);
        }

        public WCFValidationResult UpdateAddress(PeopleAddress wcf, Authentication authentication)
        {
            return peopleBusinessRules.UpdatePersonAddress(wcf, authentication);
        }

        public WCFValidationResult RemoveAddress(int personAddressID, Authentication authentication)
        {
            return peopleBusinessRules.DeletePersonAddress(personAddressID, authentication);
        }

        public PeopleLanguages GetListLanguages(int pPersonID, Authentication authentication)
        {
            var wList = new PeopleLanguages();
            // Uses its own PeopleBusinessRules instance instead of the property, which behaves the
            // same because the property also builds a new one.
            var wBusinessRules = new PeopleBusinessRules(UnitOfWork);
            try
            {
                wList = wBusinessRules.GetListLanguages(pPersonID, authentication);
                // Stamps the requested person ID onto the returned container after the fetch; if
                // the fetch throws, the fallback object keeps whatever PersonID a new
                // PeopleLanguages has.
                wList.PersonID = pPersonID;
            }
            catch (Exception e)
            {
                ErrorCollector(e, authentication);
            }
            return wList;
        }

        public WCFValidationResult InsertLanguage(PeopleLanguage pWCF, Authentication authentication)
        {
            WCFValidationResult wRes = new WCFValidationResult(false);
            // The rules instance is created only after validation passes; a failed validation
            // returns the validator's result directly.
            if (DataObjectValidator.TryValidate<PeopleLanguage>(pWCF, ref wRes))
            {
                var wBusinessRules = new PeopleBusinessRules(UnitOfWork);
                try
                {
                    wRes = wBusinessRules.Insert(pWCF, authentication);
                }
                catch (Exception e)
                {
                    ErrorCollector(e, authentication);
                }
            }
            return wRes;
        }

        /// <summary>
        /// Passes the person-language ID to ToggleServiceLanguage; an exception is sent to
        /// ErrorCollector and leaves the false result built above.
        /// </summary>
        public WCFValidationResult ToggleServiceLanguage(int pPeopleLanguageID, Authentication authentication)
        {
            var wRes = new WCFValidationResult(false);
            var wBusinessRules = new PeopleBusinessRules(UnitOfWork);

            try
            {
                wRes = wBusinessRules.ToggleServiceLanguage(pPeopleLanguageID, authentication);
            }
            catch (Exception e)
            {
                ErrorCollector(e, authentication);
            }
            return wRes;
        }

        /// <summary>
        /// Has the same error handling as ToggleServiceLanguage, calling RemoveLanguage instead.
        /// </summary>
        public WCFValidationResult RemoveLanguage(int pPeopleLanguageID, Authentication authentication)
        {
            var wRes = new WCFValidationResult(false);
            var wBusinessRules = new PeopleBusinessRules(UnitOfWork);

            try
            {
                wRes = wBusinessRules.RemoveLanguage(pPeopleLanguageID, authentication);
            }
            catch (Exception e)
            {
                ErrorCollector(e, authentication);
            }
            return wRes;
        }

        #endregion

    }
}
