namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_Organizations_Mandatories
    {
    }
}
