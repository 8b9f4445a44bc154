/*
 * Converts the VAT assessment tables between their Entity Framework entities and the WCF data
 * contracts, in both directions. The ToWCF methods read related rows through navigation
 * properties, such as the intake type, category, question type, caseworker person and document.
 * They pick English or French display text with BaseTableMapper.LanguagePicker and the caller's
 * authentication. The ToEF methods either build a new entity or copy onto an existing one, turning
 * bools into "Y"/"N" strings, and each ends by passing the shared base-table work to
 * BaseTableMapper.ToEF. Intake mapping nests the answered-question mapping, which nests the short
 * assessment-question mapping, and the list helpers just loop over the single-item mappers.
 */
using AutoMapper;
using HIFIS.CONTRACTS.WCFContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using HIFIS.IMAGE;
using WCFContracts = HIFIS.CONTRACTS.WCFContracts;
using DataContracts = HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Stateless: every member is static, so the mappers can be called from any thread without
    /// setup.
    /// </summary>
    public static class VATMapper
    {        // Assessment Question-------------------------------------------

        /// <summary>
        /// Short question mapping, used for nested question details. It leaves Description unmapped
        /// and leaves QuestionTypeName unset when there is no question type. The intake-type and
        /// category-type navigations are read without a null check, so both must be present.
        /// </summary>
        public static DataContracts.VATAssessmentQuestion ToWCF(HIFIS_VAT_AssessmentQuestions ef, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new VATAssessmentQuestion();
            wcf.AssessmentQuestionID = ef.AssessmentQuestionID;
            wcf.Component = ef.Component;
            wcf.Question = BaseTableMapper.LanguagePicker(ef.QuestionE, ef.QuestionF, authentication);
            wcf.IntakeTypeID = ef.IntakeTypeID;
            wcf.IntakeTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_IntakeTypes.NameE, ef.HIFIS_VAT_IntakeTypes.NameF, authentication);
            wcf.CategoryTypeID = ef.CategoryTypeID;
            wcf.CategoryTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_AssessmentCategoryTypes.NameE, ef.HIFIS_VAT_AssessmentCategoryTypes.NameF, authentication);
            wcf.QuestionTypeID = ef.QuestionTypeID;
            // The question-type navigation is only dereferenced when its foreign key is set, since
            // an absent type has no row to read.
            if (ef.QuestionTypeID != null)
            {
                wcf.QuestionTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_QuestionTypes.NameE, ef.HIFIS_VAT_QuestionTypes.NameF, authentication);
            }
            // Only the exact string "Y" maps to true, so "N", "y" or any other value gives false.
            // ObserveYN must be non-null because Equals is called on it.
            wcf.ObserveYN = (ef.ObserveYN.Equals("Y")) ? true : false;
            
            // Runs after the question-specific fields so BaseTableMapper fills the base-table part
            // of the same contract.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Full question mapping, which adds the description and the score meanings. Unlike the
        /// short overload, it sets QuestionTypeName to an empty string when there is no question
        /// type, so callers always get a non-null name.
        /// </summary>
        public static DataContracts.VATAssessmentQuestion ToWCF(HIFIS_VAT_AssessmentQuestions ef, List<HIFIS_VAT_AssessmentQuestions_Scores> scoreMeanings, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new VATAssessmentQuestion();
            wcf.AssessmentQuestionID = ef.AssessmentQuestionID;
            wcf.Component = ef.Component;
            wcf.Question = BaseTableMapper.LanguagePicker(ef.QuestionE, ef.QuestionF, authentication);
            wcf.Description = BaseTableMapper.LanguagePicker(ef.DescriptionE, ef.DescriptionF, authentication);
            wcf.IntakeTypeID = ef.IntakeTypeID;
            wcf.IntakeTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_IntakeTypes.NameE, ef.HIFIS_VAT_IntakeTypes.NameF, authentication);
            wcf.CategoryTypeID = ef.CategoryTypeID;
            wcf.CategoryTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_AssessmentCategoryTypes.NameE, ef.HIFIS_VAT_AssessmentCategoryTypes.NameF, authentication);
            wcf.QuestionTypeID = ef.QuestionTypeID;
            if (ef.QuestionTypeID != null)
            {
                wcf.QuestionTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_QuestionTypes.NameE, ef.HIFIS_VAT_QuestionTypes.NameF, authentication);
            }
            else
            { wcf.QuestionTypeName = ""; }
            wcf.ObserveYN = (ef.ObserveYN.Equals("Y")) ? true : false;
            // The meanings keep the order of scoreMeanings. For example, three score rows give
            // three labels in the same positions, and an empty list gives an empty list.
            wcf.QuestionScoreMeanings = new List<string>();
            foreach (var s in scoreMeanings)
            {
                wcf.QuestionScoreMeanings.Add(BaseTableMapper.LanguagePicker(s.DescriptionE, s.DescriptionF, authentication));
            }
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Builds a new entity from IDs and flags only. Question and description text, and the
        /// looked-up names, are not copied back from the contract.
        /// </summary>
        public static HIFIS_VAT_AssessmentQuestions ToEF(VATAssessmentQuestion wcf, WCFContracts.DataContracts.Authentication authentication)
        {
            var ef = new HIFIS_VAT_AssessmentQuestions();
            ef.AssessmentQuestionID = wcf.AssessmentQuestionID;
            ef.Component = wcf.Component;
            ef.IntakeTypeID = wcf.IntakeTypeID;
            ef.CategoryTypeID = wcf.CategoryTypeID;
            ef.QuestionTypeID = wcf.QuestionTypeID;
            // true becomes "Y" and false becomes "N", the reverse of the "Y" test used when
            // reading.
            ef.ObserveYN = (wcf.ObserveYN) ? "Y" : "N";

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        // VCAT Intake --------------------------------------------------

        public static DataContracts.VATIntake ToWCF(HIFIS_VAT_Intake ef, WCFContracts.DataContracts.Authentication authentication)
        {
            // Service-level fields are filled first by ServicesMapper into a fresh VATIntake. The
            // cast then recovers the VATIntake type and would throw if a different type came back.
            VATIntake wcf = (VATIntake)ServicesMapper.ToWCF_Service(new VATIntake(), ef.HIFIS_Services, authentication, false);
            wcf.IntakeID = ef.IntakeID;
            wcf.Description = ef.Description;
            wcf.AssessmentPeriodTypeID = ef.AssessmentPeriodTypeID;
            if (ef.AssessmentPeriodTypeID != null)
            {
                wcf.AssessmentPeriodTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_AssessmentPeriodTypes.NameE, ef.HIFIS_VAT_AssessmentPeriodTypes.NameF, authentication);
            }
            wcf.CaseworkerID = ef.CaseworkerID;
            // Caseworker display name is "last, first": a last name L and first name F give "L,
            // F". The HIFIS_People navigation must be present.
            wcf.CaseworkerName = ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName;
            wcf.ConsentYN = (ef.ConsentYN.Equals("Y")) ? true : false;
            wcf.PreScreenPeriodTypeID = ef.PreScreenPeriodTypeID;
            if (ef.PreScreenPeriodTypeID != null)
            {
                wcf.PreScreenPeriodTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_PreScreenPeriodTypes.NameE, ef.HIFIS_VAT_PreScreenPeriodTypes.NameF, authentication);
            }
            wcf.PregnancyYN = (ef.PregnancyYN.Equals("Y")) ? true : false;
            wcf.QuestionsAnswered = new List<DataContracts.VATQuestionAnswered>();
            // The contract's IntakeTypeID comes from the entity column named IntakeType.
            wcf.IntakeTypeID = ef.IntakeType;
            wcf.IntakeTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_IntakeTypes.NameE, ef.HIFIS_VAT_IntakeTypes.NameF, authentication);
            // Each answer is mapped with its own assessment-question details, so the answers'
            // question navigations must be reachable as well.
            foreach (var e in ef.HIFIS_VAT_Intake_QuestionsAnswered)
            {
                wcf.QuestionsAnswered.Add(ToWCF(e, authentication));
            }
            // DocumentID is only set when a document is linked, but AttachmentsDisplay is always
            // assigned. The document mapper returns an empty display object for a null document.
            if(ef.HIFIS_Documents != null)
                wcf.DocumentID = ef.HIFIS_Documents.DocumentID;
            wcf.AttachmentsDisplay = VATMapper.ToWCF(ef.HIFIS_Documents, authentication);

            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Lightweight summary of an intake: primary client, start date, organization, caseworker,
        /// type and attachment. Answers and period types are skipped.
        /// </summary>
        public static DataContracts.VATIntake ToWCFMeta(HIFIS_VAT_Intake ef, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new VATIntake();
            wcf.IntakeID = ef.IntakeID;
            // At least one client link must have PrimaryClientYN "Y", or primaryClient is null and
            // the next line throws. When several links match, the first one returned wins.
            var primaryClient = ef.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault();
            wcf.PrimaryClientID = primaryClient.ClientID;
            var client = new HIFIS.CONTRACTS.WCFContracts.DataContracts.ClientReadOnlyVitals();
            client.ClientID = primaryClient.ClientID;
            client.FirstName = primaryClient.HIFIS_Clients.HIFIS_People.FirstName;
            client.LastName = primaryClient.HIFIS_Clients.HIFIS_People.LastName;
            wcf.Clients.Add(client);
            wcf.DateStart = ef.HIFIS_Services.DateStart;
            wcf.IntakeTypeID = ef.IntakeType;
            wcf.OrganizationID = ef.HIFIS_Services.OrganizationID;
            wcf.OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Services.HIFIS_Organizations, authentication);
            if (ef.HIFIS_Documents != null)
                wcf.DocumentID = ef.HIFIS_Documents.DocumentID;
            wcf.AttachmentsDisplay = VATMapper.ToWCF(ef.HIFIS_Documents, authentication);
            wcf.CaseworkerName = ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName;
            wcf.IntakeTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_IntakeTypes.NameE, ef.HIFIS_VAT_IntakeTypes.NameF, authentication);
            return wcf;
        }

        /// <summary>
        /// A null document gives an empty display contract rather than null, so callers can read
        /// AttachmentsDisplay without a null check.
        /// </summary>
        public static DataContracts.VATAttachmentDisplay ToWCF(HIFIS_Documents ef, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new VATAttachmentDisplay();

            if (ef != null)
            {
                wcf.Name = ef.Name;
                wcf.DocumentID = ef.DocumentID;
                wcf.PersonID = ef.PersonID;
            }

            return wcf;
        }

        /// <summary>
        /// Creates a new intake entity from the contract, including keys. The contract's DateStart
        /// lands in StartDateTime.
        /// </summary>
        public static HIFIS_VAT_Intake ToEF(VATIntake contract, WCFContracts.DataContracts.Authentication authentication)
        {
            var ef = new HIFIS_VAT_Intake();
            ef.IntakeID = contract.IntakeID;
            ef.ServiceID = contract.ServiceID;
            ef.StartDateTime = contract.DateStart;
            ef.Description = contract.Description;
            ef.AssessmentPeriodTypeID = contract.AssessmentPeriodTypeID;
            ef.CaseworkerID = contract.CaseworkerID;
            ef.ConsentYN = (contract.ConsentYN) ? "Y" : "N";
            ef.PreScreenPeriodTypeID = contract.PreScreenPeriodTypeID;
            ef.PregnancyYN = (contract.PregnancyYN) ? "Y" : "N";
            ef.IntakeType = contract.IntakeTypeID;
            // A supplied attachment becomes a new document row marked non-confidential.
            // Attachment.DocumentContent must be non-null because its bytes, MIME type and name
            // are read.
            if (contract.Attachment != null)
            {
                ef.HIFIS_Documents = new HIFIS_Documents();
                ef.HIFIS_Documents.Body = contract.Attachment.DocumentContent.ByteArray;
                ef.HIFIS_Documents.ConfidentialYN = "N";
                ef.HIFIS_Documents.DocumentTypeID = contract.Attachment.DocumentTypeID;
                ef.HIFIS_Documents.PersonID = contract.Attachment.PersonID;
                ef.HIFIS_Documents.MIMEType = contract.Attachment.DocumentContent.MimeType;
                ef.HIFIS_Documents.Name = contract.Attachment.DocumentContent.Name;
                ef.HIFIS_Documents.Description = contract.Attachment.Description;
            }
            // The document link is copied only when the contract carries one, so a null leaves the
            // entity's DocumentID at its default.
            if (contract.DocumentID != null)
            {
                ef.DocumentID = contract.DocumentID;
            }

            BaseTableMapper.ToEF(ef, contract, authentication);
            return ef;
        }

        /// <summary>
        /// Updates an existing intake in place and returns the same instance. IntakeID and
        /// ServiceID are not touched, so the row keeps its identity and service.
        /// </summary>
        public static HIFIS_VAT_Intake ToEF(VATIntake wcf, HIFIS_VAT_Intake ef, WCFContracts.DataContracts.Authentication authentication)
        {
            ef.StartDateTime = wcf.DateStart;
            ef.Description = wcf.Description;
            ef.AssessmentPeriodTypeID = wcf.AssessmentPeriodTypeID;
            ef.CaseworkerID = wcf.CaseworkerID;
            ef.ConsentYN = (wcf.ConsentYN) ? "Y" : "N";
            ef.PreScreenPeriodTypeID = wcf.PreScreenPeriodTypeID;
            ef.PregnancyYN = (wcf.PregnancyYN) ? "Y" : "N";
            ef.IntakeType = wcf.IntakeTypeID;
            // A new attachment replaces the document navigation with a fresh document row. Without
            // an attachment, the current navigation is left as it was.
            if (wcf.Attachment != null)
            {
                ef.HIFIS_Documents = new HIFIS_Documents();
                ef.HIFIS_Documents.Body = wcf.Attachment.DocumentContent.ByteArray;
                ef.HIFIS_Documents.ConfidentialYN = "N";
                ef.HIFIS_Documents.DocumentTypeID = wcf.Attachment.DocumentTypeID;
                ef.HIFIS_Documents.PersonID = wcf.Attachment.PersonID;
                ef.HIFIS_Documents.MIMEType = wcf.Attachment.DocumentContent.MimeType;
                ef.HIFIS_Documents.Name = wcf.Attachment.DocumentContent.Name;
                ef.HIFIS_Documents.Description = wcf.Attachment.Description;
            }
            // Skipping a null DocumentID keeps an existing document link on the entity instead of
            // clearing it.
            if (wcf.DocumentID != null)
            {
                ef.DocumentID = wcf.DocumentID;
            }
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        // VCAT Question Answered

        public static List<HIFIS_VAT_Intake_QuestionsAnswered> ToEF(List<DataContracts.VATQuestionAnswered> wcf,
            WCFContracts.DataContracts.Authentication authentication)
        {
            // Order is preserved and an empty input list gives an empty output list. A null list
            // would throw in the foreach.
            var efs = new List<HIFIS_VAT_Intake_QuestionsAnswered>();
            foreach (var c in wcf)
            {
                efs.Add(ToEF(c, authentication));
            }
            return efs;
        }

        /// <summary>
        /// Maps one stored answer. The HIFIS_VAT_AssessmentQuestions navigation must be present
        /// because both Component and QuestionTypeDetails read it. RefusedYN must be non-null.
        /// </summary>
        public static DataContracts.VATQuestionAnswered ToWCF(HIFIS_VAT_Intake_QuestionsAnswered ef, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new VATQuestionAnswered();

            wcf.IntakeID = ef.IntakeID;
            wcf.AssessmentQuestionID = ef.AssessmentQuestionID;
            wcf.ScoreValue = ef.ScoreValue;
            wcf.Comment = ef.Comment;
            wcf.Component = ef.HIFIS_VAT_AssessmentQuestions.Component;
            wcf.RefusedYN = (ef.RefusedYN.Equals("Y")) ? true : false;
            wcf.IntakeQuestionsAnswerID = ef.IntakeQuestionsAnswerID;
            // ScoreYN is nullable in storage. A null leaves the contract's ScoreYN unassigned,
            // otherwise only "Y" gives true.
            if (ef.ScoreYN != null)
            {
                wcf.ScoreYN = (ef.ScoreYN.Equals("Y")) ? true : false;
            }

            // Each dropdown's ID and name are set only when that foreign key is present, so its
            // lookup navigation is read only when a row exists.
            if (ef.DDCommonPlaceTypeID != null)
            {
                wcf.DDCommonPlaceTypeID = ef.DDCommonPlaceTypeID;
                wcf.DDCommonPlaceTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_CommonPlaceTypes.NameE, ef.HIFIS_VAT_CommonPlaceTypes.NameF, authentication);
            }
            if (ef.DDHealthCareTypeID != null)
            {
                wcf.DDHealthCareTypeID = ef.DDHealthCareTypeID;
                wcf.DDHealthCareTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_HealthCareTypes.NameE, ef.HIFIS_VAT_HealthCareTypes.NameF, authentication);
            }
            if (ef.DDHistoryofHousingTypeID != null)
            {
                wcf.DDHistoryofHousingTypeID = ef.DDHistoryofHousingTypeID;
                wcf.DDHistoryofHousingTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_HistoryofHousingTypes.NameE, ef.HIFIS_VAT_HistoryofHousingTypes.NameF, authentication);
            }
            if (ef.DDHistoryofHousingFamilyTypeID != null)
            {
                wcf.DDHistoryofHousingFamilyTypeID = ef.DDHistoryofHousingFamilyTypeID;
                wcf.DDHistoryofHousingFamilyTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_VAT_HistoryofHousingFamilyTypes.NameE, ef.HIFIS_VAT_HistoryofHousingFamilyTypes.NameF, authentication);
            }
            // Uses the short question overload, so the nested details carry no description or
            // score meanings.
            wcf.QuestionTypeDetails = ToWCF(ef.HIFIS_VAT_AssessmentQuestions, authentication);

            BaseTableMapper.ToWCF(wcf, ef);            
            return wcf;
        }

        /// <summary>
        /// Builds a new answer entity including its keys. ScoreYN keeps three states: true gives
        /// "Y", false gives "N", and null stays null.
        /// </summary>
        public static HIFIS_VAT_Intake_QuestionsAnswered ToEF(VATQuestionAnswered wcf, WCFContracts.DataContracts.Authentication authentication)
        {
            var ef = new HIFIS_VAT_Intake_QuestionsAnswered();
            ef.IntakeQuestionsAnswerID = wcf.IntakeQuestionsAnswerID;
            ef.IntakeID = wcf.IntakeID;
            ef.AssessmentQuestionID = wcf.AssessmentQuestionID;
            ef.ScoreValue = wcf.ScoreValue;
            ef.Comment = wcf.Comment;
            ef.RefusedYN = (wcf.RefusedYN) ? "Y" : "N";
            if (wcf.ScoreYN != null)
            {
                ef.ScoreYN = (wcf.ScoreYN == true) ? "Y" : "N";
            }
            else
            {
                ef.ScoreYN = null;
            }

            // The four dropdown IDs are copied as given, so a null in the contract becomes a null
            // column.
            ef.DDCommonPlaceTypeID = wcf.DDCommonPlaceTypeID;
            ef.DDHealthCareTypeID = wcf.DDHealthCareTypeID;
            ef.DDHistoryofHousingTypeID = wcf.DDHistoryofHousingTypeID;
            ef.DDHistoryofHousingFamilyTypeID = wcf.DDHistoryofHousingFamilyTypeID;

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Updates an existing answer in place. IntakeQuestionsAnswerID and IntakeID are not
        /// copied, so the row keeps its identity and parent intake, while the question, score,
        /// comment and dropdown IDs are overwritten, nulls included.
        /// </summary>
        public static HIFIS_VAT_Intake_QuestionsAnswered ToEF(HIFIS_VAT_Intake_QuestionsAnswered ef, VATQuestionAnswered wcf, WCFContracts.DataContracts.Authentication authentication)
        {
            ef.AssessmentQuestionID = wcf.AssessmentQuestionID;
            ef.ScoreValue = wcf.ScoreValue;
            ef.Comment = wcf.Comment;
            ef.RefusedYN = (wcf.RefusedYN) ? "Y" : "N";
            if (wcf.ScoreYN != null)
            {
                ef.ScoreYN = (wcf.ScoreYN == true) ? "Y" : "N";
            }
            else
            {
                ef.ScoreYN = null;
            }

            ef.DDCommonPlaceTypeID = wcf.DDCommonPlaceTypeID;
            ef.DDHealthCareTypeID = wcf.DDHealthCareTypeID;
            ef.DDHistoryofHousingTypeID = wcf.DDHistoryofHousingTypeID;
            ef.DDHistoryofHousingFamilyTypeID = wcf.DDHistoryofHousingFamilyTypeID;

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Lookup row to dropdown item: Label is the language-picked name and Value is the row ID.
        /// The same pattern repeats for the lookup tables below.
        /// </summary>
        public static DataContracts.ListItem ToWCF(HIFIS_VAT_CommonPlaceTypes ef, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new ListItem() { Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication), Value = ef.ID };
            return wcf;
        }

        public static DataContracts.ListItem ToWCF(HIFIS_VAT_HistoryofHousingTypes ef, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new ListItem() { Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication), Value = ef.ID };
            return wcf;
        }

        public static DataContracts.ListItem ToWCF(HIFIS_VAT_HistoryofHousingFamilyTypes ef, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new ListItem() { Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication), Value = ef.ID };
            return wcf;
        }

        public static DataContracts.ListItem ToWCF(HIFIS_VAT_HealthCareTypes ef, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new ListItem() { Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication), Value = ef.ID };
            return wcf;
        }

        public static DataContracts.ListItem ToWCF(HIFIS_VAT_AssessmentPeriodTypes ef, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new ListItem() { Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication), Value = ef.ID };
            return wcf;
        }

        public static DataContracts.ListItem ToWCF(HIFIS_VAT_PreScreenPeriodTypes ef, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new ListItem() { Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication), Value = ef.ID };
            return wcf;
        }

        public static DataContracts.ListItem ToWCF(HIFIS_VAT_AssessmentCategoryTypes ef, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new ListItem() { Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication), Value = ef.ID };
            return wcf;
        }

        /// <summary>
        /// Maps each stored answer in order with the single-answer mapper, so every element needs
        /// its question navigation, and an empty list gives an empty list.
        /// </summary>
        public static List<VATQuestionAnswered> ToWCFList(List<HIFIS_VAT_Intake_QuestionsAnswered> ef, WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new List<VATQuestionAnswered>();
            foreach (var c in ef)
            {
                wcf.Add(ToWCF(c, authentication));
            }
            return wcf;

        }

    }
}
