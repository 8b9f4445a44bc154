namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_PeopleRelationshipTypes
    {
    }
}
