/*
 * Declares the WCF contract for a client's factors, watch concerns, risks of homelessness and life
 * events, plus a user lookup by role. Each group has a list read by client ID, a single read, and
 * update and delete operations that answer with WCFValidationResult. Only life events also have a
 * separate insert.
 */
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IClientFactorsService
    {
        [OperationContract]
        List<ClientFactors> ClientContributingFactorList(int clientID, Authentication authentication);

        [OperationContract]
        List<ClientFactors> ClientBehaviouralFactorList(int clientID, Authentication authentication);

        /// <summary>
        /// Contributing and behavioural factors share this read and DeleteFactor, and both take the
        /// isContributingFactor flag next to the IDs.
        /// </summary>
        [OperationContract]
        ClientFactors SelectFactor(int clientID, int clientFactorID, bool isContributingFactor, Authentication authentication);

        /// <summary>
        /// UpdateFactor takes the whole ClientFactors object, so it carries no separate flag
        /// argument.
        /// </summary>
        [OperationContract]
        WCFValidationResult UpdateFactor(ClientFactors factors, Authentication authentication);

        [OperationContract]
        WCFValidationResult DeleteFactor(int clientFactorID, int clientID, bool isContributingFactor, Authentication authentication);



        [OperationContract]
        List<ClientWatchConcerns> ClientWatchConcernList(int clientID, Authentication authentication);

        [OperationContract]
        ClientWatchConcerns SelectConcern(int clientID, int clientWatchConcernID, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateConcern(ClientWatchConcerns concerns, Authentication authentication);

        /// <summary>
        /// DeleteConcern and DeleteRisk take only the record ID, while DeleteFactor also takes the
        /// client ID.
        /// </summary>
        [OperationContract]
        WCFValidationResult DeleteConcern(int clientWatchConcernID, Authentication authentication);



        [OperationContract]
        List<ClientRisks> ClientRisksList(int clientID, Authentication authentication);

        [OperationContract]
        ClientRisks SelectRisk(int clientID, int riskOfHomelessnessID, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateRisk(ClientRisks risk, Authentication authentication);

        [OperationContract]
        WCFValidationResult DeleteRisk(int riskOfHomelessnessID, Authentication authentication);



        [OperationContract]
        List<PeopleLifeEvents> ClientLifeEventsList(int clientID, Authentication authentication);

        /// <summary>
        /// Unlike the other single reads here, SelectLifeEvent takes no client ID, only the event's
        /// own ID.
        /// </summary>
        [OperationContract]
        PeopleLifeEvents SelectLifeEvent(int clientLifeEventID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertLifeEvent(PeopleLifeEvents lifeEvent, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateLifeEvent(PeopleLifeEvents lifeEvent, Authentication authentication);

        [OperationContract]
        WCFValidationResult DeleteLifeEvent(int clientLifeEventID, Authentication authentication);

        /// <summary>
        /// Returns UserListContract entries for a numeric role ID and takes no client ID.
        /// </summary>
        [OperationContract]
        List<UserListContract> GetUserListByRole(int roleID, Authentication authentication);
    }
}
