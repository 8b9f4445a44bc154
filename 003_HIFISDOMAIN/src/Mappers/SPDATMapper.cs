/*
 * Converts SPDAT assessment data between the HIFIS_SPDAT entity classes and their WCF data
 * contracts, in both directions. Reads choose each bilingual label with
 * BaseTableMapper.LanguagePicker and turn "Y"/"N" string columns into booleans; writes turn those
 * booleans back into "Y" or "N". Reading an intake maps each of its answered questions, and each
 * answer in turn maps its question through the overload that takes no score meanings. Each ToEF
 * either builds a new entity from a contract or overwrites an existing entity in place, leaving
 * its keys alone. Reads walk navigation properties, so the related lookup rows must be loaded when
 * these methods run.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Stateless set of overloads named ToWCF, ToWCFMeta and ToEF; which one runs is chosen by the
    /// argument types, so adding an overload with the same parameter types as an existing one will
    /// not compile.
    /// </summary>
    public static class SPDATMapper
    {
        /// <summary>
        /// converts an assessment question database entity to a data contract writeable version
        /// </summary>
        /// <param name="ef">
        /// a database entity representing an assessment question
        /// </param>
        /// <param name="authentication">
        /// an authentication object containing information about the current user
        /// </param>
        /// <returns>
        ///  a WCF writeable version
        /// </returns>
        public static SPDATAssessmentQuestion ToWCF
            (HIFIS_SPDAT_AssessmentQuestions ef,
            Authentication authentication)
        {
            // Builds the lighter question contract: no Description and no score meanings, which is
            // the form the answered-question mapper attaches as QuestionTypeDetails.
            SPDATAssessmentQuestion wcf = new SPDATAssessmentQuestion();

            wcf.AssessmentQuestionID = ef.AssessmentQuestionID;
            wcf.Component = ef.Component;
            wcf.Question = BaseTableMapper.LanguagePicker(ef.QuestionE, ef.QuestionF, authentication);
            wcf.IntakeTypeID = ef.IntakeTypeID;

            // Intake type and category type are read through their navigation properties without a
            // null check, so both related rows are required here.
            wcf.IntakeTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_IntakeTypes.NameE,
                ef.HIFIS_SPDAT_IntakeTypes.NameF, authentication);
            wcf.CategoryTypeID = ef.CategoryTypeID;
            wcf.CategoryTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_AssessmentCategoryTypes.NameE,
                ef.HIFIS_SPDAT_AssessmentCategoryTypes.NameF, authentication);
            wcf.QuestionTypeID = ef.QuestionTypeID;
            // When the question has no type, QuestionTypeName is left at the contract's default
            // rather than set to an empty string as the score-meaning overload does.
            if(ef.QuestionTypeID.HasValue){
                wcf.QuestionTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_QuestionTypes.NameE,
                    ef.HIFIS_SPDAT_QuestionTypes.NameF, authentication);
            }
            

            // string.Equals is ordinal and case-sensitive, so only exactly "Y" gives true; "y",
            // "N" or any other text gives false.
            wcf.ObserveYN = ef.ObserveYN.Equals("Y");

            // Called after the specific fields, so any field that BaseTableMapper.ToWCF also sets
            // takes its value from there.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }


        /// <summary>
        /// Full question mapping with the localized Description and the list of score meanings, for
        /// callers that show how each score is meant.
        /// </summary>
        public static SPDATAssessmentQuestion ToWCF
            (HIFIS_SPDAT_AssessmentQuestions ef,List<HIFIS_SPDAT_AssessmentQuestions_Scores> scoreMeanings,
            Authentication authentication)
        {
            SPDATAssessmentQuestion wcf = new SPDATAssessmentQuestion();

            wcf.AssessmentQuestionID = ef.AssessmentQuestionID;
            wcf.Component = ef.Component;
            wcf.Question = BaseTableMapper.LanguagePicker(ef.QuestionE, ef.QuestionF, authentication);
            wcf.Description = BaseTableMapper.LanguagePicker(ef.DescriptionE, ef.DescriptionF, authentication);
            wcf.IntakeTypeID = ef.IntakeTypeID;

            wcf.IntakeTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_IntakeTypes.NameE,
                ef.HIFIS_SPDAT_IntakeTypes.NameF, authentication);
            wcf.CategoryTypeID = ef.CategoryTypeID;
            wcf.CategoryTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_AssessmentCategoryTypes.NameE,
                ef.HIFIS_SPDAT_AssessmentCategoryTypes.NameF, authentication);
            wcf.QuestionTypeID = ef.QuestionTypeID;
            if (ef.QuestionTypeID.HasValue)
            {
                wcf.QuestionTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_QuestionTypes.NameE,
                    ef.HIFIS_SPDAT_QuestionTypes.NameF, authentication);
            }
            else
            {
                // An empty string, not null, marks a question without a type in this overload.
                wcf.QuestionTypeName = "";
            }

            wcf.ObserveYN = ef.ObserveYN.Equals("Y");
            // One localized string per score row, in the order the caller's list gives; an empty
            // list yields an empty QuestionScoreMeanings, not null.
            wcf.QuestionScoreMeanings = new List<string>();
            foreach(var score in scoreMeanings)
            {
                wcf.QuestionScoreMeanings.Add(BaseTableMapper.LanguagePicker(score.DescriptionE,score.DescriptionF,authentication));
            }

            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// converts an assessment question data contract into an entity
        /// </summary>
        /// <param name="wcf">
        /// The data contract version of the assessment question
        /// </param>
        /// <param name="authentication">
        /// The current users authentication information
        /// </param>
        /// <returns>
        /// A database entity representation of the data contract
        /// </returns>
        /// <remarks>
        /// this is a one way mapping, it does not map lists or unused properties
        /// </remarks>
        public static HIFIS_SPDAT_AssessmentQuestions ToEF
            (SPDATAssessmentQuestion wcf,
            Authentication authentication)
        {
            // Only IDs, Component and the observe flag are copied; question and description texts
            // are not written back to the entity.
            HIFIS_SPDAT_AssessmentQuestions ef = new HIFIS_SPDAT_AssessmentQuestions();
            ef.AssessmentQuestionID = wcf.AssessmentQuestionID;
            ef.Component = wcf.Component;
            ef.IntakeTypeID = wcf.IntakeTypeID;
            ef.CategoryTypeID = wcf.CategoryTypeID;
            ef.QuestionTypeID = wcf.QuestionTypeID;
            // true becomes "Y" and false becomes "N", the inverse of the Equals("Y") test used
            // when reading.
            ef.ObserveYN = wcf.ObserveYN ? "Y" : "N";
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }


        /// <summary>
        /// converts an Intake entity to a WCF read only version
        /// </summary>
        public static SPDATIntake ToWCF
            (HIFIS_SPDAT_Intake ef, 
            Authentication authentication)
        {
            // The service mapper fills the shared service fields of the new SPDATIntake first, and
            // the intake fields are layered on top; the cast succeeds only if it returns an
            // SPDATIntake.
            SPDATIntake wcf =(SPDATIntake) ServicesMapper.ToWCF_Service
                (new SPDATIntake(), ef.HIFIS_Services, authentication, false);
            
            wcf.IntakeID = ef.IntakeID;
            wcf.Description = ef.Description;
            wcf.AssessmentPeriodTypeID = ef.AssessmentPeriodTypeID;
            // The period text is copied only together with a period type; with no type, both the
            // name and the text keep their contract defaults.
            if (ef.AssessmentPeriodTypeID.HasValue)
            {
                wcf.AssessmentPeriodTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_AssessmentPeriodTypes.NameE,
                    ef.HIFIS_SPDAT_AssessmentPeriodTypes.NameF, authentication);
                wcf.AssessmentPeriodText = ef.AssessmentPeriodText;
            }
            wcf.CaseworkerID = ef.CaseworkerID;
            // Caseworker shown as "LastName, FirstName" from the linked person row, which must be
            // loaded.
            wcf.CaseworkerName = ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName;
            wcf.ConsentYN = ef.ConsentYN.Equals("Y");
            wcf.PreScreenPeriodTypeID = ef.PreScreenPeriodTypeID;
            if (ef.PreScreenPeriodTypeID.HasValue)
            {
                wcf.PreScreenPeriodTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_PreScreenPeriodTypes.NameE,
                    ef.HIFIS_SPDAT_PreScreenPeriodTypes.NameF, authentication);
            }
            
            wcf.PregnancyYN = ef.PregnancyYN.Equals("Y");
            wcf.IntakeTypeID = ef.IntakeType;
            wcf.IntakeTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_IntakeTypes.NameE,
                ef.HIFIS_SPDAT_IntakeTypes.NameF, authentication);
            // These three flags are nullable columns: a null leaves the contract's default, while
            // "Y" gives true and any other value false.
            if (ef.SingleParentYN != null)
            {
                wcf.SingleParentYN = ef.SingleParentYN.Equals("Y");
            }
            if (ef.PetsYN != null)
            {
                wcf.PetsYN = ef.PetsYN.Equals("Y");
            }
            if (ef.LGBTYN != null)
            {
                wcf.LGBTYN = ef.LGBTYN.Equals("Y");
            }
           

            // Each answer goes through the SPDATQuestionAnswered overload below, so every answered
            // row must also have its question, intake type and category type loaded.
            wcf.QuestionsAnswered = new List<SPDATQuestionAnswered>();
            foreach (var answered in ef.HIFIS_SPDAT_Intake_QuestionsAnswered)
            {
                wcf.QuestionsAnswered.Add(ToWCF(answered,authentication));
            }
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Summary form of an intake, built without the service mapper, the answers or
        /// BaseTableMapper.ToWCF; it carries the primary client, start date, organization,
        /// caseworker and intake type for lists.
        /// </summary>
        public static SPDATIntake ToWCFMeta
            (HIFIS_SPDAT_Intake ef,
            Authentication authentication)
        {
            SPDATIntake wcf = new SPDATIntake();

            wcf.IntakeID = ef.IntakeID;


            // Takes the first client service flagged "Y" as primary, in whatever order the
            // collection enumerates; other clients are not added.
            var primaryClient = ef.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault();

            wcf.PrimaryClientID = primaryClient.ClientID;
            ClientReadOnlyVitals primary = new ClientReadOnlyVitals();
            primary.ClientID = primaryClient.ClientID;
            primary.FirstName = primaryClient.HIFIS_Clients.HIFIS_People.FirstName;
            primary.LastName = primaryClient.HIFIS_Clients.HIFIS_People.LastName;
            // Adds to the Clients collection of the new contract, which this method does not
            // create.
            wcf.Clients.Add(primary);
            wcf.DateStart = ef.HIFIS_Services.DateStart;
            wcf.IntakeTypeID = ef.IntakeType;
            wcf.OrganizationID = ef.HIFIS_Services.OrganizationID;
            // Organization name comes from BaseTableMapper.OrgName with the same authentication
            // used for the other labels.
            wcf.OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Services.HIFIS_Organizations,authentication);
            wcf.CaseworkerName = ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName;
            wcf.IntakeTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_IntakeTypes.NameE,
                ef.HIFIS_SPDAT_IntakeTypes.NameF, authentication);
            return wcf;
        }


        /// <summary>
        /// converts a write version service assessment into a database entity
        /// </summary>
        /// <param name="contract">
        /// the data contract version of the service assessment
        /// </param>
        /// <param name="authentication">
        /// authentication details for the current user
        /// </param>
        /// <returns>
        /// An entity version of the service assessment
        /// </returns>
        public static HIFIS_SPDAT_Intake ToEF
            (SPDATIntake contract, Authentication authentication)
        {
            // Builds a new entity, so the key IntakeID and the parent ServiceID are taken from the
            // contract here, unlike the merge overload.
            HIFIS_SPDAT_Intake ef = new HIFIS_SPDAT_Intake();
            ef.IntakeID = contract.IntakeID;
            ef.ServiceID = contract.ServiceID;
            // The contract's DateStart feeds the intake's own StartDateTime column.
            ef.StartDateTime = contract.DateStart;
            ef.Description = contract.Description;
            ef.AssessmentPeriodTypeID = contract.AssessmentPeriodTypeID;
            ef.AssessmentPeriodText = contract.AssessmentPeriodText;
            ef.CaseworkerID = contract.CaseworkerID;  
            ef.ConsentYN = contract.ConsentYN ? "Y" : "N";
            ef.PreScreenPeriodTypeID = contract.PreScreenPeriodTypeID;
            ef.PregnancyYN = contract.PregnancyYN ? "Y" : "N";
            ef.IntakeType = contract.IntakeTypeID;
            // These three columns always receive "Y" or "N" on this path, so a saved entity never
            // holds null here even though reads treat null as possible.
            ef.SingleParentYN = contract.SingleParentYN ? "Y" : "N"; 
            ef.PetsYN = contract.PetsYN ? "Y" : "N"; 
            ef.LGBTYN = contract.LGBTYN ? "Y" : "N";

            // Runs last with the authentication, so any shared column it sets overrides the values
            // above.
            BaseTableMapper.ToEF(ef, contract, authentication);
            return ef;
        }

        /// <summary>
        /// Merges a write version of a service assessment with a database entity
        /// </summary>
        /// <param name="wcf">
        /// the data contract version of the service assessment
        /// </param>
        /// <param name="ef">
        /// the entity version to be merged onto
        /// </param>
        /// <param name="authentication">
        /// authentication details for the current user
        /// </param>
        /// <returns>
        /// An entity version of the service assessment
        /// </returns>
        public static HIFIS_SPDAT_Intake ToEF
            (SPDATIntake wcf, HIFIS_SPDAT_Intake ef, Authentication authentication)
        {
            // Merge into an existing entity: IntakeID and ServiceID are not touched, so the row
            // keeps its identity and parent service whatever the contract carries.
            ef.StartDateTime = wcf.DateStart;
            ef.Description = wcf.Description;
            ef.AssessmentPeriodTypeID = wcf.AssessmentPeriodTypeID;
            ef.AssessmentPeriodText = wcf.AssessmentPeriodText;
            ef.CaseworkerID = wcf.CaseworkerID;
            ef.ConsentYN = wcf.ConsentYN ? "Y" : "N";
            ef.PreScreenPeriodTypeID = wcf.PreScreenPeriodTypeID;
            ef.PregnancyYN = wcf.PregnancyYN ? "Y" : "N";
            ef.IntakeType = wcf.IntakeTypeID;
            ef.SingleParentYN = wcf.SingleParentYN ? "Y" : "N";
            ef.PetsYN = wcf.PetsYN ? "Y" : "N";
            ef.LGBTYN = wcf.LGBTYN ? "Y" : "N";

            // The merge ends with the same BaseTableMapper.ToEF call as the create path, so shared
            // columns are handled alike in both.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Maps each answer to a new entity in the original order; an empty list gives an empty
        /// list. Answers are not merged into existing rows here.
        /// </summary>
        public static List<HIFIS_SPDAT_Intake_QuestionsAnswered> ToEF
            (List<SPDATQuestionAnswered> wcf, Authentication authentication)
        {
            List<HIFIS_SPDAT_Intake_QuestionsAnswered> ef = new List<HIFIS_SPDAT_Intake_QuestionsAnswered>();
            foreach(var answered in wcf)
            {
                // Resolves to the single-answer overload that builds a fresh entity, so each
                // result carries the IDs given on its contract.
                ef.Add(ToEF(answered, authentication));
            }

            return ef;
        }

        /// <summary>
        /// converts a database entity for a service assessment answer into a read only WCF
        /// </summary>
        public static SPDATQuestionAnswered ToWCF
            (HIFIS_SPDAT_Intake_QuestionsAnswered ef, Authentication authentication)
        {

            // Builds a read contract for one answer, including the question's Component and the
            // lighter question contract.
            SPDATQuestionAnswered wcf = new SPDATQuestionAnswered();

            wcf.IntakeID = ef.IntakeID;
            wcf.AssessmentQuestionID = ef.AssessmentQuestionID;
            wcf.ScoreValue = ef.ScoreValue;
            wcf.Comment = ef.Comment;
            // Component is read from the linked question, so that row must be loaded.
            wcf.Component = ef.HIFIS_SPDAT_AssessmentQuestions.Component;
            // RefusedYN is read without a null check, while ScoreYN below may be null.
            wcf.RefusedYN = ef.RefusedYN.Equals("Y");
            wcf.IntakeQuestionsAnswerID = ef.IntakeQuestionsAnswerID;
            // ScoreYN is three-state: null leaves the contract value unset, "Y" gives true and any
            // other text false.
            if (ef.ScoreYN != null)
            {
                wcf.ScoreYN = ef.ScoreYN.Equals("Y");
            }
            // Each of these six lookup pairs is filled only when its ID has a value; the matching
            // navigation row is read only then, so unanswered lookups need no loaded row.
            if(ef.DDCommonPlaceTypeID.HasValue){
                wcf.DDCommonPlaceTypeID = ef.DDCommonPlaceTypeID;
                wcf.DDCommonPlaceTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_CommonPlaceTypes.NameE,
                    ef.HIFIS_SPDAT_CommonPlaceTypes.NameF, authentication);
            }

            if(ef.DDHealthCareTypeID.HasValue){
                wcf.DDHealthCareTypeID = ef.DDHealthCareTypeID;
                wcf.DDHealthCareTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_HealthCareTypes.NameE,
                    ef.HIFIS_SPDAT_HealthCareTypes.NameF, authentication);
            }

            if(ef.DDHistoryofHousingTypeID.HasValue){
                wcf.DDHistoryofHousingTypeID = ef.DDHistoryofHousingTypeID;
                wcf.DDHistoryofHousingTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_HistoryofHousingTypes.NameE,
                    ef.HIFIS_SPDAT_HistoryofHousingTypes.NameF, authentication);
            }

            if(ef.DDHistoryofHousingFamilyTypeID.HasValue){
                wcf.DDHistoryofHousingFamilyTypeID = ef.DDHistoryofHousingFamilyTypeID;
                wcf.DDHistoryofHousingFamilyTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_HistoryofHousingFamilyTypes.NameE,
                    ef.HIFIS_SPDAT_HistoryofHousingFamilyTypes.NameF, authentication);
            }

            if(ef.DDHousingYouthv2TypesID.HasValue){
                wcf.DDHousingYouthv2TypesID = ef.DDHousingYouthv2TypesID;
                wcf.DDHousingYouthv2TypesName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_HousingYouthv2Types.NameE,
                    ef.HIFIS_SPDAT_HousingYouthv2Types.NameF, authentication);
            }

            if(ef.YesNoNATypesID.HasValue){
                wcf.YesNoNATypesID = ef.YesNoNATypesID;
                wcf.YesNoNATypesName = BaseTableMapper.LanguagePicker(ef.HIFIS_SPDAT_YesNoNATypes.NameE,
                    ef.HIFIS_SPDAT_YesNoNATypes.NameF, authentication);
            }

            // Uses the question overload without score meanings, so QuestionTypeDetails has no
            // Description and no QuestionScoreMeanings.
            wcf.QuestionTypeDetails = ToWCF(ef.HIFIS_SPDAT_AssessmentQuestions, authentication);

            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }




        /// <summary>
        /// converts a writeable data contract for a service assessment answer into a database entity
        /// </summary>
        public static HIFIS_SPDAT_Intake_QuestionsAnswered ToEF
            (SPDATQuestionAnswered wcf, Authentication authentication)
        {

            // Creates a new entity, copying both its own key and IntakeID from the contract.
            HIFIS_SPDAT_Intake_QuestionsAnswered ef = new HIFIS_SPDAT_Intake_QuestionsAnswered();

            ef.IntakeQuestionsAnswerID = wcf.IntakeQuestionsAnswerID;
            ef.IntakeID = wcf.IntakeID;
            ef.AssessmentQuestionID = wcf.AssessmentQuestionID;
            ef.ScoreValue = wcf.ScoreValue;
            ef.Comment = wcf.Comment;
            
            // Refused is two-state and always stored as "Y" or "N".
            ef.RefusedYN = wcf.RefusedYN ? "Y" : "N";
            // Score keeps three states on write: true gives "Y", false "N", and no value stores
            // null, matching the null check on read.
            if (wcf.ScoreYN.HasValue)
            {
                ef.ScoreYN = wcf.ScoreYN.Value ? "Y" : "N";
            }
            else
            {
                ef.ScoreYN = null;             
            }
      
            // Lookup IDs are copied as they are, nulls included, so clearing a choice on the
            // contract clears it on the entity.
            ef.DDCommonPlaceTypeID = wcf.DDCommonPlaceTypeID;
            ef.DDHealthCareTypeID = wcf.DDHealthCareTypeID;
            ef.DDHistoryofHousingTypeID = wcf.DDHistoryofHousingTypeID;
            ef.DDHistoryofHousingFamilyTypeID = wcf.DDHistoryofHousingFamilyTypeID;
            ef.DDHousingYouthv2TypesID = wcf.DDHousingYouthv2TypesID;
            ef.YesNoNATypesID = wcf.YesNoNATypesID;

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        ///  overwrites features of an entity with a writeable data contract
        /// </summary>
        public static HIFIS_SPDAT_Intake_QuestionsAnswered ToEF
            (HIFIS_SPDAT_Intake_QuestionsAnswered ef, 
            SPDATQuestionAnswered wcf, Authentication authentication)
        {




            // Overwrites an existing answer, leaving IntakeQuestionsAnswerID and IntakeID
            // unchanged so the row stays attached to its intake.
            ef.AssessmentQuestionID = wcf.AssessmentQuestionID;
            ef.ScoreValue = wcf.ScoreValue;
            ef.Comment = wcf.Comment;
        
            ef.RefusedYN = wcf.RefusedYN ? "Y" : "N";
            // Same three-state rule as the create path: null on the contract writes null, not "N".
            if (wcf.ScoreYN.HasValue)
            {
                ef.ScoreYN = wcf.ScoreYN.Value ? "Y" : "N";
            }
            else
            {
                ef.ScoreYN = null;
            }
            // Unlike the read mapper, these IDs are assigned even when null, so a merge can clear
            // a previous selection.
            ef.DDCommonPlaceTypeID = wcf.DDCommonPlaceTypeID;
            ef.DDHealthCareTypeID = wcf.DDHealthCareTypeID;
            ef.DDHistoryofHousingTypeID = wcf.DDHistoryofHousingTypeID;
            ef.DDHistoryofHousingFamilyTypeID = wcf.DDHistoryofHousingFamilyTypeID;
            ef.DDHousingYouthv2TypesID = wcf.DDHousingYouthv2TypesID;
            ef.YesNoNATypesID = wcf.YesNoNATypesID;


            // Shared columns are merged last with the current user's authentication, as in the
            // create path.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }


        #region Type Mappers
        /// <summary>
        /// Each lookup mapper makes a ListItem whose Label is the name in the language chosen from
        /// the authentication and whose Value is the row ID.
        /// </summary>
        public static ListItem ToWCF(HIFIS_SPDAT_CommonPlaceTypes ef, Authentication authentication)
        {
            // The Label and Value pair is the same shape in every mapper of this region.
            ListItem wcf = new ListItem { Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication),
                Value = ef.ID };
            return wcf;
        }

        /// <summary>
        /// Same Label and Value mapping for the history of housing lookup.
        /// </summary>
        public static ListItem ToWCF(HIFIS_SPDAT_HistoryofHousingTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem
            {
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication),
                Value = ef.ID
            };
            return wcf;
        }

        /// <summary>
        /// Same mapping for the family variant of the history of housing lookup.
        /// </summary>
        public static ListItem ToWCF(HIFIS_SPDAT_HistoryofHousingFamilyTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem
            {
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication),
                Value = ef.ID
            };
            return wcf;
        }
        /// <summary>
        /// Same mapping for the health care lookup.
        /// </summary>
        public static ListItem ToWCF(HIFIS_SPDAT_HealthCareTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem
            {
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication),
                Value = ef.ID
            };
            return wcf;
        }


        /// <summary>
        /// Same mapping for the youth v2 housing lookup.
        /// </summary>
        public static ListItem ToWCF(HIFIS_SPDAT_HousingYouthv2Types ef, Authentication authentication)
        {
            ListItem wcf = new ListItem
            {
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication),
                Value = ef.ID
            };
            return wcf;
        }

        /// <summary>
        /// Same mapping for assessment period types, which the intake's AssessmentPeriodTypeID
        /// points to.
        /// </summary>
        public static ListItem ToWCF(HIFIS_SPDAT_AssessmentPeriodTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem
            {
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication),
                Value = ef.ID
            };
            return wcf;
        }

        /// <summary>
        /// Same mapping for pre-screen period types, which the intake's PreScreenPeriodTypeID
        /// points to.
        /// </summary>
        public static ListItem ToWCF(HIFIS_SPDAT_PreScreenPeriodTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem
            {
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication),
                Value = ef.ID
            };
            return wcf;
        }

        /// <summary>
        /// Same mapping for the assessment category types that each question's CategoryTypeID
        /// points to.
        /// </summary>
        public static ListItem ToWCF(HIFIS_SPDAT_AssessmentCategoryTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem
            {
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication),
                Value = ef.ID
            };
            return wcf;
        }

        #endregion



    }
}
