namespace HIFIS.DATA.EntityDataModel
{
    public partial class vw_bedAvailability
    {
    }
}
