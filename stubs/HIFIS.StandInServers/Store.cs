// Stands in for the storage behind the national NHIS service and the central bed-availability service: what HIFIS
// sends them (registrations, instances, site info, export attempts, PiT events and questions, bed counts), kept in
// memory and in state.xml of the data folder; uploaded files lie beside it in files/ and exports/, and the report
// library's files in reports/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using HIFIS.DOMAIN.NHISService;
using NHIS.Models;

namespace HIFIS.StandInServers
{
    /// <summary>A registration (RegistrationHeader) as NHIS keeps it, with the HIFIS instances that share its GUID.</summary>
    [DataContract(Namespace = Store.Namespace)]
    public class Registration
    {
        [DataMember] public Guid GUID;
        [DataMember] public int H4RegID;
        [DataMember] public string ServiceProviderName;
        [DataMember] public string SiteID;
        [DataMember] public int Status;
        [DataMember] public DateTime Created;
        [DataMember] public List<Instance> Instances = new List<Instance>();
        /// <summary>When each source (e.g. "HIFIS") last cleared its synch flag (ClearSynch).</summary>
        [DataMember] public Dictionary<string, DateTime> Synched = new Dictionary<string, DateTime>();
    }

    /// <summary>One HIFIS installation of a registration, known by its instance key.</summary>
    [DataContract(Namespace = Store.Namespace)]
    public class Instance
    {
        [DataMember] public long ID;
        [DataMember] public string Key;
        [DataMember] public string Type;
        [DataMember] public DateTime Date;
        [DataMember] public bool Approved;
        [DataMember] public bool Denied;
        [DataMember] public bool IsProduction;
    }

    /// <summary>The versions a HIFIS installation last reported (UpdateSiteInfo).</summary>
    [DataContract(Namespace = Store.Namespace)]
    public class SiteInfo
    {
        [DataMember] public Guid GUID;
        [DataMember] public string Key;
        [DataMember] public string Version;
        [DataMember] public string DbVersion;
        [DataMember] public DateTime Date;
    }

    /// <summary>An export file received through UploadExportFile, with the attempt it came with.</summary>
    [DataContract(Namespace = Store.Namespace)]
    public class ReceivedExport
    {
        [DataMember] public Guid GUID;
        [DataMember] public ExportFile File;
        [DataMember] public ExportAttempt Attempt;
    }

    /// <summary>An export attempt reported through LogExportAttempt.</summary>
    [DataContract(Namespace = Store.Namespace)]
    public class LoggedAttempt
    {
        [DataMember] public DateTime Received;
        [DataMember] public ExportAttempt Attempt;
    }

    /// <summary>The beds a shelter last published (SetBedAvailability).</summary>
    [DataContract(Namespace = Store.Namespace)]
    public class BedSite
    {
        [DataMember] public string SiteID;
        [DataMember] public string Name;
        [DataMember] public int Beds;
        [DataMember] public DateTime LastUpdated;
    }

    [DataContract(Namespace = Store.Namespace)]
    public class State
    {
        [DataMember] public List<Registration> Registrations = new List<Registration>();
        [DataMember] public List<SiteInfo> SiteInfos = new List<SiteInfo>();
        [DataMember] public List<ReceivedExport> Exports = new List<ReceivedExport>();
        [DataMember] public List<LoggedAttempt> Attempts = new List<LoggedAttempt>();
        [DataMember] public List<PITMarketQuestion> Questions = new List<PITMarketQuestion>();
        [DataMember] public List<PITEventRegistrationContract> PitEvents = new List<PITEventRegistrationContract>();
        [DataMember] public List<BedSite> BedSites = new List<BedSite>();
        [DataMember] public int LastSiteNumber;
        [DataMember] public long LastInstanceID;
        [DataMember] public int LastPitExportNumber;
    }

    /// <summary>The state of both stand-ins behind one lock; every change is written to state.xml.</summary>
    public static class Store
    {
        public const string Namespace = "urn:hifis:standins";
        private static readonly object Gate = new object();
        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(State));
        private static State _state = new State();

        public static string Folder { get; private set; }
        public static string FilesFolder => Path.Combine(Folder, "files");
        public static string ExportsFolder => Path.Combine(Folder, "exports");
        public static string ReportsFolder => Path.Combine(Folder, "reports");
        private static string StateFile => Path.Combine(Folder, "state.xml");

        public static void Open(string folder)
        {
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(FilesFolder);
            Directory.CreateDirectory(ExportsFolder);
            Directory.CreateDirectory(ReportsFolder);
            if (File.Exists(StateFile))
                using (var stream = File.OpenRead(StateFile))
                    _state = (State)Serializer.ReadObject(stream);
        }

        /// <summary>Reads the state under the lock.</summary>
        public static T Read<T>(Func<State, T> read)
        {
            lock (Gate)
                return read(_state);
        }

        /// <summary>Changes the state under the lock and writes it out.</summary>
        public static T Change<T>(Func<State, T> change)
        {
            lock (Gate)
            {
                var result = change(_state);
                var temp = StateFile + ".new";
                using (var stream = File.Create(temp))
                    Serializer.WriteObject(stream, _state);
                if (File.Exists(StateFile))
                    File.Delete(StateFile);
                File.Move(temp, StateFile);
                return result;
            }
        }

        /// <summary>A file name as sent, reduced to its last part so that it stays inside the folder.</summary>
        public static string SafeName(string fileName)
        {
            var name = Path.GetFileName((fileName ?? "").Replace('\\', '/'));
            if (string.IsNullOrWhiteSpace(name) || name == "." || name == "..")
                throw new ArgumentException("A file name is required.");
            return name;
        }

        public static void Log(string format, params object[] args)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + string.Format(format, args));
        }
    }
}
