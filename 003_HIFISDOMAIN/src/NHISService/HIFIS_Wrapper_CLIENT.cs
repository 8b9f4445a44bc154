namespace HIFIS.DOMAIN.NHISService {
    using NHIS.Models;
    using HIFIS.CONTRACTS.WCFContracts.MessageContracts;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class NHISClient : System.ServiceModel.ClientBase<INHIS>, INHIS {
        
        public NHISClient() {
        }
        
        public NHISClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NHISClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NHISClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NHISClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoteFileInfo HIFIS.DOMAIN.NHISService.INHIS.DownloadFile(DownloadRequest request) {
            return base.Channel.DownloadFile(request);
        }
        
        public long DownloadFile(ref string FileName, out System.IO.Stream FileByteStream) {
            DownloadRequest inValue = new DownloadRequest();
            inValue.FileName = FileName;
            RemoteFileInfo retVal = ((INHIS)(this)).DownloadFile(inValue);
            FileName = retVal.FileName;
            FileByteStream = retVal.FileByteStream;
            return retVal.Length;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoteFileInfo> HIFIS.DOMAIN.NHISService.INHIS.DownloadFileAsync(DownloadRequest request) {
            return base.Channel.DownloadFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoteFileInfo> DownloadFileAsync(string FileName) {
            DownloadRequest inValue = new DownloadRequest();
            inValue.FileName = FileName;
            return ((INHIS)(this)).DownloadFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadFileResponse HIFIS.DOMAIN.NHISService.INHIS.UploadFile(RemoteFileInfo request) {
            return base.Channel.UploadFile(request);
        }
        
        public void UploadFile(string FileName, long Length, System.IO.Stream FileByteStream) {
            RemoteFileInfo inValue = new RemoteFileInfo();
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.FileByteStream = FileByteStream;
            UploadFileResponse retVal = ((INHIS)(this)).UploadFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadFileResponse> HIFIS.DOMAIN.NHISService.INHIS.UploadFileAsync(RemoteFileInfo request) {
            return base.Channel.UploadFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadFileResponse> UploadFileAsync(string FileName, long Length, System.IO.Stream FileByteStream) {
            RemoteFileInfo inValue = new RemoteFileInfo();
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.FileByteStream = FileByteStream;
            return ((INHIS)(this)).UploadFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadExportFileResponse HIFIS.DOMAIN.NHISService.INHIS.UploadExportFile(ExportFileInfo request) {
            return base.Channel.UploadExportFile(request);
        }
        
        public void UploadExportFile(ExportAttempt ExportInfo, string FileName, long Length, System.IO.Stream FileByteStream) {
            ExportFileInfo inValue = new ExportFileInfo();
            inValue.ExportInfo = ExportInfo;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.FileByteStream = FileByteStream;
            UploadExportFileResponse retVal = ((INHIS)(this)).UploadExportFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadExportFileResponse> HIFIS.DOMAIN.NHISService.INHIS.UploadExportFileAsync(ExportFileInfo request) {
            return base.Channel.UploadExportFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadExportFileResponse> UploadExportFileAsync(ExportAttempt ExportInfo, string FileName, long Length, System.IO.Stream FileByteStream) {
            ExportFileInfo inValue = new ExportFileInfo();
            inValue.ExportInfo = ExportInfo;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.FileByteStream = FileByteStream;
            return ((INHIS)(this)).UploadExportFileAsync(inValue);
        }
        
        public void LogExportAttempt(ExportAttempt attempt) {
            base.Channel.LogExportAttempt(attempt);
        }
        
        public System.Threading.Tasks.Task LogExportAttemptAsync(ExportAttempt attempt) {
            return base.Channel.LogExportAttemptAsync(attempt);
        }
        
        public System.Collections.Generic.List<ExportFile> GetExportFileList(string AuthenticationToken) {
            return base.Channel.GetExportFileList(AuthenticationToken);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<ExportFile>> GetExportFileListAsync(string AuthenticationToken) {
            return base.Channel.GetExportFileListAsync(AuthenticationToken);
        }
        
        public bool MarkExportAsComplete(string filename) {
            return base.Channel.MarkExportAsComplete(filename);
        }
        
        public System.Threading.Tasks.Task<bool> MarkExportAsCompleteAsync(string filename) {
            return base.Channel.MarkExportAsCompleteAsync(filename);
        }
        
        public System.Collections.Generic.List<PITMarketQuestion> GetQuestionsList() {
            return base.Channel.GetQuestionsList();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<PITMarketQuestion>> GetQuestionsListAsync() {
            return base.Channel.GetQuestionsListAsync();
        }
        
        public PITMarketQuestion GetQuestionByGUID(System.Guid pGuid) {
            return base.Channel.GetQuestionByGUID(pGuid);
        }
        
        public System.Threading.Tasks.Task<PITMarketQuestion> GetQuestionByGUIDAsync(System.Guid pGuid) {
            return base.Channel.GetQuestionByGUIDAsync(pGuid);
        }
        
        public bool DeleteQuestionByGUID(System.Guid pGuid) {
            return base.Channel.DeleteQuestionByGUID(pGuid);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteQuestionByGUIDAsync(System.Guid pGuid) {
            return base.Channel.DeleteQuestionByGUIDAsync(pGuid);
        }
        
        public bool PutQuestionByGUID(PITMarketQuestion question) {
            return base.Channel.PutQuestionByGUID(question);
        }
        
        public System.Threading.Tasks.Task<bool> PutQuestionByGUIDAsync(PITMarketQuestion question) {
            return base.Channel.PutQuestionByGUIDAsync(question);
        }
        
        public PITEventRegistrationContract UpdatePITEvent(PITEventRegistrationContract updatedEvent) {
            return base.Channel.UpdatePITEvent(updatedEvent);
        }
        
        public System.Threading.Tasks.Task<PITEventRegistrationContract> UpdatePITEventAsync(PITEventRegistrationContract updatedEvent) {
            return base.Channel.UpdatePITEventAsync(updatedEvent);
        }
        
        public PITEventRegistrationContract GetPITEventRegistration(System.Guid guid) {
            return base.Channel.GetPITEventRegistration(guid);
        }
        
        public System.Threading.Tasks.Task<PITEventRegistrationContract> GetPITEventRegistrationAsync(System.Guid guid) {
            return base.Channel.GetPITEventRegistrationAsync(guid);
        }
        
        public System.Collections.Generic.List<PITEventRegistrationContract> GetPITEventRegistrationList(string AuthenticationToken) {
            return base.Channel.GetPITEventRegistrationList(AuthenticationToken);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<PITEventRegistrationContract>> GetPITEventRegistrationListAsync(string AuthenticationToken) {
            return base.Channel.GetPITEventRegistrationListAsync(AuthenticationToken);
        }
        
        public System.Collections.Generic.List<ResourceContract> GetReportsList() {
            return base.Channel.GetReportsList();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<ResourceContract>> GetReportsListAsync() {
            return base.Channel.GetReportsListAsync();
        }
        
        public bool CreateRegistrationHeader(System.Guid guid, int H4RegID, string ServiceProviderName, string instanceKey) {
            return base.Channel.CreateRegistrationHeader(guid, H4RegID, ServiceProviderName, instanceKey);
        }
        
        public System.Threading.Tasks.Task<bool> CreateRegistrationHeaderAsync(System.Guid guid, int H4RegID, string ServiceProviderName, string instanceKey) {
            return base.Channel.CreateRegistrationHeaderAsync(guid, H4RegID, ServiceProviderName, instanceKey);
        }
        
        public bool UpdateRegistration(string source, string serializedModel) {
            return base.Channel.UpdateRegistration(source, serializedModel);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateRegistrationAsync(string source, string serializedModel) {
            return base.Channel.UpdateRegistrationAsync(source, serializedModel);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadDPAFileResponse HIFIS.DOMAIN.NHISService.INHIS.UploadDPAFile(RegistrationFileInfo request) {
            return base.Channel.UploadDPAFile(request);
        }
        
        public void UploadDPAFile(string FileName, string FileType, System.Guid GUID, int H4RegID, long Length, bool isCounterSigned, System.IO.Stream FileByteStream) {
            RegistrationFileInfo inValue = new RegistrationFileInfo();
            inValue.FileName = FileName;
            inValue.FileType = FileType;
            inValue.GUID = GUID;
            inValue.H4RegID = H4RegID;
            inValue.Length = Length;
            inValue.isCounterSigned = isCounterSigned;
            inValue.FileByteStream = FileByteStream;
            UploadDPAFileResponse retVal = ((INHIS)(this)).UploadDPAFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadDPAFileResponse> HIFIS.DOMAIN.NHISService.INHIS.UploadDPAFileAsync(RegistrationFileInfo request) {
            return base.Channel.UploadDPAFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadDPAFileResponse> UploadDPAFileAsync(string FileName, string FileType, System.Guid GUID, int H4RegID, long Length, bool isCounterSigned, System.IO.Stream FileByteStream) {
            RegistrationFileInfo inValue = new RegistrationFileInfo();
            inValue.FileName = FileName;
            inValue.FileType = FileType;
            inValue.GUID = GUID;
            inValue.H4RegID = H4RegID;
            inValue.Length = Length;
            inValue.isCounterSigned = isCounterSigned;
            inValue.FileByteStream = FileByteStream;
            return ((INHIS)(this)).UploadDPAFileAsync(inValue);
        }
        
        public bool SetRegistrationStatus(System.Guid guid, int H4RegID, int status, string source) {
            return base.Channel.SetRegistrationStatus(guid, H4RegID, status, source);
        }
        
        public System.Threading.Tasks.Task<bool> SetRegistrationStatusAsync(System.Guid guid, int H4RegID, int status, string source) {
            return base.Channel.SetRegistrationStatusAsync(guid, H4RegID, status, source);
        }
        
        public bool UpdateSiteInfo(System.Guid guid, string version, string dbVersion, string instanceKey) {
            return base.Channel.UpdateSiteInfo(guid, version, dbVersion, instanceKey);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateSiteInfoAsync(System.Guid guid, string version, string dbVersion, string instanceKey) {
            return base.Channel.UpdateSiteInfoAsync(guid, version, dbVersion, instanceKey);
        }
        
        public RegistrationHeader GetRegistrationHeader(System.Guid guid, int H4RegID) {
            return base.Channel.GetRegistrationHeader(guid, H4RegID);
        }
        
        public System.Threading.Tasks.Task<RegistrationHeader> GetRegistrationHeaderAsync(System.Guid guid, int H4RegID) {
            return base.Channel.GetRegistrationHeaderAsync(guid, H4RegID);
        }
        
        public System.Collections.Generic.List<InstanceInfo> GetInstances(System.Guid GUID, string instanceKey) {
            return base.Channel.GetInstances(GUID, instanceKey);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<InstanceInfo>> GetInstancesAsync(System.Guid GUID, string instanceKey) {
            return base.Channel.GetInstancesAsync(GUID, instanceKey);
        }
        
        public bool EditInstance(System.Guid guid, InstanceInfo wcf) {
            return base.Channel.EditInstance(guid, wcf);
        }
        
        public System.Threading.Tasks.Task<bool> EditInstanceAsync(System.Guid guid, InstanceInfo wcf) {
            return base.Channel.EditInstanceAsync(guid, wcf);
        }
        
        public bool ApproveInstance(System.Guid guid, string instanceKey, int instanceToApproveKey) {
            return base.Channel.ApproveInstance(guid, instanceKey, instanceToApproveKey);
        }
        
        public System.Threading.Tasks.Task<bool> ApproveInstanceAsync(System.Guid guid, string instanceKey, int instanceToApproveKey) {
            return base.Channel.ApproveInstanceAsync(guid, instanceKey, instanceToApproveKey);
        }
        
        public bool DenyInstance(System.Guid guid, string instanceKey, int instanceToApproveKey) {
            return base.Channel.DenyInstance(guid, instanceKey, instanceToApproveKey);
        }
        
        public System.Threading.Tasks.Task<bool> DenyInstanceAsync(System.Guid guid, string instanceKey, int instanceToApproveKey) {
            return base.Channel.DenyInstanceAsync(guid, instanceKey, instanceToApproveKey);
        }
        
        public bool SetInstanceAsProd(System.Guid GUID, string instanceKey) {
            return base.Channel.SetInstanceAsProd(GUID, instanceKey);
        }
        
        public System.Threading.Tasks.Task<bool> SetInstanceAsProdAsync(System.Guid GUID, string instanceKey) {
            return base.Channel.SetInstanceAsProdAsync(GUID, instanceKey);
        }
        
        public bool AuthorizeInstance(System.Guid GUID, string instanceKey) {
            return base.Channel.AuthorizeInstance(GUID, instanceKey);
        }
        
        public System.Threading.Tasks.Task<bool> AuthorizeInstanceAsync(System.Guid GUID, string instanceKey) {
            return base.Channel.AuthorizeInstanceAsync(GUID, instanceKey);
        }
        
        public RegistrationHeader JoinRegistrationRequest(string siteID, string instanceKey, string instanceType) {
            return base.Channel.JoinRegistrationRequest(siteID, instanceKey, instanceType);
        }
        
        public System.Threading.Tasks.Task<RegistrationHeader> JoinRegistrationRequestAsync(string siteID, string instanceKey, string instanceType) {
            return base.Channel.JoinRegistrationRequestAsync(siteID, instanceKey, instanceType);
        }
        
        public string GenerateSecurityToken(System.Guid GUID, int H4RegID, string action) {
            return base.Channel.GenerateSecurityToken(GUID, H4RegID, action);
        }
        
        public System.Threading.Tasks.Task<string> GenerateSecurityTokenAsync(System.Guid GUID, int H4RegID, string action) {
            return base.Channel.GenerateSecurityTokenAsync(GUID, H4RegID, action);
        }
        
        public void ClearSynchAll(string source) {
            base.Channel.ClearSynchAll(source);
        }
        
        public System.Threading.Tasks.Task ClearSynchAllAsync(string source) {
            return base.Channel.ClearSynchAllAsync(source);
        }
        
        public void ClearSynch(System.Guid guid, int H4RegID, string source) {
            base.Channel.ClearSynch(guid, H4RegID, source);
        }
        
        public System.Threading.Tasks.Task ClearSynchAsync(System.Guid guid, int H4RegID, string source) {
            return base.Channel.ClearSynchAsync(guid, H4RegID, source);
        }
    }
}
