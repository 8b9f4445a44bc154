namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_ProgramSP_Services_Defaults
    {
    }
}
