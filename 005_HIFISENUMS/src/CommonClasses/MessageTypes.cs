/*
 * Names four message composition kinds valued 1 to 4.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum MessageTypes
    {
        New = 1,
        Reply = 2,
        ReplyAll = 3,
        Forward = 4
    }
}
