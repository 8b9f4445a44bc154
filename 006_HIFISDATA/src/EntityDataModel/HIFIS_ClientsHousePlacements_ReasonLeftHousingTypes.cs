namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_ClientsHousePlacements_ReasonLeftHousingTypes
    {
    }
}
