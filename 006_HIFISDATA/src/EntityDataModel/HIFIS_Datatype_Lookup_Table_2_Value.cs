namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_Datatype_Lookup_Table_2_Value
    {
    }
}
