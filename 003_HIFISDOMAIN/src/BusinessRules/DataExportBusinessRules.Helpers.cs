/*
 * Holds helper members for the data export rules. They build table view payloads for custom
 * indicators and bed count history, read a bounded export command timeout from configuration,
 * derive a one-way client identifier from last name, first name and birth date, and load the
 * profile of user 1. The DateTime overload of EncryptClientID first formats the date with
 * StringifyDOB. A string passed directly gives the same identifier only when it is in that same
 * format.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using NHIS.Models.Export;
using System.Configuration;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class DataExportBusinessRules : BaseBusinessRules
    {
        internal DataExportTableViewData GetCustomIndicatorsTableViewData()
        {
            DataExportTableViewData result = new DataExportTableViewData();

            // Count is read from the same list that is returned, so it always matches the number
            // of indicators sent.
            result.CustomIndicators = GetCustomIndicators(null, null);
            result.Count = result.CustomIndicators.Count;

            return result;
        }

        public DataExportTableViewData GetBedCountHistoryTableViewData(int skip, int take)
        {
            DataExportTableViewData result = new DataExportTableViewData();

            result.BedCountHistory = GetBedCountHistory(skip, take);
            // Count comes from a second call with null skip and take, not from the page itself. So
            // it can differ from the number of rows in BedCountHistory, and the history is fetched
            // twice.
            result.Count = GetBedCountHistory(null, null).Count();

            return result;
        }

        /// <summary>
        /// Treats the setting as minutes. A missing or unparsable value becomes 30, and the value
        /// is clamped to 5 to 90 with a log entry. For example, "120" becomes 90 and returns 5400
        /// seconds.
        /// </summary>
        private int GetCommandTimeout()
        {
            string stringCommandTimeout = ConfigurationManager.AppSettings["ExportCommandTimeout"];
            int commandTimeout;
            bool flagTimeoutSuccess = int.TryParse(stringCommandTimeout, out commandTimeout);
            if (!flagTimeoutSuccess)
                commandTimeout = 30;

            if (commandTimeout < 5)
            {
                commandTimeout = 5;
                WCFLog("Command Timeout Appsetting too low.");
            }
            if (commandTimeout > 90)
            {
                commandTimeout = 90;
                WCFLog("Command Timeout Appsetting too high.");
            }

            int commandTimeoutInSeconds = commandTimeout * 60;

            return commandTimeoutInSeconds;
        }


        private static string StringifyDOB(DateTime dob)
        {
            // Produces year, then two-digit month and day with no separators; for example, 5 March
            // 1980 becomes "19800305".
            string dobString = string.Format("{0}{1}{2}", dob.Year.ToString(), dob.Month.ToString("D2"), dob.Day.ToString("D2"));
            return dobString;
        }

        /// <summary>
        /// returns a string that is unique for a given combo of (lastName, firstName, dob) but does not contain the actual name or DOB
        /// </summary>
        /// <returns>unique string for given client (Last, First, DOB)</returns>
        private static string EncryptClientID(string lastName, string firstName, string dateOfBirth)
        {
            string ClientId = "";
            
            try
            {
                SHA384 lastSha = new SHA384Managed();
                SHA256 firstSha = new SHA256Managed();
                MD5 md5 = System.Security.Cryptography.MD5.Create();
                SHA512 resultSha = new SHA512Managed();

                // Each part is hashed with a different algorithm over windows-1252 bytes. The 48 +
                // 32 + 16 byte digests are joined into 112 bytes, then hashed again with SHA-512
                // into 64 bytes.
                var preLast = lastSha.ComputeHash(Encoding.GetEncoding("windows-1252").GetBytes(lastName));
                var preFirst = firstSha.ComputeHash(Encoding.GetEncoding("windows-1252").GetBytes(firstName));
                var preMD5 = md5.ComputeHash(Encoding.GetEncoding("windows-1252").GetBytes(dateOfBirth));

                var preResult = new byte[preLast.Length + preFirst.Length + preMD5.Length];
                System.Buffer.BlockCopy(preLast, 0, preResult, 0, preLast.Length);
                System.Buffer.BlockCopy(preFirst, 0, preResult, preLast.Length, preFirst.Length);
                System.Buffer.BlockCopy(preMD5, 0, preResult, preLast.Length + preFirst.Length, preMD5.Length);

                byte[] hexString = resultSha.ComputeHash(preResult);
                // Each of the 64 bytes becomes two characters, giving 128 in total. Byte 0 gives
                // "^^". Otherwise the first letter steps up every 26 values and the second cycles
                // through A to Z, with a remainder of 0 mapped to Z. For example, 27 gives "BA"
                // and 255 gives "JU".
                foreach (var byteInString in hexString)
                {
                    var dec = (int)byteInString;
                    if (dec == 0)
                        ClientId += "^^";
                    else
                    {
                        var letter1 = 64 + ((dec - 1) / 26 + 1);
                        var letter2 = dec % 26;
                        letter2 = 64 + (letter2 == 0 ? 26 : letter2);
                        ClientId += (char)(letter1) + "" + (char)(letter2);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null name reaching GetBytes, yields this fixed text
                // instead of an identifier, so every failure returns the same string.
                ClientId = "Error Building ID!";
                Debug.WriteLine("Error creating unique identifier for client: " + ex.Message);
            }

            return ClientId;
        }

        internal static string EncryptClientID(string lastName, string firstName, DateTime dateOfBirth)
        {
            return EncryptClientID(lastName, firstName, StringifyDOB(dateOfBirth));
        }

        internal UserProfile getAdminProfile()
        {

            DataRepository<HIFIS_UserProfiles> l_userRepos = new DataRepository<HIFIS_UserProfiles>(UnitOfWork);
            // Copies only three fields of the profile with UserID 1, and gives null when no such
            // row exists.
            UserProfile user = l_userRepos.Get(null, null, null).Where(item => item.UserID == 1)
                               .Select(item => new UserProfile
                               {
                                   PersonID = item.PersonID,
                                   EmailAddress = item.EmailAddress,
                                   UserName = item.UserName,
                               }).FirstOrDefault();
            return user;
        }

        internal string LogMethodSource { set { logMethodSource = value; } }

        internal new void WCFLog(string logMessage)
        {
            base.WCFLog(logMessage);
        }
    }
}
