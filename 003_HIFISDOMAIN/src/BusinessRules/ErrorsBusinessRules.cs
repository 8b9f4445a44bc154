/*
 * Supports diagnostics. It records error entries in the database, lists and reads log files from a
 * log folder under the application's base directory, and checks that the configured PostgreSQL
 * connection can be opened. Error logging notes a failure on the result and then rethrows it. The
 * log readers return empty results when the folder is absent, and the service check reports
 * failures only as messages.
 */
using System;
using System.Collections.Generic;

using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DOMAIN.Classes;
using System.Configuration;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class ErrorsBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Repository over the shared unit of work; only Log uses it.
        /// </summary>
        private DataRepository<DATA.EntityDataModel.HIFIS_Errors> drErrors;

        public ErrorsBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drErrors = new DataRepository<HIFIS_Errors>(UnitOfWork);
        }

        internal WCFValidationResult Log(ErrorContract pError)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            HIFIS_Errors e = new HIFIS_Errors();
            try
            {
                e.DateIssued = pError.DateCreated;
                e.ErrorMessage = pError.Message;
                drErrors.Add(e);
                UnitOfWork.SaveChanges();
                // ErrorID is read after the save, once the database has assigned it, and is cast
                // to int for ObjectID.
                result.ObjectID = (int)e.ErrorID;
            }
            catch(Exception e1)
            {
                result.ValidationMessages.Add(e1.Message);
                result.ValidationResultCode = ValidationResultCode.SystemFailure;
                // A new exception carrying only the message is thrown, so the result filled in
                // above never reaches the caller and the original stack trace and inner exception
                // are not carried along.
                throw new Exception(e1.Message);
            }

            return result;
        }

        internal List<ErrorLog> GetLogs()
        {
            List<ErrorLog> logs = new List<ErrorLog>();

            // Both log methods resolve the same folder, named log, under the application's base
            // directory.
            var logDir = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");

            if (System.IO.Directory.Exists(logDir))
            {
                // Only top-level files ending in .log are listed; each becomes an entry with its
                // name, size in bytes and last write time, without contents.
                var files = System.IO.Directory.GetFiles(logDir, "*.log");
                foreach(var file in files)
                {
                    ErrorLog log = new ErrorLog();
                    var fileInfo = new System.IO.FileInfo(file);
                    log.FileName = fileInfo.Name;
                    log.FileSize = fileInfo.Length;
                    log.LastModified = fileInfo.LastWriteTime;
                    logs.Add(log);
                }
            }
            return logs;
        }

        internal ErrorLog GetLog(string LogName)
        {
            ErrorLog log = new ErrorLog();
            var logDir = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");

            if (System.IO.Directory.Exists(logDir))
            {
                // Normalizes the folder to an absolute path ending in exactly one separator, so
                // the prefix test below cannot match a sibling folder such as log2.
                var logDirFull = System.IO.Path.GetFullPath(logDir).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
                var filePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(logDirFull, LogName));
                // Names that resolve outside the folder are ignored and an empty ErrorLog is
                // returned; the comparison ignores case.
                if (filePath.StartsWith(logDirFull, StringComparison.OrdinalIgnoreCase))
                {
                    var fileInfo = new System.IO.FileInfo(filePath);
                    // Reads the whole file into Contents; a name that passes the check but does
                    // not exist makes OpenText throw.
                    log.Contents = fileInfo.OpenText().ReadToEnd();
                    log.FileName = fileInfo.Name;
                }
            }
            return log;
        }

        public WCFValidationResult ServiceCheck()
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                // Reads the ApplicationServices connection string; a missing entry throws here and
                // is reported the same way as a connection failure.
                var connString = ConfigurationManager.ConnectionStrings["ApplicationServices"].ConnectionString.ToString();
                using (Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(connString))
                {
                    // Opening and then disposing the connection is the whole check; no query is
                    // sent.
                    conn.Open();
                }
            }
            catch(Exception ex)
            {
                // The inner exception's message, when there is one, is added before the outer
                // exception's message.
                if (ex.InnerException != null)
                {
                    result.ValidationMessages.Add(ex.InnerException.Message);
                }
                result.ValidationMessages.Add(ex.Message);
            }
            return result;
        }
    }
}
