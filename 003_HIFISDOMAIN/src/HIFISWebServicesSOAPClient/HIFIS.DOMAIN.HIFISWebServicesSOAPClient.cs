namespace HIFIS.DOMAIN.HIFISWebServicesSOAPClient {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Registration", Namespace="http://www.hifis.ca/HIFIS/")]
    public class Registration : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fname1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lname1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fname2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lname2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lng1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lng2Field;
        
        private int idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string statusField;
        
        private int fk_lksptypField;
        
        private int fk_lkspcltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string siteidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pre38idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string primspnameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string umbrellaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string guidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string passwordField;
        
        private bool servegmField;
        
        private bool servegfField;
        
        private bool servegoField;
        
        private int bedcntField;
        
        private int fk_lkcntryField;
        
        private int fk_lkprostField;
        
        private int fk_cityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string placenameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string address1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string address2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string postalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string websiteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string firstname1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lastname1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string phone11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string phone12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ext1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mobile1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fax1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string email1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string language1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string firstname2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lastname2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string phone21Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string phone22Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ext2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mobile2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fax2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string email2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string language2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sigfname1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string siglname1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sigtitle1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sigfname2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string siglname2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sigtitle2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sigfname3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string siglname3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sigtitle3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string notesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cversionField;
        
        private int fk_lkdatasField;
        
        private int fk_lkdatadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string comdata1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string comdata2Field;
        
        private bool dsverifiedField;
        
        private int fk_usercField;
        
        private System.DateTime dtcreatedField;
        
        private int fk_usermField;
        
        private System.DateTime dtmodifField;
        
        private int synchstatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string synchsourceField;
        
        private System.DateTime synchdatetimeField;
        
        private int fk_lkexpmtField;
        
        private int fk_lkpriorField;
        
        private int rankField;
        
        private int ticketidField;
        
        private bool dsresolvedField;
        
        private System.Nullable<int> designatedCommunityIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Lookup countryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Lookup destinationDatabaseTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Lookup sourceDatabaseTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Lookup exportMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Lookup priorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Lookup provinceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Lookup clientTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Lookup serviceProviderTypeField;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string fname1 {
            get {
                return this.fname1Field;
            }
            set {
                if ((object.ReferenceEquals(this.fname1Field, value) != true)) {
                    this.fname1Field = value;
                    this.RaisePropertyChanged("fname1");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string lname1 {
            get {
                return this.lname1Field;
            }
            set {
                if ((object.ReferenceEquals(this.lname1Field, value) != true)) {
                    this.lname1Field = value;
                    this.RaisePropertyChanged("lname1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string fname2 {
            get {
                return this.fname2Field;
            }
            set {
                if ((object.ReferenceEquals(this.fname2Field, value) != true)) {
                    this.fname2Field = value;
                    this.RaisePropertyChanged("fname2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string lname2 {
            get {
                return this.lname2Field;
            }
            set {
                if ((object.ReferenceEquals(this.lname2Field, value) != true)) {
                    this.lname2Field = value;
                    this.RaisePropertyChanged("lname2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string lng1 {
            get {
                return this.lng1Field;
            }
            set {
                if ((object.ReferenceEquals(this.lng1Field, value) != true)) {
                    this.lng1Field = value;
                    this.RaisePropertyChanged("lng1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string lng2 {
            get {
                return this.lng2Field;
            }
            set {
                if ((object.ReferenceEquals(this.lng2Field, value) != true)) {
                    this.lng2Field = value;
                    this.RaisePropertyChanged("lng2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField.Equals(value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                if ((object.ReferenceEquals(this.statusField, value) != true)) {
                    this.statusField = value;
                    this.RaisePropertyChanged("status");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public int fk_lksptyp {
            get {
                return this.fk_lksptypField;
            }
            set {
                if ((this.fk_lksptypField.Equals(value) != true)) {
                    this.fk_lksptypField = value;
                    this.RaisePropertyChanged("fk_lksptyp");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public int fk_lkspclt {
            get {
                return this.fk_lkspcltField;
            }
            set {
                if ((this.fk_lkspcltField.Equals(value) != true)) {
                    this.fk_lkspcltField = value;
                    this.RaisePropertyChanged("fk_lkspclt");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string siteid {
            get {
                return this.siteidField;
            }
            set {
                if ((object.ReferenceEquals(this.siteidField, value) != true)) {
                    this.siteidField = value;
                    this.RaisePropertyChanged("siteid");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string pre38id {
            get {
                return this.pre38idField;
            }
            set {
                if ((object.ReferenceEquals(this.pre38idField, value) != true)) {
                    this.pre38idField = value;
                    this.RaisePropertyChanged("pre38id");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string primspname {
            get {
                return this.primspnameField;
            }
            set {
                if ((object.ReferenceEquals(this.primspnameField, value) != true)) {
                    this.primspnameField = value;
                    this.RaisePropertyChanged("primspname");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string umbrella {
            get {
                return this.umbrellaField;
            }
            set {
                if ((object.ReferenceEquals(this.umbrellaField, value) != true)) {
                    this.umbrellaField = value;
                    this.RaisePropertyChanged("umbrella");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string guid {
            get {
                return this.guidField;
            }
            set {
                if ((object.ReferenceEquals(this.guidField, value) != true)) {
                    this.guidField = value;
                    this.RaisePropertyChanged("guid");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                if ((object.ReferenceEquals(this.passwordField, value) != true)) {
                    this.passwordField = value;
                    this.RaisePropertyChanged("password");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public bool servegm {
            get {
                return this.servegmField;
            }
            set {
                if ((this.servegmField.Equals(value) != true)) {
                    this.servegmField = value;
                    this.RaisePropertyChanged("servegm");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
        public bool servegf {
            get {
                return this.servegfField;
            }
            set {
                if ((this.servegfField.Equals(value) != true)) {
                    this.servegfField = value;
                    this.RaisePropertyChanged("servegf");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
        public bool servego {
            get {
                return this.servegoField;
            }
            set {
                if ((this.servegoField.Equals(value) != true)) {
                    this.servegoField = value;
                    this.RaisePropertyChanged("servego");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=19)]
        public int bedcnt {
            get {
                return this.bedcntField;
            }
            set {
                if ((this.bedcntField.Equals(value) != true)) {
                    this.bedcntField = value;
                    this.RaisePropertyChanged("bedcnt");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
        public int fk_lkcntry {
            get {
                return this.fk_lkcntryField;
            }
            set {
                if ((this.fk_lkcntryField.Equals(value) != true)) {
                    this.fk_lkcntryField = value;
                    this.RaisePropertyChanged("fk_lkcntry");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=21)]
        public int fk_lkprost {
            get {
                return this.fk_lkprostField;
            }
            set {
                if ((this.fk_lkprostField.Equals(value) != true)) {
                    this.fk_lkprostField = value;
                    this.RaisePropertyChanged("fk_lkprost");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=22)]
        public int fk_city {
            get {
                return this.fk_cityField;
            }
            set {
                if ((this.fk_cityField.Equals(value) != true)) {
                    this.fk_cityField = value;
                    this.RaisePropertyChanged("fk_city");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string placename {
            get {
                return this.placenameField;
            }
            set {
                if ((object.ReferenceEquals(this.placenameField, value) != true)) {
                    this.placenameField = value;
                    this.RaisePropertyChanged("placename");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string address1 {
            get {
                return this.address1Field;
            }
            set {
                if ((object.ReferenceEquals(this.address1Field, value) != true)) {
                    this.address1Field = value;
                    this.RaisePropertyChanged("address1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string address2 {
            get {
                return this.address2Field;
            }
            set {
                if ((object.ReferenceEquals(this.address2Field, value) != true)) {
                    this.address2Field = value;
                    this.RaisePropertyChanged("address2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string city {
            get {
                return this.cityField;
            }
            set {
                if ((object.ReferenceEquals(this.cityField, value) != true)) {
                    this.cityField = value;
                    this.RaisePropertyChanged("city");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string postal {
            get {
                return this.postalField;
            }
            set {
                if ((object.ReferenceEquals(this.postalField, value) != true)) {
                    this.postalField = value;
                    this.RaisePropertyChanged("postal");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string website {
            get {
                return this.websiteField;
            }
            set {
                if ((object.ReferenceEquals(this.websiteField, value) != true)) {
                    this.websiteField = value;
                    this.RaisePropertyChanged("website");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string firstname1 {
            get {
                return this.firstname1Field;
            }
            set {
                if ((object.ReferenceEquals(this.firstname1Field, value) != true)) {
                    this.firstname1Field = value;
                    this.RaisePropertyChanged("firstname1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string lastname1 {
            get {
                return this.lastname1Field;
            }
            set {
                if ((object.ReferenceEquals(this.lastname1Field, value) != true)) {
                    this.lastname1Field = value;
                    this.RaisePropertyChanged("lastname1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string phone11 {
            get {
                return this.phone11Field;
            }
            set {
                if ((object.ReferenceEquals(this.phone11Field, value) != true)) {
                    this.phone11Field = value;
                    this.RaisePropertyChanged("phone11");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string phone12 {
            get {
                return this.phone12Field;
            }
            set {
                if ((object.ReferenceEquals(this.phone12Field, value) != true)) {
                    this.phone12Field = value;
                    this.RaisePropertyChanged("phone12");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string ext1 {
            get {
                return this.ext1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ext1Field, value) != true)) {
                    this.ext1Field = value;
                    this.RaisePropertyChanged("ext1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string mobile1 {
            get {
                return this.mobile1Field;
            }
            set {
                if ((object.ReferenceEquals(this.mobile1Field, value) != true)) {
                    this.mobile1Field = value;
                    this.RaisePropertyChanged("mobile1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string fax1 {
            get {
                return this.fax1Field;
            }
            set {
                if ((object.ReferenceEquals(this.fax1Field, value) != true)) {
                    this.fax1Field = value;
                    this.RaisePropertyChanged("fax1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string email1 {
            get {
                return this.email1Field;
            }
            set {
                if ((object.ReferenceEquals(this.email1Field, value) != true)) {
                    this.email1Field = value;
                    this.RaisePropertyChanged("email1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string language1 {
            get {
                return this.language1Field;
            }
            set {
                if ((object.ReferenceEquals(this.language1Field, value) != true)) {
                    this.language1Field = value;
                    this.RaisePropertyChanged("language1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string firstname2 {
            get {
                return this.firstname2Field;
            }
            set {
                if ((object.ReferenceEquals(this.firstname2Field, value) != true)) {
                    this.firstname2Field = value;
                    this.RaisePropertyChanged("firstname2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string lastname2 {
            get {
                return this.lastname2Field;
            }
            set {
                if ((object.ReferenceEquals(this.lastname2Field, value) != true)) {
                    this.lastname2Field = value;
                    this.RaisePropertyChanged("lastname2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public string phone21 {
            get {
                return this.phone21Field;
            }
            set {
                if ((object.ReferenceEquals(this.phone21Field, value) != true)) {
                    this.phone21Field = value;
                    this.RaisePropertyChanged("phone21");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=41)]
        public string phone22 {
            get {
                return this.phone22Field;
            }
            set {
                if ((object.ReferenceEquals(this.phone22Field, value) != true)) {
                    this.phone22Field = value;
                    this.RaisePropertyChanged("phone22");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=42)]
        public string ext2 {
            get {
                return this.ext2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ext2Field, value) != true)) {
                    this.ext2Field = value;
                    this.RaisePropertyChanged("ext2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=43)]
        public string mobile2 {
            get {
                return this.mobile2Field;
            }
            set {
                if ((object.ReferenceEquals(this.mobile2Field, value) != true)) {
                    this.mobile2Field = value;
                    this.RaisePropertyChanged("mobile2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=44)]
        public string fax2 {
            get {
                return this.fax2Field;
            }
            set {
                if ((object.ReferenceEquals(this.fax2Field, value) != true)) {
                    this.fax2Field = value;
                    this.RaisePropertyChanged("fax2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=45)]
        public string email2 {
            get {
                return this.email2Field;
            }
            set {
                if ((object.ReferenceEquals(this.email2Field, value) != true)) {
                    this.email2Field = value;
                    this.RaisePropertyChanged("email2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=46)]
        public string language2 {
            get {
                return this.language2Field;
            }
            set {
                if ((object.ReferenceEquals(this.language2Field, value) != true)) {
                    this.language2Field = value;
                    this.RaisePropertyChanged("language2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=47)]
        public string sigfname1 {
            get {
                return this.sigfname1Field;
            }
            set {
                if ((object.ReferenceEquals(this.sigfname1Field, value) != true)) {
                    this.sigfname1Field = value;
                    this.RaisePropertyChanged("sigfname1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=48)]
        public string siglname1 {
            get {
                return this.siglname1Field;
            }
            set {
                if ((object.ReferenceEquals(this.siglname1Field, value) != true)) {
                    this.siglname1Field = value;
                    this.RaisePropertyChanged("siglname1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=49)]
        public string sigtitle1 {
            get {
                return this.sigtitle1Field;
            }
            set {
                if ((object.ReferenceEquals(this.sigtitle1Field, value) != true)) {
                    this.sigtitle1Field = value;
                    this.RaisePropertyChanged("sigtitle1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=50)]
        public string sigfname2 {
            get {
                return this.sigfname2Field;
            }
            set {
                if ((object.ReferenceEquals(this.sigfname2Field, value) != true)) {
                    this.sigfname2Field = value;
                    this.RaisePropertyChanged("sigfname2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=51)]
        public string siglname2 {
            get {
                return this.siglname2Field;
            }
            set {
                if ((object.ReferenceEquals(this.siglname2Field, value) != true)) {
                    this.siglname2Field = value;
                    this.RaisePropertyChanged("siglname2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=52)]
        public string sigtitle2 {
            get {
                return this.sigtitle2Field;
            }
            set {
                if ((object.ReferenceEquals(this.sigtitle2Field, value) != true)) {
                    this.sigtitle2Field = value;
                    this.RaisePropertyChanged("sigtitle2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=53)]
        public string sigfname3 {
            get {
                return this.sigfname3Field;
            }
            set {
                if ((object.ReferenceEquals(this.sigfname3Field, value) != true)) {
                    this.sigfname3Field = value;
                    this.RaisePropertyChanged("sigfname3");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=54)]
        public string siglname3 {
            get {
                return this.siglname3Field;
            }
            set {
                if ((object.ReferenceEquals(this.siglname3Field, value) != true)) {
                    this.siglname3Field = value;
                    this.RaisePropertyChanged("siglname3");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=55)]
        public string sigtitle3 {
            get {
                return this.sigtitle3Field;
            }
            set {
                if ((object.ReferenceEquals(this.sigtitle3Field, value) != true)) {
                    this.sigtitle3Field = value;
                    this.RaisePropertyChanged("sigtitle3");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=56)]
        public string notes {
            get {
                return this.notesField;
            }
            set {
                if ((object.ReferenceEquals(this.notesField, value) != true)) {
                    this.notesField = value;
                    this.RaisePropertyChanged("notes");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=57)]
        public string cversion {
            get {
                return this.cversionField;
            }
            set {
                if ((object.ReferenceEquals(this.cversionField, value) != true)) {
                    this.cversionField = value;
                    this.RaisePropertyChanged("cversion");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=58)]
        public int fk_lkdatas {
            get {
                return this.fk_lkdatasField;
            }
            set {
                if ((this.fk_lkdatasField.Equals(value) != true)) {
                    this.fk_lkdatasField = value;
                    this.RaisePropertyChanged("fk_lkdatas");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=59)]
        public int fk_lkdatad {
            get {
                return this.fk_lkdatadField;
            }
            set {
                if ((this.fk_lkdatadField.Equals(value) != true)) {
                    this.fk_lkdatadField = value;
                    this.RaisePropertyChanged("fk_lkdatad");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=60)]
        public string comdata1 {
            get {
                return this.comdata1Field;
            }
            set {
                if ((object.ReferenceEquals(this.comdata1Field, value) != true)) {
                    this.comdata1Field = value;
                    this.RaisePropertyChanged("comdata1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=61)]
        public string comdata2 {
            get {
                return this.comdata2Field;
            }
            set {
                if ((object.ReferenceEquals(this.comdata2Field, value) != true)) {
                    this.comdata2Field = value;
                    this.RaisePropertyChanged("comdata2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=62)]
        public bool dsverified {
            get {
                return this.dsverifiedField;
            }
            set {
                if ((this.dsverifiedField.Equals(value) != true)) {
                    this.dsverifiedField = value;
                    this.RaisePropertyChanged("dsverified");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=63)]
        public int fk_userc {
            get {
                return this.fk_usercField;
            }
            set {
                if ((this.fk_usercField.Equals(value) != true)) {
                    this.fk_usercField = value;
                    this.RaisePropertyChanged("fk_userc");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=64)]
        public System.DateTime dtcreated {
            get {
                return this.dtcreatedField;
            }
            set {
                if ((this.dtcreatedField.Equals(value) != true)) {
                    this.dtcreatedField = value;
                    this.RaisePropertyChanged("dtcreated");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=65)]
        public int fk_userm {
            get {
                return this.fk_usermField;
            }
            set {
                if ((this.fk_usermField.Equals(value) != true)) {
                    this.fk_usermField = value;
                    this.RaisePropertyChanged("fk_userm");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=66)]
        public System.DateTime dtmodif {
            get {
                return this.dtmodifField;
            }
            set {
                if ((this.dtmodifField.Equals(value) != true)) {
                    this.dtmodifField = value;
                    this.RaisePropertyChanged("dtmodif");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=67)]
        public int synchstatus {
            get {
                return this.synchstatusField;
            }
            set {
                if ((this.synchstatusField.Equals(value) != true)) {
                    this.synchstatusField = value;
                    this.RaisePropertyChanged("synchstatus");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=68)]
        public string synchsource {
            get {
                return this.synchsourceField;
            }
            set {
                if ((object.ReferenceEquals(this.synchsourceField, value) != true)) {
                    this.synchsourceField = value;
                    this.RaisePropertyChanged("synchsource");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=69)]
        public System.DateTime synchdatetime {
            get {
                return this.synchdatetimeField;
            }
            set {
                if ((this.synchdatetimeField.Equals(value) != true)) {
                    this.synchdatetimeField = value;
                    this.RaisePropertyChanged("synchdatetime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=70)]
        public int fk_lkexpmt {
            get {
                return this.fk_lkexpmtField;
            }
            set {
                if ((this.fk_lkexpmtField.Equals(value) != true)) {
                    this.fk_lkexpmtField = value;
                    this.RaisePropertyChanged("fk_lkexpmt");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=71)]
        public int fk_lkprior {
            get {
                return this.fk_lkpriorField;
            }
            set {
                if ((this.fk_lkpriorField.Equals(value) != true)) {
                    this.fk_lkpriorField = value;
                    this.RaisePropertyChanged("fk_lkprior");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=72)]
        public int rank {
            get {
                return this.rankField;
            }
            set {
                if ((this.rankField.Equals(value) != true)) {
                    this.rankField = value;
                    this.RaisePropertyChanged("rank");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=73)]
        public int ticketid {
            get {
                return this.ticketidField;
            }
            set {
                if ((this.ticketidField.Equals(value) != true)) {
                    this.ticketidField = value;
                    this.RaisePropertyChanged("ticketid");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=74)]
        public bool dsresolved {
            get {
                return this.dsresolvedField;
            }
            set {
                if ((this.dsresolvedField.Equals(value) != true)) {
                    this.dsresolvedField = value;
                    this.RaisePropertyChanged("dsresolved");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=75)]
        public System.Nullable<int> DesignatedCommunityID {
            get {
                return this.designatedCommunityIDField;
            }
            set {
                if ((this.designatedCommunityIDField.Equals(value) != true)) {
                    this.designatedCommunityIDField = value;
                    this.RaisePropertyChanged("DesignatedCommunityID");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=76)]
        public Lookup Country {
            get {
                return this.countryField;
            }
            set {
                if ((object.ReferenceEquals(this.countryField, value) != true)) {
                    this.countryField = value;
                    this.RaisePropertyChanged("Country");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=77)]
        public Lookup DestinationDatabaseType {
            get {
                return this.destinationDatabaseTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.destinationDatabaseTypeField, value) != true)) {
                    this.destinationDatabaseTypeField = value;
                    this.RaisePropertyChanged("DestinationDatabaseType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=78)]
        public Lookup SourceDatabaseType {
            get {
                return this.sourceDatabaseTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.sourceDatabaseTypeField, value) != true)) {
                    this.sourceDatabaseTypeField = value;
                    this.RaisePropertyChanged("SourceDatabaseType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=79)]
        public Lookup ExportMethod {
            get {
                return this.exportMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.exportMethodField, value) != true)) {
                    this.exportMethodField = value;
                    this.RaisePropertyChanged("ExportMethod");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=80)]
        public Lookup Priority {
            get {
                return this.priorityField;
            }
            set {
                if ((object.ReferenceEquals(this.priorityField, value) != true)) {
                    this.priorityField = value;
                    this.RaisePropertyChanged("Priority");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=81)]
        public Lookup Province {
            get {
                return this.provinceField;
            }
            set {
                if ((object.ReferenceEquals(this.provinceField, value) != true)) {
                    this.provinceField = value;
                    this.RaisePropertyChanged("Province");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=82)]
        public Lookup ClientType {
            get {
                return this.clientTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.clientTypeField, value) != true)) {
                    this.clientTypeField = value;
                    this.RaisePropertyChanged("ClientType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=83)]
        public Lookup ServiceProviderType {
            get {
                return this.serviceProviderTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.serviceProviderTypeField, value) != true)) {
                    this.serviceProviderTypeField = value;
                    this.RaisePropertyChanged("ServiceProviderType");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
