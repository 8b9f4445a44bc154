namespace HIFIS.DOMAIN.ca.hifis.services {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BedAvailabilitySoap", Namespace="http://services.hifis.ca/services/")]
    public class BedAvailability : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetBedAvailabilityListJSONOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBedAvailabilityListByProvinceJSONOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetBedAvailabilityOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public BedAvailability() {
            this.Url = global::HIFIS.DOMAIN.Properties.Settings.Default.HIFIS_DOMAIN_ca_hifis_services_BedAvailability;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetBedAvailabilityListJSONCompletedEventHandler GetBedAvailabilityListJSONCompleted;
        
        /// <remarks/>
        public event GetBedAvailabilityListByProvinceJSONCompletedEventHandler GetBedAvailabilityListByProvinceJSONCompleted;
        
        /// <remarks/>
        public event SetBedAvailabilityCompletedEventHandler SetBedAvailabilityCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.hifis.ca/services/GetBedAvailabilityListJSON", RequestNamespace="http://services.hifis.ca/services/", ResponseNamespace="http://services.hifis.ca/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBedAvailabilityListJSON(System.Guid param_UserID) {
            object[] results = this.Invoke("GetBedAvailabilityListJSON", new object[] {
                        param_UserID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetBedAvailabilityListJSONAsync(System.Guid param_UserID) {
            this.GetBedAvailabilityListJSONAsync(param_UserID, null);
        }
        
        /// <remarks/>
        public void GetBedAvailabilityListJSONAsync(System.Guid param_UserID, object userState) {
            if ((this.GetBedAvailabilityListJSONOperationCompleted == null)) {
                this.GetBedAvailabilityListJSONOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBedAvailabilityListJSONOperationCompleted);
            }
            this.InvokeAsync("GetBedAvailabilityListJSON", new object[] {
                        param_UserID}, this.GetBedAvailabilityListJSONOperationCompleted, userState);
        }
        
        private void OnGetBedAvailabilityListJSONOperationCompleted(object arg) {
            if ((this.GetBedAvailabilityListJSONCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBedAvailabilityListJSONCompleted(this, new GetBedAvailabilityListJSONCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.hifis.ca/services/GetBedAvailabilityListByProvinceJSON", RequestNamespace="http://services.hifis.ca/services/", ResponseNamespace="http://services.hifis.ca/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBedAvailabilityListByProvinceJSON(string param_ProvinceID) {
            object[] results = this.Invoke("GetBedAvailabilityListByProvinceJSON", new object[] {
                        param_ProvinceID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetBedAvailabilityListByProvinceJSONAsync(string param_ProvinceID) {
            this.GetBedAvailabilityListByProvinceJSONAsync(param_ProvinceID, null);
        }
        
        /// <remarks/>
        public void GetBedAvailabilityListByProvinceJSONAsync(string param_ProvinceID, object userState) {
            if ((this.GetBedAvailabilityListByProvinceJSONOperationCompleted == null)) {
                this.GetBedAvailabilityListByProvinceJSONOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBedAvailabilityListByProvinceJSONOperationCompleted);
            }
            this.InvokeAsync("GetBedAvailabilityListByProvinceJSON", new object[] {
                        param_ProvinceID}, this.GetBedAvailabilityListByProvinceJSONOperationCompleted, userState);
        }
        
        private void OnGetBedAvailabilityListByProvinceJSONOperationCompleted(object arg) {
            if ((this.GetBedAvailabilityListByProvinceJSONCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBedAvailabilityListByProvinceJSONCompleted(this, new GetBedAvailabilityListByProvinceJSONCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.hifis.ca/services/SetBedAvailability", RequestNamespace="http://services.hifis.ca/services/", ResponseNamespace="http://services.hifis.ca/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetBedAvailability(string siteID, string name, int beds, string Authorization) {
            object[] results = this.Invoke("SetBedAvailability", new object[] {
                        siteID,
                        name,
                        beds,
                        Authorization});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetBedAvailabilityAsync(string siteID, string name, int beds, string Authorization) {
            this.SetBedAvailabilityAsync(siteID, name, beds, Authorization, null);
        }
        
        /// <remarks/>
        public void SetBedAvailabilityAsync(string siteID, string name, int beds, string Authorization, object userState) {
            if ((this.SetBedAvailabilityOperationCompleted == null)) {
                this.SetBedAvailabilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetBedAvailabilityOperationCompleted);
            }
            this.InvokeAsync("SetBedAvailability", new object[] {
                        siteID,
                        name,
                        beds,
                        Authorization}, this.SetBedAvailabilityOperationCompleted, userState);
        }
        
        private void OnSetBedAvailabilityOperationCompleted(object arg) {
            if ((this.SetBedAvailabilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetBedAvailabilityCompleted(this, new SetBedAvailabilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
