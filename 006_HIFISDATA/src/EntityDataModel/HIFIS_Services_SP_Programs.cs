namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_Services_SP_Programs
    {
    }
}
