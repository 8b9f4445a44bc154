/*
 * Maps a client merge onto a client entity, returning the entity passed in without changing it.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    public static class SupportMapper
    {
        public static HIFIS_Clients ToEF(HIFIS_Clients ef, MergeClients clients, Authentication authentication)
        {
            return ef;
        }
    }
}
