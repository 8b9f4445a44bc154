/*
 * Loads, saves, scores and deletes SPDAT intake records, their answered questions and score
 * summaries, plus the active lookup lists used to fill them in. Reads go through repositories on
 * one shared unit of work. They narrow rows by intake type ID, by privacy or organization, and by
 * applyFilters, map them with SPDATMapper, and then attach the stored score summary row. Writes
 * stage entities and commit them with UnitOfWork.SaveChanges. Update saves answers through
 * SaveQuestions and only then recomputes scores with CalculateSPDATScore, which picks a calculator
 * class by intake type ID. Most failures are caught and folded into a WCFValidationResult through
 * Helper instead of being thrown.
 */
namespace HIFIS.DOMAIN.BusinessRules
{
    using HIFIS.CONTRACTS.WCFContracts.DataContracts;
    using HIFIS.DATA;
    using HIFIS.DATA.EntityDataModel;
    using HIFIS.DATA.Repositories;
    using HIFIS.DATA.UnitsOfWork;
    using HIFIS.DOMAIN.BusinessRules.SPDAT;
    using HIFIS.DOMAIN.Classes;
    using HIFIS.DOMAIN.Mappers;
    using HIFIS.ENUMS.CommonClasses;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Builds on ServiceBusinessRules: Insert and Update call the base versions before writing the
    /// intake row, and Remove and DeleteSPDATService delete the intake's service record together
    /// with the intake.
    /// </summary>
    internal class SPDATBusinessRules : ServiceBusinessRules
    {
        #region Fields
        /// <summary>
        /// Repositories for intakes, answers, score summaries and lookup tables. All are created in
        /// the constructor and none is reassigned afterwards.
        /// </summary>
        private DataRepository<HIFIS_SPDAT_AssessmentQuestions> drQuestions;
        private DataRepository<HIFIS_SPDAT_Intake_QuestionsAnswered> drQuestionsAnswered;
        private DataRepository<HIFIS_SPDAT_Intake> drSPDATIntake;
        private DataRepository<HIFIS_SPDAT_CommonPlaceTypes> drCommonPlaceTypes;
        private DataRepository<HIFIS_SPDAT_HealthCareTypes> drHealthCareTypes;
        private DataRepository<HIFIS_SPDAT_HistoryofHousingTypes> drHousingHistoryTypes;
        private DataRepository<HIFIS_SPDAT_HistoryofHousingFamilyTypes> drHousingHistoryFamilyTypes;
        private DataRepository<HIFIS_SPDAT_AssessmentPeriodTypes> drAssessmentPeriodTypes;
        private DataRepository<HIFIS_SPDAT_PreScreenPeriodTypes> drPreScreenPeriodTypes;
        private DataRepository<HIFIS_SPDAT_AssessmentCategoryTypes> drCategoryTypes;
        private DataRepository<HIFIS_SPDAT_ScoringSummary> drScoringSummary;
        #endregion

        #region Constructor
        /// <summary>
        /// Every repository is built on the unit of work handed to the base class. SaveQuestions
        /// and Remove stage changes through several repositories and then commit them with one
        /// UnitOfWork.SaveChanges call, so all of the repositories must share this one unit of
        /// work.
        /// </summary>
        public SPDATBusinessRules(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
            this.drQuestions = new DataRepository<HIFIS_SPDAT_AssessmentQuestions>(this.UnitOfWork);
            this.drQuestionsAnswered = new DataRepository<HIFIS_SPDAT_Intake_QuestionsAnswered>(this.UnitOfWork);
            this.drSPDATIntake = new DataRepository<HIFIS_SPDAT_Intake>(this.UnitOfWork);
            this.drCommonPlaceTypes = new DataRepository<HIFIS_SPDAT_CommonPlaceTypes>(this.UnitOfWork);
            this.drHealthCareTypes = new DataRepository<HIFIS_SPDAT_HealthCareTypes>(this.UnitOfWork);
            this.drHousingHistoryTypes = new DataRepository<HIFIS_SPDAT_HistoryofHousingTypes>(this.UnitOfWork);
            this.drHousingHistoryFamilyTypes = new DataRepository<HIFIS_SPDAT_HistoryofHousingFamilyTypes>(this.UnitOfWork);
            this.drAssessmentPeriodTypes = new DataRepository<HIFIS_SPDAT_AssessmentPeriodTypes>(this.UnitOfWork);
            this.drPreScreenPeriodTypes = new DataRepository<HIFIS_SPDAT_PreScreenPeriodTypes>(this.UnitOfWork);
            this.drCategoryTypes = new DataRepository<HIFIS_SPDAT_AssessmentCategoryTypes>(this.UnitOfWork);
            this.drScoringSummary = new DataRepository<HIFIS_SPDAT_ScoringSummary>(this.UnitOfWork);
        }
        #endregion Constructor

        #region Public
        /// <summary>
        /// Returns the mapped intake with its score summary attached. A null result stands for any
        /// exception in the lookup, the mapping or the summary read, so a failure cannot be told
        /// apart from other causes by the return value.
        /// </summary>
        public SPDATIntake GetIntakeByID(int intakeID, Authentication authentication)
        {
            SPDATIntake spdatIntake;
            try
            {
                HIFIS_SPDAT_Intake entity = this.drSPDATIntake.GetByID(intakeID);
                spdatIntake = SPDATMapper.ToWCF(entity, authentication);

                // Only the first summary row for the intake is read. When there is none,
                // ScoreSummary is left as the mapper set it.
                HIFIS_SPDAT_ScoringSummary scoreSummary = this.drScoringSummary.Get(scs => scs.IntakeID == intakeID).FirstOrDefault();
                if (scoreSummary != null)
                {
                    // Score fields are copied one by one. The entity's PresentingNeedsScore and
                    // ChildrenWithinHousehold land in PresentingNeedScore and
                    // ChildrenWithinTheHouseHoldScore. The same copy appears in GetClientList and
                    // GetList, and the write paths copy the other way, so a new score column has
                    // to be added in each of these places.
                    spdatIntake.ScoreSummary = new ScoreSummary();

                    spdatIntake.ScoreSummary.IntakeID = scoreSummary.IntakeID;
                    spdatIntake.ScoreSummary.ScoringSummaryID = scoreSummary.ScoringSummaryID;
                    spdatIntake.ScoreSummary.GIScore = scoreSummary.GIScore;
                    spdatIntake.ScoreSummary.HHHScore = scoreSummary.HHHScore;
                    spdatIntake.ScoreSummary.RiskScore = scoreSummary.RiskScore;
                    spdatIntake.ScoreSummary.SDFScore = scoreSummary.SDFScore;
                    spdatIntake.ScoreSummary.WellnessScore = scoreSummary.WellnessScore;
                    spdatIntake.ScoreSummary.FamilyScore = scoreSummary.FamilyScore;
                    spdatIntake.ScoreSummary.PresentingNeedScore = scoreSummary.PresentingNeedsScore;
                    spdatIntake.ScoreSummary.VulnerabilitiesHousingSupportNeedScore = scoreSummary.VulnerabilitiesHousingSupportNeedScore;
                    spdatIntake.ScoreSummary.ChildrenWithinTheHouseHoldScore = scoreSummary.ChildrenWithinHousehold;
                    spdatIntake.ScoreSummary.TotalScore = scoreSummary.TotalScore;
                }
            }
            catch
            {
                spdatIntake = null;
            }
            return spdatIntake;
        }

        /// <summary>
        /// Returns the intakes whose primary client is clientID, narrowed by applyFilters, by the
        /// intake type IDs that belong to SPDATType, and by privacy. An intake stays when its
        /// service's organization has PrivacyYN "N" or is the caller's current organization. An
        /// unrecognised SPDATType yields null, while an exception yields an empty list.
        /// </summary>
        public List<SPDATIntake> GetClientList(int clientID, SPDATTypes SPDATType, Authentication authentication, SPDATFilter filters)
        {
            List<SPDATIntake> clientRecentAssessments;
            try
            {
                // The type sets overlap. SPDATv1 takes IDs 1, 2, 7, 8 and 9, which include the
                // Family set 2 and 8 and the Youth set 9, so an intake of type 8 is listed both
                // under SPDATv1 and under SPDATFamilyv1.
                if (SPDATType == SPDATTypes.SPDATv1)
                {
                    // The client match uses the first client link on the service flagged
                    // PrimaryClientYN "Y", so links for other household members never select the
                    // intake. AsEnumerable ends the database part of the query, so ToWCFMeta runs
                    // in memory on the rows already fetched.
                    clientRecentAssessments = applyFilters(this.drSPDATIntake.Get(i => i.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID == clientID), filters)
                                               .Where(s => s.IntakeType == 1|| s.IntakeType == 7 || s.IntakeType == 2 || s.IntakeType == 8 || s.IntakeType == 9)
                                               .Where(c => c.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Services.HIFIS_Organizations.OrganizationID == authentication.CurrentOrgID)
                                               .AsEnumerable()
                                               .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                }
                else if (SPDATType == SPDATTypes.SPDATFamilyv1)
                {
                    clientRecentAssessments = applyFilters(this.drSPDATIntake.Get(i => i.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID == clientID), filters)
                                                .Where(s => s.IntakeType == 2 || s.IntakeType == 8)
                                                .Where(c => c.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Services.HIFIS_Organizations.OrganizationID == authentication.CurrentOrgID)
                                                .AsEnumerable()
                                                .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                }
                else if (SPDATType == SPDATTypes.SPDATYouthv1)
                {
                    clientRecentAssessments = applyFilters(this.drSPDATIntake.Get(i => i.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID == clientID), filters)
                                               .Where(s => s.IntakeType == 9)
                                               .Where(c => c.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Services.HIFIS_Organizations.OrganizationID == authentication.CurrentOrgID)
                                               .AsEnumerable()
                                               .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                }
                else if (SPDATType == SPDATTypes.SPDATVI)
                {
                    // The VI set 3, 4, 5, 6, 10, 14, 15 and 16 contains both the VIFamily set 4, 6
                    // and 15 and the VIYouth set 10 and 14. A type 14 intake is therefore listed
                    // for SPDATVI and also for SPDATVIYouth.
                    clientRecentAssessments = applyFilters(this.drSPDATIntake.Get(i => i.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID == clientID), filters)
                                            .Where(s => s.IntakeType == 3 || s.IntakeType == 5 || s.IntakeType == 4 || s.IntakeType == 6 || s.IntakeType == 10 || s.IntakeType == 14 || s.IntakeType == 16 || s.IntakeType == 15)
                                            .Where(c => c.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Services.HIFIS_Organizations.OrganizationID == authentication.CurrentOrgID)
                                            .AsEnumerable()
                                            .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                }
                else if (SPDATType == SPDATTypes.SPDATVIFamily)
                {
                    clientRecentAssessments = applyFilters(this.drSPDATIntake.Get(i => i.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID == clientID), filters)
                                                .Where(s => s.IntakeType == 4 || s.IntakeType == 6 || s.IntakeType == 15)
                                                .Where(c => c.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Services.HIFIS_Organizations.OrganizationID == authentication.CurrentOrgID)
                                                .AsEnumerable()
                                                .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                }
                else if (SPDATType == SPDATTypes.SPDATVIYouth)
                {
                    clientRecentAssessments = applyFilters(this.drSPDATIntake.Get(i => i.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID == clientID), filters)
                                                .Where(s => s.IntakeType == 10 || s.IntakeType == 14)
                                                .Where(c => c.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Services.HIFIS_Organizations.OrganizationID == authentication.CurrentOrgID)
                                                .AsEnumerable()
                                                .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                }
                else
                {
                    // No type set matches, so null is returned rather than an empty list. The
                    // scoring loop below copes with null through its ?? fallback.
                    clientRecentAssessments = null;
                }
            }
            catch
            {
                // Any failure in the query or the mapping becomes an empty list, which differs
                // from the null returned for an unknown type.
                clientRecentAssessments = new List<SPDATIntake>();
            }

            // Add scoring
            foreach (SPDATIntake intake in clientRecentAssessments ?? new List<SPDATIntake>())
            {
                if (clientRecentAssessments != null)
                {
                    // Each listed intake costs one more query against the score summary table, so
                    // 50 listed intakes mean 50 extra lookups after the list query. Only the first
                    // summary row per intake is used.
                    HIFIS_SPDAT_ScoringSummary scoreSummary = this.drScoringSummary.Get(scs => scs.IntakeID == intake.IntakeID).FirstOrDefault();
                    if (scoreSummary != null)
                    {
                        // A fresh ScoreSummary replaces whatever ToWCFMeta set. Intakes without a
                        // summary row keep the value the mapper gave them.
                        intake.ScoreSummary = new ScoreSummary();

                        intake.ScoreSummary.IntakeID = scoreSummary.IntakeID;
                        intake.ScoreSummary.ScoringSummaryID = scoreSummary.ScoringSummaryID;
                        intake.ScoreSummary.GIScore = scoreSummary.GIScore;
                        intake.ScoreSummary.HHHScore = scoreSummary.HHHScore;
                        intake.ScoreSummary.RiskScore = scoreSummary.RiskScore;
                        intake.ScoreSummary.SDFScore = scoreSummary.SDFScore;
                        intake.ScoreSummary.WellnessScore = scoreSummary.WellnessScore;
                        intake.ScoreSummary.FamilyScore = scoreSummary.FamilyScore;
                        intake.ScoreSummary.ChildrenWithinTheHouseHoldScore = scoreSummary.ChildrenWithinHousehold;
                        intake.ScoreSummary.PresentingNeedScore = scoreSummary.PresentingNeedsScore;
                        intake.ScoreSummary.VulnerabilitiesHousingSupportNeedScore = scoreSummary.VulnerabilitiesHousingSupportNeedScore;
                        intake.ScoreSummary.TotalScore = scoreSummary.TotalScore;
                    }
                }
            }

            return clientRecentAssessments;
        }

        /// <summary>
        /// Lists intakes of the type set for SPDATType across all clients. With OrgFilter true,
        /// only intakes whose service belongs to the caller's current organization are kept. With
        /// OrgFilter false, no organization or privacy condition is added here, so only
        /// applyFilters can narrow by organization. As in GetClientList, an unknown type gives null
        /// and an exception gives an empty list.
        /// </summary>
        public List<SPDATIntake> GetList(Authentication authentication, SPDATTypes SPDATType, SPDATFilter filters, bool OrgFilter = false)
		{ 
            List<SPDATIntake> spdatIntakes;
            try
            {
			    //If the search is for the org to have ALL assessments
				if (OrgFilter)
				{
                    // The type sets are the same as in GetClientList. Here the type and
                    // organization conditions go into the query before applyFilters, which gives
                    // the same rows because every condition is combined with AND.
                    if (SPDATType == SPDATTypes.SPDATv1)
                    {
                        spdatIntakes = applyFilters(this.drSPDATIntake.Get()
                                               .Where(s => s.HIFIS_Services.OrganizationID== authentication.CurrentOrgID 
                                                            && (s.IntakeType == 1 || s.IntakeType == 7 || s.IntakeType == 2 || s.IntakeType == 8 || s.IntakeType == 9)), filters)
                                               .AsEnumerable()
                                               .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                    }
                    else if (SPDATType == SPDATTypes.SPDATFamilyv1)
                    {
                        spdatIntakes = applyFilters(this.drSPDATIntake.Get()
                                                .Where(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID
                                                              && (s.IntakeType == 2 || s.IntakeType == 8)), filters)
                                                .AsEnumerable()
                                                .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                    }
                    else if (SPDATType == SPDATTypes.SPDATYouthv1)
                    {
                        spdatIntakes = applyFilters(this.drSPDATIntake.Get()
                                                 .Where(s => s.HIFIS_Services.OrganizationID== authentication.CurrentOrgID
                                                               && (s.IntakeType == 9)), filters)
                                                 .AsEnumerable()
                                                 .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                    }
                    else if (SPDATType == SPDATTypes.SPDATVI)
                    {
                        spdatIntakes = applyFilters(this.drSPDATIntake.Get()
                                                .Where(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID 
                                                            && (s.IntakeType == 3 || s.IntakeType == 5 || s.IntakeType == 4 || s.IntakeType == 6 || s.IntakeType == 10 || s.IntakeType == 14 || s.IntakeType == 16 || s.IntakeType == 15)), filters)

                                                .AsEnumerable()
                                                .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                    }
                    else if (SPDATType == SPDATTypes.SPDATVIFamily)
                    {
                        spdatIntakes = applyFilters(this.drSPDATIntake.Get()
                                                .Where(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID
                                                            && (s.IntakeType == 4 || s.IntakeType == 6 || s.IntakeType == 15)), filters)

                                                .AsEnumerable()
                                                .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                    }
                    else if (SPDATType == SPDATTypes.SPDATVIYouth)
                    {
                        spdatIntakes = applyFilters(this.drSPDATIntake.Get()
                                                .Where(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID
                                                            && (s.IntakeType == 10 || s.IntakeType == 14)), filters)

                                                .AsEnumerable()
                                                .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                    }
                    else
                    {
                        spdatIntakes = null;
                    }			
                }
				else
				{
                    // Same type sets as the branch above, without the current-organization
                    // condition.
                    if (SPDATType == SPDATTypes.SPDATv1)
                    {
                        spdatIntakes = applyFilters(this.drSPDATIntake.Get()
                                               .Where(s => s.IntakeType == 1 || s.IntakeType == 7 || s.IntakeType == 2 || s.IntakeType == 8 || s.IntakeType == 9), filters)
                                               .AsEnumerable()
                                               .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                    }
                    else if (SPDATType == SPDATTypes.SPDATFamilyv1)
                    {
                        spdatIntakes = applyFilters(this.drSPDATIntake.Get()
                                                .Where(s => s.IntakeType == 2 || s.IntakeType == 8), filters)
                                                .AsEnumerable()
                                                .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                    }
                    else if (SPDATType == SPDATTypes.SPDATYouthv1)
                    {
                        spdatIntakes = applyFilters(this.drSPDATIntake.Get()
                                                 .Where(s => s.IntakeType == 9), filters)
                                                 .AsEnumerable()
                                                 .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                    }
                    else if (SPDATType == SPDATTypes.SPDATVI)
                    {
                        spdatIntakes = applyFilters(this.drSPDATIntake.Get()
                                                .Where(s => s.IntakeType == 3 || s.IntakeType == 5 || s.IntakeType == 4 || s.IntakeType == 6 || s.IntakeType == 10 || s.IntakeType == 14 || s.IntakeType == 16 || s.IntakeType == 15), filters)

                                                .AsEnumerable()
                                                .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                    }
                    else if (SPDATType == SPDATTypes.SPDATVIFamily)
                    {
                        spdatIntakes = applyFilters(this.drSPDATIntake.Get()
                                                .Where(s => s.IntakeType == 4 || s.IntakeType == 6 || s.IntakeType == 15), filters)

                                                .AsEnumerable()
                                                .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                    }
                    else if (SPDATType == SPDATTypes.SPDATVIYouth)
                    {
                        spdatIntakes = applyFilters(this.drSPDATIntake.Get()
                                                .Where(s => s.IntakeType == 10 || s.IntakeType == 14), filters)

                                                .AsEnumerable()
                                                .Select(i => SPDATMapper.ToWCFMeta(i, authentication)).ToList<SPDATIntake>();
                    }
                    else
                    {
                        spdatIntakes = null;
                    }
                }
			}
			catch
			{
				// As in GetClientList, a failure anywhere in the query or mapping gives an empty
				// list rather than null.
				spdatIntakes = new List<SPDATIntake>();
			}
			
            // Add scoring
            foreach (SPDATIntake intake in spdatIntakes ?? new List<SPDATIntake>())
            {
                // Same per-intake summary lookup and copy as in GetClientList, costing one query
                // for each listed intake.
                if (spdatIntakes != null)
                {
                    HIFIS_SPDAT_ScoringSummary scoreSummary = this.drScoringSummary.Get(scs => scs.IntakeID == intake.IntakeID).FirstOrDefault();
                    if (scoreSummary != null)
                    {
                        intake.ScoreSummary = new ScoreSummary();

                        intake.ScoreSummary.IntakeID = scoreSummary.IntakeID;
                        intake.ScoreSummary.ScoringSummaryID = scoreSummary.ScoringSummaryID;
                        intake.ScoreSummary.GIScore = scoreSummary.GIScore;
                        intake.ScoreSummary.HHHScore = scoreSummary.HHHScore;
                        intake.ScoreSummary.RiskScore = scoreSummary.RiskScore;
                        intake.ScoreSummary.SDFScore = scoreSummary.SDFScore;
                        intake.ScoreSummary.WellnessScore = scoreSummary.WellnessScore;
                        intake.ScoreSummary.FamilyScore = scoreSummary.FamilyScore;
                        intake.ScoreSummary.ChildrenWithinTheHouseHoldScore = scoreSummary.ChildrenWithinHousehold;
                        intake.ScoreSummary.PresentingNeedScore = scoreSummary.PresentingNeedsScore;
                        intake.ScoreSummary.VulnerabilitiesHousingSupportNeedScore = scoreSummary.VulnerabilitiesHousingSupportNeedScore;
                        intake.ScoreSummary.ChildrenWithinTheHouseHoldScore = scoreSummary.ChildrenWithinHousehold;
                        intake.ScoreSummary.TotalScore = scoreSummary.TotalScore;
                    }
                }
            }

			return spdatIntakes;
		}

        /// <summary>
        /// Finds the list of questions by SPDAT Type
        /// </summary>
        /// <param name="spdatIntakeTypeID"></param>
        /// <returns></returns>
        public List<SPDATAssessmentQuestion> GetQuestionsByType(short spdatIntakeTypeID, Authentication authentication)
        {
            // The list starts empty, but the catch rethrows, so a failure reaches the caller
            // instead of returning the empty list.
            List<SPDATAssessmentQuestion> questions = new List<SPDATAssessmentQuestion>();
            try
            {
                // Loads the questions whose intake type ID matches and materializes them with
                // ToList, so the mapper runs in memory. Each question gets its own score options
                // sorted by ScoreValue ascending; options valued 3, 0 and 1 reach the mapper as 0,
                // 1, 3.
                questions = this.drQuestions.Get(q => q.HIFIS_SPDAT_IntakeTypes.ID == spdatIntakeTypeID).ToList().Select(q => SPDATMapper.ToWCF(q, q.HIFIS_SPDAT_AssessmentQuestions_Scores.Where(a => a.AssessmentQuestionID == q.AssessmentQuestionID).OrderBy(s => s.ScoreValue).ToList(), authentication)).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return questions;
        }

        /// <summary>
        /// Saves a question to the system
        /// </summary>
        /// <param name="questions"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult SaveQuestions(List<SPDATQuestionAnswered> questions, Authentication authentication)
        {
            // Every question is taken to belong to the intake of the first one. Each is matched to
            // an existing answer by AssessmentQuestionID and updated, or added when none matches,
            // and one SaveChanges commits the whole batch. With an empty list, FirstOrDefault
            // returns null, reading IntakeID throws, and the catch records the error in vresult.
            WCFValidationResult vresult = new WCFValidationResult(false);
            try
            {
                //get the HIFIS_SPDAT_Intake of the first question
                HIFIS_SPDAT_Intake intake = this.drSPDATIntake.GetByID(questions.FirstOrDefault().IntakeID);
                if (intake != null)
                {
                    //get the current questions answered
                    List<HIFIS_SPDAT_Intake_QuestionsAnswered> existingQuestionsAnswered = this.drQuestionsAnswered.Get(qa => qa.IntakeID == intake.IntakeID).ToList();
                    // Existing answers are loaded once before the loop and matched in memory. The
                    // list is not refreshed after Add, so two incoming entries with the same new
                    // AssessmentQuestionID are both added.
                    foreach (SPDATQuestionAnswered question in questions)
                    {
                        // Matching goes through the answer's question navigation, so the incoming
                        // IntakeQuestionsAnswerID plays no part in choosing between add and
                        // update.
                        HIFIS_SPDAT_Intake_QuestionsAnswered existingAnswer = existingQuestionsAnswered.Where(qa => qa.HIFIS_SPDAT_AssessmentQuestions.AssessmentQuestionID.Equals(question.AssessmentQuestionID)).FirstOrDefault();
                        if (existingAnswer == null)
                        {
                            //its a new question
                            HIFIS_SPDAT_Intake_QuestionsAnswered entity = SPDATMapper.ToEF(question, authentication);
                            this.drQuestionsAnswered.Add(entity);
                        }
                        else
                        {
                            //its an updated question
                            HIFIS_SPDAT_Intake_QuestionsAnswered entity = SPDATMapper.ToEF(existingAnswer, question, authentication);
                            this.drQuestionsAnswered.Update(entity);
                        }
                    }
                    // Reached only when the intake exists. The adds and updates above are
                    // committed together here.
                    this.UnitOfWork.SaveChanges();
                }
                else
                {
                    // An IntakeID with no stored intake writes nothing and is reported as
                    // DevLogicError.
                    vresult.ValidationResultCode = ValidationResultCode.DevLogicError;
                }

            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref vresult, ex);
            }
            return vresult;
        }

        /// <summary>
        /// Saves an answsered question (single) to the system
        /// </summary>
        /// <param name="question"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult SaveQuestion(SPDATQuestionAnswered question, Authentication authentication)
        {
            WCFValidationResult vresult = new WCFValidationResult(false);
            try
            {
                // Unlike SaveQuestions, the match here is on IntakeID plus
                // IntakeQuestionsAnswerID. An answer whose IntakeQuestionsAnswerID matches no
                // stored row is added, even when the same question already has a stored answer.
                HIFIS_SPDAT_Intake_QuestionsAnswered existingQuestionAnswered = this.drQuestionsAnswered.Get(qa => qa.IntakeID == question.IntakeID && qa.IntakeQuestionsAnswerID == question.IntakeQuestionsAnswerID).FirstOrDefault();
                // No SaveChanges call follows in this method, unlike SaveQuestions.
                if (existingQuestionAnswered == null)
                {
                    HIFIS_SPDAT_Intake_QuestionsAnswered entity = SPDATMapper.ToEF(question, authentication);
                    this.drQuestionsAnswered.Add(entity);
                }
                else
                {
                    HIFIS_SPDAT_Intake_QuestionsAnswered entity = SPDATMapper.ToEF(existingQuestionAnswered, question, authentication);
                    this.drQuestionsAnswered.Update(entity);

                }
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref vresult, ex);
            }
            return vresult;
        }

        /// <summary>
        /// Insert new SPDATIntake
        /// </summary>
        /// <param name="spdatIntake"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult Insert(SPDATIntake spdatIntake, Authentication authentication)
        {
            // Both branches below run the same steps. They differ only in which intake type IDs
            // reach them: 1, 2, 7, 8 and 9 go down the first path, and any other ID goes down the
            // second.
            WCFValidationResult vresult = new WCFValidationResult(false);

            if (spdatIntake.IntakeTypeID == 1 || spdatIntake.IntakeTypeID == 2 || spdatIntake.IntakeTypeID == 7 || spdatIntake.IntakeTypeID == 8 || spdatIntake.IntakeTypeID == 9)
            {
                try
                {
                    // The inherited three-argument Insert runs before the intake is mapped, inside
                    // the try, so its exceptions are recorded in vresult like the rest.
                    Insert(spdatIntake, authentication, null);

                    //map to the HIFIS entity
                    HIFIS_SPDAT_Intake entity = SPDATMapper.ToEF(spdatIntake, authentication);
                    this.drSPDATIntake.Add(entity);
                    // This save must come before the summary is built, because entity.IntakeID is
                    // read from the saved intake to link the summary row.
                    this.UnitOfWork.SaveChanges();

                    // SAve instantiate a blank HIFIS_SPDAT_ScoringSummary object
                    HIFIS_SPDAT_ScoringSummary entityScoreSummary = new HIFIS_SPDAT_ScoringSummary()
                    {
                        IntakeID = entity.IntakeID
                    };

                    // A summary row holding only IntakeID is stored with the new intake. Update
                    // later fills in its scores, and the read methods find the row in the
                    // meantime.
                    this.drScoringSummary.Add(entityScoreSummary);
                    this.UnitOfWork.SaveChanges();

                    //update that client state (queues up again)
                    Helper.UpdateClientState(spdatIntake.PrimaryClientID, this.UnitOfWork);

                    // ObjectID carries the new IntakeID only when every step succeeded. Any
                    // exception before this line leaves ObjectID unset.
                    vresult.ObjectID = entity.IntakeID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref vresult, ex);
                }
            }
            else
            {
                try
                {
                    // Same sequence as the branch above.
                    Insert(spdatIntake, authentication, null);

                    //map to the HIFIS entity
                    HIFIS_SPDAT_Intake entity = SPDATMapper.ToEF(spdatIntake, authentication);
                    this.drSPDATIntake.Add(entity);
                    this.UnitOfWork.SaveChanges();


                    // SAve instantiate a blank HIFIS_SPDAT_ScoringSummary object
                    HIFIS_SPDAT_ScoringSummary entityScoreSummary = new HIFIS_SPDAT_ScoringSummary()
                    {
                        IntakeID = entity.IntakeID
                    };

                    this.drScoringSummary.Add(entityScoreSummary);
                    this.UnitOfWork.SaveChanges();


                    //update that client state (queues up again)
                    Helper.UpdateClientState(spdatIntake.PrimaryClientID, this.UnitOfWork);

                    vresult.ObjectID = entity.IntakeID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref vresult, ex);
                }
            }

            return vresult;
        }

        /// <summary>
        /// Update existing SPDATIntake
        /// </summary>
        /// <param name="spdatIntake"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult Update(SPDATIntake spdatIntake, Authentication authentication)
        {
            WCFValidationResult vresult = new WCFValidationResult(false);
            try
            {
                // The stored ServiceID overrides whatever the caller sent, so base.Update works on
                // the service the intake already belongs to. If the lookup yields no entity,
                // reading ServiceID throws and the catch records the error.
                HIFIS_SPDAT_Intake entity = this.drSPDATIntake.GetByID(spdatIntake.IntakeID);
                spdatIntake.ServiceID = entity.ServiceID;
                base.Update(spdatIntake, authentication);

                //map to the HIFIS entity
                entity = SPDATMapper.ToEF(spdatIntake, entity, authentication);
                this.drSPDATIntake.Update(entity);
                // The intake row is committed before the answers are saved, so a failure in
                // SaveQuestions leaves these intake changes already written.
                this.UnitOfWork.SaveChanges();

                //updated the questions answered
                vresult = this.SaveQuestions(spdatIntake.QuestionsAnswered, authentication);

                //if the questions were saved successfully, lets update the score summary
                if (vresult.ValidationResultCode == ValidationResultCode.Success)
                {
                    // Recalculate score based on SPDAT Type
                    ScoreSummary score = this.CalculateSPDATScore(spdatIntake.QuestionsAnswered, spdatIntake.IntakeTypeID, spdatIntake.PrimaryClientID, authentication, spdatIntake.PregnancyYN, spdatIntake.SingleParentYN);


                    //get the most recent score summary for the HIFISQA_SPDAT (should only theoretically be one)
                    HIFIS_SPDAT_ScoringSummary entityScoreSummary = this.drScoringSummary.Get(scs => scs.IntakeID == entity.IntakeID).FirstOrDefault();
                    // The score was recomputed from the answers in the request, not from rows read
                    // back after SaveQuestions, using the request's type, primary client,
                    // pregnancy and single-parent flags. Only the first summary row is used. When
                    // none exists, one is created and saved here, so the assignments below always
                    // have a stored row.
                    if (entityScoreSummary == null)
                    {
                        // SAve instantiate a blank HIFIS_SPDAT_ScoringSummary object
                        entityScoreSummary = new HIFIS_SPDAT_ScoringSummary()
                        {
                            IntakeID = entity.IntakeID
                        };
                        this.drScoringSummary.Add(entityScoreSummary);
                        this.UnitOfWork.SaveChanges();
                    }

                    // Update Score Summary Table
                    entityScoreSummary.GIScore = score.GIScore;
                    entityScoreSummary.HHHScore = score.HHHScore;
                    entityScoreSummary.RiskScore = score.RiskScore;
                    entityScoreSummary.SDFScore = score.SDFScore;
                    entityScoreSummary.WellnessScore = score.WellnessScore;
                    entityScoreSummary.FamilyScore = score.FamilyScore;
                    entityScoreSummary.PresentingNeedsScore = score.PresentingNeedScore;
                    entityScoreSummary.VulnerabilitiesHousingSupportNeedScore = score.VulnerabilitiesHousingSupportNeedScore;
                    entityScoreSummary.ChildrenWithinHousehold = score.ChildrenWithinTheHouseHoldScore;

                    // TotalScore is taken from the calculator as it is, not summed from the part
                    // scores here.
                    entityScoreSummary.TotalScore = score.TotalScore;
                    this.drScoringSummary.Update(entityScoreSummary);
                    this.UnitOfWork.SaveChanges();
                }

                // ObjectID is set even when SaveQuestions failed and scoring was skipped, so
                // callers must read ValidationResultCode to learn whether the update fully
                // succeeded.
                vresult.ObjectID = entity.IntakeID;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref vresult, ex);
            }
            return vresult;
        }

        /// <summary>
        /// Deletes SPDATIntake
        /// </summary>
        /// <param name="spdatIntakeID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult Remove(long spdatIntakeID, Authentication authentication)
        {
            // These extra repositories share this unit of work, so the single SaveChanges at the
            // end commits every removal together.
            DataRepository<HIFIS_Services> drServices = new DataRepository<HIFIS_Services>(this.UnitOfWork);
            DataRepository<HIFIS_Services_SP_Programs> drServiceSPPrograms = new DataRepository<HIFIS_Services_SP_Programs>(this.UnitOfWork);
            DataRepository<HIFIS_Client_Services> drClientServices = new DataRepository<HIFIS_Client_Services>(this.UnitOfWork);

            // These lookups run outside the try, so an exception from them reaches the caller
            // instead of vresult.
            HIFIS_SPDAT_Intake entity = this.drSPDATIntake.GetByID(spdatIntakeID);
            HIFIS_Services entityService = drServices.GetByID(entity.ServiceID);
            WCFValidationResult vresult = new WCFValidationResult(false);
            try
            {
                // Children are removed before their parents: summaries and answers, then the
                // intake, then the service's client links and program links, then the service
                // itself. Each collection is copied with ToList so that no loop enumerates a
                // navigation collection the removals change.
                foreach (HIFIS_SPDAT_ScoringSummary hss in entity.HIFIS_SPDAT_ScoringSummary.ToList<HIFIS_SPDAT_ScoringSummary>())
                {
                    this.drScoringSummary.Remove(hss);
                }
                foreach (HIFIS_SPDAT_Intake_QuestionsAnswered qa in entity.HIFIS_SPDAT_Intake_QuestionsAnswered.ToList<HIFIS_SPDAT_Intake_QuestionsAnswered>())
                {
                    this.drQuestionsAnswered.Remove(qa);
                }
                this.drSPDATIntake.Remove(entity);
                foreach (HIFIS_Client_Services cs in entityService.HIFIS_Client_Services.ToList<HIFIS_Client_Services>())
                {
                    drClientServices.Remove(cs);
                }
                foreach (HIFIS_Services_SP_Programs ssp in entityService.HIFIS_Services_SP_Programs.ToList<HIFIS_Services_SP_Programs>())
                {
                    drServiceSPPrograms.Remove(ssp);
                }
                drServices.Remove(entityService);
                // Nothing is committed before this call. If it throws, the catch records the error
                // in vresult.
                this.UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref vresult, ex);
            }
            return vresult;
        }


        internal WCFValidationResult DeleteSPDATService(int serviceID, Authentication authentication)
        {
            WCFValidationResult vresult = new WCFValidationResult(false);
            try
            {
                // Works on a new HIFISEntities context instead of this.UnitOfWork. Its SaveChanges
                // commits only the removals below and nothing staged in the unit of work.
                HIFISEntities context = new HIFISEntities();
                var serv = context.HIFIS_Services.FirstOrDefault(s => s.ServiceID == serviceID);
                // Only the first intake on the service is taken. A service with no intake makes
                // FirstOrDefault return null and reading IntakeID throws into the catch; a
                // serviceID with no service fails one step earlier in the same way.
                var id = serv.HIFIS_SPDAT_Intake.FirstOrDefault().IntakeID;
                // Deletions are queued children first: answers, summaries and the intake by
                // IntakeID, then client links and program links by ServiceID, and finally the
                // service. One SaveChanges commits them all.
                context.HIFIS_SPDAT_Intake_QuestionsAnswered.RemoveRange(context.HIFIS_SPDAT_Intake_QuestionsAnswered.Where(q => q.IntakeID == id));
                context.HIFIS_SPDAT_ScoringSummary.RemoveRange(context.HIFIS_SPDAT_ScoringSummary.Where(s => s.IntakeID == id));
                context.HIFIS_SPDAT_Intake.RemoveRange(context.HIFIS_SPDAT_Intake.Where(i => i.IntakeID == id));
                context.HIFIS_Client_Services.RemoveRange(context.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
                context.HIFIS_Services_SP_Programs.RemoveRange(context.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));
                context.HIFIS_Services.Remove(serv);
                context.SaveChanges();
                vresult.ObjectID = serviceID;
                // Unlike Remove, success is set explicitly here, and ObjectID carries the deleted
                // serviceID.
                vresult.ValidationResultCode = ValidationResultCode.Success;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref vresult, ex);
            }
            return vresult;
        }

        /// <summary>
        /// Returns score summary
        /// </summary>
        /// <param name="questions"></param> 
        /// <param name="authentication"></param>
        /// <returns></returns>
        public ScoreSummary CalculateSPDATScore(List<SPDATQuestionAnswered> questions, short SPDATTypeID, int clientID, Authentication authentication, bool isPregnant = false, bool isSingleParent = false)
        {
            // The type ID alone picks the calculator. Cases 3 to 6 and 10 to 16 also take clientID
            // and authentication. Only types 4 and 6 receive isPregnant and only type 15 receives
            // isSingleParent; every other calculator ignores both flags. For example, type 15 with
            // isSingleParent true builds SPDATCalculation_SPDAT_VI_Family_v3 with true, while type
            // 2 builds SPDATCalculation_SPDAT_F with no arguments.
            A_SPDATCalculation activecalc;
            switch (SPDATTypeID){
                case 1:
                    activecalc = new SPDATCalculation_SPDAT();
                    break;
                case 2:
                    activecalc = new SPDATCalculation_SPDAT_F();
                    break;
                case 3:
                    activecalc = new SPDATCalculation_SPDAT_VI(clientID,authentication);
                    break;
                case 4:
                    activecalc = new SPDATCalculation_SPDAT_VI_F(clientID, authentication, isPregnant);
                    break;
                case 5:
                    activecalc = new SPDATCalculation_SPDAT_VI_V2(clientID,authentication);
                    break;
                case 6:
                    activecalc = new SPDATCalculation_SPDAT_VI_F_V2(clientID, authentication, isPregnant);
                    break;
                case 7:
                    activecalc = new SPDATCalculation_SPDATV4();
                    break;
                case 8:
                    activecalc = new SPDATCalculation_SPDAT_FV2();
                    break;
                case 9:
                    activecalc = new SPDATCalculation_SPDAT_Y();
                    break;
                case 10:
                    activecalc = new SPDATCalculation_SPDAT_VI_TAY(clientID, authentication);
                    break;
                case 11:
                    activecalc = new SPDATCalculation_SPDAT_VI_JD(clientID, authentication);
                    break;
                case 12:
                    activecalc = new SPDATCalculation_SPDAT_VI_HD(clientID, authentication);
                    break;
                case 13:
                    activecalc = new SPDATCalculation_SPDAT_VI_PR(clientID, authentication);
                    break;
                case 14:
                    activecalc = new SPDATCalculation_SPDAT_VI_YOUTH_V2(clientID, authentication);
                    break;
                case 15:
                    activecalc = new SPDATCalculation_SPDAT_VI_Family_v3(clientID, authentication, isSingleParent);
                    break;
                case 16:
                    activecalc = new SPDATCalculation_SPDAT_VI_Single_v3(clientID, authentication);
                    break;
                // Any ID outside 1 to 16, including 0, falls back to SPDATCalculation_Default, so
                // an unknown type does not fail in the switch.
                default:
                    activecalc = new SPDATCalculation_Default();
                    break;

            }
            // Every case ends in the same Calculate call on A_SPDATCalculation, so supporting a
            // new type ID takes one more case here and its calculator class.
            var score = activecalc.Calculate(questions);
            return score;
        }


        /// <summary>
        /// Returns score summary
        /// </summary>
        /// <param name="questions"></param>
        /// <param name="SPDATTypeID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult CalculateSPDAT(List<SPDATQuestionAnswered> questions, short SPDATTypeID, int clientID, Authentication authentication, bool isPregnant = false)
        {
            // Wraps the score in vresult.Result without saving anything. isSingleParent is not
            // passed on, so a type 15 calculation made here always uses false.
            WCFValidationResult vresult = new WCFValidationResult(false);

            vresult.Result = CalculateSPDATScore(questions, SPDATTypeID, clientID, authentication, isPregnant);
            return vresult;
        }

        #region VI Creation Methods
        internal WCFValidationResult PITVIInsert(PITVIIntake PITVIIntake, Authentication authentication)
        {
            // Creates a complete VI intake for the survey given by PITSurveyID. A new client and
            // person are built first when needed. The service, primary client link, intake,
            // answers and computed score are then saved as one graph. Last, an assessment summary
            // row links the intake to the survey.
            WCFValidationResult vresult = new WCFValidationResult(false);
            var clientRepo = new DataRepository<HIFIS_Clients>(this.UnitOfWork);
            var peopleRepo = new DataRepository<HIFIS_People>(this.UnitOfWork);
            var consentRepo = new DataRepository<HIFIS_Consent>(this.UnitOfWork);
            var intakeRepo = new DataRepository<HIFIS_SPDAT_Intake>(this.UnitOfWork);
            DataRepository<HIFIS_Services> serviceRepo = new DataRepository<HIFIS_Services>(this.UnitOfWork);
            DataRepository<HIFIS_IntakeAssessmentSummary> vrSummary = new DataRepository<HIFIS_IntakeAssessmentSummary>(this.UnitOfWork);

            try
            {
                // Only a PrimaryClientID of 0 builds a new client and person. For any other value
                // this block is skipped and vresult.ObjectID stays unset.
                if (PITVIIntake.PrimaryClientID == 0)
                {
                    HIFIS_Clients entityClient = new HIFIS_Clients
                    {
                        ClientID = PITVIIntake.ClientID,
                        PersonID = 0,
                        ClientStateTypeID = PITVIIntake.ClientStateTypeID,
                        DeathDateAproxYN = "N",
                        FileNumber = string.Empty,
                        IsStealthYN = "N",
                        DisabilityYN = PITVIIntake.DisabilityYN,
                        MedicAlertYN = "N",
                        InfoVerifiedYN = "N",
                        AboriginalIndicatorID = PITVIIntake.AboriginalIndicatorID,
                        CitizenshipTypeID = PITVIIntake.CitizenshipTypeID,
                        VeteranStateID = PITVIIntake.VeteranStateID,
                        ProvinceFreeText = string.Empty,
                        CityFreeText = string.Empty,
                        ClientHousingStatusTypeID = (short)ClientHousingStatusTypes.Default,
                    };
                    // Fills the client's base table columns from the request. The same call is
                    // made for every new row created below.
                    BaseTableMapper.ToEF(entityClient, PITVIIntake, authentication);
                  
                    // HIFIS_People
                    HIFIS_People entityPerson = new HIFIS_People
                    {
                        FirstName = TitleCase(PITVIIntake.FirstName),
                        LastName = TitleCase(PITVIIntake.LastName),
                        GenderTypeID = PITVIIntake.GenderTypeID,
                        Aka1 = PITVIIntake.Aka1,
                        DOB = PITVIIntake.DOB,
                        DOBDateFirmYN = BaseTableMapper.YNBoolean(PITVIIntake.DOBDateFirmYNbool),
                        ActiveYN = "Y",
                        MetaDataSearch = PITVIIntake.FirstName + " " + PITVIIntake.LastName,
                        ClusterID = authentication.CurrentClusterID,
                        CurrentAge = (short)ClientMapper.CalculateAge(PITVIIntake.DOB.Value, DateTime.Now),
                        HIFIS_People_PeopleRoles = new List<HIFIS_People_PeopleRoles>
                    {
                        new HIFIS_People_PeopleRoles()
                        {
                            PeopleRoleTypeID=(short)PeopleRoleTypes.Client, //Client Role
                            DateStart = DateTime.Now,
                        }
                    }
                    };
                    // The person initializer above reads DOB.Value for CurrentAge, so a request
                    // without DOB throws before anything is saved. Names are title-cased, while
                    // MetaDataSearch starts from the raw first and last name.
                    BaseTableMapper.ToEF(entityPerson, PITVIIntake, authentication);
                    // The person is attached through the navigation property, so adding the client
                    // also adds the person and its client role.
                    entityClient.HIFIS_People = entityPerson;

                    // Save HIFIS_Clients and HIFIS_People
                    clientRepo.Add(entityClient);
                    // After this save, entityClient.ClientID is taken as the new client's ID. It
                    // is passed to the request's PrimaryClientID, the file number, the consent and
                    // the service link below.
                    this.UnitOfWork.SaveChanges();
                    vresult.ObjectID = entityClient.ClientID;

                    // Update concrete BaseTable
                    ((Service)PITVIIntake).PrimaryClientID = entityClient.ClientID;

                   

                    // ObjectID is turned back into an int only to reload the client. The request's
                    // PrimaryClientID already points at the new client by now, so the client
                    // service link and the score use it.
                    int clientID = int.Parse(vresult.ObjectID.ToString());
                    // need to get the id of person, parse it, get the person for that id
                    HIFIS_Clients entityPureClientCreated = clientRepo.GetByID(clientID);

                    // FileNumber was set to an empty string above, so when default file numbers
                    // are enabled it becomes the ClientID padded to ten digits: client 42 gets
                    // 0000000042.
                    if (Helper.IsEmptyOrNull(entityClient.FileNumber) && authentication.AppSettings.IsDefaultFileNumberEnabled())
                    {
                        entityClient.FileNumber = entityClient.ClientID.ToString().PadLeft(10, '0');
                        entityPureClientCreated.HIFIS_People.MetaDataSearch += " " + entityClient.FileNumber;
                        clientRepo.Update(entityClient);
                    }

                    // The ClientID is appended after any file number, so client 42 with default
                    // numbering searches as the name followed by 0000000042 42.
                    entityPureClientCreated.HIFIS_People.MetaDataSearch += " " + entityPureClientCreated.ClientID.ToString();
                    peopleRepo.Update(entityPureClientCreated.HIFIS_People);

                    // The barcode is updated only when the reloaded client has a file number.
                    if (!Helper.IsEmptyOrNull(entityPureClientCreated.FileNumber))
                    {
                        DocumentsBusinessRules documentsBusinessRules = new DocumentsBusinessRules(this.UnitOfWork);
                        documentsBusinessRules.UpdateBarcode(entityPureClientCreated.PersonID, entityPureClientCreated.FileNumber, authentication);
                    }

                    // When consent is enforced, a consent record and a provider entry for the
                    // current organization are added with the request's dates. They have no
                    // SaveChanges of their own and are committed by the save that follows the
                    // service graph.
                    if (authentication.AppSettings.EnforceConsent())
                    {
                        HIFIS_Consent entityConsent = new HIFIS_Consent()
                        {
                            ClientID = entityPureClientCreated.ClientID,
                            ConsentTypeID = PITVIIntake.ConsentTypeID,
                            AcceptYN = "Y",
                            StartDate = PITVIIntake.ConsentStartDate,
                            ExpiryDate = PITVIIntake.ConsentExpiryDate
                        };
                        BaseTableMapper.ToEF(entityConsent, PITVIIntake, authentication);

                        HIFIS_Consent_ServiceProviders entityConsentProvider = new HIFIS_Consent_ServiceProviders()
                        {
                            OrgID = authentication.CurrentOrgID,
                            StartDate = PITVIIntake.ConsentStartDate,
                            EndDate = PITVIIntake.ConsentExpiryDate
                        };
                        BaseTableMapper.ToEF(entityConsentProvider, PITVIIntake, authentication);
                        entityConsent.HIFIS_Consent_ServiceProviders.Add(entityConsentProvider);
                        consentRepo.Add(entityConsent);
                    }
                }

                // Save HIFIS_Stays and HIFIS_Client_Services
                HIFIS_Services entityService = new HIFIS_Services
                {
                };
                // ServicesMapper fills the empty service from the request. The client link added
                // next carries PrimaryClientYN "Y", which is what GetClientList and
                // ScoreRWAssessments match on.
                entityService = ServicesMapper.ToEF_Service(entityService, PITVIIntake, authentication);
                HIFIS_Client_Services entityClientService = new HIFIS_Client_Services()
                {
                    ClientID = ((Service)PITVIIntake).PrimaryClientID,
                    PrimaryClientYN = "Y",
                };
                BaseTableMapper.ToEF(entityClientService, PITVIIntake, authentication);
                entityService.HIFIS_Client_Services.Add(entityClientService);

                HIFIS_SPDAT_Intake entityIntake = new HIFIS_SPDAT_Intake()
                {
                    StartDateTime = PITVIIntake.DateStart,
                    PreScreenPeriodTypeID = PITVIIntake.PreScreenPeriodTypeID,
                    ConsentYN = BaseTableMapper.YNBoolean(PITVIIntake.ConsentYN),
                    PregnancyYN = BaseTableMapper.YNBoolean(PITVIIntake.PregnancyYN),
                    IntakeType = PITVIIntake.IntakeTypeID,
                    CaseworkerID = PITVIIntake.CaseworkerID
                };
                BaseTableMapper.ToEF(entityIntake, PITVIIntake, authentication);
                // Answers are attached to the intake's collection instead of going through
                // drQuestionsAnswered, so they are saved as part of the service graph.
                foreach (SPDATQuestionAnswered spdatqas in PITVIIntake.QuestionsAnswered)
                {
                    HIFIS_SPDAT_Intake_QuestionsAnswered entityQuestionAnswered = SPDATMapper.ToEF(spdatqas, authentication);
                    entityIntake.HIFIS_SPDAT_Intake_QuestionsAnswered.Add(entityQuestionAnswered);
                }

                // Save Score
                ScoreSummary score = this.CalculateSPDATScore(PITVIIntake.QuestionsAnswered, PITVIIntake.IntakeTypeID, PITVIIntake.PrimaryClientID, authentication, PITVIIntake.PregnancyYN, false);
                // The score comes from the request's answers with isSingleParent fixed to false,
                // and it is stored in a summary row attached to the intake rather than as a blank
                // row as in Insert.
                HIFIS_SPDAT_ScoringSummary entityScoreSummary = new HIFIS_SPDAT_ScoringSummary()
                {
                    GIScore = score.GIScore,        
                    HHHScore = score.HHHScore,   
                    RiskScore = score.RiskScore,
                    SDFScore = score.SDFScore, 
                    WellnessScore = score.WellnessScore,
					
					FamilyScore = score.FamilyScore,
					ChildrenWithinHousehold = score.ChildrenWithinTheHouseHoldScore,
					PresentingNeedsScore = score.PresentingNeedScore,
					VulnerabilitiesHousingSupportNeedScore = score.VulnerabilitiesHousingSupportNeedScore,
					
                    TotalScore = score.TotalScore
                };
                BaseTableMapper.ToEF(entityScoreSummary, PITVIIntake, authentication);
                entityIntake.HIFIS_SPDAT_ScoringSummary.Add(entityScoreSummary);


                // Adding the service adds the whole attached graph, including the client link,
                // intake, answers and score summary, and one SaveChanges commits it.
                entityService.HIFIS_SPDAT_Intake.Add(entityIntake);
                serviceRepo.Add(entityService);
                UnitOfWork.SaveChanges();

                // Built after the save because it needs the intake's IntakeID. It records the tool
                // type "VI" and the survey ID, and a second SaveChanges commits it. A failure at
                // this point leaves the intake already saved.
                HIFIS_IntakeAssessmentSummary entityIAS = new HIFIS_IntakeAssessmentSummary()
                {
                    IntakeID = entityIntake.IntakeID,
                    IntakeToolType = "VI",
                    PitSurveyID = PITVIIntake.PITSurveyID
                };
                BaseTableMapper.ToEF(entityIAS, PITVIIntake, authentication);
                vrSummary.Add(entityIAS);
                UnitOfWork.SaveChanges();

            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref vresult, ex);
            }
            return vresult;
        }

        internal List<PITVIIntake> ExistingVIAssessments(int clientID, Authentication authentication)
        {
            // Only intake types 5, 6 and 10 are listed. This set is fixed here and is separate
            // from the type sets used by GetList.
            List<short> rwTypes = new List<short>()
            {
                5,
                6,
                10,
            };
            // Unlike GetClientList, any client link on the service matches, not only the primary
            // one, and no privacy or organization condition applies. There is no try here, so a
            // failure reaches the caller.
            IQueryable<HIFIS_SPDAT_Intake> VIList = this.drSPDATIntake.Get()
                .Where(i => i.HIFIS_Services.HIFIS_Client_Services.Any(c => c.ClientID == clientID))
                .Where(i => rwTypes.Contains(i.IntakeType));

            List<PITVIIntake> result;
            // The projection runs as part of the query and fills only the organization name,
            // intake ID, type and service start date. The other PITVIIntake fields keep their
            // defaults.
            result = VIList
                .Select(i => new PITVIIntake()
                {
                    OrganizationName = i.HIFIS_Services.HIFIS_Organizations.Name,
                    IntakeID = i.IntakeID,
                    IntakeTypeID = i.IntakeType,
                    DateStart = i.HIFIS_Services.DateStart
                })
                .ToList();

            return result;
        }

        internal WCFValidationResult LinkExistingAssessment(int intakeID, int surveyID, Authentication authentication)
        {
            WCFValidationResult vresult = new WCFValidationResult(false);

            DataRepository<HIFIS_IntakeAssessmentSummary> vrSummary = new DataRepository<HIFIS_IntakeAssessmentSummary>(this.UnitOfWork);

            try
            {
                // Ties an existing intake to a survey with tool type "VI". CreatedBy and
                // CreatedDate are set here directly rather than through BaseTableMapper. Nothing
                // checks that the intake exists or that the pair is already linked, so each call
                // adds one more row.
                HIFIS_IntakeAssessmentSummary entityIAS = new HIFIS_IntakeAssessmentSummary()
                {
                    IntakeID = intakeID,
                    PitSurveyID = surveyID,
                    CreatedBy = authentication.userID,
                    CreatedDate = DateTime.Now,
                    IntakeToolType = "VI"
                };
                vrSummary.Add(entityIAS);
                UnitOfWork.SaveChanges();
                // ObjectID is the new summary row's ID, not the intake ID.
                vresult.ObjectID = entityIAS.IntakeAssessmentSummaryID;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref vresult, ex);
            }

            return vresult;
        }

        // Only run this once, otherwise every score is added a second time
        internal WCFValidationResult ScoreRWAssessments(Authentication authentication)
        {
            WCFValidationResult vresult = new WCFValidationResult(false);
            // Only userID 1 may run this. Any other user gets DevLogicError and nothing is read or
            // written.
            if (authentication.userID != 1)
            {
                vresult.ValidationResultCode = ValidationResultCode.DevLogicError;
                return vresult;
            }

            try
            {
                DataRepository<HIFIS_IntakeAssessmentSummary> iasRepo = new DataRepository<HIFIS_IntakeAssessmentSummary>(this.UnitOfWork);
                // Every IntakeID in the assessment summary table is rescored. An intake linked to
                // two surveys appears twice in the list and is processed twice in one run.
                List<long?> rwIntakes = iasRepo.Get().Select(i => i.IntakeID).ToList();

                foreach (var i in rwIntakes)
                {
                    var intake = this.drSPDATIntake.GetByID(i);
                    var qs = new List<SPDATQuestionAnswered>();
                    // Stored answers are mapped back to contract objects so that the same
                    // CalculateSPDATScore used on save can score them.
                    foreach(var qa in intake.HIFIS_SPDAT_Intake_QuestionsAnswered)
                    {
                        qs.Add(SPDATMapper.ToWCF(qa, authentication));
                    }

                    // Scored with the primary client and the stored pregnancy flag turned into a
                    // bool; isSingleParent stays at its default false.
                    var localscore = CalculateSPDATScore(qs, intake.IntakeType, intake.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID, authentication,BaseTableMapper.YNBoolean(intake.PregnancyYN));

                    HIFIS_SPDAT_ScoringSummary rwScore = new HIFIS_SPDAT_ScoringSummary()
                    {
                        IntakeID = intake.IntakeID,
                        GIScore = localscore.GIScore,
                        HHHScore = localscore.HHHScore,
                        RiskScore = localscore.RiskScore,
                        SDFScore = localscore.SDFScore,
                        WellnessScore = localscore.WellnessScore,
                        
                      	FamilyScore = localscore.FamilyScore,
						ChildrenWithinHousehold = localscore.ChildrenWithinTheHouseHoldScore,
						PresentingNeedsScore = localscore.PresentingNeedScore,
						VulnerabilitiesHousingSupportNeedScore = localscore.VulnerabilitiesHousingSupportNeedScore,
                        TotalScore = localscore.TotalScore,

                    };

                    // Each pass adds a new summary row beside any that already exist. The read
                    // methods use only the first row found per intake.
                    drScoringSummary.Add(rwScore);
                }

                // There is one SaveChanges after the loop, so an exception on any intake skips it
                // and this method commits none of the new rows.
                UnitOfWork.SaveChanges();

            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref vresult, ex);
            }

            return vresult;
        }
        #endregion VI Creation Methods

        /// <summary>
        /// Gets a list of the types of common places where people find people
        /// </summary>
        /// <returns></returns>
        public List<ListItem> GetCommonPlaceTypesList(Authentication authentication)
        {
            // Only active rows are returned. ToList runs the query first so the mapper works in
            // memory, and the other lookup lists below follow the same pattern.
            return this.drCommonPlaceTypes.Get(cp => cp.ActiveYN == "Y").ToList().Select(cp => SPDATMapper.ToWCF(cp, authentication)).ToList();
        }

        /// <summary>
        /// Gets a healthcare list of types
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public List<ListItem> GetHealthCareTypesList(Authentication authentication)
        {
            return this.drHealthCareTypes.Get(hc => hc.ActiveYN == "Y").ToList().Select(hc => SPDATMapper.ToWCF(hc, authentication)).ToList();
        }
        
        /// <summary>
        /// Gets a list of assessment period types
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public List<ListItem> GetAssessmentPeriodTypesList(Authentication authentication)
        {
            return this.drAssessmentPeriodTypes.Get(cp => cp.ActiveYN == "Y").ToList().Select(cp => SPDATMapper.ToWCF(cp, authentication)).ToList();
        }

        public List<ListItem> GetPreScreenPeriodTypesList(Authentication authentication)
        {
            // Pre-screen period types follow the same active-only rule as the other lookups.
            return this.drPreScreenPeriodTypes.Get(hc => hc.ActiveYN == "Y").ToList().Select(hc => SPDATMapper.ToWCF(hc, authentication)).ToList();
        }

        /// <summary>
        /// Gets a list of assessment category types
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public List<ListItem> GetCategoryTypesList(bool isFamily, Authentication authentication)
        {
            List<HIFIS_SPDAT_AssessmentCategoryTypes> cats;
            // With isFamily false, the category with ID 5 is left out. Both lists are ordered by
            // Sequence.
            if (isFamily)
            {
                cats = this.drCategoryTypes.Get(ct => ct.ActiveYN == "Y").OrderBy(o => o.Sequence).ToList();
            }
            else
            {
                cats = this.drCategoryTypes.Get(ct => ct.ActiveYN == "Y" && ct.ID != 5).OrderBy(o => o.Sequence).ToList();
            }

            var hh = cats.ToList().Select(ct => SPDATMapper.ToWCF(ct, authentication)).ToList();
            return hh;
        }
        #endregion

        #region PRIVATE
        /// <summary>
        /// Adds optional conditions to a query without running it. Each condition is added only
        /// when its filter value is present, and all of them combine with AND.
        /// </summary>
        private IQueryable<HIFIS_SPDAT_Intake> applyFilters(IQueryable<HIFIS_SPDAT_Intake> query, SPDATFilter filters)
		{
			// If there are no filters then return the query
			if (filters == null) return query;

			// ClientID
            if (filters.ClientID.HasValue)
            {
                // Compares against the service's first client link, whichever client that is,
                // unlike the primary-client match in GetClientList.
                query = query.Where(c => c.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().ClientID == filters.ClientID);
            }

            // OrganizationID
            if (filters.OrganizationID.HasValue)
			{
                // Restricts results to services of the given organization. This is the only
                // organization narrowing GetList applies when OrgFilter is false.
                query = query.Where(o => o.HIFIS_Services.OrganizationID == filters.OrganizationID);
			}

			//Days Past range
			if (filters.DaysPast != null)
			{ 
				// DaysPast 0 means no date limit, since the range becomes MinValue to MaxValue.
				// Otherwise the range runs from now minus DaysPast days to the end of today. For
				// example, with DaysPast 7 and a current time of 14:00, intakes from 14:00 seven
				// days ago up to 23:59:59 today are kept.
				DateTime oldestDate = filters.DaysPast == 0 ? DateTime.MinValue : DateTime.Now.Subtract(TimeSpan.FromDays((double)filters.DaysPast));
				DateTime newestDate = filters.DaysPast == 0 ? DateTime.MaxValue : DateTime.Today + new TimeSpan(23, 59, 59);
                // Both bounds are inclusive and are compared with the intake's StartDateTime.
                query = query.Where(d => d.StartDateTime <= newestDate && d.StartDateTime >= oldestDate);
			}
			// A null filters object, or one with every value absent, returns the query unchanged.
			return query;
		}
        #endregion
    }
}
