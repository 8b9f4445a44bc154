namespace HIFIS.DATA.EntityDataModel
{
    public partial class EXPORT_Indicators
    {
    }
}
