namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_Template_Rights1
    {
    }
}
