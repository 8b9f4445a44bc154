namespace HIFIS.DATA.EntityDataModel
{
    public partial class aspnet_Users
    {
    }
}
