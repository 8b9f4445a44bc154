namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_Organizations_Client_Barred_Periods
    {
    }
}
