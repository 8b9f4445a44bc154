/*
 * Manages point-in-time questionnaires and templates: it validates incoming contracts, maps them
 * to entity records, saves them through the shared unit of work, and sends questionnaire changes
 * to the NHIS service. Creating a questionnaire copies the current template's questions. Their
 * links are then rebuilt by matching question GUIDs inside the new questionnaire, because the
 * copies get new database IDs. Each operation returns a WCFValidationResult built with false,
 * which carries the saved record's ID or the formatted error.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;
using System.Data.Entity;
using System.Data.OleDb;
using System.Runtime.InteropServices;

using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;

using HIFIS.DATA.Repositories;
using System.Data.Entity.Core.Objects;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessRules
{
	partial class PitEventsBusinessRules : BaseBusinessRules
	{
		#region Pit Questionnaires
		internal WCFValidationResult CreatePitQuestionnaire(PitQuestionnaire wcf, Authentication authentication)
		{
			// Setup multi record default values
			wcf.Comments = wcf.Comments??"";
			wcf.QuickInfo = wcf.QuickInfo??"";
			wcf.ContactName = wcf.ContactName??"";
			wcf.ContactEmail = wcf.ContactEmail??"";
			wcf.DPAName = wcf.DPAName??"";
			wcf.DPAEmail = wcf.DPAEmail??"";
			// These values are set by the server and overwrite whatever the caller supplied, so
			// every new questionnaire starts as "New", non-mobile, with a fresh GUID and the
			// current time.
			wcf.ActivationCode = "";
			wcf.Status = "New";
			wcf.Mobile = false;
			wcf.RegistraDateTime = DateTime.Now;
			wcf.ExportID = "";
			wcf.GUID = Guid.NewGuid();

			HIFIS_PiTQuestionnaires ef;
			WCFValidationResult response = new WCFValidationResult(false);
			// A second context, separate from the unit of work, is used for the link-rebuilding
			// steps below.
			HIFISEntities context = new HIFISEntities();
			
			// Validate Generic
			if (DataObjectValidator.TryValidate(wcf, ref response))
			{
				// Generate new Questionnaire
				ef = PitEventMapper.ToEF(wcf, authentication);
				try
				{
					PitTemplate template = GetCurrentTemplate(authentication);
					// Only the culture "fr-CA" gets the French template name; any other culture,
					// including null, gets Name.
					ef.TemplateName = (authentication.CurrentCulture == "fr-CA" ? template.NameF : template.Name);
					ef.CommunityName = "";

					drPitQuestionnaires.Add(ef);
					// Saving here assigns PiTQuestionnaireID, which every copied question row
					// needs before it can be added.
					UnitOfWork.SaveChanges();
					response.ObjectID = ef.PiTQuestionnaireID;

					// Setup Questions
					foreach (var question in template.Questions.OrderBy(q => q.QuestionNo).ThenBy(q => q.SequenceNo))
					{
						// A question that fails validation ends the method and returns that
						// question's validation result instead of the questionnaire's.
						WCFValidationResult qResponse = new WCFValidationResult(false);
						if (DataObjectValidator.TryValidate(question, ref qResponse))
						{
							// The copy is detached from the template. Its parent is cleared
							// because template parent IDs point at template questions; the parent
							// is set again after the copies have IDs.
							question.PitQuestionnaireID = ef.PiTQuestionnaireID;
							question.PitTemplateID = null;
							question.FromTemplateQuestionID = null;
							var qEF = PitEventMapper.ToEFBase(question, authentication);
							qEF.ParentOfQuestionID = null;
							drPitQuestions.Add(qEF);
						}
						else
						{
							response = qResponse;
							return response;
						}
					}
					UnitOfWork.SaveChanges();

					// Refresh overall questionnaire
					((DbContext)UnitOfWork.GetDataContext()).Entry(ef).State = System.Data.Entity.EntityState.Detached;
					// The questionnaire is reloaded to obtain the database IDs just given to the
					// copied questions.
					var pitQuestionnaire = GetPitQuestionnaire(ef.PiTQuestionnaireID, authentication, false);

					// Setup Question Parents
					foreach (var question in template.Questions.Where(q => q.ParentOfQuestionID.HasValue))
					{
						// The parent is traced through GUIDs. For example, template question 10
						// has parent 7, and question 7 has GUID G. If the copy with GUID G got ID
						// 52, the copy of 10 gets ParentOfQuestionID 52. Single throws when there
						// are zero or several matches, and the catch turns that into an error
						// result.
						var childGUID = template.Questions.Single(p => p.QuestionID == question.ParentOfQuestionID.GetValueOrDefault()).QuestionGUID;
						var toUpdate = context.HIFIS_PiTQuestions.Single(p => p.GUID == question.QuestionGUID && p.PiTQuestionnaireID == pitQuestionnaire.PitQuestionnaireID);
						toUpdate.ParentOfQuestionID = pitQuestionnaire.Questions.Single(p => p.QuestionGUID == childGUID).QuestionID;
						context.Entry(toUpdate).State = System.Data.Entity.EntityState.Modified;
						// This saves once per parent link, not once per batch.
						context.SaveChanges();
					}

					// Setup Question Affected by other question
					foreach (var question in template.Questions.Where(q => q.AffectedQuestionsIDs.Any()))
					{
						var questionToUpdateGUID = question.QuestionGUID;
						foreach (var affectedQuestionID in question.AffectedQuestionsIDs)
						{
							var questionAffectedGUID = template.Questions.Single(qa => qa.QuestionID == affectedQuestionID).QuestionGUID;

							HIFIS_PiTQuestionAffectedQuestion toAdd = new HIFIS_PiTQuestionAffectedQuestion();
							// Both ends of the link are looked up by GUID, restricted to this
							// questionnaire, because the same GUIDs also exist on the template's
							// questions.
							toAdd.QuestionID = context.HIFIS_PiTQuestions.Single(up => up.GUID == questionToUpdateGUID && up.PiTQuestionnaireID == pitQuestionnaire.PitQuestionnaireID).QuestionID;
							toAdd.AffectedQuestionID = context.HIFIS_PiTQuestions.Single(up => up.GUID == questionAffectedGUID && up.PiTQuestionnaireID == pitQuestionnaire.PitQuestionnaireID).QuestionID;
							context.HIFIS_PiTQuestionAffectedQuestion.Add(toAdd);
						}
					}
					context.SaveChanges();
					
					// Setup Question Dropdown affected questions
					foreach (var q in template.Questions.Where(q => q.DropdownValues.Any(dd => dd.AffectedQuestionsIDs.Any())))
					{
						foreach (var dropdown in q.DropdownValues.Where(dd => dd.AffectedQuestionsIDs.Any()))
						{
							foreach (var affectedQuestionID in dropdown.AffectedQuestionsIDs)
							{
								// Each dropdown value in the copy is matched to its template value
								// by Sequence within the copied question.
								var affectedGUID = template.Questions.Single(afq => afq.QuestionID == affectedQuestionID).QuestionGUID;
								HIFIS_PiTDropDownAffectedQuestions toAdd = new HIFIS_PiTDropDownAffectedQuestions();
								toAdd.HIFIS_PiTQuestionDropDown = context.HIFIS_PiTQuestions.Single(up => up.GUID == q.QuestionGUID && up.PiTQuestionnaireID == pitQuestionnaire.PitQuestionnaireID)
									.HIFIS_PiTQuestionDropDown.Single(dd => dd.Sequence == dropdown.Sequence);
								toAdd.QuestionID = context.HIFIS_PiTQuestions.Single(ddaq => ddaq.GUID == affectedGUID && ddaq.PiTQuestionnaireID == pitQuestionnaire.PitQuestionnaireID).QuestionID;
								context.HIFIS_PiTDropDownAffectedQuestions.Add(toAdd);
							}
						}
					}
					context.SaveChanges();

					//Update the NHIS
					NHISService.NHISClient nHISClient = new NHISService.NHISClient();
					// The new event is registered with NHIS using the stored entity's values, with
					// city and province names resolved from their IDs.
					NHIS.Models.PITEventRegistrationContract pitEvent = new NHIS.Models.PITEventRegistrationContract
					{
						ActivationCode = ef.ActivationCode,
						City = drCities.GetByID(ef.CityID).NameE,
						CityID = ef.CityID,
						ContactEmail = ef.ContactEmail,
						ContactName = ef.ContactName,
						DPAContact = ef.DPAName,
						DPAEmail = ef.DPAEMail,
						End = ef.EventEndDate,
						Start = ef.EventStartDate,
						ExportID = ef.PiTExportID,
						Guid = ef.GUID,
						Mobile = ef.MobileUsage,
						Name = ef.CommunityName,
						Province = drProvinces.GetByID(ef.ProvinceID).NameE,
						ProvinceID = ef.ProvinceID,
						RegistrationDateTime = ef.RegistrationDate,
						Status =ef.Status,
						Template= ef.TemplateName
					};
					nHISClient.UpdatePITEvent(pitEvent);
					nHISClient.Close();
				}
				catch (Exception ex)
				{
					// Failures from saving, link rebuilding or the NHIS call are all reported
					// through the response.
					Classes.Helper.FormatErrorMessageValidationResults(ref response, ex);
				}
			}
			return response;
		}

		/// <summary>
		/// The questionnaire is saved first. NHIS is then notified in a separate step whose failure
		/// does not change the returned result.
		/// </summary>
		internal WCFValidationResult UpdatePitQuestionnaire(PitQuestionnaire wcf, Authentication authentication)
		{
			WCFValidationResult response = new WCFValidationResult(false);
			if (DataObjectValidator.TryValidate(wcf, ref response))
			{
				var efBusinessRule = PitEventMapper.ToEF(wcf, authentication);
				try
				{
					drPitQuestionnaires.Update(efBusinessRule);
					UnitOfWork.SaveChanges();
					response.ObjectID = efBusinessRule.PiTQuestionnaireID;
				}
				catch (Exception ex)
				{
					Classes.Helper.FormatErrorMessageValidationResults(ref response, ex);
					// When the save fails, the method returns here so NHIS is never told about
					// changes that were not stored.
					return response;
				}
				try
				{
					//Update the NHIS
					NHISService.NHISClient nHISClient = new NHISService.NHISClient();
					NHIS.Models.PITEventRegistrationContract pitEvent = new NHIS.Models.PITEventRegistrationContract
					{
						ActivationCode = efBusinessRule.ActivationCode,
						City = drCities.GetByID(efBusinessRule.CityID).NameE,
						CityID = efBusinessRule.CityID,
						ContactEmail = efBusinessRule.ContactEmail,
						ContactName = efBusinessRule.ContactName,
						DPAContact = efBusinessRule.DPAName,
						DPAEmail = efBusinessRule.DPAEMail,
						End = efBusinessRule.EventEndDate,
						Start = efBusinessRule.EventStartDate,
						ExportID = efBusinessRule.PiTExportID ?? "",
						Guid = efBusinessRule.GUID,
						Mobile = false,
						Name = efBusinessRule.CommunityName ?? "",
						Province = drProvinces.GetByID(efBusinessRule.ProvinceID).NameE,
						ProvinceID = efBusinessRule.ProvinceID,
						RegistrationDateTime = efBusinessRule.RegistrationDate,
						Status = efBusinessRule.Status ?? "Unknown",
						Template = efBusinessRule.TemplateName ?? ""
					};
					nHISClient.UpdatePITEvent(pitEvent);
					nHISClient.Close();
				}
				catch (Exception ex)
				{
					// An NHIS failure is only written to debug output; the caller still receives
					// the successful save result.
					System.Diagnostics.Debug.WriteLine("HIFIS failed to update NHIS with the changes to the PIT Event. ["+ex.Message+"]");
				}
			}
			return response;
		}

		/// <summary>
		/// The ID is not validated, and the response gets no ObjectID; a failed removal only shows
		/// through the formatted error.
		/// </summary>
		internal WCFValidationResult RemovePitQuestionnaire(int pitQuestionnaireID, Authentication authentication)
		{
			WCFValidationResult response = new WCFValidationResult(false);
			try
			{
				drPitQuestionnaires.Remove(pitQuestionnaireID);
				UnitOfWork.SaveChanges();
			}
			catch (Exception ex)
			{
				Classes.Helper.FormatErrorMessageValidationResults(ref response, ex);
			}
			return response;
		}
		#endregion

		#region Pit Templates
		/// <summary>
		/// The two flags are passed to the mapper and control whether inactive questions and
		/// dropdown values are included.
		/// </summary>
		internal PitTemplate GetPitTemplate(short pitTemplateID, Authentication authentication, bool InclueInactiveQuestions, bool IncludeInactiveDropdowns = false)
		{
			return PitEventMapper.ToWCF(drPitTemplates.GetByID(pitTemplateID), authentication, InclueInactiveQuestions, IncludeInactiveDropdowns);
		}
		internal List<PitTemplate> GetPitTemplatesList(Authentication authentication, bool IncludeInactive)
		{
			// Without IncludeInactive, only templates whose ActiveYN is "Y" are returned.
			// AsEnumerable moves the mapping to memory, after the query has run.
			return (IncludeInactive ? drPitTemplates.Get() : drPitTemplates.Get(p => p.ActiveYN == "Y"))
				.AsEnumerable().Select(p => PitEventMapper.ToWCFMini(p, authentication, true)).ToList();
		}
		/// <summary>
		/// Template creation saves only the template record. On success the response carries the
		/// new PitTemplateID; on failure it carries the formatted error.
		/// </summary>
		internal WCFValidationResult CreatePitTemplate(PitTemplate wcf, Authentication authentication)
		{
			WCFValidationResult response = new WCFValidationResult(false);

			// Validate Generic
			if (DataObjectValidator.TryValidate(wcf, ref response))
			{
				// Generate new Template
				HIFIS_PiTTemplates ef = PitEventMapper.ToEF(wcf, authentication);
				try
				{
					drPitTemplates.Add(ef);
					UnitOfWork.SaveChanges();
					response.ObjectID = ef.PitTemplateID;
				}
				catch (Exception ex)
				{
					Classes.Helper.FormatErrorMessageValidationResults(ref response, ex);
				}
			}
			return response;
		}
		#endregion
	}
}
