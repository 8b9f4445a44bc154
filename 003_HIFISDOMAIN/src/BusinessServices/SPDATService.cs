/*
 * Exposes SPDAT intake, question, scoring and lookup operations as the ISPDATService contract by
 * handing every call straight to one SPDATBusinessRules instance. That instance is created in the
 * constructor from this service's UnitOfWork and is shared by all later calls on the same service
 * object. No method here adds validation, error handling or result shaping of its own. The
 * WCFValidationResult values, lists and entities come back exactly as the rules layer returns
 * them, and exceptions from it reach the caller directly.
 */
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class SPDATService : BaseService, ISPDATService
    {
        /// <summary>
        /// Held for the life of the service object rather than rebuilt per call. This differs from
        /// the per-access rules properties used by the storage, turnaway and veteran services.
        /// </summary>
        private SPDATBusinessRules SPDAT_BR;
    
        public SPDATService(){
            // The rules object receives the UnitOfWork value current at construction time, before
            // any service method runs.
            SPDAT_BR = new SPDATBusinessRules(this.UnitOfWork);
        }

        public SPDATIntake GetIntakeByID(int intakeID, Authentication authentication)
        {
           return SPDAT_BR.GetIntakeByID(intakeID, authentication);
        }

        public List<SPDATIntake> GetClientList(int clientID, SPDATTypes SPDATType, SPDATFilter filters, Authentication authentication)
        {
            // The rules method takes authentication before filters, so the last two arguments are
            // passed in swapped order relative to this method's own signature.
            return SPDAT_BR.GetClientList(clientID, SPDATType, authentication, filters);
        }

        public List<SPDATIntake> GetList(Authentication authentication, SPDATTypes SPDATType, SPDATFilter filters, bool OrgFilter = false)
        {
            // OrgFilter defaults to false and is forwarded unchanged; what it narrows is decided
            // by the rules layer.
            return SPDAT_BR.GetList(authentication, SPDATType, filters, OrgFilter);
        }

        public List<SPDATAssessmentQuestion> GetQuestionsByType(short spdatIntakeTypeID, Authentication authentication)
        {
            return SPDAT_BR.GetQuestionsByType(spdatIntakeTypeID, authentication);
        }

        public WCFValidationResult Insert(SPDATIntake spdatIntake, Authentication authentication)
        {
            return SPDAT_BR.Insert(spdatIntake, authentication);
        }

        public WCFValidationResult Update(SPDATIntake spdatIntake, Authentication authentication)
        {
            return SPDAT_BR.Update(spdatIntake, authentication);
        }

        public WCFValidationResult Remove(long spdatIntakeID, Authentication authentication)
        {
            return SPDAT_BR.Remove(spdatIntakeID, authentication);
        }

        public List<ListItem> GetCommonPlaceTypesList(Authentication authentication)
        {
            return SPDAT_BR.GetCommonPlaceTypesList(authentication);
        }

        public List<ListItem> GetHealthCareTypesList(Authentication authentication)
        {
            return SPDAT_BR.GetHealthCareTypesList(authentication);
        }

        public List<ListItem> GetAssessmentPeriodTypesList(Authentication authentication)
        {
            return SPDAT_BR.GetAssessmentPeriodTypesList(authentication);
        }

        public List<ListItem> GetPreScreenPeriodTypesList(Authentication authentication)
        {
            return SPDAT_BR.GetPreScreenPeriodTypesList(authentication);
        }

        public List<ListItem> GetCategoryTypesList(bool isFamily, Authentication authentication)
        {
            return SPDAT_BR.GetCategoryTypesList(isFamily, authentication);
        }

        public WCFValidationResult SaveQuestions(List<SPDATQuestionAnswered> questions, Authentication authentication)
        {
            return SPDAT_BR.SaveQuestions(questions, authentication);
        }

        public WCFValidationResult SaveQuestion(SPDATQuestionAnswered question, Authentication authentication)
        {
            return SPDAT_BR.SaveQuestion(question, authentication);
        }

        public WCFValidationResult CalculateSPDAT(List<SPDATQuestionAnswered> questions, short SPDATTypeID, int clientID, Authentication authentication, bool isPregnant = false)
        {
            // isPregnant defaults to false, so callers that omit it are scored as not pregnant.
            // The answers list, type ID and client ID pass through unchanged.
            return SPDAT_BR.CalculateSPDAT(questions, SPDATTypeID, clientID, authentication, isPregnant);
        }

        public WCFValidationResult PITVIInsert(PITVIIntake PITVIIntake, Authentication authentication)
        {
            return SPDAT_BR.PITVIInsert(PITVIIntake, authentication);
        }

        public List<PITVIIntake> ExistingVIAssessments(int clientID, Authentication authentication)
        {
            return SPDAT_BR.ExistingVIAssessments(clientID, authentication);
        }

        public WCFValidationResult LinkExistingAssessment(int intakeID, int surveyID, Authentication authentication)
        {
            return SPDAT_BR.LinkExistingAssessment(intakeID, surveyID, authentication);
        }

        public WCFValidationResult ScoreRWAssessments(Authentication authentication)
        {
            return SPDAT_BR.ScoreRWAssessments(authentication);
        }
    }
}
