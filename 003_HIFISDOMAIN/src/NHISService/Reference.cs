using HIFIS.CONTRACTS.WCFContracts.MessageContracts;
namespace HIFIS.DOMAIN.NHISService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="NHISService.INHIS")]
    public interface INHIS {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/DownloadFile", ReplyAction="http://tempuri.org/INHIS/DownloadFileResponse")]
        RemoteFileInfo DownloadFile(DownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/DownloadFile", ReplyAction="http://tempuri.org/INHIS/DownloadFileResponse")]
        System.Threading.Tasks.Task<RemoteFileInfo> DownloadFileAsync(DownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/UploadFile", ReplyAction="http://tempuri.org/INHIS/UploadFileResponse")]
        UploadFileResponse UploadFile(RemoteFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/UploadFile", ReplyAction="http://tempuri.org/INHIS/UploadFileResponse")]
        System.Threading.Tasks.Task<UploadFileResponse> UploadFileAsync(RemoteFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/UploadExportFile", ReplyAction="http://tempuri.org/INHIS/UploadExportFileResponse")]
        UploadExportFileResponse UploadExportFile(ExportFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/UploadExportFile", ReplyAction="http://tempuri.org/INHIS/UploadExportFileResponse")]
        System.Threading.Tasks.Task<UploadExportFileResponse> UploadExportFileAsync(ExportFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/LogExportAttempt", ReplyAction="http://tempuri.org/INHIS/LogExportAttemptResponse")]
        void LogExportAttempt(ExportAttempt attempt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/LogExportAttempt", ReplyAction="http://tempuri.org/INHIS/LogExportAttemptResponse")]
        System.Threading.Tasks.Task LogExportAttemptAsync(ExportAttempt attempt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetExportFileList", ReplyAction="http://tempuri.org/INHIS/GetExportFileListResponse")]
        System.Collections.Generic.List<ExportFile> GetExportFileList(string AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetExportFileList", ReplyAction="http://tempuri.org/INHIS/GetExportFileListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<ExportFile>> GetExportFileListAsync(string AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/MarkExportAsComplete", ReplyAction="http://tempuri.org/INHIS/MarkExportAsCompleteResponse")]
        bool MarkExportAsComplete(string filename);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/MarkExportAsComplete", ReplyAction="http://tempuri.org/INHIS/MarkExportAsCompleteResponse")]
        System.Threading.Tasks.Task<bool> MarkExportAsCompleteAsync(string filename);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetQuestionsList", ReplyAction="http://tempuri.org/INHIS/GetQuestionsListResponse")]
        System.Collections.Generic.List<NHIS.Models.PITMarketQuestion> GetQuestionsList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetQuestionsList", ReplyAction="http://tempuri.org/INHIS/GetQuestionsListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<NHIS.Models.PITMarketQuestion>> GetQuestionsListAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetQuestionByGUID", ReplyAction="http://tempuri.org/INHIS/GetQuestionByGUIDResponse")]
        NHIS.Models.PITMarketQuestion GetQuestionByGUID(System.Guid pGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetQuestionByGUID", ReplyAction="http://tempuri.org/INHIS/GetQuestionByGUIDResponse")]
        System.Threading.Tasks.Task<NHIS.Models.PITMarketQuestion> GetQuestionByGUIDAsync(System.Guid pGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/DeleteQuestionByGUID", ReplyAction="http://tempuri.org/INHIS/DeleteQuestionByGUIDResponse")]
        bool DeleteQuestionByGUID(System.Guid pGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/DeleteQuestionByGUID", ReplyAction="http://tempuri.org/INHIS/DeleteQuestionByGUIDResponse")]
        System.Threading.Tasks.Task<bool> DeleteQuestionByGUIDAsync(System.Guid pGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/PutQuestionByGUID", ReplyAction="http://tempuri.org/INHIS/PutQuestionByGUIDResponse")]
        bool PutQuestionByGUID(NHIS.Models.PITMarketQuestion question);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/PutQuestionByGUID", ReplyAction="http://tempuri.org/INHIS/PutQuestionByGUIDResponse")]
        System.Threading.Tasks.Task<bool> PutQuestionByGUIDAsync(NHIS.Models.PITMarketQuestion question);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/UpdatePITEvent", ReplyAction="http://tempuri.org/INHIS/UpdatePITEventResponse")]
        NHIS.Models.PITEventRegistrationContract UpdatePITEvent(NHIS.Models.PITEventRegistrationContract updatedEvent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/UpdatePITEvent", ReplyAction="http://tempuri.org/INHIS/UpdatePITEventResponse")]
        System.Threading.Tasks.Task<NHIS.Models.PITEventRegistrationContract> UpdatePITEventAsync(NHIS.Models.PITEventRegistrationContract updatedEvent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetPITEventRegistration", ReplyAction="http://tempuri.org/INHIS/GetPITEventRegistrationResponse")]
        NHIS.Models.PITEventRegistrationContract GetPITEventRegistration(System.Guid guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetPITEventRegistration", ReplyAction="http://tempuri.org/INHIS/GetPITEventRegistrationResponse")]
        System.Threading.Tasks.Task<NHIS.Models.PITEventRegistrationContract> GetPITEventRegistrationAsync(System.Guid guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetPITEventRegistrationList", ReplyAction="http://tempuri.org/INHIS/GetPITEventRegistrationListResponse")]
        System.Collections.Generic.List<NHIS.Models.PITEventRegistrationContract> GetPITEventRegistrationList(string AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetPITEventRegistrationList", ReplyAction="http://tempuri.org/INHIS/GetPITEventRegistrationListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<NHIS.Models.PITEventRegistrationContract>> GetPITEventRegistrationListAsync(string AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetReportsList", ReplyAction="http://tempuri.org/INHIS/GetReportsListResponse")]
        System.Collections.Generic.List<NHIS.Models.ResourceContract> GetReportsList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetReportsList", ReplyAction="http://tempuri.org/INHIS/GetReportsListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<NHIS.Models.ResourceContract>> GetReportsListAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/CreateRegistrationHeader", ReplyAction="http://tempuri.org/INHIS/CreateRegistrationHeaderResponse")]
        bool CreateRegistrationHeader(System.Guid guid, int H4RegID, string ServiceProviderName, string instanceKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/CreateRegistrationHeader", ReplyAction="http://tempuri.org/INHIS/CreateRegistrationHeaderResponse")]
        System.Threading.Tasks.Task<bool> CreateRegistrationHeaderAsync(System.Guid guid, int H4RegID, string ServiceProviderName, string instanceKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/UpdateRegistration", ReplyAction="http://tempuri.org/INHIS/UpdateRegistrationResponse")]
        bool UpdateRegistration(string source, string serializedModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/UpdateRegistration", ReplyAction="http://tempuri.org/INHIS/UpdateRegistrationResponse")]
        System.Threading.Tasks.Task<bool> UpdateRegistrationAsync(string source, string serializedModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/UploadDPAFile", ReplyAction="http://tempuri.org/INHIS/UploadDPAFileResponse")]
        UploadDPAFileResponse UploadDPAFile(RegistrationFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/UploadDPAFile", ReplyAction="http://tempuri.org/INHIS/UploadDPAFileResponse")]
        System.Threading.Tasks.Task<UploadDPAFileResponse> UploadDPAFileAsync(RegistrationFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/SetRegistrationStatus", ReplyAction="http://tempuri.org/INHIS/SetRegistrationStatusResponse")]
        bool SetRegistrationStatus(System.Guid guid, int H4RegID, int status, string source);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/SetRegistrationStatus", ReplyAction="http://tempuri.org/INHIS/SetRegistrationStatusResponse")]
        System.Threading.Tasks.Task<bool> SetRegistrationStatusAsync(System.Guid guid, int H4RegID, int status, string source);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/UpdateSiteInfo", ReplyAction="http://tempuri.org/INHIS/UpdateSiteInfoResponse")]
        bool UpdateSiteInfo(System.Guid guid, string version, string dbVersion, string instanceKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/UpdateSiteInfo", ReplyAction="http://tempuri.org/INHIS/UpdateSiteInfoResponse")]
        System.Threading.Tasks.Task<bool> UpdateSiteInfoAsync(System.Guid guid, string version, string dbVersion, string instanceKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetRegistrationHeader", ReplyAction="http://tempuri.org/INHIS/GetRegistrationHeaderResponse")]
        RegistrationHeader GetRegistrationHeader(System.Guid guid, int H4RegID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetRegistrationHeader", ReplyAction="http://tempuri.org/INHIS/GetRegistrationHeaderResponse")]
        System.Threading.Tasks.Task<RegistrationHeader> GetRegistrationHeaderAsync(System.Guid guid, int H4RegID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetInstances", ReplyAction="http://tempuri.org/INHIS/GetInstancesResponse")]
        System.Collections.Generic.List<InstanceInfo> GetInstances(System.Guid GUID, string instanceKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GetInstances", ReplyAction="http://tempuri.org/INHIS/GetInstancesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<InstanceInfo>> GetInstancesAsync(System.Guid GUID, string instanceKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/EditInstance", ReplyAction="http://tempuri.org/INHIS/EditInstanceResponse")]
        bool EditInstance(System.Guid guid, InstanceInfo wcf);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/EditInstance", ReplyAction="http://tempuri.org/INHIS/EditInstanceResponse")]
        System.Threading.Tasks.Task<bool> EditInstanceAsync(System.Guid guid, InstanceInfo wcf);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/ApproveInstance", ReplyAction="http://tempuri.org/INHIS/ApproveInstanceResponse")]
        bool ApproveInstance(System.Guid guid, string instanceKey, int instanceToApproveKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/ApproveInstance", ReplyAction="http://tempuri.org/INHIS/ApproveInstanceResponse")]
        System.Threading.Tasks.Task<bool> ApproveInstanceAsync(System.Guid guid, string instanceKey, int instanceToApproveKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/DenyInstance", ReplyAction="http://tempuri.org/INHIS/DenyInstanceResponse")]
        bool DenyInstance(System.Guid guid, string instanceKey, int instanceToApproveKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/DenyInstance", ReplyAction="http://tempuri.org/INHIS/DenyInstanceResponse")]
        System.Threading.Tasks.Task<bool> DenyInstanceAsync(System.Guid guid, string instanceKey, int instanceToApproveKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/SetInstanceAsProd", ReplyAction="http://tempuri.org/INHIS/SetInstanceAsProdResponse")]
        bool SetInstanceAsProd(System.Guid GUID, string instanceKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/SetInstanceAsProd", ReplyAction="http://tempuri.org/INHIS/SetInstanceAsProdResponse")]
        System.Threading.Tasks.Task<bool> SetInstanceAsProdAsync(System.Guid GUID, string instanceKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/AuthorizeInstance", ReplyAction="http://tempuri.org/INHIS/AuthorizeInstanceResponse")]
        bool AuthorizeInstance(System.Guid GUID, string instanceKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/AuthorizeInstance", ReplyAction="http://tempuri.org/INHIS/AuthorizeInstanceResponse")]
        System.Threading.Tasks.Task<bool> AuthorizeInstanceAsync(System.Guid GUID, string instanceKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/JoinRegistrationRequest", ReplyAction="http://tempuri.org/INHIS/JoinRegistrationRequestResponse")]
        RegistrationHeader JoinRegistrationRequest(string siteID, string instanceKey, string instanceType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/JoinRegistrationRequest", ReplyAction="http://tempuri.org/INHIS/JoinRegistrationRequestResponse")]
        System.Threading.Tasks.Task<RegistrationHeader> JoinRegistrationRequestAsync(string siteID, string instanceKey, string instanceType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GenerateSecurityToken", ReplyAction="http://tempuri.org/INHIS/GenerateSecurityTokenResponse")]
        string GenerateSecurityToken(System.Guid GUID, int H4RegID, string action);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/GenerateSecurityToken", ReplyAction="http://tempuri.org/INHIS/GenerateSecurityTokenResponse")]
        System.Threading.Tasks.Task<string> GenerateSecurityTokenAsync(System.Guid GUID, int H4RegID, string action);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/ClearSynchAll", ReplyAction="http://tempuri.org/INHIS/ClearSynchAllResponse")]
        void ClearSynchAll(string source);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/ClearSynchAll", ReplyAction="http://tempuri.org/INHIS/ClearSynchAllResponse")]
        System.Threading.Tasks.Task ClearSynchAllAsync(string source);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/ClearSynch", ReplyAction="http://tempuri.org/INHIS/ClearSynchResponse")]
        void ClearSynch(System.Guid guid, int H4RegID, string source);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INHIS/ClearSynch", ReplyAction="http://tempuri.org/INHIS/ClearSynchResponse")]
        System.Threading.Tasks.Task ClearSynchAsync(System.Guid guid, int H4RegID, string source);
    }
}
