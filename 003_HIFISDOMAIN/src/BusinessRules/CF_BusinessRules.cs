using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using WCFContractClientFactor = HIFIS.CONTRACTS.WCFContracts.DataContracts.ClientFactors;
using WCFContractClientRisks = HIFIS.CONTRACTS.WCFContracts.DataContracts.ClientRisks;
using WCFContractClientVitals = HIFIS.CONTRACTS.WCFContracts.DataContracts.ClientVitals;
using WCFContractLifeEvent = HIFIS.CONTRACTS.WCFContracts.DataContracts.PeopleLifeEvents;
using WCFContractValidationResult = HIFIS.CONTRACTS.WCFContracts.DataContracts.WCFValidationResult;
using WCFContractWatchConcern = HIFIS.CONTRACTS.WCFContracts.DataContracts.ClientWatchConcerns;
using Lbl = HIFIS.ENUMS.Labels.Labels;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Rules for a client's contributing and behavioural factors, watch concerns, homelessness
    /// risks, and life events with their legal, probation, bail and gang child records. All
    /// repositories and pvRules share the base UnitOfWork, so one SaveChanges commits across them.
    /// </summary>
    internal class ClientFactorsBusinessRules : ClientVitalsBusinessRules
    {
        /// <summary>
        /// Repositories used by Client Factors Business Rules.
        /// </summary>
        DataRepository<HIFIS_People_LifeEvents> drLifeEvents;

        DataRepository<HIFIS_RisksOfHomelessness> drRisks;
        DataRepository<HIFIS_Cases_ClientFactors> drCaseClientFactors;
        DataRepository<HIFIS_Client_ContributingFactor> drContributingFactors;
        DataRepository<HIFIS_Client_BehaviouralFactor> drBehaviouralFactors;
        DataRepository<HIFIS_Client_WatchConcerns> drWatchConcerns;
        DataRepository<HIFIS_WatchConcernTypes> drConcernTypes;
        DataRepository<HIFIS_LegalEvents> drLegalEvents;
        DataRepository<HIFIS_ProbationEvents> drProbationEvents;
        DataRepository<HIFIS_BailEvents> drBailEvents;
        DataRepository<HIFIS_GangAffiliation> drGangAffiliation;

        PeopleVitalsBusinessRules pvRules;

        /// <summary>
        /// BusinessRules object that instantiates Repositories using the given UnitOfWork.
        /// </summary>
        /// <param name="UnitOfWork">UnitOfWork dependency used to instantiate business rules objects.</param>
        public ClientFactorsBusinessRules(HIFIS.DATA.UnitsOfWork.UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            this.drLifeEvents = new DataRepository<HIFIS_People_LifeEvents>(UnitOfWork);
            this.drRisks = new DataRepository<HIFIS_RisksOfHomelessness>(UnitOfWork);
            this.drCaseClientFactors = new DataRepository<HIFIS_Cases_ClientFactors>(UnitOfWork);
            this.drContributingFactors = new DataRepository<HIFIS_Client_ContributingFactor>(UnitOfWork);
            this.drBehaviouralFactors = new DataRepository<HIFIS_Client_BehaviouralFactor>(UnitOfWork);
            this.drWatchConcerns = new DataRepository<HIFIS_Client_WatchConcerns>(UnitOfWork);
            this.drConcernTypes = new DataRepository<HIFIS_WatchConcernTypes>(UnitOfWork);
            this.drLegalEvents = new DataRepository<HIFIS_LegalEvents>(UnitOfWork);
            this.drProbationEvents = new DataRepository<HIFIS_ProbationEvents>(UnitOfWork);
            this.drBailEvents = new DataRepository<HIFIS_BailEvents>(UnitOfWork);
            this.drGangAffiliation = new DataRepository<HIFIS_GangAffiliation>(UnitOfWork);
            this.pvRules = new PeopleVitalsBusinessRules(UnitOfWork);
        }

        #region Client Factors

        /// <summary>
        /// Returns a list of contributing factors compiled from Data Objects.
        /// </summary>
        /// <param name="clientID">The client ID for which to get contributing factors.</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns></returns>
        internal List<WCFContractClientFactor> ClientContributingFactorList(int clientID, Authentication authentication)
        {
            List<WCFContractClientFactor> results = new List<WCFContractClientFactor>();

            // Ordered by key so the list order is stable between calls. A client with no rows gets
            // an empty list.
            List<HIFIS_Client_ContributingFactor> contributingFactorList = drContributingFactors.Get().Where(f => f.ClientID == clientID).OrderBy(l => l.ClientContributingFactorID).ToList();
            foreach (var cf in contributingFactorList)
            {
                WCFContractClientFactor factor = Mappers.ClientFactorsListMapper.ToWCF(cf, authentication);
                results.Add(factor);
            }
            return results;
        }

        /// <summary>
        /// Returns a list of behavioural factors compiled from data objects.
        /// </summary>
        /// <param name="clientID">The client ID for which to get behavioural factors.</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns></returns>
        internal List<WCFContractClientFactor> ClientBehaviouralFactorList(int clientID, Authentication authentication)
        {
            List<WCFContractClientFactor> results = new List<WCFContractClientFactor>();

            List<HIFIS_Client_BehaviouralFactor> behaviouralFactorList = drBehaviouralFactors.Get().Where(f => f.ClientID == clientID).OrderBy(l => l.ClientBehaviouralFactorID).ToList();
            foreach (var bf in behaviouralFactorList)
            {
                WCFContractClientFactor factor = Mappers.ClientFactorsListMapper.ToWCF(bf, authentication);
                results.Add(factor);
            }
            return results;
        }

        /// <summary>
        /// Returns a list of watch concerns compiled from data objects.
        /// </summary>
        /// <param name="clientID">The client ID for which to get watch concerns.</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns></returns>
        internal List<WCFContractWatchConcern> ClientWatchConcernList(int clientID, Authentication authentication)
        {
            List<WCFContractWatchConcern> results = new List<WCFContractWatchConcern>();

            List<HIFIS_Client_WatchConcerns> watchConcernList = drWatchConcerns.Get().Where(f => f.ClientID == clientID).OrderBy(l => l.ClientWatchConcernID).ToList();

            // One extra type query runs per concern. Each concern must have a type row and a
            // loaded HIFIS_WatchConcernTypes navigation, or the name copy fails.
            foreach (HIFIS_Client_WatchConcerns HIFISWatchConcern in watchConcernList)
            {
                HIFIS_WatchConcernTypes levelOne = drConcernTypes.Get().Where(x => x.ID == HIFISWatchConcern.WatchConcernTypeID).FirstOrDefault();
                // The names are set on the navigation entity before mapping so that the mapper
                // reads both language names from it.
                HIFISWatchConcern.HIFIS_WatchConcernTypes.NameE = levelOne.NameE;
                HIFISWatchConcern.HIFIS_WatchConcernTypes.NameF = levelOne.NameF;

                WCFContractWatchConcern watchConcern = Mappers.ClientFactorsListMapper.ToWCF(HIFISWatchConcern, authentication);
                results.Add(watchConcern);
            }
            return results;
        }

        /// <summary>
        /// Returns a list of risks compiled from data objects.
        /// </summary>
        /// <param name="clientID">The client ID for which to get risks.</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns></returns>
        internal List<WCFContractClientRisks> ClientRisksList(int clientID, Authentication authentication)
        {
            List<WCFContractClientRisks> results = new List<WCFContractClientRisks>();

            // Ordered by AtRiskStatusTypeID, so risks come out grouped by status type, not in
            // creation order.
            List<HIFIS_RisksOfHomelessness> risks = drRisks.Get().Where(f => f.ClientID == clientID).OrderBy(l => l.AtRiskStatusTypeID).ToList();
            foreach (HIFIS_RisksOfHomelessness h in risks)
            {
                WCFContractClientRisks r = Mappers.ClientFactorsListMapper.ToWCFRisk(h, authentication);
                results.Add(r);
            }
            return results;
        }

        /// <summary>
        /// Returns a list of life events compiled from data objects.
        /// </summary>
        /// <param name="clientID">The client ID for which to get life events.</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns></returns>
        internal List<WCFContractLifeEvent> ClientLifeEventsList(int clientID, Authentication authentication)
        {
            int PersonID = 0;
            var client = GetClient(clientID);
            PersonID = client.PersonID;

            List<WCFContractLifeEvent> results = new List<WCFContractLifeEvent>();

            List<HIFIS_People_LifeEvents> events = drLifeEvents.Get().Where(f => f.PersonID == PersonID).OrderBy(l => l.LifeEventTypeID).ToList();

            foreach (HIFIS_People_LifeEvents h in events)
            {
                WCFContractLifeEvent l = Mappers.ClientFactorsListMapper.ToWCFLifeEvent(h, authentication);
                results.Add(l);
            }
            return results;
        }

        /// <summary>
        /// Retrieves a select contributing or behavioural factor.
        /// </summary>
        /// <param name="ClientFactorID">the ClientBehaviouralFactor or ClientContributingFactor ID.</param>
        /// <param name="isContributingFactor">true if ClientFactorID corresponds to a Contributing factor</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns></returns>
        internal WCFContractClientFactor SelectFactor(int ClientFactorID, bool isContributingFactor, Authentication authentication)
        {
            if (isContributingFactor)
            {
                var ContributingFactor = drContributingFactors.Get().Where(f => f.ClientContributingFactorID == ClientFactorID).FirstOrDefault();
                var result = Mappers.ClientFactorsListMapper.ToWCF(ContributingFactor, authentication);
                return result;
            }
            else
            {
                var BehaviouralFactor = drBehaviouralFactors.Get().Where(f => f.ClientBehaviouralFactorID == ClientFactorID).FirstOrDefault();
                var result = Mappers.ClientFactorsListMapper.ToWCF(BehaviouralFactor, authentication);
                return result;
            }
        }

        /// <summary>
        /// Creates or updates a Contributing/Behavioural factor depending on the provided ID and isContributingFactor flag
        /// </summary>
        /// <param name="pFactor">Client Factor contract to map to Database</param>
        /// <param name="authentication">Authentication object that will be sent with the returned object.</param>
        /// <returns>Validation Result of the operation</returns>
        internal WCFContractValidationResult UpdateFactor(WCFContractClientFactor pFactor, Authentication authentication)
        {
            int ClientFactorID = pFactor.ClientFactorID;
            WCFContractValidationResult result = new WCFContractValidationResult(false);
            if (!Classes.DataObjectValidator.TryValidate(pFactor, ref result)) { return result; }
            if (pFactor.isContributingFactor)
            {
                // GetContributingFactor returns a fresh entity when nothing matches, so the mapper
                // always receives a non-null target.
                HIFIS_Client_ContributingFactor contributingFactor = Mappers.ClientFactorsListMapper.ToContributingFactor(pFactor, GetContributingFactor(ClientFactorID), authentication);
                if (ClientFactorID == 0)
                    drContributingFactors.Add(contributingFactor);
                else
                    drContributingFactors.Update(contributingFactor);
                try
                {
                    UnitOfWork.SaveChanges();
                    result.ObjectID = contributingFactor.ClientID;
                }
                catch (DbUpdateConcurrencyException dbce)
                {
                    Classes.Helper.FormatConcurrencyConflictValidationResults(ref result, dbce);
                }
                catch (System.Exception e)
                {
                    Classes.Helper.FormatErrorMessageValidationResults(ref result, e);
                }
            }
            else
            {
                HIFIS_Client_BehaviouralFactor behaviouralFactor = Mappers.ClientFactorsListMapper.ToBehaviouralFactor(pFactor, GetBehaviouralFactor(ClientFactorID), authentication);
                if (ClientFactorID == 0)
                    drBehaviouralFactors.Add(behaviouralFactor);
                else
                    drBehaviouralFactors.Update(behaviouralFactor);
                try
                {
                    UnitOfWork.SaveChanges();
                    result.ObjectID = behaviouralFactor.ClientID;
                }
                catch (DbUpdateConcurrencyException dbce)
                {
                    Classes.Helper.FormatConcurrencyConflictValidationResults(ref result, dbce);
                }
                catch (System.Exception e)
                {
                    Classes.Helper.FormatErrorMessageValidationResults(ref result, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes a Client Behavioural or Contributing Factor
        /// </summary>
        /// <param name="ClientFactorID">ClientBehaviouralFactorID or ClientContributingFactorID of the factor to be deleted</param>
        /// <param name="clientID">ClientID to which the deleted factor belonged</param>
        /// <param name="isContributingFactor">true if the ClientFactorID corresponds to a Contributing factor</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns>Validation Result of the operation</returns>
        internal WCFContractValidationResult DeleteFactor(int ClientFactorID, int clientID, bool isContributingFactor, Authentication authentication)
        {
            WCFContractValidationResult result = new WCFContractValidationResult(false);
            string msgFactorDeleted = Lbl.msgFactorDeleted;

            try
            {
                if (isContributingFactor)
                {
                    HIFIS_Client_ContributingFactor ContributingFactor = drContributingFactors.GetByID(ClientFactorID);

                    // For each case factor, only the first service client flagged PrimaryClientYN
                    // "Y" is compared with clientID. A case whose primary client is someone else
                    // does not block deletion.
                    HIFIS_Cases_ClientFactors cases_Client_Factor = drCaseClientFactors.Get(filter: cf => cf.HIFIS_ContributingFactorTypes.ID == ContributingFactor.ContributingTypeID && cf.HIFIS_Cases.HIFIS_Services.HIFIS_Client_Services.Where(cs => cs.PrimaryClientYN == "Y").Select(c => c.ClientID).FirstOrDefault() == clientID).FirstOrDefault();
                    if (cases_Client_Factor != null)
                    {
                        // The label text is thrown as the message so that the catch below puts it
                        // into the validation result, and no delete is staged.
                        throw new System.Exception(message: msgFactorDeleted);
                    }
                    else
                    {
                        drContributingFactors.Remove(ContributingFactor);
                    }
                }
                else
                {
                    HIFIS_Client_BehaviouralFactor BehaviouralFactor = drBehaviouralFactors.GetByID(ClientFactorID);
                    drBehaviouralFactors.Remove(BehaviouralFactor);
                }
                // The result code becomes Success only after the save completes.
                UnitOfWork.SaveChanges();
                result.ValidationResultCode = HIFIS.ENUMS.CommonClasses.ValidationResultCode.Success;
            }
            catch (System.Exception e)
            {
                Classes.Helper.FormatErrorMessageValidationResults(ref result, e);
            }
            result.ObjectID = ClientFactorID;
            return result;
        }

        /// <summary>
        /// Retrieves a select watch concern.
        /// </summary>
        /// <param name="ClientWatchConcernID">the ClientWatchConcern ID corresponding to the watch concern being retrieved.</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns></returns>
        internal WCFContractWatchConcern SelectConcern(int ClientWatchConcernID, Authentication authentication)
        {
            var WatchConcern = drWatchConcerns.Get().Where(x => x.ClientWatchConcernID == ClientWatchConcernID).FirstOrDefault();
            var levelOne = drConcernTypes.Get().Where(x => x.ID == WatchConcern.WatchConcernTypeID).FirstOrDefault();

            WatchConcern.HIFIS_WatchConcernTypes.NameE = levelOne.NameE;
            WatchConcern.HIFIS_WatchConcernTypes.NameF = levelOne.NameF;

            var result = Mappers.ClientFactorsListMapper.ToWCF(WatchConcern, authentication);
            return result;
        }

        /// <summary>
        /// Creates or updates a Client Watch Concern.
        /// </summary>
        /// <param name="concerns">Watch Concern contract to be saved</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns>Validation Result of the operation</returns>
        internal WCFContractValidationResult UpdateConcern(WCFContractWatchConcern concerns, Authentication authentication)
        {
            int ClientWatchConcernID = concerns.ClientWatchConcernID;
            WCFContractValidationResult result = new WCFContractValidationResult(false);
            if (!Classes.DataObjectValidator.TryValidate(concerns, ref result)) { return result; }
            HIFIS_Client_WatchConcerns HIFISWatchConcern = Mappers.ClientFactorsListMapper.ToWatchConcern(concerns, GetWatchConcern(ClientWatchConcernID), authentication);
            if (ClientWatchConcernID == 0)
                drWatchConcerns.Add(HIFISWatchConcern);
            else
                drWatchConcerns.Update(HIFISWatchConcern);
            try
            {
                UnitOfWork.SaveChanges();
                result.ObjectID = HIFISWatchConcern.ClientID;
            }
            catch (DbUpdateConcurrencyException dbce)
            {
                Classes.Helper.FormatConcurrencyConflictValidationResults(ref result, dbce);
            }
            catch (System.Exception e)
            {
                Classes.Helper.FormatErrorMessageValidationResults(ref result, e);
            }
            return result;
        }

        /// <summary>
        /// Deletes a Client Watch Concern.
        /// </summary>
        /// <param name="ClientWatchConcernID">The ClientWatchConcernID of the watch concern to be deleted</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns>Validation Result of the operation</returns>
        internal WCFContractValidationResult DeleteConcern(int ClientWatchConcernID, Authentication authentication)
        {
            WCFContractValidationResult result = new WCFContractValidationResult(false);
            result.ValidationMessages.Add("msgDocumentDeleted");
            var WatchConcern = drWatchConcerns.Get().Where(x => x.ClientWatchConcernID == ClientWatchConcernID).FirstOrDefault();
            if (WatchConcern != null)
            {
                try
                {
                    drWatchConcerns.Remove(WatchConcern);
                    UnitOfWork.SaveChanges();
                    result.ValidationResultCode = HIFIS.ENUMS.CommonClasses.ValidationResultCode.Success;
                }
                catch (System.Exception e)
                {
                    Classes.Helper.FormatErrorMessageValidationResults(ref result, e);
                }
            }
            result.ObjectID = ClientWatchConcernID;
            return result;
        }

        /// <summary>
        /// Retrieves a select risk.
        /// </summary>
        /// <param name="RiskOfHomelessnessID">the RiskOfHomelessness ID corresponding to the risk of homelessness being retrieved.</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns></returns>
        internal WCFContractClientRisks SelectRisk(int RiskOfHomelessnessID, Authentication authentication)
        {
            var r = drRisks.Get().Where(f => f.RiskOfHomelessnessID == RiskOfHomelessnessID).FirstOrDefault();
            var result = Mappers.ClientFactorsListMapper.ToWCFClientRiskFactor(r, authentication);
            return result;
        }

        /// <summary>
        /// Creates or updates the risk of homelessness corresponding to the given ID.
        /// </summary>
        /// <param name="pRisk">ClientRisks contract to be saved</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns>Validation Result of the operation</returns>
        internal WCFContractValidationResult UpdateRisk(WCFContractClientRisks pRisk, Authentication authentication)
        {
            int RiskOfHomelessnessID = pRisk.RiskOfHomelessnessID;
            WCFContractValidationResult result = new WCFContractValidationResult(false);
            if (!Classes.DataObjectValidator.TryValidate(pRisk, ref result)) { return result; }

            HIFIS_RisksOfHomelessness h = Mappers.ClientFactorsListMapper.ToEFClientRiskFactor(pRisk, GetHIFISClientRisk(RiskOfHomelessnessID), authentication);
            if (RiskOfHomelessnessID == 0)
            {
                drRisks.Add(h);
            }
            else
            {
                drRisks.Update(h);
            }
            try
            {
                UnitOfWork.SaveChanges();
                result.ObjectID = h.ClientID;
            }
            catch (System.Exception e)
            {
                Classes.Helper.FormatErrorMessageValidationResults(ref result, e);
            }
            return result;
        }

        /// <summary>
        /// Deletes the risk of homelessness corresponding to the provided RiskOfHomelessnessID.
        /// </summary>
        /// <param name="RiskOfHomelessnessID">ID corresponding to the risk to be deleted.</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns>Validation Result of the operation</returns>
        internal WCFContractValidationResult DeleteRisk(int RiskOfHomelessnessID, Authentication authentication)
        {
            WCFContractValidationResult result = new WCFContractValidationResult(false);
            result.ValidationMessages.Add("msgDocumentDeleted");
            var r = drRisks.Get().Where(f => f.RiskOfHomelessnessID == RiskOfHomelessnessID).FirstOrDefault();
            if (r != null)
            {
                try
                {
                    drRisks.Remove(r);
                    UnitOfWork.SaveChanges();
                    result.ValidationResultCode = HIFIS.ENUMS.CommonClasses.ValidationResultCode.Success;
                }
                catch (System.Exception e)
                {
                    Classes.Helper.FormatErrorMessageValidationResults(ref result, e);
                }
            }
            result.ObjectID = RiskOfHomelessnessID;
            return result;
        }

        /// <summary>
        /// Retrieves a select life event.
        /// </summary>
        /// <param name="PeopleLifeEventID">the PeopleLifeEvents ID corresponding to the life event being retrieved.</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns></returns>
        internal WCFContractLifeEvent SelectLifeEvent(int PeopleLifeEventID, Authentication authentication)
        {
            var r = drLifeEvents.Get().Where(f => f.PeopleLifeEventID == PeopleLifeEventID).FirstOrDefault();
            var result = Mappers.ClientFactorsListMapper.ToWCF(r, authentication);
            return result;
        }

        /// <summary>
        /// Creates a new life event corresponding to the provided contract.
        /// </summary>
        /// <param name="pWCF">The Life Event to be inserted.</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns>Validation Result of the operation</returns>
        internal WCFContractValidationResult InsertLifeEvent(WCFContractLifeEvent pWCF, Authentication authentication)
        {
            // Create validation result
            WCFContractValidationResult result = new WCFContractValidationResult(false);
            HIFIS_People_LifeEvents pLifeEvent = new HIFIS_People_LifeEvents();

            // A PersonID of 0 is resolved from ClientID before validation, so validation sees the
            // person. The client must exist in that case.
            if (pWCF.PersonID == 0)
            {
                HIFIS_Clients client = GetClient(pWCF.ClientID);
                pWCF.PersonID = client.PersonID;
            }

            if (Classes.DataObjectValidator.TryValidate(pWCF, ref result))
            {
                try
                {
                    pLifeEvent = Mappers.ClientFactorsListMapper.ToEF(pWCF, pLifeEvent, authentication);

                    // Populate any other child objects related to this event
                    if (pWCF.Legal != null)
                    {
                        HIFIS_LegalEvents legalEvent = new HIFIS_LegalEvents();
                        legalEvent = Mappers.ClientFactorsListMapper.ToEF(pWCF.Legal, authentication);
                        // Children are attached through the parent's collections. A single
                        // SaveChanges inserts parent and children together, and EF fills in their
                        // parent key.
                        pLifeEvent.HIFIS_LegalEvents.Add(legalEvent);
                    }

                    if (pWCF.Probation != null)
                    {
                        HIFIS_ProbationEvents probationEvent = new HIFIS_ProbationEvents();
                        probationEvent = Mappers.ClientFactorsListMapper.ToEF(pWCF.Probation, authentication);
                        pLifeEvent.HIFIS_ProbationEvents.Add(probationEvent);
                        // The role check runs only when an officer is given; 0 means none.
                        if (pWCF.Probation.ProbationOfficerID != 0)
                        {
                            pvRules.CheckRoleExists(pWCF.Probation.ProbationOfficerID, 4);
                        }
                    }

                    if (pWCF.Bail != null)
                    {
                        HIFIS_BailEvents bailEvent = new HIFIS_BailEvents();
                        bailEvent = Mappers.ClientFactorsListMapper.ToEF(pWCF.Bail, authentication);
                        pLifeEvent.HIFIS_BailEvents.Add(bailEvent);
                    }

                    if (pWCF.Gang != null)
                    {
                        HIFIS_GangAffiliation gangEvent = new HIFIS_GangAffiliation();
                        gangEvent = Mappers.ClientFactorsListMapper.ToEF(pWCF.Gang, authentication);
                        pLifeEvent.HIFIS_GangAffiliation.Add(gangEvent);
                    }

                    drLifeEvents.Add(pLifeEvent);
                    UnitOfWork.SaveChanges();
                    result.ValidationResultCode = HIFIS.ENUMS.CommonClasses.ValidationResultCode.Success;
                    result.ObjectID = pLifeEvent.PersonID;
                }
                catch (DbUpdateConcurrencyException dbce)
                {
                    Classes.Helper.FormatConcurrencyConflictValidationResults(ref result, dbce);
                }
            }
            return result;
        }

        /// <summary>
        /// Updates the life event.
        /// </summary>
        /// <param name="pWCF">The Life Event to be updated.</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns>Validation Result of the operation</returns>
        internal WCFContractValidationResult UpdateLifeEvent(WCFContractLifeEvent pWCF, Authentication authentication)
        {
            WCFContractValidationResult result = new WCFContractValidationResult(false);

            HIFIS_People_LifeEvents pLifeEvent = drLifeEvents.Get(filter: f => f.PeopleLifeEventID.Equals(pWCF.PeopleLifeEventID)).FirstOrDefault();

            // The lookup runs before validation, so a missing event only fails inside the try,
            // where only concurrency conflicts are caught.
            if (Classes.DataObjectValidator.TryValidate(pWCF, ref result))
            {
                try
                {
                    pLifeEvent = Mappers.ClientFactorsListMapper.ToEF(pWCF, pLifeEvent, authentication);
                    if (pWCF.Legal != null && !pLifeEvent.HIFIS_LegalEvents.Any(le => le.LegalEventID == pWCF.Legal.LegalEventID))
                        pLifeEvent.HIFIS_LegalEvents.Add(Mappers.ClientFactorsListMapper.ToEF(pWCF.Legal, authentication));
                    else if (pWCF.Legal != null)
                    {
                        HIFIS_LegalEvents legalEvent = pLifeEvent.HIFIS_LegalEvents.Where(le => le.LegalEventID == pWCF.Legal.LegalEventID).FirstOrDefault();
                        legalEvent.Charge = pWCF.Legal.Charge;
                        legalEvent.ChargeNumber = pWCF.Legal.ChargeNumber;
                        legalEvent.ChargeType = pWCF.Legal.ChargeType;
                        legalEvent.DateOffence = pWCF.Legal.DateOffence;
                        legalEvent.DateCharge = pWCF.Legal.DateCharge;
                        legalEvent.Comments = pWCF.Legal.Comments;
                        // Boolean contract fields are stored as "Y"/"N" strings.
                        if (pWCF.Legal.PardonedYN) legalEvent.PardonedYN = "Y"; else legalEvent.PardonedYN = "N";
                        if (pWCF.Legal.ConvictedYN) legalEvent.ConvictedYN = "Y"; else legalEvent.ConvictedYN = "N";
                        drLegalEvents.Update(legalEvent);
                    }
                    if (pWCF.Probation != null && !pLifeEvent.HIFIS_ProbationEvents.Any(pe => pe.ProbationEventID == pWCF.Probation.ProbationEventID))
                        pLifeEvent.HIFIS_ProbationEvents.Add(Mappers.ClientFactorsListMapper.ToEF(pWCF.Probation, authentication));
                    else if (pWCF.Probation != null)
                    {
                        HIFIS_ProbationEvents probationEvent = pLifeEvent.HIFIS_ProbationEvents.Where(pe => pe.ProbationEventID == pWCF.Probation.ProbationEventID).FirstOrDefault();
                        // Only the officer and comments are copied. Other probation fields keep
                        // their stored values.
                        probationEvent.ProbationOfficerID = pWCF.Probation.ProbationOfficerID;
                        probationEvent.Comments = pWCF.Probation.Comments;
                        drProbationEvents.Update(probationEvent);
                    }
                    if (pWCF.Bail != null && !pLifeEvent.HIFIS_BailEvents.Any(be => be.BailEventID == pWCF.Bail.BailEventID))
                        pLifeEvent.HIFIS_BailEvents.Add(Mappers.ClientFactorsListMapper.ToEF(pWCF.Bail, authentication));
                    else if (pWCF.Bail != null)
                    {
                        HIFIS_BailEvents bailEvent = pLifeEvent.HIFIS_BailEvents.Where(be => be.BailEventID == pWCF.Bail.BailEventID).FirstOrDefault();
                        bailEvent.RiskTypeID = pWCF.Bail.RiskTypeID;
                        bailEvent.Curfew = pWCF.Bail.Curfew;
                        bailEvent.Comments = pWCF.Bail.Comments;
                        drBailEvents.Update(bailEvent);
                    }
                    if (pWCF.Gang != null && !pLifeEvent.HIFIS_GangAffiliation.Any(ga => ga.GangAffiliationID == pWCF.Gang.GangAffiliationID))
                        pLifeEvent.HIFIS_GangAffiliation.Add(Mappers.ClientFactorsListMapper.ToEF(pWCF.Gang, authentication));
                    else if (pWCF.Gang != null)
                    {
                        HIFIS_GangAffiliation gangEvent = pLifeEvent.HIFIS_GangAffiliation.Where(ga => ga.GangAffiliationID == pWCF.Gang.GangAffiliationID).FirstOrDefault();
                        gangEvent.GangName = pWCF.Gang.GangName;
                        gangEvent.Comments = pWCF.Gang.Comments;
                        if (pWCF.Gang.DirectInvolvementYN) gangEvent.DirectInvolvementYN = "Y"; else gangEvent.DirectInvolvementYN = "N";
                        drGangAffiliation.Update(gangEvent);
                    }
                    drLifeEvents.Update(pLifeEvent);
                    UnitOfWork.SaveChanges();
                    result.ValidationResultCode = HIFIS.ENUMS.CommonClasses.ValidationResultCode.Success;
                    result.ObjectID = pLifeEvent.PersonID;
                }
                catch (DbUpdateConcurrencyException dbce)
                {
                    Classes.Helper.FormatConcurrencyConflictValidationResults(ref result, dbce);
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes a life event corresponding to the provided PeopleLifeEventID
        /// </summary>
        /// <param name="PeopleLifeEventID">The ID corresponding to the life event to delete.</param>
        /// <param name="authentication">authentication object that will be sent with the returned object.</param>
        /// <returns>Validation Result of the operation</returns>
        internal WCFContractValidationResult DeleteLifeEvent(int PeopleLifeEventID, Authentication authentication)
        {
            WCFContractValidationResult result = new WCFContractValidationResult(false);
            result.ValidationMessages.Add("msgDocumentDeleted");
            try
            {
                HIFIS_People_LifeEvents r = drLifeEvents.GetByID(PeopleLifeEventID);
                drLifeEvents.Remove(r);
                UnitOfWork.SaveChanges();
                result.ValidationResultCode = HIFIS.ENUMS.CommonClasses.ValidationResultCode.Success;
            }
            catch (System.Exception e)
            {
                Classes.Helper.FormatErrorMessageValidationResults(ref result, e);
            }
            result.ObjectID = PeopleLifeEventID;
            return result;
        }

        /// <summary>
        /// Retrieve a HIFIS_Client_ContributingFactor corresponding to the provided ID.
        /// </summary>
        /// <param name="ClientFactorID">ClientContributingFactorID corresponding to the HIFIS_Client_ContributingFactor.</param>
        /// <returns>HIFIS_Client_ContributingFactor corresponding to the provided ID.</returns>
        internal HIFIS_Client_ContributingFactor GetContributingFactor(int ClientFactorID)
        {
            var result = drContributingFactors.Get(filter: f => f.ClientContributingFactorID == ClientFactorID).FirstOrDefault();
            if (result == null)
            {
                result = new HIFIS_Client_ContributingFactor();
            }
            return result;
        }

        /// <summary>
        /// Retrieve a HIFIS_Client_BehaviouralFactor corresponding to the provided ID.
        /// </summary>
        /// <param name="ClientFactorID">ClientBehaviouralFactorID corresponding to the HIFIS_Client_BehaviouralFactor.</param>
        /// <returns>HIFIS_Client_BehaviouralFactor corresponding to the provided ID.</returns>
        internal HIFIS_Client_BehaviouralFactor GetBehaviouralFactor(int ClientFactorID)
        {
            var result = drBehaviouralFactors.Get(filter: f => f.ClientBehaviouralFactorID == ClientFactorID).FirstOrDefault();
            if (result == null)
            {
                result = new HIFIS_Client_BehaviouralFactor();
            }
            return result;
        }

        /// <summary>
        /// Retrieve a HIFIS_Client_WatchConcerns corresponding to the provided ID.
        /// </summary>
        /// <param name="ClientWatchConcernID">ClientWatchConcernID corresponding to the HIFIS_Client_WatchConcerns.</param>
        /// <returns>HIFIS_Client_WatchConcerns corresponding to the provided ID.</returns>
        internal HIFIS_Client_WatchConcerns GetWatchConcern(int ClientWatchConcernID)
        {
            var result = drWatchConcerns.Get(filter: x => x.ClientWatchConcernID == ClientWatchConcernID).FirstOrDefault();
            if (result == null)
            {
                result = new HIFIS_Client_WatchConcerns();
            }
            return result;
        }

        /// <summary>
        /// Retrieve the HIFIS_RisksOfHomelessness corresponding to the provided ID.
        /// </summary>
        /// <param name="RiskOfHomelessnessID">ID corresponding to the HIFIS_RisksOfHomelessness.</param>
        /// <returns>HIFIS_RisksOfHomelessness corresponding to the provided ID.</returns>
        internal HIFIS_RisksOfHomelessness GetHIFISClientRisk(int RiskOfHomelessnessID)
        {
            var result = drRisks.Get(filter: f => f.RiskOfHomelessnessID == RiskOfHomelessnessID).FirstOrDefault();
            if (result == null)
            {
                result = new HIFIS_RisksOfHomelessness();
            }
            return result;
        }

        /// <summary>
        /// Retrieve the HIFIS_People_LifeEvents corresponding to the provided ID.
        /// </summary>
        /// <param name="PeopleLifeEventID">ID corresponding to the HIFIS_People_LifeEvents.</param>
        /// <returns>HIFIS_People_LifeEvents corresponding to the provided ID.</returns>
        internal HIFIS_People_LifeEvents GetHIFISPeopleLifeEvent(int PeopleLifeEventID)
        {
            var result = drLifeEvents.Get(filter: f => f.PeopleLifeEventID == PeopleLifeEventID).FirstOrDefault();
            if (result == null)
            {
                result = new HIFIS_People_LifeEvents();
            }
            return result;
        }

        #endregion Client Factors

        /// <summary>
        /// Gets a Client.
        /// </summary>
        /// <param name="clientID">The client ID.</param>
        /// <param name="authentication">authentication object that will be sent back with the result.</param>
        /// <returns>The client details for the specified client.</returns>
        internal WCFContractClientVitals GetVitals(int clientID, Authentication authentication)
        {
            return Mappers.ClientMapper.ToWCF(authentication, GetClient(clientID));
        }
    }
}
