/*
 * Converts Point-in-Time survey data between Entity Framework entities and WCF data contracts:
 * question dropdown options, question answers with their multi-select and family-member children,
 * surveys with their answer lists, and shifts. Answer mapping feeds survey mapping, and
 * family-member mapping feeds answer mapping, so a full survey conversion walks the whole answer
 * tree in one call. The ToWCFMini variants copy a subset of fields and skip some child collections
 * and navigation properties, so fewer related entities need to be loaded. Each mapper ends by
 * handing the pair to BaseTableMapper.ToWCF or BaseTableMapper.ToEF to copy the fields that all
 * tables share.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
   public static partial class PitEventMapper
   {
      /// <summary>
      /// Full dropdown mapping. ef.HIFIS_PiTQuestions is read without a null check, so the parent
      /// question must be loaded or the call throws. ToWCFMini is the variant for when it is not
      /// loaded.
      /// </summary>
      public static PitQuestionDropDown ToWCF(HIFIS_PiTQuestionDropDown ef, Authentication authentication)
      {
         PitQuestionDropDown wcf = new PitQuestionDropDown();
         wcf.QuestionPickListID = ef.QuestionPickListID;
         wcf.QuestionID = ef.QuestionID;
         wcf.NameE = ef.Name;
         wcf.NameF = ef.NameF;
         // The display name comes from BaseTableMapper.LanguagePicker, given both Name and NameF
         // plus the caller's authentication. The raw NameE and NameF are still sent so the client
         // keeps both.
         wcf.PitDropDownName = BaseTableMapper.LanguagePicker(ef.Name, ef.NameF, authentication);
         wcf.ActiveYN = BaseTableMapper.YNBoolean(ef.ActiveYN);
         wcf.DropDownActionTypeID = ef.DropDownActionTypeID;
         wcf.RollupID = ef.RollupID;
         wcf.EmptyBehaviourYN = BaseTableMapper.YNBoolean(ef.EmptyBehaviourYN);
         wcf.AnsweredBehaviourYN = BaseTableMapper.YNBoolean(ef.AnsweredBehaviourYN);
         wcf.IsRollupTo = BaseTableMapper.YNBoolean(ef.IsRollupToYN);
         wcf.LegacyID = ef.LegacyID;
         wcf.Sequence = ef.Sequence;
         // A null link collection stays null rather than becoming an empty list. Only the
         // QuestionID of each link row is kept, so the contract carries a plain list of ints.
         wcf.AffectedQuestionsIDs = (ef.HIFIS_PiTDropDownAffectedQuestions == null) ? null : ef.HIFIS_PiTDropDownAffectedQuestions.Select(ddq => ddq.QuestionID).ToList<int>();
         wcf.PitTemplateID = ef.HIFIS_PiTQuestions.PitTemplateID;
         wcf.PitQuestionnaireID = ef.HIFIS_PiTQuestions.PiTQuestionnaireID;
         wcf.Question = ef.HIFIS_PiTQuestions.Question;
         wcf.QuestionNo = ef.HIFIS_PiTQuestions.QuestionNo;
         wcf.IsLiveSurveyYN = BaseTableMapper.YNBoolean(ef.IsLiveSurveyYN);
         BaseTableMapper.ToWCF(wcf, ef);
         return wcf;
      }

      /// <summary>
      /// Same fields as ToWCF except the affected-question IDs and the parent question's template,
      /// questionnaire, text and number. Those remain at their defaults, so HIFIS_PiTQuestions is
      /// never touched here.
      /// </summary>
      public static PitQuestionDropDown ToWCFMini(HIFIS_PiTQuestionDropDown ef, Authentication authentication)
      {
         PitQuestionDropDown wcf = new PitQuestionDropDown();
         wcf.QuestionPickListID = ef.QuestionPickListID;
         wcf.QuestionID = ef.QuestionID;
         wcf.NameE = ef.Name;
         wcf.NameF = ef.NameF;
         wcf.PitDropDownName = BaseTableMapper.LanguagePicker(ef.Name, ef.NameF, authentication);
         wcf.ActiveYN = BaseTableMapper.YNBoolean(ef.ActiveYN);
         wcf.DropDownActionTypeID = ef.DropDownActionTypeID;
         wcf.RollupID = ef.RollupID;
         wcf.EmptyBehaviourYN = BaseTableMapper.YNBoolean(ef.EmptyBehaviourYN);
         wcf.AnsweredBehaviourYN = BaseTableMapper.YNBoolean(ef.AnsweredBehaviourYN);
         wcf.IsRollupTo = BaseTableMapper.YNBoolean(ef.IsRollupToYN);
         wcf.LegacyID = ef.LegacyID;
         wcf.Sequence = ef.Sequence;
         wcf.IsLiveSurveyYN = BaseTableMapper.YNBoolean(ef.IsLiveSurveyYN);
         BaseTableMapper.ToWCF(wcf, ef);
         return wcf;
      }

      /// <summary>
      /// Builds on ToEFBase and then adds the two keys and the link rows. Each link row is stamped
      /// with the dropdown's QuestionPickListID. For example, IDs [4, 9] with pick list 12 give
      /// rows (4, 12) and (9, 12).
      /// </summary>
      public static HIFIS_PiTQuestionDropDown ToEF(PitQuestionDropDown wcf, Authentication authentication)
      {
         HIFIS_PiTQuestionDropDown ef = ToEFBase(wcf, authentication);
         ef.QuestionPickListID = wcf.QuestionPickListID;
         ef.QuestionID = wcf.QuestionID;
         // A null ID list leaves the navigation collection null. An empty list gives an empty
         // collection.
         ef.HIFIS_PiTDropDownAffectedQuestions = (wcf.AffectedQuestionsIDs == null) ? null : wcf.AffectedQuestionsIDs.Select(
                   qid => new HIFIS_PiTDropDownAffectedQuestions { QuestionID = qid, QuestionPickListID = wcf.QuestionPickListID }).ToList();
         return ef;
      }

      /// <summary>
      /// Copies everything except QuestionPickListID, QuestionID and the affected-question links. A
      /// caller using this method alone gets those at their defaults.
      /// </summary>
      public static HIFIS_PiTQuestionDropDown ToEFBase(PitQuestionDropDown wcf, Authentication authentication)
      {
         HIFIS_PiTQuestionDropDown ef = new HIFIS_PiTQuestionDropDown();
         // A RollupID of 0 from the contract is stored as null, so 0 means "no rollup". For
         // example, 0 becomes null and 7 stays 7.
         ef.RollupID = (wcf.RollupID == 0) ? null : wcf.RollupID;
         ef.Name = wcf.NameE;
         ef.NameF = wcf.NameF;
         ef.DropDownActionTypeID = wcf.DropDownActionTypeID;
         ef.ActiveYN = BaseTableMapper.YNBoolean(wcf.ActiveYN);
         ef.IsRollupToYN = BaseTableMapper.YNBoolean(wcf.IsRollupTo);
         ef.EmptyBehaviourYN = BaseTableMapper.YNBoolean(wcf.EmptyBehaviourYN);
         ef.AnsweredBehaviourYN = BaseTableMapper.YNBoolean(wcf.AnsweredBehaviourYN);
         ef.Sequence = wcf.Sequence;
         ef.LegacyID = wcf.LegacyID;
         ef.Sequence = wcf.Sequence;
         ef.IsLiveSurveyYN = BaseTableMapper.YNBoolean(wcf.IsLiveSurveyYN);
         BaseTableMapper.ToEF(ef, wcf, authentication);
         return ef;
      }

      /// <summary>
      /// Maps each answer with the single-answer overload below. efs must not be null, and an empty
      /// sequence gives an empty list.
      /// </summary>
      public static List<PitQuestionAnswer> ToWCF(IEnumerable<HIFIS_PiTQuestionsAnswers> efs, Authentication authentication)
      {
         List<PitQuestionAnswer> wcfs = new List<PitQuestionAnswer>();
         wcfs.AddRange(efs.Select(ef => ToWCF(ef, authentication)));
         return wcfs;
      }

      /// <summary>
      /// Answer mapping pulls in the multi-select rows and the family-member rows. Both collections
      /// are enumerated without null checks, so they must be non-null.
      /// </summary>
      public static PitQuestionAnswer ToWCF(HIFIS_PiTQuestionsAnswers ef, Authentication authentication)
      {  
         PitQuestionAnswer wcf = new PitQuestionAnswer();
         // The category type is copied only when the parent question is loaded. Otherwise it keeps
         // the contract's default, and ToEF later uses that value to decide whether YNValue is
         // stored.
         if(ef.HIFIS_PiTQuestions != null) wcf.QuestionCategoryTypeID = ef.HIFIS_PiTQuestions.QuestionCategoryTypeID;
         wcf.PitQuestionAnswerID = ef.PitQuestionAnswerID;
         wcf.DateValue = ef.DateValue;
         wcf.SingleDropdownValue = ef.DropdownValue;
         wcf.NumericValue = ef.NumericValue;
         wcf.PitSurveyID = ef.PitSurveyID;
         wcf.QuestionID = ef.QuestionID;
         wcf.TextValue = ef.TextValue;
         wcf.YNValue = BaseTableMapper.YNBoolean(ef.YNValue);
         wcf.CityID = ef.CityID;
         wcf.CountryID = ef.CountryID;
         wcf.ProvinceID = ef.ProvinceID;
         // A multi-select row with no DropdownValue comes out as 0, so the list length matches the
         // row count. For example, values {3, null, 5} give [3, 0, 5].
         wcf.MultipleDropdownValue = ef.HIFIS_PiTMuliSelectAnswers.Select(s => (s.DropdownValue.HasValue) ? s.DropdownValue.Value : 0).ToList();
         // Resolves to the family-member list overload further down, which maps each row one by
         // one.
         wcf.FamilyMemberAnswersList = ToWCF(ef.HIFIS_PiTFamilyMemberAnswers, authentication);
         BaseTableMapper.ToWCF(wcf, ef);
         return wcf;
      }

      /// <summary>
      /// Reverse of the answer mapping. Child collections are rebuilt from the contract, and each
      /// child is tied back to this answer's PitQuestionAnswerID.
      /// </summary>
      public static HIFIS_PiTQuestionsAnswers ToEF(PitQuestionAnswer wcf, Authentication authentication)
      {
         HIFIS_PiTQuestionsAnswers ef = new HIFIS_PiTQuestionsAnswers();
         ef.PitQuestionAnswerID = wcf.PitQuestionAnswerID;
         ef.DateValue = wcf.DateValue;
         ef.DropdownValue = wcf.SingleDropdownValue;
         ef.NumericValue = wcf.NumericValue;
         ef.PitSurveyID = wcf.PitSurveyID;
         ef.QuestionID = wcf.QuestionID;
         ef.TextValue = wcf.TextValue;
         // YNValue is stored only when QuestionCategoryTypeID is 2. Any other category type saves
         // null, whatever the contract's YNValue holds. This is why the category must be set
         // correctly on the way out.
         ef.YNValue = (wcf.QuestionCategoryTypeID == 2) 
            ? BaseTableMapper.YNBoolean(wcf.YNValue) 
            : null;
         ef.CityID = wcf.CityID;
         ef.CountryID = wcf.CountryID;
         ef.ProvinceID = wcf.ProvinceID;
         // A null or empty multi-select list both give a null collection, not an empty one. Each
         // value present becomes one row carrying the answer's ID.
         ef.HIFIS_PiTMuliSelectAnswers = (wcf.MultipleDropdownValue == null || wcf.MultipleDropdownValue.Count == 0) ? null : wcf.MultipleDropdownValue.Select(s => new HIFIS_PiTMuliSelectAnswers { DropdownValue = s, PitQuestionAnswerID = wcf.PitQuestionAnswerID }).ToList();
         // Family members go through the contract-to-entity overload below. As with multi-select,
         // null and empty both give null.
         ef.HIFIS_PiTFamilyMemberAnswers = (wcf.FamilyMemberAnswersList == null || wcf.FamilyMemberAnswersList.Count == 0) ? null : wcf.FamilyMemberAnswersList.Select(fma=>ToEF(fma, authentication)).ToList();
         BaseTableMapper.ToEF(ef, wcf, authentication);
         return ef;
      }

      public static List<PitFamilyMemberAnswer> ToWCF(IEnumerable<HIFIS_PiTFamilyMemberAnswers> efs, Authentication authentication)
      {
         List<PitFamilyMemberAnswer> wcfs = new List<PitFamilyMemberAnswer>();
         wcfs.AddRange(efs.Select(ef => ToWCF(ef, authentication)));
         return wcfs;
      }

      public static PitFamilyMemberAnswer ToWCF(HIFIS_PiTFamilyMemberAnswers ef, Authentication authentication)
      {
         PitFamilyMemberAnswer wcf = new PitFamilyMemberAnswer();
         wcf.PitFamilyMemberAnswerID = ef.PitFamilyMemberAnswerID;
         wcf.PitQuestionAnswerID = ef.PitQuestionAnswerID;
         wcf.FamilyMemberRole = ef.FamilyMemberRole;
         wcf.GenderTypeID = ef.GenderTypeID;
         wcf.Age = ef.Age;
         wcf.PitSurveyNo = ef.PitSurveyNo;
         wcf.FamilyMemberRole = ef.FamilyMemberRole;
         BaseTableMapper.ToWCF(wcf, ef);
         return wcf;
      }

      /// <summary>
      /// The two IDs are nullable on the contract and are copied only when present. A missing ID
      /// leaves the new entity's own initial value in place.
      /// </summary>
      public static HIFIS_PiTFamilyMemberAnswers ToEF(PitFamilyMemberAnswer wcf, Authentication authentication)
      {
         HIFIS_PiTFamilyMemberAnswers ef = new HIFIS_PiTFamilyMemberAnswers();
         if (wcf.PitFamilyMemberAnswerID.HasValue) ef.PitFamilyMemberAnswerID = wcf.PitFamilyMemberAnswerID.Value;
         if (wcf.PitQuestionAnswerID.HasValue) ef.PitQuestionAnswerID = wcf.PitQuestionAnswerID.Value;
         ef.GenderTypeID = wcf.GenderTypeID;
         ef.Age = wcf.Age;
         ef.PitSurveyNo = wcf.PitSurveyNo;
         ef.FamilyMemberRole = wcf.FamilyMemberRole;
         BaseTableMapper.ToEF(ef, wcf, authentication);
         return ef;
      }

      /// <summary>
      /// Light survey mapping: the questionnaire goes through ToWCFMini and the answers list is not
      /// filled. Only the survey row and, if loaded, its questionnaire are needed.
      /// </summary>
      public static PitSurvey ToWCFMini(this HIFIS_PiTSurvey ef, Authentication authentication)
      {
         PitSurvey wcf = new PitSurvey();
         wcf.PitSurveyID = ef.PitSurveyID;
         wcf.PitScreenedIN = BaseTableMapper.YNBoolean(ef.PitScreenedIN);
         wcf.PitQuestionnaireID = ef.PiTQuestionnaireID;
         wcf.SurveyNo = ef.SurveyNo;
         wcf.ShiftID = ef.ShiftID;
         wcf.ShiftTime = ef.ShiftTime;
         wcf.Location = ef.Location;
         wcf.Comment = ef.Comment;
         wcf.IsLive = BaseTableMapper.YNBoolean(ef.IsLiveYN);
         wcf.SurveyStatus = ef.SurveyStatus;
         wcf.Latitude = ef.Latitude;
         wcf.Longitude = ef.Longitude;
         wcf.ReasonForAbandonedTypeID = ef.ReasonForAbandonedTypeID;
         wcf.ReasonForAbandonedFreeText = ef.ReasonForAbandoned;
         // A survey without a loaded questionnaire gets a null PitQuestionnaire instead of an
         // exception.
         wcf.PitQuestionnaire = (ef.HIFIS_PiTQuestionnaires == null) ? null : ToWCFMini(ef.HIFIS_PiTQuestionnaires, authentication, false);
         wcf.SurveyIdentifier = ef.SurveyIdentifier;
         wcf.SurveyDate = ef.SurveyDate;
         BaseTableMapper.ToWCF(wcf, ef);
         return wcf;
      }

      /// <summary>
      /// Full survey mapping. Each answer is mapped with the answer overload, which in turn maps
      /// its multi-select and family-member rows. HIFIS_PiTQuestionsAnswers must be non-null here.
      /// </summary>
      public static PitSurvey ToWCF(this HIFIS_PiTSurvey ef, Authentication authentication)
      {
         PitSurvey wcf = new PitSurvey();
         wcf.PitSurveyID = ef.PitSurveyID;
         wcf.PitScreenedIN = BaseTableMapper.YNBoolean(ef.PitScreenedIN);
         wcf.PitQuestionnaireID = ef.PiTQuestionnaireID;
         wcf.SurveyNo = ef.SurveyNo;
         wcf.ShiftID = ef.ShiftID;
         wcf.ShiftTime = ef.ShiftTime;
         wcf.Location = ef.Location;
         wcf.Comment = ef.Comment;
         wcf.IsLive = BaseTableMapper.YNBoolean(ef.IsLiveYN);
         wcf.SurveyStatus = ef.SurveyStatus;
         wcf.Latitude = ef.Latitude;
         wcf.Longitude = ef.Longitude;
         wcf.ReasonForAbandonedTypeID = ef.ReasonForAbandonedTypeID;
         wcf.ReasonForAbandonedFreeText = ef.ReasonForAbandoned;
         wcf.PitQuestionnaire = (ef.HIFIS_PiTQuestionnaires == null) ? null : ToWCF(ef.HIFIS_PiTQuestionnaires, authentication,false);
         wcf.SurveyAnswersList = ef.HIFIS_PiTQuestionsAnswers.Select(qa => ToWCF(qa, authentication)).ToList();
         wcf.SurveyIdentifier = ef.SurveyIdentifier;
         wcf.SurveyDate = ef.SurveyDate;
         BaseTableMapper.ToWCF(wcf, ef);
         return wcf;
      }

      /// <summary>
      /// Extension method that turns a contract survey into an entity tree ready to save, including
      /// all answers and their children.
      /// </summary>
      public static HIFIS_PiTSurvey ToEF(this PitSurvey wcf, Authentication authentication)
      {
         HIFIS_PiTSurvey ef = new HIFIS_PiTSurvey();
         // A survey without an ID becomes 0 through default(int).
         ef.PitSurveyID = wcf.PitSurveyID ?? default(int);
         ef.PitScreenedIN = BaseTableMapper.YNBoolean(wcf.PitScreenedIN);
         ef.PiTQuestionnaireID = wcf.PitQuestionnaireID;
         ef.SurveyNo = wcf.SurveyNo;
         ef.ShiftID = wcf.ShiftID;
         ef.ShiftTime = wcf.ShiftTime;
         ef.Location = wcf.Location;
         ef.Comment = wcf.Comment;
         ef.IsLiveYN = BaseTableMapper.YNBoolean(wcf.IsLive);
         ef.SurveyStatus = wcf.SurveyStatus;
         ef.Latitude = wcf.Latitude;
         ef.Longitude = wcf.Longitude;
         ef.ReasonForAbandonedTypeID = wcf.ReasonForAbandonedTypeID;
         ef.ReasonForAbandoned = wcf.ReasonForAbandonedFreeText;
         // A null answers list stays null. Null entries inside the list are dropped before
         // mapping, so the answer ToEF never receives null.
         ef.HIFIS_PiTQuestionsAnswers = (wcf.SurveyAnswersList == null) ? null : wcf.SurveyAnswersList.Where(a=>a != null).Select(a => ToEF(a, authentication)).ToList();
         ef.SurveyIdentifier = wcf.SurveyIdentifier;
         ef.SurveyDate = wcf.SurveyDate;
         BaseTableMapper.ToEF(ef, wcf, authentication);
         return ef;
      }

      //================= PitShift mappers

      public static IEnumerable<PitShift> ToWCF(IEnumerable<HIFIS_PiTShifts> efs, Authentication authentication)
      {
         // Each shift goes through ToWCFMini, not ToWCF. Items in this list therefore lack
         // PersonID, ReportingOrgID, OrgID, PlaceID and Comments, and use the Mini name format.
         List<PitShift> wcfs = new List<PitShift>();
         wcfs.AddRange(efs.Select(ef => ToWCFMini(ef, authentication)));
         return wcfs;
      }

      /// <summary>
      /// Full shift mapping. The questionnaire, person and reporting organization navigations are
      /// read without checks, so they must be loaded. The second organization and the place are
      /// read only when their IDs are set.
      /// </summary>
      public static PitShift ToWCF(HIFIS_PiTShifts ef, Authentication authentication)
      {
         var wcf = new PitShift();
         var ptq = ef.HIFIS_PiTQuestionnaires;
         wcf.PitShiftID = ef.PitShiftID;
         wcf.PiTQuestionnaireID = ef.PiTQuestionnaireID;
         // The questionnaire label is the city name, or an empty string if there is no city, then
         // " - " and the event start date. With no city it begins with " - ".
         wcf.PitQuestionnaireName = 
            (ptq.HIFIS_CityTypes != null ? BaseTableMapper.LanguagePicker(ptq.HIFIS_CityTypes.NameE, ptq.HIFIS_CityTypes.NameF, authentication) : "");
         wcf.PitQuestionnaireName += " - ";
         wcf.PitQuestionnaireName += ptq.EventStartDate.ToString();
         wcf.PersonID = ef.PersonID;
         wcf.PersonFullName = ef.HIFIS_People.FirstName + " " +  ef.HIFIS_People.LastName;
         wcf.ReportingOrgID = ef.ReportingOrgID;
         wcf.ReportingOrgName = ef.HIFIS_Organizations.Name;
         wcf.OrgID = ef.OrgID;
         // A missing OrgID gives an empty name and leaves HIFIS_Organizations1 unread. PlaceName
         // on the next lines follows the same rule.
         wcf.OrgName = ef.OrgID.HasValue ? ef.HIFIS_Organizations1.Name : "";
         wcf.PlaceID = ef.PlaceID;
         wcf.PlaceName = ef.PlaceID.HasValue ? ef.HIFIS_Places.Name : "";
         wcf.StartDateTime = ef.StartDateTime;
         wcf.EndDateTime = ef.EndDateTime;
         wcf.Comments = ef.Comments;
         BaseTableMapper.ToWCF(wcf, ef);
         return wcf;
      }

      /// <summary>
      /// Shorter shift mapping that copies names and times but not PersonID, ReportingOrgID, OrgID,
      /// PlaceID or Comments. Its label joins province name, city name and start date with no
      /// separator.
      /// </summary>
      public static PitShift ToWCFMini(HIFIS_PiTShifts ef, Authentication authentication)
      {
         var wcf = new PitShift();
         var ptq = ef.HIFIS_PiTQuestionnaires;
         wcf.PitShiftID = ef.PitShiftID;
         wcf.PiTQuestionnaireID = ef.PiTQuestionnaireID;
         wcf.PitQuestionnaireName =
            (ptq.HIFIS_ProvinceTypes != null ? BaseTableMapper.LanguagePicker(ptq.HIFIS_ProvinceTypes.NameE, ptq.HIFIS_ProvinceTypes.NameF, authentication) : "");
         wcf.PitQuestionnaireName +=
            (ptq.HIFIS_CityTypes != null ? BaseTableMapper.LanguagePicker(ptq.HIFIS_CityTypes.NameE, ptq.HIFIS_CityTypes.NameF, authentication) : "");
         wcf.PitQuestionnaireName += ptq.EventStartDate.ToString();
         wcf.PersonFullName = ef.HIFIS_People.FirstName + " " + ef.HIFIS_People.LastName;
         wcf.ReportingOrgName = ef.HIFIS_Organizations.Name;
         wcf.OrgName = ef.OrgID.HasValue ? ef.HIFIS_Organizations1.Name : "";
         wcf.PlaceName = ef.PlaceID.HasValue ? ef.HIFIS_Places.Name : "";
         wcf.StartDateTime = ef.StartDateTime;
         wcf.EndDateTime = ef.EndDateTime;
         BaseTableMapper.ToWCF(wcf, ef);
         return wcf;
      }

      /// <summary>
      /// Only IDs, times and comments go back to the entity. Display names built by the ToWCF
      /// mappers are not mapped back.
      /// </summary>
      public static HIFIS_PiTShifts ToEF(PitShift wcf, Authentication authentication)
      {
         var ef = new HIFIS_PiTShifts();
         ef.PitShiftID = wcf.PitShiftID;
         ef.PiTQuestionnaireID = wcf.PiTQuestionnaireID;
         ef.PersonID = wcf.PersonID;
         ef.ReportingOrgID = wcf.ReportingOrgID;
         ef.OrgID = wcf.OrgID;
         ef.PlaceID = wcf.PlaceID;
         ef.StartDateTime = wcf.StartDateTime;
         ef.EndDateTime = wcf.EndDateTime;
         ef.Comments = wcf.Comments;
         BaseTableMapper.ToEF(ef, wcf, authentication);
         return ef;
      }
   }
}
