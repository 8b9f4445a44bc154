using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// This contract for providing service for managing people.
    /// </summary>
    [ServiceContract]
    public interface IPeopleService
    {



        /// <summary>Gets the person activity log list.</summary>
        /// <param name="id">The person identifier.</param>
        /// <param name="filters">The filters.</param>
        /// <param name="authentication">The authentication for current user.</param>
        /// <returns></returns>
        [OperationContract]
        List<Audit> GetPersonActivityLogList(int id, AuditFilter filters, Authentication authentication);


        /// <summary>
        /// Gets People List
        /// </summary>
        /// <param name="pSearchString"></param>
        /// <param name="PeopleRoleType"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        List<PeopleListItem> GetList(string pSearchString, int PeopleRoleType, Authentication authentication);

        /// <summary>
        /// Gets People List in pages
        /// </summary>
        /// <param name="pSearchString"></param>
        /// <param name="PeopleRoleType"></param>
        /// <param name="pBeginRowIndex"></param>
        /// <param name="pMaximumRows"></param>
        /// <param name="allowClientsInSearch"></param>
        /// <param name="authentication"></param>
        /// <param name="pOrderBy"></param>
        /// <param name="pOrderByDirection"></param>
        /// <param name="ShowHiddenClients">The show hidden clients.</param>
        /// <returns></returns>
        [OperationContract]
        PeoplePagedList GetPagedList(string pSearchString, int PeopleRoleType, int pBeginRowIndex, int pMaximumRows, bool allowClientsInSearch, Authentication authentication,OrderByPeopleList? pOrderBy=null,OrderByDirection? pOrderByDirection=null,bool ShowHiddenClients = false);

        /// <summary>
        /// Gets List of People Paged
        /// </summary>
        /// <param name="pSearchString"></param>
        /// <param name="pOrderBy"></param>
        /// <param name="pOrderByDirection"></param>
        /// <param name="pBeginRowIndex"></param>
        /// <param name="pMaximumRows"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        PeoplePagedList GetPList(string pSearchString,  OrderByPeopleList pOrderBy, OrderByDirection pOrderByDirection, int pBeginRowIndex, int pMaximumRows, Authentication authentication);

        /// <summary>
        /// Gets only users without providers.
        /// </summary>
        /// <param name="pSearchString">The search term.</param>
        /// <param name="pOrderBy">The order by.</param>
        /// <param name="pOrderByDirection">The order by direction.</param>
        /// <param name="pBeginRowIndex">The start index.</param>
        /// <param name="pMaximumRows">The max number of rows.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        PeoplePagedList GetUserList(string pSearchString, OrderByPeopleList pOrderBy, OrderByDirection pOrderByDirection, int pBeginRowIndex, int pMaximumRows, Authentication authentication);


        #region Vitals

        /// <summary>
        /// Gets the Vitals for given People ID
        /// </summary>
        /// <param name="PersonID">Person ID</param>
        /// <param name="authentication">Authentication token</param>
        /// <returns>Vitals for the given customer</returns>
        [OperationContract]
        PeopleVitals GetVitals(int PersonID, Authentication authentication);

        /// <summary>
        /// Returns the PeopleReadOnlyVitals contract for one person by integer ID, which is a
        /// separate type from the editable PeopleVitals returned by GetVitals.
        /// GetUserPeopleROVitals returns the same type but is keyed by a user Guid, so the two
        /// lookups do not take the same input.
        /// </summary>
        [OperationContract]
        PeopleReadOnlyVitals GetReadOnlyVitals(int PersonID, Authentication authentication);

        /// <summary>
        /// Gets the list vitals.
        /// </summary>
        /// <param name="PersonID">The person identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<PeopleVitals> GetListVitals(List<int> PersonID, Authentication authentication);

        /// <summary>
        /// Inserts the vitals.
        /// </summary>
        /// <param name="pVitals">The p vitals.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult InsertVitals(PeopleVitals pVitals, Authentication authentication);

        /// <summary>
        /// Updates the persons vitals.
        /// </summary>
        /// <param name="pVitals">The wcf Vitals.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult UpdateVitals(PeopleVitals pVitals, Authentication authentication);

        /// <summary>
        /// Removes the vitals.
        /// </summary>
        /// <param name="pVitals">The vitals.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult RemoveVitals(PeopleVitals pVitals, Authentication authentication);

        /// <summary>
        /// Removes the vitals by identifier.
        /// </summary>
        /// <param name="PersonID">The person identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult RemoveVitalsByID(int PersonID, Authentication authentication);
        #endregion VITALS

        /// <summary>
        /// Gets the people roles list.
        /// </summary>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<ListItem> GetPeopleRolesList(Authentication authentication);

        /// <summary>
        /// Gets the user list by role.
        /// </summary>
        /// <param name="PeopleRoleType">Type of the people role.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<ListItem> GetUserListByRole(int PeopleRoleType, Authentication authentication);

        /// <summary>
        /// Gets the people list by role.
        /// </summary>
        /// <param name="PeopleRoleType">Type of the people role.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<ListItem> GetPeopleListByRole(int PeopleRoleType, Authentication authentication);

        /// <summary>
        /// Gets the search list.
        /// </summary>
        /// <param name="pString">The p string.</param>
        /// <param name="pMaximumRows">The p maximum rows.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        PeopleSearchList GetSearchList(string pString, int pMaximumRows, Authentication authentication);



        /// <summary>
        /// Gets the user people ro vitals.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        PeopleReadOnlyVitals GetUserPeopleROVitals(Guid user, Authentication authentication);

        /// <summary>
        /// Gets the side menu.
        /// </summary>
        /// <param name="pParameters">The p parameters.</param>
        /// <param name="routURI">The rout URI.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        SideMenuListContract GetSideMenu(List<SideMenuParameter> pParameters,string routURI, Authentication authentication);

        #region CLIENT ADDRESS INFORMATION

        /// <summary>
        /// Gets the list of client addresses.
        /// </summary>
        /// <param name="personID">The person identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<PeopleAddress> GetListAddress(int personID, Authentication authentication);

        /// <summary>
        /// Gets the client address.
        /// </summary>
        /// <param name="personAddressID">The person address identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        PeopleAddress GetAddress(int personAddressID, Authentication authentication);

        /// <summary>
        /// Inserts the client address.
        /// </summary>
        /// <param name="wcf">The address.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult InsertAddress(PeopleAddress wcf, Authentication authentication);

        /// <summary>
        /// Updates the client address.
        /// </summary>
        /// <param name="wcf">The address.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult UpdateAddress(PeopleAddress wcf, Authentication authentication);

        /// <summary>
        /// Removes the client address.
        /// </summary>
        /// <param name="personAddressID">The person address identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult RemoveAddress(int personAddressID, Authentication authentication);
        #endregion

        #region CLIENT LANGUAGE INFORMATION

        /// <summary>
        /// Gets the list of client languages.
        /// </summary>
        /// <param name="personID">The person identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        PeopleLanguages GetListLanguages(int personID, Authentication authentication);

        /// <summary>
        /// Inserts the client language.
        /// </summary>
        /// <param name="pLanguage">The p language.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult InsertLanguage(PeopleLanguage pLanguage, Authentication authentication);

        /// <summary>
        /// Removes the client language.
        /// </summary>
        /// <param name="pPeopleLanguageID">The p people language identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult RemoveLanguage(int pPeopleLanguageID, Authentication authentication);

        /// <summary>
        /// Toggles the service languages.
        /// </summary>
        /// <param name="pPeopleLanguageID">The people language ID.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult ToggleServiceLanguage(int pPeopleLanguageID, Authentication authentication);
        #endregion CLIENT LANGUAGE INFORMATION

    }
}
