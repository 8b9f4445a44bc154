/*
 * Scores a family assessment in four parts from a list of answered questions, by overriding the
 * protected scoring methods of A_SPDATCalculation. Each method pulls answers out of the list with
 * First by fixed AssessmentQuestionID, tests groups of answers, and adds one point for each group
 * whose condition holds, so a part's score counts satisfied groups rather than summing answer
 * values. The single-parent flag given to the constructor is the only instance state the scoring
 * reads, and it changes just the children part. The methods do not change the list or share other
 * state, so they can run in any order.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.Linq;
namespace HIFIS.DOMAIN.BusinessRules.SPDAT
{
    /// <summary>
    /// Class for the calculation of the SPDAT_VI_Family_v3 assessment
    /// </summary>
    class SPDATCalculation_SPDAT_VI_Family_v3 : A_SPDATCalculation
    {
        //Attributes
        int ClientID;

        Authentication Authentication;

        /// <summary>
        /// Set once by the constructor; it picks between the single-parent and couple thresholds in
        /// Calc_ChildrenWithinTheHouseHoldScore and affects no other part.
        /// </summary>
        private bool _isSingleParent;

        /// <summary>
        /// Constructor for the SPDAT_VI_Family_v3 calculation
        /// </summary>
        /// <param name="clientID"></param>
        public SPDATCalculation_SPDAT_VI_Family_v3(int clientID, Authentication authentication, bool isSingleParent)
        {
            ClientID = clientID;
            Authentication = authentication;
            _isSingleParent = isSingleParent;
        }

        /// <summary>
        /// Calculates the A part of the score
        /// </summary>
        /// <param name="answeredQuestions"></param>
        /// <returns></returns>
        protected override int Calc_ChildrenWithinTheHouseHoldScore(List<SPDATQuestionAnswered> answeredQuestions)
        {
            //initialize
            int score = 0;
            //get the variables needed
            var hadAnyChildrenQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 559); //score variable: hadAnyChildrenQuestion.ScoreValue
            // Every First call here throws InvalidOperationException when the list holds no answer
            // with that ID, so the caller must supply answers for all five IDs, even though each
            // branch below reads only some of them.
            var  hadThreeOrMoreChildrenQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 600);
            // Read only in the couple branch.
            var  everHaveBeenSeparatedQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 601);//score variable: everHaveBeenSeparatedQuestion.ScoreYN
            // Read only in the single-parent branch.
            var childBenefitsQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 602);//score variable: childBenefitsQuestion.ScoreYN
            var notGettingChildBenefitsQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 603);//score variable: notGettingChildBenefitsQuestion.ScoreYN

            //Single Parent Family
            if (_isSingleParent)
            {
                // Single parents score with a children value of 2 or more, or with a yes to either
                // benefits question. Example: ScoreValue 2 with both benefit answers no gives 1
                // point. A null ScoreValue makes the lifted comparison false, which leaves only
                // the two yes checks.
                if (hadAnyChildrenQuestion.ScoreValue >= 2 || childBenefitsQuestion.ScoreYN == true || notGettingChildBenefitsQuestion.ScoreYN == true)
                {
                    score++;
                }
            }
            else //Couple family
            {
                // Couples need a children value of 3 or more, and the separation answer takes the
                // place of the child benefits answer. Example: ScoreValue 2 with every yes/no
                // answer false gives 0 here, while the same answers give 1 for a single parent.
                if (hadAnyChildrenQuestion.ScoreValue >= 3 || everHaveBeenSeparatedQuestion.ScoreYN == true || notGettingChildBenefitsQuestion.ScoreYN == true)
                {
                    // Only one increment can happen in either branch, so this part returns 0 or 1.
                    score++;
                }
            }
                      
            //return sum
            return score;
        }

        /// <summary>
        /// Calculates the B part of the score
        /// </summary>
        /// <param name="answeredQuestions"></param>
        /// <returns></returns>
        protected override int Calc_PresentingNeeds(List<SPDATQuestionAnswered> answeredQuestions)
        {
            //initialize
            int score = 0;

            //get the variables needed
            var moneyManagementQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 605);//score variable: moneyManagementQuestion.ScoreYN / .RefusedYN
            var residentialRentalHistoryQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 606);//score variable: residentialRentalHistoryQuestion.ScoreYN / .RefusedYN
            var employmentEducationQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 607);//score variable: employmentEducationQuestion.ScoreYN / .RefusedYN
            var legalIssuesQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 608); //score variable: legalIssuesQuestion.ScoreYN / .RefusedYN
            var cooperationQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 609);//score variable: cooperationQuestion.ScoreYN / .RefusedYN
            var conflictQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 610);//score variable: conflictQuestion.ScoreYN / .RefusedYN
            var medicationQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 611); //score variable: medicationQuestion.ScoreYN / .RefusedYN

            // A point comes from any of the seven questions answered no without a refusal, and a
            // no marked as refused is skipped. Example: six yes answers and a no to 608 give 1,
            // but if that 608 answer has RefusedYN set the result is 0.
            if ((moneyManagementQuestion.ScoreYN == false && !moneyManagementQuestion.RefusedYN) || 
                (residentialRentalHistoryQuestion.ScoreYN == false && !residentialRentalHistoryQuestion.RefusedYN) || 
                (employmentEducationQuestion.ScoreYN == false && !employmentEducationQuestion.RefusedYN)
                || (legalIssuesQuestion.ScoreYN == false && !legalIssuesQuestion.RefusedYN) || 
                (cooperationQuestion.ScoreYN == false && !cooperationQuestion.RefusedYN) || 
                (conflictQuestion.ScoreYN == false && !conflictQuestion.RefusedYN) || 
                (medicationQuestion.ScoreYN == false && !medicationQuestion.RefusedYN))
            {
                // Capped at one point however many of the seven qualify, so the part returns 0 or
                // 1.
                score++;
            }

            //return sum
            return score;
        }

        /// <summary>
        /// Calculates the C part of the score
        /// </summary>
        /// <param name="answeredQuestions"></param>
        /// <returns></returns>
        protected override int Calc_HistoryOfHousing(List<SPDATQuestionAnswered> answeredQuestions)
        {
            //initialize
            int score = 0;
            //get the variables needed
            var homelessSinceTurning16YoloQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 612);//score variable: homelessSinceTurning16YoloQuestion.ScoreValue
            var histroyOfHomelessnessQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 613);//score variable: histroyOfHomelessnessQuestion.ScoreValue
            var timeHomelessQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 614);//score variable: timeHomelessQuestion.ScoreValue

            // && binds tighter than ||, so this reads 612 >= 6 || (613 >= 2 && 614 >= 18).
            // Example: 612 = 3, 613 = 2 and 614 = 18 give 1, and with 614 = 12 the result is 0. A
            // null ScoreValue makes its own comparison false.
            if (homelessSinceTurning16YoloQuestion.ScoreValue >= 6 || histroyOfHomelessnessQuestion.ScoreValue >= 2 && timeHomelessQuestion.ScoreValue >= 18)
            {
                score++;
            }

            //return sum
            return score;
        }

        /// <summary>
        /// Calculates the D part of the score
        /// </summary>
        /// <param name="answeredQuestions"></param>
        /// <returns></returns>

        protected override int Calc_VulnerabilitiesHousingSupportNeed(List<SPDATQuestionAnswered> answeredQuestions)
        {
            //initialize
            int score = 0;
            //get the variables needed
            var riskOfDyingQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 615);//score variable: riskOfDyingQuestion.ScoreYN / .RefusedYN
            var witnessedViolenceOrSexualAbuseQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 616);//score variable: witnessedViolenceOrSexualAbuseQuestion.ScoreYN
            // These six ScoreValue answers feed one summed threshold below instead of each scoring
            // on its own.
            var hadCriticalIssuesQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 618); //score variable: hadCriticalIssuesQuestion.ScoreValue
            var hadHealthAndBehaviourIssues6MoQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 619);//score variable: hadHealthAndBehaviourIssues6MoQuestion.ScoreValue
            var hadHealthAndBehaviourIssues6MoOrMoreQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 620);//score variable: hadHealthAndBehaviourIssues6MoOrMoreQuestion.ScoreValue
            var schoolOrLearningQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 621);//score variable: schoolOrLearningQuestion.ScoreValue
            var overDoseQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 622); //score variable: overDoseQuestion.ScoreValue
            var suicideAttemptsQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 623);//score variable: suicideAttemptsQuestion.ScoreValue
            // The remaining yes/no answers are split into fixed groups below, and each group adds
            // at most one point.
            var alphabetQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 625);//score variable: alphabetQuestion.ScoreYN
            var cutMyselfQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 626);//score variable: cutMyselfQuestion.ScoreYN
            var perpetratorOfAbuseQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 627);//score variable: perpetratorOfAbuseQuestion.ScoreYN
            var badDreamsQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 628); //score variable: badDreamsQuestion.ScoreYN
            var voiceQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 629);//score variable: voiceQuestion.ScoreYN
            var passedOutQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 631);//score variable: passedOutQuestion.ScoreYN
            var headTapQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 632);//score variable: headTapQuestion.ScoreYN
            var pregnantQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 633);//score variable: pregnantQuestion.ScoreYN

            var bipolarQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 634); //score variable: bipolarQuestion.ScoreYN
            var schizophreniaQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 635); //score variable: schizophreniaQuestion.ScoreYN
            var ptsdQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 636); //score variable: ptsdQuestion.ScoreYN
            var mentalHealthDoctorQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 637); //score variable: mentalHealthDoctorQuestion.ScoreYN
            // This answer is matched by its DDHousingYouthv2TypesID, not by its ScoreYN.
            var everDiagnosedWithOtherMentalistQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 638); //score variable: everDiagnosedWithOtherMentalistQuestion.DDHousingYouthv2TypesID
            var debilitatingIllnessQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 639); //score variable: debilitatingIllnessQuestion.ScoreYN
            var tallagaQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 640); //score variable: tallagaQuestion.ScoreYN
            var skinHairAndAikeQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 641); //score variable: skinHairAndAikeQuestion.ScoreYN / .RefusedYN
            var cancerQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 642); //score variable: cancerQuestion.ScoreYN
            var hivOrAidsQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 643); //score variable: hivOrAidsQuestion.ScoreYN / .RefusedYN
            var toothBackPainQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 644); //score variable: toothBackPainQuestion.ScoreYN
            var tantrumsQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 646); //score variable: tantrumsQuestion.ScoreYN
            var chronicUtiQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 647); //score variable: chronicUtiQuestion.ScoreYN
            var sexuallyTransmittedQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 648); //score variable: sexuallyTransmittedQuestion.ScoreYN
            var onCycleQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 649); //score variable: onCycleQuestion.ScoreYN / .RefusedYN
            var allergiesQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 650); //score variable: allergiesQuestion.ScoreYN
            var emergencyRoomQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 651); //score variable: emergencyRoomQuestion.ScoreYN
            var ambulanceQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 652); //score variable: ambulanceQuestion.ScoreYN
            var hospitalStayQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 654); //score variable: hospitalStayQuestion.ScoreYN
            var neglectQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 655); //score variable: neglectQuestion.ScoreYN
            var physicalAbuseQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 656); //score variable: physicalAbuseQuestion.ScoreYN
            var sexuallyAbusedQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 658);//score variable: sexuallyAbusedQuestion.ScoreYN
            var controlQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 659);//score variable: controlQuestion.ScoreYN
            var hitQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 660);//score variable: hitQuestion.ScoreYN
            var trafficAccidentQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 661);//score variable: trafficAccidentQuestion.ScoreYN
            var workAccidentQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 662);//score variable: workAccidentQuestion.ScoreYN
            var extraCurricularAccidentQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 663);//score variable: extraCurricularAccidentQuestion.ScoreYN    
            var homeAccidentQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 664);//score variable: homeAccidentQuestion.ScoreYN 
            var cutQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 665);//score variable: cutQuestion.ScoreYN
            var bruiseQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 666);//score variable: bruiseQuestion.ScoreYN
            var episodeWhereFellOrFractureQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 667); //score variable: episodeWhereFellOrFractureQuestion.ScoreYN / .RefusedYN
            var brainInjuryQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 668);//score variable: brainInjuryQuestion.ScoreYN
            var burnInjuryQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 669);//score variable: burnInjuryQuestion.ScoreYN
            var pesticideQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 670);//score variable: pesticideQuestion.ScoreYN , pesticideQuestion.RefusedYN
            var poloQuestion = answeredQuestions.First(q => q.AssessmentQuestionID == 671);//score variable: poloQuestion.ScoreYN


            //Do the math
            if (riskOfDyingQuestion.ScoreYN == false && !riskOfDyingQuestion.RefusedYN || witnessedViolenceOrSexualAbuseQuestion.ScoreYN == true)
            {
                // Precedence makes the test (615 answered no and not refused) || 616 answered yes,
                // so a refused 615 can still score through a yes to 616.
                score++;
            }
            //sum of the scored values
            if (hadCriticalIssuesQuestion.ScoreValue.GetValueOrDefault() + hadHealthAndBehaviourIssues6MoQuestion.ScoreValue.GetValueOrDefault() + hadHealthAndBehaviourIssues6MoOrMoreQuestion.ScoreValue.GetValueOrDefault()
                + schoolOrLearningQuestion.ScoreValue.GetValueOrDefault() + overDoseQuestion.ScoreValue.GetValueOrDefault() + suicideAttemptsQuestion.ScoreValue.GetValueOrDefault() >= 4)
            {
                // The six values are summed with nulls counted as 0 and need a total of 4.
                // Example: 1, 0, 2, null, 1, 0 sums to 4 and scores, while 1, 0, 2, null, 0, 0
                // sums to 3 and does not.
                score++;
            }

            // One point for any yes among these five questions, however many are yes.
            if(alphabetQuestion.ScoreYN == true || cutMyselfQuestion.ScoreYN == true
               || perpetratorOfAbuseQuestion.ScoreYN == true
               || badDreamsQuestion.ScoreYN == true || voiceQuestion.ScoreYN == true)
            {
                score++;
            }

            // This is a separate group from the one above, so a yes here and a yes there give two
            // points, while two yeses inside one group give one.
            if (passedOutQuestion.ScoreYN == true || headTapQuestion.ScoreYN == true || pregnantQuestion.ScoreYN == true
                || bipolarQuestion.ScoreYN == true || schizophreniaQuestion.ScoreYN == true
                || ptsdQuestion.ScoreYN == true)
            {
                score++;
            }

            // Question 638 scores through its DDHousingYouthv2TypesID: IDs 2, 4, 5 and 6 qualify,
            // and with any other ID the group scores only if 637 or 639 is yes.
            if (mentalHealthDoctorQuestion.ScoreYN == true || everDiagnosedWithOtherMentalistQuestion.DDHousingYouthv2TypesID == 4
                || everDiagnosedWithOtherMentalistQuestion.DDHousingYouthv2TypesID == 5 || everDiagnosedWithOtherMentalistQuestion.DDHousingYouthv2TypesID == 2
                || everDiagnosedWithOtherMentalistQuestion.DDHousingYouthv2TypesID == 6 || debilitatingIllnessQuestion.ScoreYN == true)
            {
                score++;
            }
            // Read as 640 yes || (641 no and not refused) || 642 yes, so for 641 it is a no, not a
            // yes, that counts.
            if (tallagaQuestion.ScoreYN == true || skinHairAndAikeQuestion.ScoreYN == false && !skinHairAndAikeQuestion.RefusedYN || cancerQuestion.ScoreYN == true)
            {
                score++;
            }

            // Only a no to 643 that is not refused scores; a yes or a refused answer adds nothing.
            if (hivOrAidsQuestion.ScoreYN == false && !hivOrAidsQuestion.RefusedYN)
            {
                score++;
            }

            // Single-question groups such as this one are worth a full point on their own, the
            // same as a multi-question group.
            if (toothBackPainQuestion.ScoreYN == true)
            {
                score++;
            }

            // Precedence binds the final pair together, so the 649 answer scores only when it is
            // no and not refused, while the other three need a yes.
            if (tantrumsQuestion.ScoreYN == true || chronicUtiQuestion.ScoreYN == true || sexuallyTransmittedQuestion.ScoreYN == true ||
               onCycleQuestion.ScoreYN == false && !onCycleQuestion.RefusedYN)
            {
                score++;
            }
            // Example: a yes to both 650 and 651 still gives a single point from this group.
            if (allergiesQuestion.ScoreYN == true || emergencyRoomQuestion.ScoreYN == true)
            {
                score++;
            }

            // 652 is its own group, so a yes to it adds a point even if 651 already scored above.
            if (ambulanceQuestion.ScoreYN == true)
            {
                score++;
            }

            if (hospitalStayQuestion.ScoreYN == true || neglectQuestion.ScoreYN == true ||
               physicalAbuseQuestion.ScoreYN == true)
            {
                score++;
            }
            // Four questions share this group; a yes to 661 scores here, while 662 to 664 are
            // scored in later groups.
            if (sexuallyAbusedQuestion.ScoreYN == true || controlQuestion.ScoreYN == true || hitQuestion.ScoreYN == true ||
                trafficAccidentQuestion.ScoreYN == true)
            {
                score++;
            }
            if (workAccidentQuestion.ScoreYN == true)
            {
                score++;
            }
            // 663 and 664 are pooled, whereas 662 had its own group above, so yes answers to 662
            // and 663 give 2 points but yes answers to 663 and 664 give 1.
            if (extraCurricularAccidentQuestion.ScoreYN == true || homeAccidentQuestion.ScoreYN == true)
            {
                score++;
            }
            // As with 641 and 649, the 667 answer counts when it is no and not refused, while a
            // yes to 665 or 666 scores regardless.
            if (cutQuestion.ScoreYN == true || bruiseQuestion.ScoreYN == true ||
                episodeWhereFellOrFractureQuestion.ScoreYN == false && !episodeWhereFellOrFractureQuestion.RefusedYN)
            {
                score++;
            }
            // 668 and 669 share one point.
            if (brainInjuryQuestion.ScoreYN == true || burnInjuryQuestion.ScoreYN == true)
            {
                score++;
            }
            // Reads (670 no and not refused) || 671 yes.
            if (pesticideQuestion.ScoreYN == false && !pesticideQuestion.RefusedYN || poloQuestion.ScoreYN == true)
            {
                // Eighteen groups each add at most one, so this part returns a value from 0 to 18.
                score++;
            }

            //return sum
            return score;
        }
    }
}
