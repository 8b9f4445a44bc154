/*
 * Wraps the HIFIS web service SOAP contract in a WCF client, and each public method forwards one
 * service operation over the channel that ClientBase opens. That channel comes from a named
 * endpoint configuration or from an explicit binding and address. Operations whose contract uses
 * wrapped messages get two members: an explicit interface implementation that sends the request
 * message as is, and a public overload that builds the request and its Body from plain arguments.
 * That overload calls the explicit member through the interface and returns the single result
 * field from the response Body. Operations with unwrapped parameters pass their arguments straight
 * to the channel, and the class holds no fields of its own beyond what ClientBase keeps.
 */
namespace HIFIS.DOMAIN.HIFISWebServicesSOAPClient
{
    /// <summary>
    /// Callers work through the plain-argument overloads, while the request and response message
    /// types stay behind the explicit interface members.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HIFISWebServicesSoapClient : System.ServiceModel.ClientBase<HIFISWebServicesSoap>, HIFISWebServicesSoap {
        
        /// <summary>
        /// With no arguments, ClientBase looks up the client endpoint for the HIFISWebServicesSoap
        /// contract in the application configuration, so this constructor depends on that
        /// configuration being present.
        /// </summary>
        public HIFISWebServicesSoapClient() {
        }
        
        /// <summary>
        /// Selects the client endpoint element with this name from configuration and takes its
        /// binding, address and behaviors.
        /// </summary>
        public HIFISWebServicesSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Uses the named configured endpoint, but the given address string replaces the configured
        /// address while the binding still comes from configuration.
        /// </summary>
        public HIFISWebServicesSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HIFISWebServicesSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Skips configuration entirely: the caller supplies both the binding and the endpoint
        /// address.
        /// </summary>
        public HIFISWebServicesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// EditorBrowsable Advanced hides this raw message form from IntelliSense, and the public
        /// ServiceStatus() below wraps it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ServiceStatusResponse HIFISWebServicesSoap.ServiceStatus(ServiceStatusRequest request) {
            return base.Channel.ServiceStatus(request);
        }
        
        /// <summary>
        /// The operation takes no arguments, so an empty body is sent and only the string result is
        /// unwrapped. The cast to the interface is required because explicitly implemented members
        /// can only be called through the interface type.
        /// </summary>
        public string ServiceStatus() {
            ServiceStatusRequest inValue = new ServiceStatusRequest();
            inValue.Body = new ServiceStatusRequestBody();
            ServiceStatusResponse retVal = ((HIFISWebServicesSoap)(this)).ServiceStatus(inValue);
            return retVal.Body.ServiceStatusResult;
        }

        /// <summary>
        /// Unwrapped operation: the ID goes straight to the channel and the Registration comes back
        /// as the service returned it, with no message objects in between.
        /// </summary>
        public Registration getRegistration(int param_RegistrationID) {
            return base.Channel.getRegistration(param_RegistrationID);
        }

        public Registration getRegistrationByGUID(System.Guid param_RegistrationGUID) {
            return base.Channel.getRegistrationByGUID(param_RegistrationGUID);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getRegistrationListResponse HIFISWebServicesSoap.getRegistrationList(getRegistrationListRequest request) {
            return base.Channel.getRegistrationList(request);
        }
        
        /// <summary>
        /// Sends an empty body through the explicit member and returns the Registration array taken
        /// from the response body without further handling.
        /// </summary>
        public Registration[] getRegistrationList() {
            getRegistrationListRequest inValue = new getRegistrationListRequest();
            inValue.Body = new getRegistrationListRequestBody();
            getRegistrationListResponse retVal = ((HIFISWebServicesSoap)(this)).getRegistrationList(inValue);
            return retVal.Body.getRegistrationListResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getUpdatedRegistrationListResponse HIFISWebServicesSoap.getUpdatedRegistrationList(getUpdatedRegistrationListRequest request) {
            return base.Channel.getUpdatedRegistrationList(request);
        }
        
        public Registration[] getUpdatedRegistrationList() {
            getUpdatedRegistrationListRequest inValue = new getUpdatedRegistrationListRequest();
            inValue.Body = new getUpdatedRegistrationListRequestBody();
            getUpdatedRegistrationListResponse retVal = ((HIFISWebServicesSoap)(this)).getUpdatedRegistrationList(inValue);
            return retVal.Body.getUpdatedRegistrationListResult;
        }
        
        public bool clearUpdatedRegistrationList() {
            return base.Channel.clearUpdatedRegistrationList();
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getFilteredRegistrationListResponse HIFISWebServicesSoap.getFilteredRegistrationList(getFilteredRegistrationListRequest request) {
            return base.Channel.getFilteredRegistrationList(request);
        }
        
        /// <summary>
        /// Both filter strings are copied into the body unchanged, nulls included, and any matching
        /// is left to the service. For example, calling it with s and t sends a body holding
        /// param_SearchText = s and param_Status = t and returns the array found in
        /// getFilteredRegistrationListResult.
        /// </summary>
        public Registration[] getFilteredRegistrationList(string param_SearchText, string param_Status) {
            getFilteredRegistrationListRequest inValue = new getFilteredRegistrationListRequest();
            inValue.Body = new getFilteredRegistrationListRequestBody();
            inValue.Body.param_SearchText = param_SearchText;
            inValue.Body.param_Status = param_Status;
            getFilteredRegistrationListResponse retVal = ((HIFISWebServicesSoap)(this)).getFilteredRegistrationList(inValue);
            return retVal.Body.getFilteredRegistrationListResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getRegistrationsResponse HIFISWebServicesSoap.getRegistrations(getRegistrationsRequest request) {
            return base.Channel.getRegistrations(request);
        }
        
        /// <summary>
        /// Example: getRegistrations(42) sets param_RegistrationID to 42 in the body and returns
        /// getRegistrationsResult. Unlike getRegistration, which returns one object unwrapped, this
        /// goes through the wrapped message and yields an array.
        /// </summary>
        public Registration[] getRegistrations(int param_RegistrationID) {
            getRegistrationsRequest inValue = new getRegistrationsRequest();
            inValue.Body = new getRegistrationsRequestBody();
            inValue.Body.param_RegistrationID = param_RegistrationID;
            getRegistrationsResponse retVal = ((HIFISWebServicesSoap)(this)).getRegistrations(inValue);
            return retVal.Body.getRegistrationsResult;
        }
        
        /// <summary>
        /// The whole Registration is serialized and sent, and the bool is the service's answer
        /// passed back without any client-side check.
        /// </summary>
        public bool updateRegistration(Registration Legit) {
            return base.Channel.updateRegistration(Legit);
        }
        
        public bool deleteRegistration(Registration Legit) {
            return base.Channel.deleteRegistration(Legit);
        }
        
        public bool deleteRegistrationByID(int param_RegistrationID) {
            return base.Channel.deleteRegistrationByID(param_RegistrationID);
        }
        
        public bool deleteRegistrationByGUID(System.Guid param_RegistrationGUID) {
            return base.Channel.deleteRegistrationByGUID(param_RegistrationGUID);
        }
        
        public bool deleteRegistrationStatus(RegistrationStatus legsts) {
            return base.Channel.deleteRegistrationStatus(legsts);
        }
        
        public bool deleteRegistrationStatusByID(int param_RegistrationStatusID) {
            return base.Channel.deleteRegistrationStatusByID(param_RegistrationStatusID);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        insertRegistrationResponse HIFISWebServicesSoap.insertRegistration(insertRegistrationRequest request) {
            return base.Channel.insertRegistration(request);
        }
        
        /// <summary>
        /// The body carries the Registration as Legit plus the param_Source string, and the
        /// response bool is unwrapped and returned unchanged.
        /// </summary>
        public bool insertRegistration(Registration Legit, string param_Source) {
            insertRegistrationRequest inValue = new insertRegistrationRequest();
            inValue.Body = new insertRegistrationRequestBody();
            inValue.Body.Legit = Legit;
            inValue.Body.param_Source = param_Source;
            insertRegistrationResponse retVal = ((HIFISWebServicesSoap)(this)).insertRegistration(inValue);
            return retVal.Body.insertRegistrationResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getFileListResponse HIFISWebServicesSoap.getFileList(getFileListRequest request) {
            return base.Channel.getFileList(request);
        }
        
        public File[] getFileList(int param_RegistrationID) {
            getFileListRequest inValue = new getFileListRequest();
            inValue.Body = new getFileListRequestBody();
            inValue.Body.param_RegistrationID = param_RegistrationID;
            getFileListResponse retVal = ((HIFISWebServicesSoap)(this)).getFileList(inValue);
            return retVal.Body.getFileListResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        addFileResponse HIFISWebServicesSoap.addFile(addFileRequest request) {
            return base.Channel.addFile(request);
        }
        
        /// <summary>
        /// The file and the action string travel together in one request body, and the result is
        /// the int read from addFileResult.
        /// </summary>
        public int addFile(File param_File, string param_Action) {
            addFileRequest inValue = new addFileRequest();
            inValue.Body = new addFileRequestBody();
            inValue.Body.param_File = param_File;
            inValue.Body.param_Action = param_Action;
            addFileResponse retVal = ((HIFISWebServicesSoap)(this)).addFile(inValue);
            return retVal.Body.addFileResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getFileResponse HIFISWebServicesSoap.getFile(getFileRequest request) {
            return base.Channel.getFile(request);
        }
        
        /// <summary>
        /// Example: getFile(7) sends a body with param_FileID = 7 and returns the single File held
        /// in getFileResult.
        /// </summary>
        public File getFile(int param_FileID) {
            getFileRequest inValue = new getFileRequest();
            inValue.Body = new getFileRequestBody();
            inValue.Body.param_FileID = param_FileID;
            getFileResponse retVal = ((HIFISWebServicesSoap)(this)).getFile(inValue);
            return retVal.Body.getFileResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getStatusListResponse HIFISWebServicesSoap.getStatusList(getStatusListRequest request) {
            return base.Channel.getStatusList(request);
        }
        
        public RegistrationStatus[] getStatusList(int param_RegistrationID) {
            getStatusListRequest inValue = new getStatusListRequest();
            inValue.Body = new getStatusListRequestBody();
            inValue.Body.param_RegistrationID = param_RegistrationID;
            getStatusListResponse retVal = ((HIFISWebServicesSoap)(this)).getStatusList(inValue);
            return retVal.Body.getStatusListResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllRegistrationStatusByTypeResponse HIFISWebServicesSoap.getAllRegistrationStatusByType(getAllRegistrationStatusByTypeRequest request) {
            return base.Channel.getAllRegistrationStatusByType(request);
        }
        
        /// <summary>
        /// The status type is sent as an int in param_StatusType, and the returned array is
        /// whatever the service placed in getAllRegistrationStatusByTypeResult.
        /// </summary>
        public RegistrationStatus[] getAllRegistrationStatusByType(int param_StatusType) {
            getAllRegistrationStatusByTypeRequest inValue = new getAllRegistrationStatusByTypeRequest();
            inValue.Body = new getAllRegistrationStatusByTypeRequestBody();
            inValue.Body.param_StatusType = param_StatusType;
            getAllRegistrationStatusByTypeResponse retVal = ((HIFISWebServicesSoap)(this)).getAllRegistrationStatusByType(inValue);
            return retVal.Body.getAllRegistrationStatusByTypeResult;
        }
        
        public RegistrationStatus getRegistrationStatus(int param_RegistrationID) {
            return base.Channel.getRegistrationStatus(param_RegistrationID);
        }
        
        public bool updateRegistrationStatus(RegistrationStatus legsts) {
            return base.Channel.updateRegistrationStatus(legsts);
        }
        
        public bool insertRegistrationStatus(RegistrationStatus legsts) {
            return base.Channel.insertRegistrationStatus(legsts);
        }
        
        public bool RegistrationStatusNotification(int param_RegistrationID) {
            return base.Channel.RegistrationStatusNotification(param_RegistrationID);
        }
        
        /// <summary>
        /// adjustRank passes the target rank itself, while adjustRankBy below passes a relative
        /// amount. Both go unwrapped to the channel, and the client does no range checking on
        /// either int.
        /// </summary>
        public bool adjustRank(int param_RegistrationID, int param_NewRank) {
            return base.Channel.adjustRank(param_RegistrationID, param_NewRank);
        }
        
        public bool adjustRankBy(int param_RegistrationID, int param_Adjustment) {
            return base.Channel.adjustRankBy(param_RegistrationID, param_Adjustment);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SendMessageResponse HIFISWebServicesSoap.SendMessage(SendMessageRequest request) {
            return base.Channel.SendMessage(request);
        }
        
        /// <summary>
        /// The Authorization string travels in the SOAP body next to msg rather than in a header,
        /// so it is serialized as part of the same request.
        /// </summary>
        public bool SendMessage(Message msg, string Authorization) {
            SendMessageRequest inValue = new SendMessageRequest();
            inValue.Body = new SendMessageRequestBody();
            inValue.Body.msg = msg;
            inValue.Body.Authorization = Authorization;
            SendMessageResponse retVal = ((HIFISWebServicesSoap)(this)).SendMessage(inValue);
            return retVal.Body.SendMessageResult;
        }
        
        public bool ClearSynch() {
            return base.Channel.ClearSynch();
        }
    }
}
