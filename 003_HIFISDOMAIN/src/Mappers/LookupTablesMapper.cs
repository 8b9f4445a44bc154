/*
 * Copies a lookup-table entity's key names, table name, exclusion value and module into its
 * contract unchanged, then adds the shared base fields.
 */
using System.Web;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    public static class LookupTablesMapper
    {
        public static LookupTable ToWCF(HIFIS_LookupTables ef)
        {
            // ExcludeYN is copied as-is, with no conversion to a boolean.
            LookupTable wcf = new LookupTable()
            {
                LookupTablesID = ef.LookupTablesID,
                KeyNameE = ef.KeyNameE,
                KeyNameF = ef.KeyNameF,
                TableName = ef.TableName,
                ExcludedYN = ef.ExcludeYN,
                ModuleUsedIn = ef.ModuleUsedIn
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }
    }
}
