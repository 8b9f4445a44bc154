/*
 * Names help categories valued 0 to 8; All at 0 is also the default value of this type.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum HIFISHelp_CategoryTypes
    {
        All = 0,			// ALL
        FrontDesk = 1,		// Front Desk
        Reports = 2,		// Reports
        Administration = 3,	// Administration
        InternalCommunications = 4,
        ClientInfo = 5,
        PeopleInfo = 6,
        Common = 7,
        Support = 8
    }
}
