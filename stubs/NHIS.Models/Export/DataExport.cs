// Stand-in for NHIS.Models.Export: the national data export format that HIFIS's DataExportBusinessRules fills from the EXPORT_* tables and DataExportService serializes (XmlSerializer) into the export file sent to NHIS (the real library is not served).
// Plain classes with public read/write properties and parameterless constructors, so XmlSerializer and (inside HIFIS's DataExportTableViewData) DataContractSerializer carry every value.
// The enum properties travel as their code (TypeValue, BedTypeCode), so a value the enum does not name still reaches the file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Serialization;

namespace NHIS.Models.Export
{
    /// <summary>The root of an export file.</summary>
    public class DataExport
    {
        private static int clientsHashed, totalClientsToBeHashed;

        public DataExport()
        {
            Clients = new List<Client>();
            Organizations = new List<Organization>();
            CustomIndicators = new List<CustomIndicators>();
            BedCountHistorys = new List<BedCountHistory>();
        }

        /// <summary>How many clients HashClients has hashed so far (read while an export runs).</summary>
        public static int GetClientsHashedProgress => Volatile.Read(ref clientsHashed);

        /// <summary>How many clients the running HashClients has to hash.</summary>
        public static int GetTotalClientsToBeHashed => Volatile.Read(ref totalClientsToBeHashed);

        public string SiteID { get; set; }
        public bool IsTestExport { get; set; }

        public List<Client> Clients { get; set; }
        public List<Organization> Organizations { get; set; }
        public List<CustomIndicators> CustomIndicators { get; set; }
        public List<BedCountHistory> BedCountHistorys { get; set; }

        public int OrganizationCount { get; set; }
        public int ClientCount { get; set; }
        public int StayCount { get; set; }
        public int TurnawayCount { get; set; }
        public int IndicatorCount { get; set; }
        public int CustomLookupCount { get; set; }
        public int BedCountHistoryCount { get; set; }

        /// <summary>
        /// Replaces every client's last and first name with a one-way hash (SHA-256, hex) of the name and the date of birth,
        /// so that no name leaves the site while the same person still gets the same values in every export.
        /// </summary>
        public void HashClients()
        {
            List<Client> clients = Clients ?? new List<Client>();
            Volatile.Write(ref totalClientsToBeHashed, clients.Count);
            Volatile.Write(ref clientsHashed, 0);
            using (SHA256 sha = SHA256.Create())
            {
                foreach (Client client in clients)
                {
                    string dob = client.DateOfBirth.HasValue ? client.DateOfBirth.Value.ToString("yyyyMMdd") : "";
                    client.LastName = Hash(sha, "L|" + (client.LastName ?? "").Trim().ToUpperInvariant() + "|" + dob);
                    client.FirstName = Hash(sha, "F|" + (client.FirstName ?? "").Trim().ToUpperInvariant() + "|" + dob);
                    Interlocked.Increment(ref clientsHashed);
                }
            }
        }

        private static string Hash(SHA256 sha, string text) =>
            string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
    }

    public class Client
    {
        public Client()
        {
            Admissions = new List<Admission>();
            Turnaways = new List<Turnaway>();
            Indicators = new List<Indicator>();
        }

        public int ID { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public int? FamilyHeadID { get; set; }
        public int? Gender { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public int? AboriginalIndicator { get; set; }
        public int? CitizenshipStatus { get; set; }
        public int? VeteranIndicator { get; set; }
        public int? CountryOfBirth { get; set; }
        public int? FamilyRoleType { get; set; }
        /// <summary>The anonymous client (ID 1).</summary>
        public bool Anonymous { get; set; }

        public List<Admission> Admissions { get; set; }
        public List<Turnaway> Turnaways { get; set; }
        public List<Indicator> Indicators { get; set; }
    }

    /// <summary>A stay of a client at an organization.</summary>
    public class Admission
    {
        public int? OrganizationID { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? ReasonForService { get; set; }
        public int? ReasonForDischarge { get; set; }
        public int? FamilyHeadClientID { get; set; }
        public int? FamilyRoleID { get; set; }
        public int? AboriginalIndicator { get; set; }
        public int? CitizenshipStatus { get; set; }
    }

    public class Turnaway
    {
        public int? OrganizationID { get; set; }
        public DateTime? Date { get; set; }
        public int? ReasonForTurnaway { get; set; }
        public int? AgeCategory { get; set; }
        public int? Gender { get; set; }
        public bool ObservedAboriginal { get; set; }
        public bool ObservedDisability { get; set; }
    }

    /// <summary>The kind of an indicator or custom lookup; its codes come from the EXPORT_Indicators / EXPORT_CustomLookups rows.</summary>
    public enum IndicatorType
    {
    }

    /// <summary>An indicator of a client (of a Type, with the lookup TypeID) over a period.</summary>
    public class Indicator
    {
        [XmlIgnore, IgnoreDataMember]
        public IndicatorType Type { get; set; }

        [XmlElement("Type")]
        public int TypeValue { get => (int)Type; set => Type = (IndicatorType)value; }

        public int? TypeID { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }

    /// <summary>A site's own lookup value of an indicator type, with the standard value it rolls up to.</summary>
    public class CustomIndicators
    {
        [XmlIgnore, IgnoreDataMember]
        public IndicatorType Type { get; set; }

        [XmlElement("Type")]
        public int TypeValue { get => (int)Type; set => Type = (IndicatorType)value; }

        public int? TypeID { get; set; }
        public int? RollupTypeID { get; set; }
        public string NameEnglish { get; set; }
        public string NameFrench { get; set; }
    }

    /// <summary>The bed type of an organization, as a one-character code.</summary>
    public enum BedType
    {
        UNSPECIFIED = 'U'
    }

    public class Organization
    {
        public int ID { get; set; }
        public string Name { get; set; }

        [XmlIgnore, IgnoreDataMember]
        public BedType BedType { get; set; }

        [XmlElement("BedType")]
        public string BedTypeCode { get => ((char)BedType).ToString(); set => BedType = string.IsNullOrEmpty(value) ? BedType.UNSPECIFIED : (BedType)value[0]; }

        public int? ProviderType { get; set; }
        public int? ServiceOfferedType { get; set; }
        public string CityName { get; set; }
        public int? RegularBedCount { get; set; }
        public int? OverflowBedCount { get; set; }

        /// <summary>Regular and overflow beds together.</summary>
        public int BedCount => (RegularBedCount ?? 0) + (OverflowBedCount ?? 0);
    }

    /// <summary>A change of an organization's bed count.</summary>
    public class BedCountHistory
    {
        public int? ServiceProviderID { get; set; }
        public string ServiceProviderName { get; set; }
        public int? BedCount { get; set; }
        public bool Overflow { get; set; }
        public DateTime? DateTimeModified { get; set; }
        public string Active { get; set; }
    }
}
