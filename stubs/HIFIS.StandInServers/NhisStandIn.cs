// Stands in for the national NHIS service (HIFIS.DOMAIN.NHISService.INHIS, called through NHISClient): registration
// headers, instances, site info, instance authorization, security tokens, export and file uploads, export attempts,
// PiT events and questions, all answered from what HIFIS sent it (see Store), and the report library, read from the
// report files put in the data folder's reports/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using HIFIS.CONTRACTS.WCFContracts.MessageContracts;
using HIFIS.DOMAIN.NHISService;
using HIFIS.ENUMS.CommonClasses;
using NHIS.Models;

namespace HIFIS.StandInServers
{
    /// <summary>
    /// Answers the NHIS contract from the shared Store. Registrations, their instances, site info,
    /// received exports, export attempts, PiT events and market questions are all read through
    /// Store.Read and changed through Store.Change. Export and uploaded files are written under the
    /// exports and files folders. The report library is rebuilt from the files in the reports
    /// folder on each call, so a report file added there shows up in the next listing. A single
    /// instance serves concurrent calls, so every piece of state goes through Store rather than
    /// through fields of the class. Where the NHIS service does its own processing, this one keeps
    /// and returns what HIFIS sends it.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple,
        IncludeExceptionDetailInFaults = true)]
    public class NhisStandIn : INHIS
    {
        #region Registration and instances

        /// <summary>
        /// Keeps a new registration (RegistrationService.Insert): the site's GUID, HIFIS's registration ID and name,
        /// and the calling instance as its first, approved instance. NHIS gives it a site ID; it awaits NHIS's
        /// approval (Pending_Registration_Approval). The same call again is answered true; a GUID already
        /// registered otherwise, false.
        /// </summary>
        public bool CreateRegistrationHeader(Guid guid, int H4RegID, string ServiceProviderName, string instanceKey)
        {
            if (guid == Guid.Empty || string.IsNullOrEmpty(instanceKey))
                return false;
            return Store.Change(s =>
            {
                var existing = s.Registrations.FirstOrDefault(r => r.GUID == guid);
                if (existing != null)
                    return existing.H4RegID == H4RegID && existing.Instances.Any(i => i.Key == instanceKey);
                s.Registrations.Add(new Registration
                {
                    GUID = guid,
                    H4RegID = H4RegID,
                    ServiceProviderName = ServiceProviderName,
                    SiteID = "H4S" + (++s.LastSiteNumber).ToString("D5"),
                    Status = (int)RegistrationStatusTypes.Pending_Registration_Approval,
                    Created = DateTime.Now,
                    Instances = { new Instance { ID = ++s.LastInstanceID, Key = instanceKey, Type = "Primary", Date = DateTime.Now, Approved = true } }
                });
                Store.Log("NHIS: registration {0} ({1}, H4RegID {2}) created", guid, ServiceProviderName, H4RegID);
                return true;
            });
        }

        public RegistrationHeader GetRegistrationHeader(Guid guid, int H4RegID)
        {
            return Store.Read(s =>
            {
                var reg = s.Registrations.FirstOrDefault(r => r.GUID == guid && r.H4RegID == H4RegID);
                return reg == null ? null : ToHeader(s, reg);
            });
        }

        /// <summary>
        /// Another installation asks to join the registration of a site ID: it becomes an instance of it, not approved
        /// until the registration's owner approves it.
        /// </summary>
        public RegistrationHeader JoinRegistrationRequest(string siteID, string instanceKey, string instanceType)
        {
            if (string.IsNullOrEmpty(instanceKey))
                throw new FaultException("An instance key is required.");
            return Store.Change(s =>
            {
                var reg = s.Registrations.FirstOrDefault(r => string.Equals(r.SiteID, siteID, StringComparison.OrdinalIgnoreCase));
                if (reg == null)
                    throw new FaultException("No registration has the site ID '" + siteID + "'.");
                if (!reg.Instances.Any(i => i.Key == instanceKey))
                {
                    reg.Instances.Add(new Instance { ID = ++s.LastInstanceID, Key = instanceKey, Type = instanceType, Date = DateTime.Now });
                    Store.Log("NHIS: instance ({0}) asks to join site {1}", instanceType, reg.SiteID);
                }
                return ToHeader(s, reg);
            });
        }

        /// <summary>The instances of a registration, for one of its own instances only (null otherwise).</summary>
        public List<InstanceInfo> GetInstances(Guid GUID, string instanceKey)
        {
            return Store.Read(s =>
            {
                var reg = s.Registrations.FirstOrDefault(r => r.GUID == GUID);
                if (reg == null || !reg.Instances.Any(i => i.Key == instanceKey))
                    return null;
                return reg.Instances.Select(i => new InstanceInfo
                {
                    ID = i.ID,
                    InstanceType = i.Type,
                    Date = i.Date,
                    Approved = i.Approved,
                    Denied = i.Denied,
                    IsProduction = i.IsProduction,
                    IsMe = i.Key == instanceKey
                }).ToList();
            });
        }

        /// <summary>Keeps the versions an installation reports (every installation, registered or not).</summary>
        public bool UpdateSiteInfo(Guid guid, string version, string dbVersion, string instanceKey)
        {
            if (guid == Guid.Empty)
                return false;
            return Store.Change(s =>
            {
                var info = s.SiteInfos.FirstOrDefault(i => i.GUID == guid && i.Key == instanceKey);
                if (info == null)
                    s.SiteInfos.Add(info = new SiteInfo { GUID = guid, Key = instanceKey });
                info.Version = version;
                info.DbVersion = dbVersion;
                info.Date = DateTime.Now;
                return true;
            });
        }

        /// <summary>True only for an approved, not denied instance of a registration: its GUID and instance key.</summary>
        public bool AuthorizeInstance(Guid GUID, string instanceKey)
        {
            return Store.Read(s => FindInstance(s, GUID, instanceKey) is Instance i && i.Approved && !i.Denied);
        }

        /// <summary>Makes an approved instance its registration's production instance.</summary>
        public bool SetInstanceAsProd(Guid GUID, string instanceKey)
        {
            return Store.Change(s =>
            {
                var instance = FindInstance(s, GUID, instanceKey);
                if (instance == null || !instance.Approved || instance.Denied)
                    return false;
                foreach (var other in s.Registrations.First(r => r.GUID == GUID).Instances)
                    other.IsProduction = other == instance;
                return true;
            });
        }

        /// <summary>
        /// A token for the NHIS registration site, DES-encrypted with the key HIFIS decrypts it with
        /// (RegistrationBusinessRules.PrepareHandShakeWithNHIS).
        /// </summary>
        public string GenerateSecurityToken(Guid GUID, int H4RegID, string action)
        {
            var reg = Store.Read(s => s.Registrations.FirstOrDefault(r => r.GUID == GUID && r.H4RegID == H4RegID));
            if (reg == null)
                throw new FaultException("No registration " + GUID + " / " + H4RegID + ".");
            var token = string.Format("{0:N}|{1}|{2}|{3:yyyyMMddHHmmss}|{4:N}", GUID, H4RegID, action, DateTime.UtcNow, Guid.NewGuid());
            byte[] key = { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] iv = { 8, 7, 6, 5, 4, 3, 2, 1 };
            using (var des = DES.Create())
            using (var encryptor = des.CreateEncryptor(key, iv))
            {
                var bytes = Encoding.Unicode.GetBytes(token);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        /// <summary>Notes that a source (HIFIS) has taken the registration's changes.</summary>
        public void ClearSynch(Guid guid, int H4RegID, string source)
        {
            Store.Change(s =>
            {
                var reg = s.Registrations.FirstOrDefault(r => r.GUID == guid && r.H4RegID == H4RegID);
                if (reg != null)
                    reg.Synched[source ?? ""] = DateTime.Now;
                return reg != null;
            });
        }

        private static Instance FindInstance(State s, Guid guid, string instanceKey)
        {
            return s.Registrations.Where(r => r.GUID == guid).SelectMany(r => r.Instances).FirstOrDefault(i => i.Key == instanceKey);
        }

        private static RegistrationHeader ToHeader(State s, Registration reg)
        {
            var info = s.SiteInfos.Where(i => i.GUID == reg.GUID).OrderByDescending(i => i.Date).FirstOrDefault();
            return new RegistrationHeader
            {
                GUID = reg.GUID,
                H4RegID = reg.H4RegID,
                ServiceProviderName = reg.ServiceProviderName,
                SiteID = reg.SiteID,
                Status = reg.Status,
                VersionNo = info?.Version,
                DbVersion = info?.DbVersion
            };
        }

        #endregion

        #region Exports and files

        /// <summary>Keeps an export file (DataExportService.SendExport) in exports/ and lists it with its site.</summary>
        public UploadExportFileResponse UploadExportFile(ExportFileInfo request)
        {
            var name = Store.SafeName(request.FileName);
            var size = Save(request.FileByteStream, Path.Combine(Store.ExportsFolder, name));
            var guid = request.ExportInfo?.GUID ?? Guid.Empty;
            Store.Change(s =>
            {
                var reg = s.Registrations.FirstOrDefault(r => r.GUID == guid);
                s.Exports.RemoveAll(e => e.File.Filename == name);
                s.Exports.Add(new ReceivedExport
                {
                    GUID = guid,
                    Attempt = request.ExportInfo,
                    File = new ExportFile { Filename = name, Name = reg?.ServiceProviderName, SiteID = reg?.SiteID, Size = size, DateExported = DateTime.Now }
                });
                return true;
            });
            Store.Log("NHIS: export {0} ({1} bytes) received from {2}", name, size, guid);
            return new UploadExportFileResponse();
        }

        /// <summary>
        /// The export files received: all of them for an empty token, those of one registration for its GUID or site ID.
        /// </summary>
        public List<ExportFile> GetExportFileList(string AuthenticationToken)
        {
            return Store.Read(s =>
            {
                IEnumerable<ReceivedExport> exports = s.Exports;
                if (!string.IsNullOrEmpty(AuthenticationToken))
                {
                    Guid guid;
                    var reg = Guid.TryParse(AuthenticationToken, out guid)
                        ? s.Registrations.FirstOrDefault(r => r.GUID == guid)
                        : s.Registrations.FirstOrDefault(r => string.Equals(r.SiteID, AuthenticationToken, StringComparison.OrdinalIgnoreCase));
                    exports = reg == null ? Enumerable.Empty<ReceivedExport>() : exports.Where(e => e.GUID == reg.GUID);
                }
                return exports.OrderBy(e => e.File.DateExported).Select(e => e.File).ToList();
            });
        }

        /// <summary>Keeps an export attempt that failed before its upload.</summary>
        public void LogExportAttempt(ExportAttempt attempt)
        {
            Store.Change(s =>
            {
                s.Attempts.Add(new LoggedAttempt { Received = DateTime.Now, Attempt = attempt });
                return true;
            });
            Store.Log("NHIS: export attempt logged for {0}: {1}", attempt?.GUID, attempt?.Success == true ? "success" : attempt?.Error?.Message ?? "failed");
        }

        /// <summary>Keeps a file (the PiT HPS export) in files/.</summary>
        public UploadFileResponse UploadFile(RemoteFileInfo request)
        {
            var name = Store.SafeName(request.FileName);
            var size = Save(request.FileByteStream, Path.Combine(Store.FilesFolder, name));
            Store.Log("NHIS: file {0} ({1} bytes) received", name, size);
            return new UploadFileResponse();
        }

        /// <summary>
        /// A report's body by the name ReportsBusinessRules asks for ("&lt;GUID&gt;_&lt;DB version&gt;&lt;version&gt;.rpt"), else a file
        /// of files/ (uploaded, or put there: the PiT template).
        /// </summary>
        public RemoteFileInfo DownloadFile(DownloadRequest request)
        {
            var name = Store.SafeName(request.FileName);
            var path = ReportFiles().Where(f => f.Report.GUID + "_" + f.Report.DBVersion + f.Report.VersionNumber + ".rpt" == name)
                .Select(f => f.Path).FirstOrDefault() ?? Path.Combine(Store.FilesFolder, name);
            if (!File.Exists(path))
                throw new FaultException("No file '" + name + "'.");
            var bytes = File.ReadAllBytes(path);
            return new RemoteFileInfo { FileName = name, Length = bytes.Length, FileByteStream = new MemoryStream(bytes) };
        }

        private static long Save(Stream source, string path)
        {
            if (source == null)
                throw new FaultException("The file's bytes are missing.");
            using (var target = File.Create(path))
            {
                source.CopyTo(target);
                return target.Length;
            }
        }

        #endregion

        #region PiT events, questions, reports

        /// <summary>Keeps a PiT event (PitBusinessRules); one without an export ID gets one.</summary>
        public PITEventRegistrationContract UpdatePITEvent(PITEventRegistrationContract updatedEvent)
        {
            if (updatedEvent == null || updatedEvent.Guid == Guid.Empty)
                throw new FaultException("A PiT event with a GUID is required.");
            return Store.Change(s =>
            {
                var stored = s.PitEvents.FirstOrDefault(e => e.Guid == updatedEvent.Guid);
                if (string.IsNullOrEmpty(updatedEvent.ExportID))
                    updatedEvent.ExportID = stored != null && !string.IsNullOrEmpty(stored.ExportID)
                        ? stored.ExportID
                        : "PIT" + (++s.LastPitExportNumber).ToString("D5");
                s.PitEvents.Remove(stored);
                s.PitEvents.Add(updatedEvent);
                Store.Log("NHIS: PiT event {0} ({1}) kept, export ID {2}", updatedEvent.Guid, updatedEvent.Name, updatedEvent.ExportID);
                return updatedEvent;
            });
        }

        public PITEventRegistrationContract GetPITEventRegistration(Guid guid)
        {
            return Store.Read(s => s.PitEvents.FirstOrDefault(e => e.Guid == guid));
        }

        public List<PITEventRegistrationContract> GetPITEventRegistrationList(string AuthenticationToken)
        {
            return Store.Read(s => s.PitEvents.ToList());
        }

        public List<PITMarketQuestion> GetQuestionsList()
        {
            return Store.Read(s => s.Questions.ToList());
        }

        public PITMarketQuestion GetQuestionByGUID(Guid pGuid)
        {
            return Store.Read(s => s.Questions.FirstOrDefault(q => q.Guid == pGuid));
        }

        public bool DeleteQuestionByGUID(Guid pGuid)
        {
            return Store.Change(s => s.Questions.RemoveAll(q => q.Guid == pGuid) > 0);
        }

        /// <summary>Puts a question on the market (the only way questions get there).</summary>
        public bool PutQuestionByGUID(PITMarketQuestion question)
        {
            if (question == null || question.Guid == Guid.Empty)
                return false;
            return Store.Change(s =>
            {
                s.Questions.RemoveAll(q => q.Guid == question.Guid);
                s.Questions.Add(question);
                return true;
            });
        }

        /// <summary>
        /// The report library: the files of reports/ named "&lt;report name&gt; &lt;DB version&gt;.&lt;version&gt;.rpt", one HIFIS report
        /// (stratum 1) a name, whose GUID follows from the name, with each file as one of its active versions.
        /// </summary>
        public List<ResourceContract> GetReportsList()
        {
            var resources = new List<ResourceContract>();
            foreach (var group in ReportFiles().GroupBy(f => f.Name).OrderBy(g => g.Key))
            {
                var resource = new ResourceContract { ID = resources.Count + 1, Number = resources.Count + 1, Name = group.Key, Description = group.Key,
                    ForcedUpdateYN = "N", Stratum = 1, ResourceType = "R", CreatedDate = group.Min(f => f.Report.CreatedDate) };
                foreach (var file in group)
                {
                    file.Report.ResourceID = resource.ID;
                    file.Report.ReportID = resource.ID * 1000 + resource.Reports.Count + 1;
                    resource.Reports.Add(file.Report);
                }
                resources.Add(resource);
            }
            return resources;
        }

        private static readonly Regex ReportFileName = new Regex(@"^(?<name>.+) (?<db>\d+)\.(?<version>\d+)\.rpt$", RegexOptions.IgnoreCase);

        private static IEnumerable<(string Name, string Path, ReportContract Report)> ReportFiles()
        {
            foreach (var path in Directory.GetFiles(Store.ReportsFolder))
            {
                var match = ReportFileName.Match(Path.GetFileName(path));
                if (!match.Success)
                    continue;
                var name = match.Groups["name"].Value;
                yield return (name, path, new ReportContract
                {
                    GUID = new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(name))),
                    DBVersion = int.Parse(match.Groups["db"].Value),
                    VersionNumber = int.Parse(match.Groups["version"].Value),
                    ReleaseNotes = "Version " + match.Groups["db"].Value + "." + match.Groups["version"].Value,
                    ActiveYN = "Y",
                    CreatedDate = File.GetLastWriteTime(path)
                });
            }
        }

        #endregion

        #region Not called by HIFIS

        /// <summary>
        /// The NHIS service carries out these operations of its contract. Here each one throws
        /// NotSupportedException, so a call to any of them reaches the caller as a fault.
        /// </summary>
        public bool MarkExportAsComplete(string filename) => throw new NotSupportedException();
        public bool UpdateRegistration(string source, string serializedModel) => throw new NotSupportedException();
        public UploadDPAFileResponse UploadDPAFile(RegistrationFileInfo request) => throw new NotSupportedException();
        public bool SetRegistrationStatus(Guid guid, int H4RegID, int status, string source) => throw new NotSupportedException();
        public bool EditInstance(Guid guid, InstanceInfo wcf) => throw new NotSupportedException();
        public bool ApproveInstance(Guid guid, string instanceKey, int instanceToApproveKey) => throw new NotSupportedException();
        public bool DenyInstance(Guid guid, string instanceKey, int instanceToApproveKey) => throw new NotSupportedException();
        public void ClearSynchAll(string source) => throw new NotSupportedException();

        #endregion

        #region Task-based forms of the same operations (the contract declares both)

        public Task<RemoteFileInfo> DownloadFileAsync(DownloadRequest request) => Task.FromResult(DownloadFile(request));
        public Task<UploadFileResponse> UploadFileAsync(RemoteFileInfo request) => Task.FromResult(UploadFile(request));
        public Task<UploadExportFileResponse> UploadExportFileAsync(ExportFileInfo request) => Task.FromResult(UploadExportFile(request));
        public Task LogExportAttemptAsync(ExportAttempt attempt) { LogExportAttempt(attempt); return Task.CompletedTask; }
        public Task<List<ExportFile>> GetExportFileListAsync(string AuthenticationToken) => Task.FromResult(GetExportFileList(AuthenticationToken));
        public Task<bool> MarkExportAsCompleteAsync(string filename) => Task.FromResult(MarkExportAsComplete(filename));
        public Task<List<PITMarketQuestion>> GetQuestionsListAsync() => Task.FromResult(GetQuestionsList());
        public Task<PITMarketQuestion> GetQuestionByGUIDAsync(Guid pGuid) => Task.FromResult(GetQuestionByGUID(pGuid));
        public Task<bool> DeleteQuestionByGUIDAsync(Guid pGuid) => Task.FromResult(DeleteQuestionByGUID(pGuid));
        public Task<bool> PutQuestionByGUIDAsync(PITMarketQuestion question) => Task.FromResult(PutQuestionByGUID(question));
        public Task<PITEventRegistrationContract> UpdatePITEventAsync(PITEventRegistrationContract updatedEvent) => Task.FromResult(UpdatePITEvent(updatedEvent));
        public Task<PITEventRegistrationContract> GetPITEventRegistrationAsync(Guid guid) => Task.FromResult(GetPITEventRegistration(guid));
        public Task<List<PITEventRegistrationContract>> GetPITEventRegistrationListAsync(string AuthenticationToken) => Task.FromResult(GetPITEventRegistrationList(AuthenticationToken));
        public Task<List<ResourceContract>> GetReportsListAsync() => Task.FromResult(GetReportsList());
        public Task<bool> CreateRegistrationHeaderAsync(Guid guid, int H4RegID, string ServiceProviderName, string instanceKey) => Task.FromResult(CreateRegistrationHeader(guid, H4RegID, ServiceProviderName, instanceKey));
        public Task<bool> UpdateRegistrationAsync(string source, string serializedModel) => Task.FromResult(UpdateRegistration(source, serializedModel));
        public Task<UploadDPAFileResponse> UploadDPAFileAsync(RegistrationFileInfo request) => Task.FromResult(UploadDPAFile(request));
        public Task<bool> SetRegistrationStatusAsync(Guid guid, int H4RegID, int status, string source) => Task.FromResult(SetRegistrationStatus(guid, H4RegID, status, source));
        public Task<bool> UpdateSiteInfoAsync(Guid guid, string version, string dbVersion, string instanceKey) => Task.FromResult(UpdateSiteInfo(guid, version, dbVersion, instanceKey));
        public Task<RegistrationHeader> GetRegistrationHeaderAsync(Guid guid, int H4RegID) => Task.FromResult(GetRegistrationHeader(guid, H4RegID));
        public Task<List<InstanceInfo>> GetInstancesAsync(Guid GUID, string instanceKey) => Task.FromResult(GetInstances(GUID, instanceKey));
        public Task<bool> EditInstanceAsync(Guid guid, InstanceInfo wcf) => Task.FromResult(EditInstance(guid, wcf));
        public Task<bool> ApproveInstanceAsync(Guid guid, string instanceKey, int instanceToApproveKey) => Task.FromResult(ApproveInstance(guid, instanceKey, instanceToApproveKey));
        public Task<bool> DenyInstanceAsync(Guid guid, string instanceKey, int instanceToApproveKey) => Task.FromResult(DenyInstance(guid, instanceKey, instanceToApproveKey));
        public Task<bool> SetInstanceAsProdAsync(Guid GUID, string instanceKey) => Task.FromResult(SetInstanceAsProd(GUID, instanceKey));
        public Task<bool> AuthorizeInstanceAsync(Guid GUID, string instanceKey) => Task.FromResult(AuthorizeInstance(GUID, instanceKey));
        public Task<RegistrationHeader> JoinRegistrationRequestAsync(string siteID, string instanceKey, string instanceType) => Task.FromResult(JoinRegistrationRequest(siteID, instanceKey, instanceType));
        public Task<string> GenerateSecurityTokenAsync(Guid GUID, int H4RegID, string action) => Task.FromResult(GenerateSecurityToken(GUID, H4RegID, action));
        public Task ClearSynchAllAsync(string source) { ClearSynchAll(source); return Task.CompletedTask; }
        public Task ClearSynchAsync(Guid guid, int H4RegID, string source) { ClearSynch(guid, H4RegID, source); return Task.CompletedTask; }

        #endregion
    }
}
