namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_HousingTypes_HousingPlacements
    {
    }
}
