/*
 * Two enums, five veteran attribute kinds and a three-way veteran status, both numbered from 1.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum VeteranAttributeTypes
    {
        Awards = 1,
        Benefits = 2,
        Injuries = 3,
        PTSD = 4,
        Reserves = 5
    }

    public enum VeteranStatus
    {
        Veteran = 1,
        NotVeteran = 2,
        Unknown = 3
    }
}
