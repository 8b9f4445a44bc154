/*
 * Names three follow-up kinds valued 0 to 2, so ClientHousing is the default.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum FollowUpTypes
    {
        ClientHousing = 0,		// bit 00
        HousingPlacement = 1,	// bit 01
        HousingSubsidy = 2		// bit 10
    }
}
