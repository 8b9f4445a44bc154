/*
 * Serves VAT intake requests by forwarding each call to one VATBusinessRules instance, which the
 * constructor creates from UnitOfWork and which is reused for the service's lifetime. The calls
 * cover reading intakes singly, per client or with filters, fetching the assessment questions for
 * an intake type, and inserting, updating and deleting intakes. They also return lookup lists as
 * ListItems, save answered questions, calculate and batch-score assessments, and remove an
 * intake's document.
 */
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessServices
{
    /// <summary>
    /// implementation of service contract assumes that requesting method used a WCF contract
    /// which had a functioning WCF Service endpoint.
    /// </summary>
    public class VATService : BaseService, IVATService
    {
        /// <summary>
        /// Held for the object's lifetime, unlike the services that build a rules object on every
        /// property read.
        /// </summary>
        private VATBusinessRules VAT_BR;
        /// <summary>
        /// base() runs first, so UnitOfWork is read only after BaseService has been constructed.
        /// </summary>
        public VATService() : base()
        {
            VAT_BR = new VATBusinessRules(this.UnitOfWork);
        }

        public VATIntake GetIntakeByID(int intakeID, Authentication authentication)
        {
            return VAT_BR.GetIntakeByID(intakeID, authentication);
        }

        /// <summary>
        /// The VAT type is passed along with the client ID, so a client's intakes are requested for
        /// one type at a time.
        /// </summary>
        public List<VATIntake> GetClientList(int clientID, VATTypes VATType, Authentication authentication)
        {
            return VAT_BR.GetClientList(clientID, VATType, authentication);
        }

        /// <summary>
        /// OrgFilter defaults to false, so a caller that omits it gets the rules' behaviour for
        /// false. The filters object is forwarded as given.
        /// </summary>
        public List<VATIntake> GetList(Authentication authentication, VATTypes VATType, VATFilter filters, bool OrgFilter = false)
        {
            return VAT_BR.GetList(authentication, VATType, filters, OrgFilter);
        }

        public List<VATAssessmentQuestion> GetQuestionsByType(short VATIntakeTypeID, Authentication authentication)
        {
            return VAT_BR.GetQuestionsByType(VATIntakeTypeID, authentication);
        }

        public WCFValidationResult Insert(VATIntake VATIntake, Authentication authentication)
        {
            return VAT_BR.Insert(VATIntake, authentication);
        }

        public WCFValidationResult Update(VATIntake VATIntake, Authentication authentication)
        {
            return VAT_BR.Update(VATIntake, authentication);
        }

        /// <summary>
        /// The ID here is a long, while GetIntakeByID and RemoveVATDocument take an int.
        /// </summary>
        public WCFValidationResult Delete(long VATIntakeID, Authentication authentication)
        {
            return VAT_BR.Delete(VATIntakeID, authentication);
        }

        public List<ListItem> GetCommonPlaceTypesList(Authentication authentication)
        {
            return VAT_BR.GetCommonPlaceTypesList(authentication);
        }

        public List<ListItem> GetHealthCareTypesList(Authentication authentication)
        {
            return VAT_BR.GetHealthCareTypesList(authentication);
        }

        public List<ListItem> GetAssessmentPeriodTypesList(Authentication authentication)
        {
            return VAT_BR.GetAssessmentPeriodTypesList(authentication);
        }

        public List<ListItem> GetPreScreenPeriodTypesList(Authentication authentication)
        {
            return VAT_BR.GetPreScreenPeriodTypesList(authentication);
        }

        /// <summary>
        /// isFamily is passed as is. The fully qualified Authentication names the same type used
        /// elsewhere in this class.
        /// </summary>
        public List<ListItem> GetCategoryTypesList(bool isFamily, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            return VAT_BR.GetCategoryTypesList(isFamily, authentication);
        }

        /// <summary>
        /// SaveQuestions takes a batch of answers and SaveQuestion takes a single answer; both
        /// return the rules' validation result.
        /// </summary>
        public WCFValidationResult SaveQuestions(List<VATQuestionAnswered> questions, Authentication authentication)
        {
            return VAT_BR.SaveQuestions(questions, authentication);
        }

        public WCFValidationResult SaveQuestion(VATQuestionAnswered question, Authentication authentication)
        {
            return VAT_BR.SaveQuestion(question, authentication);
        }

        /// <summary>
        /// isPregnant defaults to false and is forwarded along with the answers, type ID and client
        /// ID.
        /// </summary>
        public WCFValidationResult CalculateVAT(List<VATQuestionAnswered> questions, short VATTypeID, int clientID, Authentication authentication, bool isPregnant = false)
        {
            return VAT_BR.CalculateVAT(questions, VATTypeID, clientID, authentication, isPregnant);
        }

        /// <summary>
        /// Takes only the authentication, so the rules decide which assessments get scored.
        /// </summary>
        public WCFValidationResult ScoreVATAssessments(Authentication authentication)
        {
            return VAT_BR.ScoreVATAssessments(authentication);
        }

        public WCFValidationResult RemoveVATDocument(int intakeID, Authentication authentication)
        {
            return VAT_BR.RemoveVATDocument(intakeID, authentication);
        }
    }
}
