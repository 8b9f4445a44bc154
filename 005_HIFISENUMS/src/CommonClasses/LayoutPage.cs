/*
 * Names six layout page kinds valued 1 to 6.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum LayoutPage
    {
        ContentOnly = 1,
        Client = 2,
        People = 3,
        Help = 4,
        OnTheFly = 5,
        SecNav = 6
    }
}
