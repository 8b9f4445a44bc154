namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_People_Languages
    {
    }
}
