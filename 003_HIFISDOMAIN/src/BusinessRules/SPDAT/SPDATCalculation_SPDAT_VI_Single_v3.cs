/*
 * Computes three subscores of an individual vulnerability assessment by overriding scoring methods
 * of A_SPDATCalculation, each reading from the same list of answered questions. Each method looks
 * up answers by fixed AssessmentQuestionID and tests nullable yes/no flags, a refusal flag or
 * nullable numeric values, with null numbers counted as 0. Each group of conditions that holds
 * adds exactly one point, so every subscore is a count of the groups met. The list must hold every
 * expected ID, because a missing one makes the lookup throw and stops the whole calculation.
 */
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.BusinessRules.SPDAT
{
    class SPDATCalculation_SPDAT_VI_Single_v3 : A_SPDATCalculation
    {
        #region Constructors

        /// <summary>
        /// Only stores the client ID and authentication in private fields; the scoring methods read
        /// nothing from them.
        /// </summary>
        public SPDATCalculation_SPDAT_VI_Single_v3(int clientID, Authentication authentication)
        {
            ClientID = clientID;
            Authentication = authentication;
        }

        #endregion



        #region Private Fields

        private int ClientID;
        private Authentication Authentication;

        #endregion



        #region Private Methods


        #region A_SPDATCalculation methods

        /// <summary>
        /// Individual version of score.
        /// 
        /// This version is inverted: a "No" answer that was not refused adds to the score.
        /// </summary>
        protected override int Calc_PresentingNeeds(List<SPDATQuestionAnswered> answeredQuestions)
        {
            // The result is only ever 0 or 1. Because the tests use == false, a null ScoreYN (no
            // answer) never scores, and a refused No is skipped as well. For example, 1a answered
            // No and not refused with the rest Yes gives 1, while seven refused answers give 0.
            int PresentingNeedsScore = 0;

            // First throws InvalidOperationException when no answer has the ID. All seven lookups
            // run before any test, so one missing question fails the method even if another answer
            // would already score.
            var l_1a = answeredQuestions.First(q => q.AssessmentQuestionID == 502); // 1a. wherk.house.you.live
            var l_1b = answeredQuestions.First(q => q.AssessmentQuestionID == 503); // 1b. attacked.beaten.hurt
            var l_1c = answeredQuestions.First(q => q.AssessmentQuestionID == 504); // 1c. presence.of.lawyer.charges
            var l_1d = answeredQuestions.First(q => q.AssessmentQuestionID == 505); // 1d. unable.to.pay.child.support
            var l_1e = answeredQuestions.First(q => q.AssessmentQuestionID == 506); // 1e. dispute.over.service.provided
            var l_1f = answeredQuestions.First(q => q.AssessmentQuestionID == 507); // 1f. jail.or.prison.30.days.or.more
            var l_1g = answeredQuestions.First(q => q.AssessmentQuestionID == 508); // 1g. ever.been.in.foster.care

            // any No (not refused) => 1 point
            if ((l_1a.ScoreYN == false && !l_1a.RefusedYN)
                || (l_1b.ScoreYN == false && !l_1b.RefusedYN)
                || (l_1c.ScoreYN == false && !l_1c.RefusedYN)
                || (l_1d.ScoreYN == false && !l_1d.RefusedYN)
                || (l_1e.ScoreYN == false && !l_1e.RefusedYN)
                || (l_1f.ScoreYN == false && !l_1f.RefusedYN)
                || (l_1g.ScoreYN == false && !l_1g.RefusedYN))
            {
                PresentingNeedsScore += 1;
            }


            return PresentingNeedsScore;
        }

        protected override int Calc_HistoryOfHousing(List<SPDATQuestionAnswered> answeredQuestions)
        {
            // Two independent groups, so the result is 0, 1 or 2.
            int HistoryScore = 0;

            var l_2a = answeredQuestions.First(q => q.AssessmentQuestionID == 509); // 2a. length.of.incarceration.hospital.treatment (inverse-scored)
            var l_2b = answeredQuestions.First(q => q.AssessmentQuestionID == 510); // 2b. how.many.times.in.foster.family.or.rel. (inverse-scored)
            var l_2c = answeredQuestions.First(q => q.AssessmentQuestionID == 511); // 2c. family.member.or.friend.kicked.out
            var l_2d = answeredQuestions.First(q => q.AssessmentQuestionID == 512); // 2d. evicted.from.place.not.your.fault.not.for.money
            var l_2e = answeredQuestions.First(q => q.AssessmentQuestionID == 513); // 2e. evicted.in.last.90.days

            // Both thresholds are inclusive. Worked cases: 2a = 6 scores on its own; 2a = 3, 2b =
            // 2 and 2c = 18 also scores; 2a = 3, 2b = 2 and 2c = 17 does not. A null value on any
            // of the three is read as 0.
            if ((l_2a.ScoreValue ?? 0) >= 6
                || ((l_2b.ScoreValue ?? 0) >= 2 && (l_2c.ScoreValue ?? 0) >= 18))
            {
                HistoryScore += 1;
            }

            // No (not refused) on 2d, or Yes on 2e => 1 point
            if ((l_2d.ScoreYN == false && !l_2d.RefusedYN)
                || l_2e.ScoreYN == true
              )
            {
                // 2e is tested with == true alone, so a Yes scores here whatever its RefusedYN
                // flag holds; only 2d checks the refusal.
                HistoryScore += 1;
            }


            return HistoryScore;
        }

        protected override int Calc_VulnerabilitiesHousingSupportNeed(List<SPDATQuestionAnswered> answeredQuestions)
        {
            // Thirteen groups follow, each adding at most one point, so the result ranges from 0
            // to 13.
            int HousingSupportNeedScore = 0;

            // Every lookup below runs before any scoring test, so the list must hold every one of
            // these IDs or First throws.
            var l_3 = answeredQuestions.First(q => q.AssessmentQuestionID == 515); //  Panel1. his.or.her.housing.situation
            var l_4 = answeredQuestions.First(q => q.AssessmentQuestionID == 516); //  Panel2. this.person.experience.this.situation

            var l_5a_i = answeredQuestions.First(q => q.AssessmentQuestionID == 517); //  Alcohol
            var l_5a_ii = answeredQuestions.First(q => q.AssessmentQuestionID == 518); //  Non-Prescription
            var l_5b = answeredQuestions.First(q => q.AssessmentQuestionID == 519); //  THC
            var l_5c = answeredQuestions.First(q => q.AssessmentQuestionID == 520); //  Gamble
            
            var l_7 = answeredQuestions.First(q => q.AssessmentQuestionID == 522); //  Any active crime charges
            var l_8 = answeredQuestions.First(q => q.AssessmentQuestionID == 523); //  Any violence in the home
            var l_9 = answeredQuestions.First(q => q.AssessmentQuestionID == 524); //  Abused or experienced trauma

            var l_10 = answeredQuestions.First(q => q.AssessmentQuestionID == 525); //  the.consequences.if.any.of.the.risks.happen.to.you
            var l_11 = answeredQuestions.First(q => q.AssessmentQuestionID == 526); //  number.of.times.of.care.from.multiple.hospitals.in.last.year

            var l_12a = answeredQuestions.First(q => q.AssessmentQuestionID == 528); //  having.any.immediate.intense.pain.discomfort
            var l_12b = answeredQuestions.First(q => q.AssessmentQuestionID == 529); //  being.hospitalized
            var l_12c = answeredQuestions.First(q => q.AssessmentQuestionID == 530); //  attending.a.surgery.for.pre.existing.condition
            var l_12d = answeredQuestions.First(q => q.AssessmentQuestionID == 531); //  no.access.to.prescribed.medications
            var l_12e = answeredQuestions.First(q => q.AssessmentQuestionID == 532); //  a.health.condition.that.needs.immediate.attention

            var l_13 = answeredQuestions.First(q => q.AssessmentQuestionID == 533); //  lots.of.missed. appointments
            var l_14 = answeredQuestions.First(q => q.AssessmentQuestionID == 534);

            var l_15 = answeredQuestions.First(q => q.AssessmentQuestionID == 535); //  missing.income.document
            var l_16 = answeredQuestions.First(q => q.AssessmentQuestionID == 536); //  missing.other.document
            var l_17 = answeredQuestions.First(q => q.AssessmentQuestionID == 537); //  eligible.for.but.not.stable.income.support
            var l_18 = answeredQuestions.First(q => q.AssessmentQuestionID == 538); //  want.for.children.taken.away
            
            var l_19 = answeredQuestions.First(q => q.AssessmentQuestionID == 539); //  life.events.not.listed.for.risk.maintaining.housing

            var l_21 = answeredQuestions.First(q => q.AssessmentQuestionID == 540); //  Socially isolated
            var l_22 = answeredQuestions.First(q => q.AssessmentQuestionID == 542); //  felt.minimal.or.no.social.support
            var l_23 = answeredQuestions.First(q => q.AssessmentQuestionID == 543); //  have a regular daytime activity or place
            var l_24 = answeredQuestions.First(q => q.AssessmentQuestionID == 544);
            var l_25 = answeredQuestions.First(q => q.AssessmentQuestionID == 545);

            var l_26 = answeredQuestions.First(q => q.AssessmentQuestionID == 546);
            var l_27 = answeredQuestions.First(q => q.AssessmentQuestionID == 547);
            var l_28 = answeredQuestions.First(q => q.AssessmentQuestionID == 548);
            var l_29 = answeredQuestions.First(q => q.AssessmentQuestionID == 549);

            var l_30 = answeredQuestions.First(q => q.AssessmentQuestionID == 551);
            var l_31 = answeredQuestions.First(q => q.AssessmentQuestionID == 552);
            var l_32 = answeredQuestions.First(q => q.AssessmentQuestionID == 553);

            var l_33 = answeredQuestions.First(q => q.AssessmentQuestionID == 555);
            var l_34 = answeredQuestions.First(q => q.AssessmentQuestionID == 556);
            var l_35 = answeredQuestions.First(q => q.AssessmentQuestionID == 557);

            var l_36 = answeredQuestions.First(q => q.AssessmentQuestionID == 558);

            // Sums six numeric answers, with null read as 0, against an inclusive threshold of 4.
            // For example, 1 + 1 + 2 + 0 + 0 + 0 = 4 scores, but a total of 3 does not.
            if ((l_3.ScoreValue ?? 0) + (l_4.ScoreValue ?? 0)
                + (l_5a_i.ScoreValue ?? 0) + (l_5a_ii.ScoreValue ?? 0)
                + (l_5b.ScoreValue ?? 0) + (l_5c.ScoreValue ?? 0) >= 4)
            {
                HousingSupportNeedScore += 1;
            }

            // Only an explicit Yes counts here. A null or false ScoreYN adds nothing, and
            // RefusedYN is not consulted.
            if (l_7.ScoreYN == true
                || l_8.ScoreYN == true
                || l_9.ScoreYN == true
                || l_10.ScoreYN == true
                || l_11.ScoreYN == true)
            {
                HousingSupportNeedScore += 1;
            }

            if (l_12a.ScoreYN == true
                || l_12b.ScoreYN == true
                || l_12c.ScoreYN == true
                || l_12d.ScoreYN == true
                || l_12e.ScoreYN == true)
            {
                HousingSupportNeedScore += 1;
            }

            // Question 14 is judged by its DDCommonPlaceTypeID instead of a yes/no flag. Any
            // non-null ID other than 1 or 3 gives the point, and a null ID never does. For
            // example, ID 2 scores, while ID 3 scores only if 13 or 15 is Yes.
            if (l_13.ScoreYN == true
                || (l_14.DDCommonPlaceTypeID != 1
                    && l_14.DDCommonPlaceTypeID != 3
                    && l_14.DDCommonPlaceTypeID != null)
                || l_15.ScoreYN == true)
            {
                HousingSupportNeedScore += 1;
            }

            // 16 and 18 score on Yes, while 17 is inverted: it scores on a No that was not
            // refused.
            if (l_16.ScoreYN == true
                || (l_17.ScoreYN == false && !l_17.RefusedYN)
                || l_18.ScoreYN == true)
            {
                HousingSupportNeedScore += 1;
            }

            // Inverted like the presenting-needs questions: a No that was not refused adds the
            // point, and a null answer does not.
            if (l_19.ScoreYN == false && !l_19.RefusedYN)
            {
                HousingSupportNeedScore += 1;
            }

            if (l_21.ScoreYN == true)
            {
                HousingSupportNeedScore += 1;
            }

            // 22, 23 and 24 score on Yes, while 25 is inverted and scores on a No that was not
            // refused.
            if (l_22.ScoreYN == true
                || l_23.ScoreYN == true
                || l_24.ScoreYN == true
                || (l_25.ScoreYN == false && !l_25.RefusedYN))
            {
                HousingSupportNeedScore += 1;
            }

            // Any Yes among 26, 27 and 28 gives a single point, however many are Yes.
            if (l_26.ScoreYN == true
                || l_27.ScoreYN == true
                || l_28.ScoreYN == true)
            {
                HousingSupportNeedScore += 1;
            }

            if (l_29.ScoreYN == true)
            {
                HousingSupportNeedScore += 1;
            }

            // These three answers are judged by YesNoNATypesID rather than ScoreYN. Only the value
            // 1 on at least one of them scores; any other value or null adds nothing.
            if (l_30.YesNoNATypesID == 1
                || l_31.YesNoNATypesID == 1
                || l_32.YesNoNATypesID == 1)
            {
                HousingSupportNeedScore += 1;
            }

            // Uses the same YesNoNATypesID == 1 rule as the group above, applied to 33, 34 and 35.
            if (l_33.YesNoNATypesID == 1
                || l_34.YesNoNATypesID == 1
                || l_35.YesNoNATypesID == 1)
            {
                HousingSupportNeedScore += 1;
            }

            if (l_36.ScoreYN == true)
            {
                HousingSupportNeedScore += 1;
            }


            // Returns the number of groups met, so the value is always between 0 and 13.
            return HousingSupportNeedScore;
        }



        #endregion


        #endregion
    }
}
