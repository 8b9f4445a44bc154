/*
 * Converts registration records between the database entity and the service data contract, field
 * by field. ToWCF also flattens the entity's related cluster rows into a list of cluster IDs. ToEF
 * copies only the scalar fields back and leaves clusters empty. The status enum and its integer
 * column are cast directly in each direction.
 */
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS.CommonClasses;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class RegistrationMapper
    {
        public static HIFIS.CONTRACTS.WCFContracts.DataContracts.RegistrationInfo ToWCF(HIFIS_Registration ef, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            var wcf = new HIFIS.CONTRACTS.WCFContracts.DataContracts.RegistrationInfo();
            wcf.ID = ef.ID;
            wcf.ServiceProviderName = ef.ServiceProviderName;
            wcf.XMLObject = ef.XMLObject;
            wcf.HTMLObject = ef.HTMLObject;
            // The integer column is cast straight to the enum without a range check, so an ID with
            // no matching member still yields a value; for example, 99 becomes
            // (RegistrationStatusTypes)99.
            wcf.Status = (RegistrationStatusTypes)(ef.RegistrationStatusTypeID);
            wcf.ClusterIDs = ef.HIFIS_Cluster.Select(c => c.ClusterID).ToList();
            wcf.LastSynchedDate = ef.LastSynchedDate;

            return wcf;
        }

        public static HIFIS_Registration ToEF(HIFIS.CONTRACTS.WCFContracts.DataContracts.RegistrationInfo wcf, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {

            HIFIS_Registration mdl = new HIFIS_Registration();
            mdl.ID = wcf.ID;
            mdl.ServiceProviderName = wcf.ServiceProviderName;
            mdl.XMLObject = wcf.XMLObject;
            mdl.HTMLObject = wcf.HTMLObject;
            mdl.RegistrationStatusTypeID = (int)wcf.Status;
            mdl.LastSynchedDate = wcf.LastSynchedDate;

            return mdl;
        }
    }
}
