using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    /// <summary>
    /// Values 1 to 7 rise with elapsed time, with the 30, 90, 180, 270 and 365 day scores at 3
    /// through 7. No member is 0, so an unset period names none of these.
    /// </summary>
    public enum SPDATAssessmentPeriodTypes
    {
        /// <summary>
        /// Entry as  AssessmentPeriodType  &lt;beginning of the first episode of 
        /// homelessness, prevention/diversion (Service Transaction - Assessed). 
        /// Used only once.
        /// </summary>
        Assessment1st=1,
     
        /// <summary>
        /// Entry as  AssessmentPeriodType  &lt;date client first accepts housing
        /// </summary>
        MoveIn=2,
        /// <summary>
        /// Entry as  AssessmentPeriodType  &lt;within 30 day of appropriate 
        /// housing accomodations&gt;
        /// </summary>
        DayScores_30=3,
        /// <summary>
        /// Entry as  AssessmentPeriodType  &lt;within 90 day of appropriate 
        /// housing accomodations&gt;
        /// </summary>
        DayScores_90=4,
        /// <summary>
        /// Entry as  AssessmentPeriodType  &lt;within 180 day from date of appropriate 
        /// housing accomodations&gt;
        /// </summary>
        DayScores_180=5,
        /// <summary>
        /// Entry as  AssessmentPeriodType  &lt;within 270 day from date of appropriate 
        /// housing accomodations&gt;
        /// </summary>
        DayScores_270=6,
        /// <summary>
        /// Entry as  AssessmentPeriodType  &lt;within 365 day from data of appropriate
        /// housing accomodations .It is also used when client uses service prevention
        /// after having appropriate housing accomodations &gt;
        /// </summary>
        DayScores_365=7,
    
        /// <summary>
        /// Entry as  AssessmentPeriodType  &lt; new episode of homelessness,  
        /// client re-uses services or his situations..either he housed or not.
        /// should be completed at any point&gt;
        /// </summary>
        ReHousing = 8,
        /// <summary>
        /// Should the client case plan change? Or changes in the activities 
        /// of the case plan?..... adding a new service?
        /// </summary>
        SignificantShiftInCasePlan = 9,
        /// <summary>
        /// One year from the Housing Or 2nd Use of Services Transaction triggers
        /// Appropriate SPDAT Period for the Transaction
        /// </summary>
        After1YearMark =10
       
    }
}
