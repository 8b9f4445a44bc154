namespace HIFIS.DOMAIN.NHISService
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ExportAttempt", Namespace = "http://schemas.datacontract.org/2004/07/NHIS.Services")]
    public partial class ExportAttempt : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private DateTime DateField;

        [OptionalField]
        private System.ServiceModel.ExceptionDetail ErrorField;

        [OptionalField]
        private int ExportTypeField;

        [OptionalField]
        private Guid GUIDField;

        [OptionalField]
        private bool SuccessField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public DateTime Date
        {
            get { return DateField; }
            set
            {
                if (!DateField.Equals(value))
                {
                    DateField = value;
                    RaisePropertyChanged("Date");
                }
            }
        }

        [DataMember]
        public System.ServiceModel.ExceptionDetail Error
        {
            get { return ErrorField; }
            set
            {
                if (!ReferenceEquals(ErrorField, value))
                {
                    ErrorField = value;
                    RaisePropertyChanged("Error");
                }
            }
        }

        [DataMember]
        public int ExportType
        {
            get { return ExportTypeField; }
            set
            {
                if (!ExportTypeField.Equals(value))
                {
                    ExportTypeField = value;
                    RaisePropertyChanged("ExportType");
                }
            }
        }

        [DataMember]
        public Guid GUID
        {
            get { return GUIDField; }
            set
            {
                if (!GUIDField.Equals(value))
                {
                    GUIDField = value;
                    RaisePropertyChanged("GUID");
                }
            }
        }

        [DataMember]
        public bool Success
        {
            get { return SuccessField; }
            set
            {
                if (!SuccessField.Equals(value))
                {
                    SuccessField = value;
                    RaisePropertyChanged("Success");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ExportFile", Namespace = "http://schemas.datacontract.org/2004/07/NHIS.Services")]
    public partial class ExportFile : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private DateTime DateExportedField;

        [OptionalField]
        private string FilenameField;

        [OptionalField]
        private string NameField;

        [OptionalField]
        private string SiteIDField;

        [OptionalField]
        private long SizeField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public DateTime DateExported
        {
            get { return DateExportedField; }
            set
            {
                if (!DateExportedField.Equals(value))
                {
                    DateExportedField = value;
                    RaisePropertyChanged("DateExported");
                }
            }
        }

        [DataMember]
        public string Filename
        {
            get { return FilenameField; }
            set
            {
                if (!ReferenceEquals(FilenameField, value))
                {
                    FilenameField = value;
                    RaisePropertyChanged("Filename");
                }
            }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set
            {
                if (!ReferenceEquals(NameField, value))
                {
                    NameField = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        [DataMember]
        public string SiteID
        {
            get { return SiteIDField; }
            set
            {
                if (!ReferenceEquals(SiteIDField, value))
                {
                    SiteIDField = value;
                    RaisePropertyChanged("SiteID");
                }
            }
        }

        [DataMember]
        public long Size
        {
            get { return SizeField; }
            set
            {
                if (!SizeField.Equals(value))
                {
                    SizeField = value;
                    RaisePropertyChanged("Size");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RegistrationHeader", Namespace = "http://schemas.datacontract.org/2004/07/registration.Models.DataContracts")]
    public partial class RegistrationHeader : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string DPACounterSignedFileTypeField;

        [OptionalField]
        private string DPACounterSignedFilenameField;

        [OptionalField]
        private string DPASignedFileTypeField;

        [OptionalField]
        private string DPASignedFilenameField;

        [OptionalField]
        private string DbVersionField;

        [OptionalField]
        private Guid GUIDField;

        [OptionalField]
        private int H4RegIDField;

        [OptionalField]
        private string ServiceProviderNameField;

        [OptionalField]
        private string SiteIDField;

        [OptionalField]
        private int StatusField;

        [OptionalField]
        private string VersionNoField;

        [OptionalField]
        private string XMLObjectField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public string DPACounterSignedFileType
        {
            get { return DPACounterSignedFileTypeField; }
            set
            {
                if (!ReferenceEquals(DPACounterSignedFileTypeField, value))
                {
                    DPACounterSignedFileTypeField = value;
                    RaisePropertyChanged("DPACounterSignedFileType");
                }
            }
        }

        [DataMember]
        public string DPACounterSignedFilename
        {
            get { return DPACounterSignedFilenameField; }
            set
            {
                if (!ReferenceEquals(DPACounterSignedFilenameField, value))
                {
                    DPACounterSignedFilenameField = value;
                    RaisePropertyChanged("DPACounterSignedFilename");
                }
            }
        }

        [DataMember]
        public string DPASignedFileType
        {
            get { return DPASignedFileTypeField; }
            set
            {
                if (!ReferenceEquals(DPASignedFileTypeField, value))
                {
                    DPASignedFileTypeField = value;
                    RaisePropertyChanged("DPASignedFileType");
                }
            }
        }

        [DataMember]
        public string DPASignedFilename
        {
            get { return DPASignedFilenameField; }
            set
            {
                if (!ReferenceEquals(DPASignedFilenameField, value))
                {
                    DPASignedFilenameField = value;
                    RaisePropertyChanged("DPASignedFilename");
                }
            }
        }

        [DataMember]
        public string DbVersion
        {
            get { return DbVersionField; }
            set
            {
                if (!ReferenceEquals(DbVersionField, value))
                {
                    DbVersionField = value;
                    RaisePropertyChanged("DbVersion");
                }
            }
        }

        [DataMember]
        public Guid GUID
        {
            get { return GUIDField; }
            set
            {
                if (!GUIDField.Equals(value))
                {
                    GUIDField = value;
                    RaisePropertyChanged("GUID");
                }
            }
        }

        [DataMember]
        public int H4RegID
        {
            get { return H4RegIDField; }
            set
            {
                if (!H4RegIDField.Equals(value))
                {
                    H4RegIDField = value;
                    RaisePropertyChanged("H4RegID");
                }
            }
        }

        [DataMember]
        public string ServiceProviderName
        {
            get { return ServiceProviderNameField; }
            set
            {
                if (!ReferenceEquals(ServiceProviderNameField, value))
                {
                    ServiceProviderNameField = value;
                    RaisePropertyChanged("ServiceProviderName");
                }
            }
        }

        [DataMember]
        public string SiteID
        {
            get { return SiteIDField; }
            set
            {
                if (!ReferenceEquals(SiteIDField, value))
                {
                    SiteIDField = value;
                    RaisePropertyChanged("SiteID");
                }
            }
        }

        [DataMember]
        public int Status
        {
            get { return StatusField; }
            set
            {
                if (!StatusField.Equals(value))
                {
                    StatusField = value;
                    RaisePropertyChanged("Status");
                }
            }
        }

        [DataMember]
        public string VersionNo
        {
            get { return VersionNoField; }
            set
            {
                if (!ReferenceEquals(VersionNoField, value))
                {
                    VersionNoField = value;
                    RaisePropertyChanged("VersionNo");
                }
            }
        }

        [DataMember]
        public string XMLObject
        {
            get { return XMLObjectField; }
            set
            {
                if (!ReferenceEquals(XMLObjectField, value))
                {
                    XMLObjectField = value;
                    RaisePropertyChanged("XMLObject");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "InstanceInfo", Namespace = "http://schemas.datacontract.org/2004/07/registration.Models.DataContracts")]
    public partial class InstanceInfo : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private bool ApprovedField;

        [OptionalField]
        private string BackgroundColourField;

        [OptionalField]
        private string BannerTextField;

        [OptionalField]
        private DateTime DateField;

        [OptionalField]
        private bool DeniedField;

        [OptionalField]
        private long IDField;

        [OptionalField]
        private string InstanceTypeField;

        [OptionalField]
        private bool IsMeField;

        [OptionalField]
        private bool IsProductionField;

        [OptionalField]
        private bool ShowBannerField;

        [OptionalField]
        private string TextColourField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public bool Approved
        {
            get { return ApprovedField; }
            set
            {
                if (!ApprovedField.Equals(value))
                {
                    ApprovedField = value;
                    RaisePropertyChanged("Approved");
                }
            }
        }

        [DataMember]
        public string BackgroundColour
        {
            get { return BackgroundColourField; }
            set
            {
                if (!ReferenceEquals(BackgroundColourField, value))
                {
                    BackgroundColourField = value;
                    RaisePropertyChanged("BackgroundColour");
                }
            }
        }

        [DataMember]
        public string BannerText
        {
            get { return BannerTextField; }
            set
            {
                if (!ReferenceEquals(BannerTextField, value))
                {
                    BannerTextField = value;
                    RaisePropertyChanged("BannerText");
                }
            }
        }

        [DataMember]
        public DateTime Date
        {
            get { return DateField; }
            set
            {
                if (!DateField.Equals(value))
                {
                    DateField = value;
                    RaisePropertyChanged("Date");
                }
            }
        }

        [DataMember]
        public bool Denied
        {
            get { return DeniedField; }
            set
            {
                if (!DeniedField.Equals(value))
                {
                    DeniedField = value;
                    RaisePropertyChanged("Denied");
                }
            }
        }

        [DataMember]
        public long ID
        {
            get { return IDField; }
            set
            {
                if (!IDField.Equals(value))
                {
                    IDField = value;
                    RaisePropertyChanged("ID");
                }
            }
        }

        [DataMember]
        public string InstanceType
        {
            get { return InstanceTypeField; }
            set
            {
                if (!ReferenceEquals(InstanceTypeField, value))
                {
                    InstanceTypeField = value;
                    RaisePropertyChanged("InstanceType");
                }
            }
        }

        [DataMember]
        public bool IsMe
        {
            get { return IsMeField; }
            set
            {
                if (!IsMeField.Equals(value))
                {
                    IsMeField = value;
                    RaisePropertyChanged("IsMe");
                }
            }
        }

        [DataMember]
        public bool IsProduction
        {
            get { return IsProductionField; }
            set
            {
                if (!IsProductionField.Equals(value))
                {
                    IsProductionField = value;
                    RaisePropertyChanged("IsProduction");
                }
            }
        }

        [DataMember]
        public bool ShowBanner
        {
            get { return ShowBannerField; }
            set
            {
                if (!ShowBannerField.Equals(value))
                {
                    ShowBannerField = value;
                    RaisePropertyChanged("ShowBanner");
                }
            }
        }

        [DataMember]
        public string TextColour
        {
            get { return TextColourField; }
            set
            {
                if (!ReferenceEquals(TextColourField, value))
                {
                    TextColourField = value;
                    RaisePropertyChanged("TextColour");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.ServiceModel.MessageContract(WrapperName = "ExportFileInfo", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ExportFileInfo
    {
        [System.ServiceModel.MessageHeader(Namespace = "http://tempuri.org/")]
        public ExportAttempt ExportInfo;

        [System.ServiceModel.MessageHeader(Namespace = "http://tempuri.org/")]
        public string FileName;

        [System.ServiceModel.MessageHeader(Namespace = "http://tempuri.org/")]
        public long Length;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.IO.Stream FileByteStream;
    }
}
