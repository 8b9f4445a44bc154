/*
 * Names nine income sources with sparse explicit values between 1 and 41, so they cannot be looped
 * over as a range.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum IncomeTypes
    {
        AboriginalBandCouncil = 1,
        CanadaPensionPlan = 2,
        EmploymentCasual = 6,
        EmploymentFull = 7,
        EmploymentPart = 8,
        OldAgeSecurity = 12,
        GuaranteedIncomeSupplement = 27,
        QuebecPensionPlan = 37,
        OtherCanadaPensionPlanBenefits = 41
    }
}
