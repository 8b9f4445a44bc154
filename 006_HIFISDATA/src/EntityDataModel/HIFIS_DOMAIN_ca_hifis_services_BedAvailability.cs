namespace HIFIS.DATA.EntityDataModel
{
    public partial class HIFIS_DOMAIN_ca_hifis_services_BedAvailability
    {
    }
}
