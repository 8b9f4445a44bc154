namespace HIFIS.ENUMS.CommonClasses
{
    public enum ImageTypes
    {
        ProfileImage = 3
    }
}
