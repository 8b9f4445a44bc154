namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_FirstNations_Clients
    {
    }
}
