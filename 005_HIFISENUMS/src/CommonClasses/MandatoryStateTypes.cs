/*
 * Names mandatory and disabled states in pairs 0-1, 2-3, 4-5 and 6-7, each state with its non_
 * form; non_mandatory at 0 is the default.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum MandatoryStateTypes
    {
        non_mandatory = 0,
        mandatory = 1,
        disabled = 2,
        non_disabled = 3,
        forced_mandatory = 4,
        non_forced_mandatory = 5,
        forced_disabled = 6,
        non_forced_disabled = 7
    }
}
