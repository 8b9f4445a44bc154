/*
 * Scores three sections of a youth assessment from a list of answered questions, each looked up by
 * its AssessmentQuestionID. Each override fetches the answers it needs with First, tests groups of
 * them, and adds one point for each group whose condition holds. Yes/no groups mostly score on a
 * true ScoreYN, but some answers score on a plain no that was not refused. Numeric answers are
 * compared against thresholds, either alone or as a sum. The methods keep no shared state and read
 * only the list passed in, so they can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;


namespace HIFIS.DOMAIN.BusinessRules.SPDAT
{
    /// <summary>
    /// Scoring rules for the youth V2 question set, plugged into A_SPDATCalculation by overriding
    /// its three section calculations.
    /// </summary>
    class SPDATCalculation_SPDAT_VI_YOUTH_V2 : A_SPDATCalculation
    {
        private int ClientID;
        private Authentication Authentication;

        /// <summary>
        /// Stores both arguments as passed; the scoring methods below take all their input from the
        /// answered-question list instead.
        /// </summary>
        public SPDATCalculation_SPDAT_VI_YOUTH_V2(int clientID, Authentication authentication)
		{
            this.ClientID = clientID;
            this.Authentication = authentication;
        }

		/// <summary>
		/// Yields 0 or 1. Any one matching answer gives the single point, and several matching
		/// answers still give only 1.
		/// </summary>
		protected override int Calc_PresentingNeeds(List<SPDATQuestionAnswered> answeredQuestions)
		{
            int presentingNeedsScore = 0;

            // First throws InvalidOperationException when an ID is absent, so the list must
            // contain an answer for every ID read here; if an ID appears twice, the earliest entry
            // is used.
            SPDATQuestionAnswered va_humanTrafficking = answeredQuestions.First(q => q.AssessmentQuestionID == 436);
            SPDATQuestionAnswered va_sexuallyVulnerable = answeredQuestions.First(q => q.AssessmentQuestionID == 437);
            SPDATQuestionAnswered va_linkFromYouthServices = answeredQuestions.First(q => q.AssessmentQuestionID == 438);
            SPDATQuestionAnswered va_legalIssues = answeredQuestions.First(q => q.AssessmentQuestionID == 439);
            SPDATQuestionAnswered va_needForHealthcare = answeredQuestions.First(q => q.AssessmentQuestionID == 440);
            SPDATQuestionAnswered va_mentalHealthIssues = answeredQuestions.First(q => q.AssessmentQuestionID == 441);
            SPDATQuestionAnswered va_subAbuse = answeredQuestions.First(q => q.AssessmentQuestionID == 442);

            // Requiring RefusedYN == false stops a refusal from counting as a no, and a yes answer
            // never meets these terms; va_subAbuse is tested only for YesNoNATypesID 2 instead.
            if ((va_humanTrafficking.ScoreYN == false && va_humanTrafficking.RefusedYN == false) ||
                (va_sexuallyVulnerable.ScoreYN == false && va_sexuallyVulnerable.RefusedYN == false) ||
                (va_linkFromYouthServices.ScoreYN == false && va_linkFromYouthServices.RefusedYN == false) ||
                (va_legalIssues.ScoreYN == false && va_legalIssues.RefusedYN == false) ||
                (va_needForHealthcare.ScoreYN == false && va_needForHealthcare.RefusedYN == false) ||
                (va_mentalHealthIssues.ScoreYN == false && va_mentalHealthIssues.RefusedYN == false) ||
                va_subAbuse.YesNoNATypesID == 2
            )
            {
                presentingNeedsScore++;
            }

            return presentingNeedsScore;
		}

		/// <summary>
		/// Yields 0 to 2 points: one from the numeric thresholds and one from the yes/no group.
		/// </summary>
		protected override int Calc_HistoryOfHousing(List<SPDATQuestionAnswered> answeredQuestions)
		{
            int historyOfHousingScore = 0;

            SPDATQuestionAnswered va_youthHomeless = answeredQuestions.First(q => q.AssessmentQuestionID == 443);
            SPDATQuestionAnswered va_livedOnOwn = answeredQuestions.First(q => q.AssessmentQuestionID == 444);
            SPDATQuestionAnswered va_experiencedAbuse = answeredQuestions.First(q => q.AssessmentQuestionID == 445);
            SPDATQuestionAnswered va_withBiologicalFamily = answeredQuestions.First(q => q.AssessmentQuestionID == 446);
            SPDATQuestionAnswered va_friendOfParents = answeredQuestions.First(q => q.AssessmentQuestionID == 447);
            SPDATQuestionAnswered va_beenIncarcerated = answeredQuestions.First(q => q.AssessmentQuestionID == 448);

            // A null ScoreValue is treated as 0, so an unanswered numeric question cannot reach
            // its threshold. Each threshold is checked on its own: va_youthHomeless 5,
            // va_livedOnOwn 2 and va_experiencedAbuse null still earn the point, because 2 meets
            // the threshold of 2 even though 5 is below 6.
            if ((va_youthHomeless.ScoreValue ?? 0) >= 6 ||
                (va_livedOnOwn.ScoreValue ?? 0) >= 2 ||
                (va_experiencedAbuse.ScoreValue ?? 0) >= 18)
            {
                historyOfHousingScore++;
            }

            // The polarities differ here: va_withBiologicalFamily scores on a no that was not
            // refused, while the other two score on yes.
            if ((va_withBiologicalFamily.ScoreYN == false && va_withBiologicalFamily.RefusedYN == false) ||
                va_friendOfParents.ScoreYN == true ||
                va_beenIncarcerated.ScoreYN == true)
            {
                historyOfHousingScore++;
            }

            return historyOfHousingScore;
		}

		/// <summary>
		/// Runs fourteen independent checks, each adding at most one point, so the result ranges
		/// from 0 to 14. Several answers feed more than one check, so a single yes can raise the
		/// score twice.
		/// </summary>
		protected override int Calc_VulnerabilitiesHousingSupportNeed(List<SPDATQuestionAnswered> answeredQuestions)
		{
            int vulnerabilitiesHousingSupportNeedScore = 0;

            // The same lookup precondition applies here: every ID fetched below must be present in
            // the list, or First throws before any scoring happens.
            SPDATQuestionAnswered va_avgSRData = answeredQuestions.First(q => q.AssessmentQuestionID == 450);
            SPDATQuestionAnswered va_sleptAlone = answeredQuestions.First(q => q.AssessmentQuestionID == 451);
            SPDATQuestionAnswered va_brushed = answeredQuestions.First(q => q.AssessmentQuestionID == 452);
            SPDATQuestionAnswered va_usedWeed = answeredQuestions.First(q => q.AssessmentQuestionID == 453);
            SPDATQuestionAnswered va_belongsToGangs = answeredQuestions.First(q => q.AssessmentQuestionID == 454);
            SPDATQuestionAnswered va_hasBeenShot = answeredQuestions.First(q => q.AssessmentQuestionID == 455);
            SPDATQuestionAnswered va_notSafe = answeredQuestions.First(q => q.AssessmentQuestionID == 457);
            SPDATQuestionAnswered va_evedNotSafe = answeredQuestions.First(q => q.AssessmentQuestionID == 458);
            SPDATQuestionAnswered va_sufferedTrauma = answeredQuestions.First(q => q.AssessmentQuestionID == 459);
            SPDATQuestionAnswered va_troubleControllingAnger = answeredQuestions.First(q => q.AssessmentQuestionID == 460);
            SPDATQuestionAnswered va_wereKickedOut = answeredQuestions.First(q => q.AssessmentQuestionID == 461);

            SPDATQuestionAnswered va_lastGrade = answeredQuestions.First(q => q.AssessmentQuestionID == 463);
            SPDATQuestionAnswered va_haveDriversLicense = answeredQuestions.First(q => q.AssessmentQuestionID == 464);
            SPDATQuestionAnswered va_responsibleForLiving = answeredQuestions.First(q => q.AssessmentQuestionID == 465);
            SPDATQuestionAnswered va_useHealthFoodOften = answeredQuestions.First(q => q.AssessmentQuestionID == 466);
            SPDATQuestionAnswered va_currentlySeniorStatus = answeredQuestions.First(q => q.AssessmentQuestionID == 467);
            SPDATQuestionAnswered va_haveValideStatusID = answeredQuestions.First(q => q.AssessmentQuestionID == 468);
            SPDATQuestionAnswered va_doctorAppointments = answeredQuestions.First(q => q.AssessmentQuestionID == 469);
            SPDATQuestionAnswered va_notBringingPromblemQuestions = answeredQuestions.First(q => q.AssessmentQuestionID == 470);

            SPDATQuestionAnswered va_relationship = answeredQuestions.First(q => q.AssessmentQuestionID == 471);
            SPDATQuestionAnswered va_usingDrugs = answeredQuestions.First(q => q.AssessmentQuestionID == 472);
            SPDATQuestionAnswered va_justNice = answeredQuestions.First(q => q.AssessmentQuestionID == 473);
            SPDATQuestionAnswered va_livesWithFriends = answeredQuestions.First(q => q.AssessmentQuestionID == 474);
			SPDATQuestionAnswered va_othersNotAroundMentalWellBeing = answeredQuestions.First(q => q.AssessmentQuestionID == 475);
			SPDATQuestionAnswered va_trustingPeople = answeredQuestions.First(q => q.AssessmentQuestionID == 476);
            SPDATQuestionAnswered va_sleepPattern = answeredQuestions.First(q => q.AssessmentQuestionID == 478);
            SPDATQuestionAnswered va_getPlanWrong = answeredQuestions.First(q => q.AssessmentQuestionID == 479);
            SPDATQuestionAnswered va_feelAnxious = answeredQuestions.First(q => q.AssessmentQuestionID == 480);
            SPDATQuestionAnswered va_littleInterest = answeredQuestions.First(q => q.AssessmentQuestionID == 481);
            SPDATQuestionAnswered va_skipMeals = answeredQuestions.First(q => q.AssessmentQuestionID == 482);
            SPDATQuestionAnswered va_youScared = answeredQuestions.First(q => q.AssessmentQuestionID == 483);
            SPDATQuestionAnswered va_keepThinking = answeredQuestions.First(q => q.AssessmentQuestionID == 484);
            SPDATQuestionAnswered va_riskyBehaviour = answeredQuestions.First(q => q.AssessmentQuestionID == 485);
            SPDATQuestionAnswered va_spentMoneyWithoutBudget = answeredQuestions.First(q => q.AssessmentQuestionID == 486);
            SPDATQuestionAnswered va_wantGiveUp = answeredQuestions.First(q => q.AssessmentQuestionID == 487);
            SPDATQuestionAnswered va_difficultyConcentrating = answeredQuestions.First(q => q.AssessmentQuestionID == 489);
            SPDATQuestionAnswered va_prescribedPsychiatricMedication = answeredQuestions.First(q => q.AssessmentQuestionID == 490);
            SPDATQuestionAnswered va_statePsychiatricMedications = answeredQuestions.First(q => q.AssessmentQuestionID == 491);
            SPDATQuestionAnswered va_balanceCulturalObligations = answeredQuestions.First(q => q.AssessmentQuestionID == 492);

            SPDATQuestionAnswered va_restructureUpbringing = answeredQuestions.First(q => q.AssessmentQuestionID == 494);
			SPDATQuestionAnswered va_mustUseSubstancesDaily = answeredQuestions.First(q => q.AssessmentQuestionID == 495);
			SPDATQuestionAnswered va_overloadMedication = answeredQuestions.First(q => q.AssessmentQuestionID == 496);
			SPDATQuestionAnswered va_resentPeople = answeredQuestions.First(q => q.AssessmentQuestionID == 497);
			SPDATQuestionAnswered va_avoidPeaple = answeredQuestions.First(q => q.AssessmentQuestionID == 498);
			SPDATQuestionAnswered va_substancesHavingIssues = answeredQuestions.First(q => q.AssessmentQuestionID == 499);
			SPDATQuestionAnswered va_oftenEatingWithoutShowering = answeredQuestions.First(q => q.AssessmentQuestionID == 500);


            // These six scores are summed rather than tested one by one. For example, 1, 0, 2, 1,
            // 0, 0 totals 4 and earns the point even though no single answer reaches 4; nulls add
            // 0.
            if ((va_avgSRData.ScoreValue ?? 0) +
                (va_sleptAlone.ScoreValue ?? 0) +
                (va_brushed.ScoreValue ?? 0) +
                (va_usedWeed.ScoreValue ?? 0) +
                (va_belongsToGangs.ScoreValue ?? 0) +
                (va_hasBeenShot.ScoreValue ?? 0) >= 4
            )
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // Any single yes among these five earns the point; answers that are false or unset
            // leave it unearned.
            if (va_notSafe.ScoreYN == true ||
                va_evedNotSafe.ScoreYN == true ||
                va_sufferedTrauma.ScoreYN == true ||
                va_troubleControllingAnger.ScoreYN == true ||
                va_wereKickedOut.ScoreYN == true
            )
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // va_haveValideStatusID is read again in the final combined check, so its yes can
            // count both here and there.
            if (va_lastGrade.ScoreYN == true ||
                va_haveDriversLicense.ScoreYN == true ||
                va_responsibleForLiving.ScoreYN == true ||
                va_useHealthFoodOften.ScoreYN == true ||
                va_currentlySeniorStatus.ScoreYN == true ||
                va_haveValideStatusID.ScoreYN == true
            )
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }


            // The point can come from va_doctorAppointments, from either the type fields or the
            // ScoreYN of va_notBringingPromblemQuestions, or from va_relationship. The type clause
            // needs a DDHousingYouthv2TypesID other than 1 or 3 together with a non-null
            // DDCommonPlaceTypeID.
            if (va_doctorAppointments.ScoreYN == true ||
                (va_notBringingPromblemQuestions.DDHousingYouthv2TypesID != 1 &&
                 va_notBringingPromblemQuestions.DDHousingYouthv2TypesID != 3 &&
                 va_notBringingPromblemQuestions.DDCommonPlaceTypeID != null) ||
                va_notBringingPromblemQuestions.ScoreYN == true ||
                va_relationship.ScoreYN == true
            )
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // va_justNice scores on a no that was not refused, unlike the two answers around it,
            // which score on yes.
            if (va_usingDrugs.ScoreYN == true ||
                (va_justNice.ScoreYN == false && va_justNice.RefusedYN == false) ||
                va_livesWithFriends.ScoreYN == true
            )
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // Scores only on an explicit no that was not refused; a yes, a refusal or no answer
            // adds nothing.
            if (va_othersNotAroundMentalWellBeing.ScoreYN == false && va_othersNotAroundMentalWellBeing.RefusedYN == false)
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // Only YesNoNATypesID 1 earns this point; any other value leaves the score unchanged.
            if (va_trustingPeople.YesNoNATypesID == 1)
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // va_skipMeals scores on a no that was not refused, while the other four score on yes.
            if (va_sleepPattern.ScoreYN == true ||
                va_getPlanWrong.ScoreYN == true ||
                va_feelAnxious.ScoreYN == true ||
                va_littleInterest.ScoreYN == true ||
                (va_skipMeals.ScoreYN == false && va_skipMeals.RefusedYN == false)
            )
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // Any yes among these four earns the point; va_spentMoneyWithoutBudget is also needed
            // by the final combined check.
            if (va_youScared.ScoreYN == true ||
                va_keepThinking.ScoreYN == true ||
                va_riskyBehaviour.ScoreYN == true ||
                va_spentMoneyWithoutBudget.ScoreYN == true
            )
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // This single answer is worth a point of its own.
            if (va_wantGiveUp.ScoreYN == true)
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // va_balanceCulturalObligations also appears in the final combined check.
            if (va_difficultyConcentrating.ScoreYN == true ||
                va_prescribedPsychiatricMedication.ScoreYN == true ||
                va_statePsychiatricMedications.ScoreYN == true ||
                va_balanceCulturalObligations.ScoreYN == true
            )
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // Any yes among these five answers earns one point, however many of them are yes.
            if (va_restructureUpbringing.ScoreYN == true ||
                va_mustUseSubstancesDaily.ScoreYN == true ||
                va_overloadMedication.ScoreYN == true ||
                va_resentPeople.ScoreYN == true ||
                va_avoidPeaple.ScoreYN == true
            )
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // This single answer is worth a point of its own.
            if (va_substancesHavingIssues.ScoreYN == true)
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // This bonus stacks on the earlier checks. It needs va_haveValideStatusID,
            // va_spentMoneyWithoutBudget and va_balanceCulturalObligations all yes, plus at least
            // one of the four answers in parentheses. For example, those three plus va_feelAnxious
            // all yes earn one point in each of their own groups and then this one, five in total.
            if (va_haveValideStatusID.ScoreYN == true &&
                (va_sleepPattern.ScoreYN == true ||
                 va_getPlanWrong.ScoreYN == true ||
                 va_feelAnxious.ScoreYN == true ||
                 va_littleInterest.ScoreYN == true) &&
                va_spentMoneyWithoutBudget.ScoreYN == true &&
                va_balanceCulturalObligations.ScoreYN == true
            )
            {
                vulnerabilitiesHousingSupportNeedScore++;
            }

            // The accumulated points are returned without any cap or scaling.
            return vulnerabilitiesHousingSupportNeedScore;
		}
	}
}
