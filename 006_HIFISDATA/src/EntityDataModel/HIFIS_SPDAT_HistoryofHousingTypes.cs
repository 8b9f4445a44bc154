namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_SPDAT_HistoryofHousingTypes
    {
    }
}
