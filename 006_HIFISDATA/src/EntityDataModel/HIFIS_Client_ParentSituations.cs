namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_Client_ParentSituations
    {
    }
}
