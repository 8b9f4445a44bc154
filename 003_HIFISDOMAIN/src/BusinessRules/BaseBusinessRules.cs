/*
 * Gives business-rule classes shared helpers built on one UnitOfWork: each lookup creates a new
 * DataRepository over that same unit of work to read user profiles, labels, clients or settings.
 * Also provides title-casing, a trace logger that appends to a per-day file under the
 * application's log folder, and a reflection dump of object graphs to Debug output. Log lines are
 * tagged with LogServiceSource and logMethodSource, which a subclass sets before calling WCFLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.IO;

using HIFIS.DOMAIN.Classes;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.Interfaces;
using HIFIS.DATA.EntityDataModel;
using System.Net;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal abstract class BaseBusinessRules
    {
        private UnitOfWork _UnitOfWork;
        protected UnitOfWork UnitOfWork { get { return _UnitOfWork; } }
        /// <summary>
        /// Both default to "Unknown" and are joined as "Source.Method" in every Debug and file log
        /// line.
        /// </summary>
        protected string LogServiceSource = "Unknown";
        protected string logMethodSource = "Unknown";

        public BaseBusinessRules(UnitOfWork UnitOfWork)
        {
            // This setting is process-wide, so constructing any subclass switches all later
            // outbound HTTPS connections in the process to TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            _UnitOfWork = UnitOfWork;
            

        }

        protected string GetUpdatingUserName(int? userID)
        {
            IRepository<HIFIS_UserProfiles> UserProfileRepository = new DataRepository<HIFIS_UserProfiles>(this.UnitOfWork);
            HIFIS_UserProfiles userProfile = UserProfileRepository.GetByID(userID);
            // Only the first name is returned, and an empty string when no profile matches.
            return userProfile != null ? userProfile.UserFirstName: "";
        }

        protected string GetLabel(string searchKey, string currentCulture)
        {
            IRepository<HIFIS_Labels> LabelRepository = new DataRepository<HIFIS_Labels>(this.UnitOfWork);
            HIFIS_Labels Label = LabelRepository.Get(f => f.SearchKey.Equals(searchKey)).FirstOrDefault();
            // Any culture other than exactly "en-CA" receives the French name.
            return (currentCulture == "en-CA") ? Label.NameE : Label.NameF;
        }

        protected HIFIS_Clients GetClientByPersonID(int pPersonID)
        {
            IRepository<HIFIS_Clients> _Repository = new DataRepository<HIFIS_Clients>(this.UnitOfWork);
            return _Repository.Get(f => f.PersonID == pPersonID).FirstOrDefault();
        }

        public string GetSiteID()
        {
            DataRepository<HIFIS_Settings> _Repository = new DataRepository<HIFIS_Settings>(this.UnitOfWork);
            HIFIS_Settings setting = _Repository.Get(f => f.SettingKey == "DatabaseSiteID_Key").FirstOrDefault();
            // A missing setting row yields null, not an empty string.
            if (setting != null)
                return setting.SettingValue;
            else
                return null;
        }

        public Guid GetGUID()
        {
            DataRepository<HIFIS_Settings> _Repository = new DataRepository<HIFIS_Settings>(this.UnitOfWork);
            HIFIS_Settings setting = _Repository.Get().FirstOrDefault(getall => getall.SettingKey == "DatabaseGUID_Key");
            // A null or empty value raises an exception, and new Guid then throws FormatException
            // if the text is not in a GUID format.
            if (setting.SettingValue.IsEmptyOrNull())
                throw new Exception("This Site is missing a GUID");

            return new Guid(setting.SettingValue);
        }

        /// <summary>
        /// strParam must be non-empty for Substring(0, 1). The first character is uppercased, the
        /// rest lowercased, and each character after a space, tab, newline or period is uppercased:
        /// "hELLO wORLD.foo" becomes "Hello World.Foo".
        /// </summary>
        protected string TitleCase(string strParam)
        {
            string titleCase = strParam.Substring(0, 1).ToUpper();
            strParam = strParam.Substring(1).ToLower();

            string prevChar = "";
            for (int i = 0; i < strParam.Length; i++)
            {
                // At i = 0 prevChar stays empty, so the second character is never raised even if
                // the first is a space: " ab" becomes " ab".
                if (i > 0)
                {
                    prevChar = strParam.Substring(i - 1, 1);
                }
                if (prevChar.Equals(" ") || prevChar.Equals("\t") || prevChar.Equals("\n") ||
                    prevChar.Equals(".") )
                {
                    titleCase += strParam.Substring(i, 1).ToUpper();
                }
                else
                {
                    titleCase += strParam.Substring(i, 1);
                }
            }
            return titleCase;
        }

        public void WCFLog(string logMessage)
        {
            Debug.WriteLine("WCFLog: " + AppDomain.CurrentDomain.BaseDirectory + ", Source: " + LogServiceSource + "." + logMethodSource + ", Message: " + logMessage);

            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            bool folderExists = Directory.Exists(folder);
            // A creation failure is rethrown with the folder path and the original message, losing
            // the inner exception.
            if (!folderExists)
            {
                try
                {
                    Directory.CreateDirectory(folder);
                }
                catch (Exception ex)
                {
                    throw new Exception(@"The requird folder " + folder + " does not exist and HIFIS was unable " +
                        "to create it for the following reason: " + ex.Message);
                }


            }
            // One file per local day, named yyyy-MM-dd.log, so entries after midnight go to a new
            // file.
            string file = Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd") + ".log");

            // AppendText creates the file if needed, and the using closes it after each line so no
            // handle stays open between calls.
            using (var txtWriter = File.AppendText(file))
            {
                txtWriter.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.FFFF") + " TRACE Log: " + LogServiceSource + "." + logMethodSource + ": " + logMessage);
            }
        }

        public void PrintProperties(object obj, int indent)
        {
            if (obj == null) return;
            string indentString = new string(' ', indent);
            Type objType = obj.GetType();
            // Indexers are excluded because GetValue with null arguments cannot read them.
            PropertyInfo[] properties = objType.GetProperties().Where(p => !p.GetIndexParameters().Any()).ToArray();
            foreach (PropertyInfo property in properties)
            {
                try
                {
                    object propValue = property.GetValue(obj, null);
                    var elems = propValue as System.Collections.IList;
                    // List items are dumped recursively at indent + 3, with no line for the list
                    // property itself.
                    if (elems != null)
                    {
                        foreach (var item in elems)
                        {
                            try
                            {
                                PrintProperties(item, indent + 3);
                            }
                            catch (Exception e)
                            {
                                Debug.WriteLine("{0}{1}: {2}", indentString, property.Name, e.Message);
                            }
                        }
                    }
                    else
                    {
                        // A property whose type is declared in the same assembly as the object's
                        // runtime type is treated as a nested object: its name is printed and it
                        // is dumped at indent + 2; other types print their value directly.
                        if (property.PropertyType.Assembly == objType.Assembly)
                        {
                            Debug.WriteLine("{0}{1}:", indentString, property.Name);
                            PrintProperties(propValue, indent + 2);
                        }
                        else
                        {
                            Debug.WriteLine("{0}{1}: {2}", indentString, property.Name, propValue);
                        }
                    }
                }
                catch (Exception e)
                {
                    Debug.WriteLine("{0}{1}: {2}", indentString, property.Name, e.Message);
                }
            }

        }
    }
}
