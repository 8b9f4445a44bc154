/*
 * Sets up the data access for the data export business rules: eleven typed repositories, all built
 * over the one unit of work given to the constructor, plus the label used as the log source. Each
 * repository field is typed to a single entity class, either a HIFIS_ table entity or an EXPORT_
 * entity.
 */
#region Using Statements

using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS;
using Zen.Barcode;

using Ionic.Zip;
using System.Web.Hosting;
using HIFIS.CONTRACTS;
using System.Data.SqlClient;
using System.Data.Entity;
using CsvHelper;
using AutoMapper;

#endregion Using Statements

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class DataExportBusinessRules : BaseBusinessRules
    {
        #region DataRepository

        private DataRepository<HIFIS_Clients> drClients;
        private DataRepository<HIFIS_CountryTypes> drCountryTypes;
        private DataRepository<HIFIS_DataExports> drDataExports;
        /// <summary>
        /// From here down, each repository is typed to an EXPORT_ entity, while the three above are
        /// typed to HIFIS_ entities.
        /// </summary>
        private DataRepository<EXPORT_ExportProgress> drExportProgress;
        private DataRepository<EXPORT_Clients> drExportClients;
        private DataRepository<EXPORT_Stays> drExportStays;
        private DataRepository<EXPORT_Turnaways> drExportTurnaways;
        private DataRepository<EXPORT_Indicators> drExportIndicators;
        private DataRepository<EXPORT_Organizations> drExportOrganizations;
        private DataRepository<EXPORT_CustomLookups> drExportCustomLookups;
        private DataRepository<EXPORT_BedCountHistory> drExportBedCountHistory;

        #endregion DataRepository

        #region Constructors

        /// <summary>
        /// The same UnitOfWork instance goes first to the base class and then to every repository
        /// below, so all eleven share it.
        /// </summary>
        public DataExportBusinessRules(UnitOfWork UnitOfWork) :
            base(UnitOfWork)
        {
            drClients = new DataRepository<HIFIS_Clients>(UnitOfWork);
            drCountryTypes = new DataRepository<HIFIS_CountryTypes>(UnitOfWork);
            drDataExports = new DataRepository<HIFIS_DataExports>(UnitOfWork);
            drExportProgress = new DataRepository<EXPORT_ExportProgress>(UnitOfWork);
            drExportClients = new DataRepository<EXPORT_Clients>(UnitOfWork);
            drExportStays = new DataRepository<EXPORT_Stays>(UnitOfWork);
            drExportTurnaways = new DataRepository<EXPORT_Turnaways>(UnitOfWork);
            drExportIndicators = new DataRepository<EXPORT_Indicators>(UnitOfWork);
            drExportOrganizations = new DataRepository<EXPORT_Organizations>(UnitOfWork);
            drExportCustomLookups = new DataRepository<EXPORT_CustomLookups>(UnitOfWork);
            drExportBedCountHistory = new DataRepository<EXPORT_BedCountHistory>(UnitOfWork);
            // The base constructor has already run when this line executes, so this "DataExport"
            // value replaces any LogServiceSource that BaseBusinessRules set.
            LogServiceSource = "DataExport";
        }

        #endregion Constructors
    }
}
