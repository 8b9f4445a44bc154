namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_Incident_PeopleWitnesses
    {
    }
}
