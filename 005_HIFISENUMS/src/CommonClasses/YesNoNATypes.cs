/*
 * Three-way answer where Yes is 1, No 2 and NA 3, so zero matches none.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum YesNoNATypes
    {
        Yes = 1,
        No = 2,
        NA = 3
    }
}
