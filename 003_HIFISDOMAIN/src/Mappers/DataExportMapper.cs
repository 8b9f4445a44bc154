/*
 * Converts data-export records between the service contract type and the entity model type, in
 * both directions. Boolean flags become "Y"/"N" strings and back, and the export type goes to and
 * from its integer ID. When an Authentication is supplied, BaseTableMapper fills the audit
 * columns. Otherwise the audit values are copied from the contract as they stand.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
    public static class DataExportMapper
    {
        public static DATA.EntityDataModel.HIFIS_DataExports ToEF(DataExportInfo exportInfo,
            Authentication authentication)
        {
            var exportEF = new DATA.EntityDataModel.HIFIS_DataExports();

            exportEF.InitiatedBy = exportInfo.UserId;
            // Only an exact "Y" reads back as true in ToWCF, so this flag round-trips; any other
            // stored text reads as false.
            exportEF.AutoExportYN = exportInfo.AutoExport ? "Y" : "N";
            exportEF.ExportTypeID = (int) exportInfo.ExportType;
            exportEF.ExportDateTimeStart = exportInfo.ExportDateTimeStart;
            exportEF.ExportDateTimeEnd = exportInfo.ExportDateTimeEnd;
            exportEF.LastExportProgress = (int?) exportInfo.LastExportProgress;
            exportEF.SuccessYN = exportInfo.Success ? "Y" : "N";
            exportEF.ExportSize = exportInfo.Size;
            exportEF.Error = exportInfo.Error;

            // A null authentication keeps the contract's own creator, updater and dates instead of
            // having BaseTableMapper set them.
            if (authentication != null)
            {
                BaseTableMapper.ToEF(exportEF, exportInfo, authentication);
            }
            else
            {
                exportEF.CreatedBy = exportInfo.CreatedBy;
                exportEF.LastUpdatedBy = exportInfo.LastUpdatedBy;
                exportEF.CreatedDate = exportInfo.CreatedDate;
                exportEF.LastUpdatedDate = exportInfo.LastUpdatedDate;
            }

            return exportEF;
        }

        public static DataExportInfo ToWCF(DATA.EntityDataModel.HIFIS_DataExports ef)
        {
            var exportInfo = new DataExportInfo();

            // A missing user profile yields an empty user name rather than null.
            exportInfo.User = ef.HIFIS_UserProfiles != null ? ef.HIFIS_UserProfiles.UserName : "";
            exportInfo.AutoExport = ef.AutoExportYN == "Y";
            exportInfo.ExportType = (ENUMS.CommonClasses.DataExportTypes) ef.ExportTypeID;
            exportInfo.ExportDateTimeStart = ef.ExportDateTimeStart;
            exportInfo.ExportDateTimeEnd = ef.ExportDateTimeEnd;
            // A null progress value stays null through the nullable cast.
            exportInfo.LastExportProgress = (ExportStatus?)ef.LastExportProgress;
            exportInfo.Success = ef.SuccessYN == "Y";
            exportInfo.Size = ef.ExportSize;
            exportInfo.Error = ef.Error;

            BaseTableMapper.ToWCF(exportInfo, ef);

            return exportInfo;
        }
    }
}
