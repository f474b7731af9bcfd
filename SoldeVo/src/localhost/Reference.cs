#pragma warning disable 1591

namespace SoldeVo.localhost {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataContractFlex", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(object[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ClassCrypt))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DataContractFlex[]))]
    public partial class DataContractFlex : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AppGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AppNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private object[] AppNameListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BDenialsCheckedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConcurrentUsageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndTimeFrameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FirstDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupNameListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HourListAppNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HourListFeatureGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HourListHostGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HourListHostNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HourListServerGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HourListServerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HourListUserGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HourListUserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HourSelectedListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HourSelectedListNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IUsedLicFromClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntervalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSummationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LingerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime MaxDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaxDateSpecifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxLicField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime MinDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MinDateSpecifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SelectedTabNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServerGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private object[] ServerNameListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StartTimeFrameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StrMultipleInOneTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UserLicField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeekDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bDuplicateField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppGroup {
            get {
                return this.AppGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.AppGroupField, value) != true)) {
                    this.AppGroupField = value;
                    this.RaisePropertyChanged("AppGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppGroupNameDesc {
            get {
                return this.AppGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.AppGroupField, value) != true)) {
                    this.AppGroupField = value;
                    this.RaisePropertyChanged("AppGroupNameDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppNameDesc {
            get {
                return this.AppNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AppNameField, value) != true)) {
                    this.AppNameField = value;
                    this.RaisePropertyChanged("AppNameDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostGroupNameDesc {
            get {
                return this.HostGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.HostGroupField, value) != true)) {
                    this.HostGroupField = value;
                    this.RaisePropertyChanged("HostGroupNameDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostNameDesc {
            get {
                return this.HourListHostNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HourListHostNameField, value) != true)) {
                    this.HourListHostNameField = value;
                    this.RaisePropertyChanged("HostNameDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerGroupNameDesc {
            get {
                return this.ServerGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerGroupField, value) != true)) {
                    this.ServerGroupField = value;
                    this.RaisePropertyChanged("ServerGroupNameDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerNameDescGroup {
            get {
                return this.ServerGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerGroupField, value) != true)) {
                    this.ServerGroupField = value;
                    this.RaisePropertyChanged("ServerNameDescGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerNameDesc {
            get {
                return this.ServerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerNameField, value) != true)) {
                    this.ServerNameField = value;
                    this.RaisePropertyChanged("ServerNameDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserGroupNameDesc {
            get {
                return this.UserGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.UserGroupField, value) != true)) {
                    this.UserGroupField = value;
                    this.RaisePropertyChanged("UserGroupNameDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserNameDesc {
            get {
                return this.HourListUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HourListUserNameField, value) != true)) {
                    this.HourListUserNameField = value;
                    this.RaisePropertyChanged("UserNameDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppName {
            get {
                return this.AppNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AppNameField, value) != true)) {
                    this.AppNameField = value;
                    this.RaisePropertyChanged("AppName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object[] AppNameList {
            get {
                return this.AppNameListField;
            }
            set {
                if ((object.ReferenceEquals(this.AppNameListField, value) != true)) {
                    this.AppNameListField = value;
                    this.RaisePropertyChanged("AppNameList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BDenialsChecked {
            get {
                return this.BDenialsCheckedField;
            }
            set {
                if ((this.BDenialsCheckedField.Equals(value) != true)) {
                    this.BDenialsCheckedField = value;
                    this.RaisePropertyChanged("BDenialsChecked");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConcurrentUsage {
            get {
                return this.ConcurrentUsageField;
            }
            set {
                if ((this.ConcurrentUsageField.Equals(value) != true)) {
                    this.ConcurrentUsageField = value;
                    this.RaisePropertyChanged("ConcurrentUsage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndTimeFrame {
            get {
                return this.EndTimeFrameField;
            }
            set {
                if ((object.ReferenceEquals(this.EndTimeFrameField, value) != true)) {
                    this.EndTimeFrameField = value;
                    this.RaisePropertyChanged("EndTimeFrame");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FirstDate {
            get {
                return this.FirstDateField;
            }
            set {
                if ((this.FirstDateField.Equals(value) != true)) {
                    this.FirstDateField = value;
                    this.RaisePropertyChanged("FirstDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GroupName {
            get {
                return this.GroupNameField;
            }
            set {
                if ((object.ReferenceEquals(this.GroupNameField, value) != true)) {
                    this.GroupNameField = value;
                    this.RaisePropertyChanged("GroupName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GroupNameList {
            get {
                return this.GroupNameListField;
            }
            set {
                if ((object.ReferenceEquals(this.GroupNameListField, value) != true)) {
                    this.GroupNameListField = value;
                    this.RaisePropertyChanged("GroupNameList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostGroup {
            get {
                return this.HostGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.HostGroupField, value) != true)) {
                    this.HostGroupField = value;
                    this.RaisePropertyChanged("HostGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostName {
            get {
                return this.HostNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HostNameField, value) != true)) {
                    this.HostNameField = value;
                    this.RaisePropertyChanged("HostName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HourListAppName {
            get {
                return this.HourListAppNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HourListAppNameField, value) != true)) {
                    this.HourListAppNameField = value;
                    this.RaisePropertyChanged("HourListAppName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HourListFeatureGroup {
            get {
                return this.HourListFeatureGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.HourListFeatureGroupField, value) != true)) {
                    this.HourListFeatureGroupField = value;
                    this.RaisePropertyChanged("HourListFeatureGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HourListHostGroup {
            get {
                return this.HourListHostGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.HourListHostGroupField, value) != true)) {
                    this.HourListHostGroupField = value;
                    this.RaisePropertyChanged("HourListHostGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HourListHostName {
            get {
                return this.HourListHostNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HourListHostNameField, value) != true)) {
                    this.HourListHostNameField = value;
                    this.RaisePropertyChanged("HourListHostName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HourListServerGroup {
            get {
                return this.HourListServerGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.HourListServerGroupField, value) != true)) {
                    this.HourListServerGroupField = value;
                    this.RaisePropertyChanged("HourListServerGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HourListServerName {
            get {
                return this.HourListServerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HourListServerNameField, value) != true)) {
                    this.HourListServerNameField = value;
                    this.RaisePropertyChanged("HourListServerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HourListUserGroup {
            get {
                return this.HourListUserGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.HourListUserGroupField, value) != true)) {
                    this.HourListUserGroupField = value;
                    this.RaisePropertyChanged("HourListUserGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HourListUserName {
            get {
                return this.HourListUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HourListUserNameField, value) != true)) {
                    this.HourListUserNameField = value;
                    this.RaisePropertyChanged("HourListUserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HourSelectedList {
            get {
                return this.HourSelectedListField;
            }
            set {
                if ((object.ReferenceEquals(this.HourSelectedListField, value) != true)) {
                    this.HourSelectedListField = value;
                    this.RaisePropertyChanged("HourSelectedList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HourSelectedListName {
            get {
                return this.HourSelectedListNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HourSelectedListNameField, value) != true)) {
                    this.HourSelectedListNameField = value;
                    this.RaisePropertyChanged("HourSelectedListName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IUsedLicFromClient {
            get {
                return this.IUsedLicFromClientField;
            }
            set {
                if ((this.IUsedLicFromClientField.Equals(value) != true)) {
                    this.IUsedLicFromClientField = value;
                    this.RaisePropertyChanged("IUsedLicFromClient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Interval {
            get {
                return this.IntervalField;
            }
            set {
                if ((object.ReferenceEquals(this.IntervalField, value) != true)) {
                    this.IntervalField = value;
                    this.RaisePropertyChanged("Interval");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSummation {
            get {
                return this.IsSummationField;
            }
            set {
                if ((this.IsSummationField.Equals(value) != true)) {
                    this.IsSummationField = value;
                    this.RaisePropertyChanged("IsSummation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Linger {
            get {
                return this.LingerField;
            }
            set {
                if ((this.LingerField.Equals(value) != true)) {
                    this.LingerField = value;
                    this.RaisePropertyChanged("Linger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime MaxDate {
            get {
                return this.MaxDateField;
            }
            set {
                if ((this.MaxDateField.Equals(value) != true)) {
                    this.MaxDateField = value;
                    this.RaisePropertyChanged("MaxDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaxDateSpecified {
            get {
                return this.MaxDateSpecifiedField;
            }
            set {
                if ((this.MaxDateSpecifiedField.Equals(value) != true)) {
                    this.MaxDateSpecifiedField = value;
                    this.RaisePropertyChanged("MaxDateSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxLic {
            get {
                return this.MaxLicField;
            }
            set {
                if ((this.MaxLicField.Equals(value) != true)) {
                    this.MaxLicField = value;
                    this.RaisePropertyChanged("MaxLic");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime MinDate {
            get {
                return this.MinDateField;
            }
            set {
                if ((this.MinDateField.Equals(value) != true)) {
                    this.MinDateField = value;
                    this.RaisePropertyChanged("MinDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinDateSpecified {
            get {
                return this.MinDateSpecifiedField;
            }
            set {
                if ((this.MinDateSpecifiedField.Equals(value) != true)) {
                    this.MinDateSpecifiedField = value;
                    this.RaisePropertyChanged("MinDateSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelectedTabName {
            get {
                return this.SelectedTabNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectedTabNameField, value) != true)) {
                    this.SelectedTabNameField = value;
                    this.RaisePropertyChanged("SelectedTabName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerGroup {
            get {
                return this.ServerGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerGroupField, value) != true)) {
                    this.ServerGroupField = value;
                    this.RaisePropertyChanged("ServerGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerNameField, value) != true)) {
                    this.ServerNameField = value;
                    this.RaisePropertyChanged("ServerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object[] ServerNameList {
            get {
                return this.ServerNameListField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerNameListField, value) != true)) {
                    this.ServerNameListField = value;
                    this.RaisePropertyChanged("ServerNameList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartTimeFrame {
            get {
                return this.StartTimeFrameField;
            }
            set {
                if ((object.ReferenceEquals(this.StartTimeFrameField, value) != true)) {
                    this.StartTimeFrameField = value;
                    this.RaisePropertyChanged("StartTimeFrame");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrMultipleInOneText {
            get {
                return this.StrMultipleInOneTextField;
            }
            set {
                if ((object.ReferenceEquals(this.StrMultipleInOneTextField, value) != true)) {
                    this.StrMultipleInOneTextField = value;
                    this.RaisePropertyChanged("StrMultipleInOneText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserGroup {
            get {
                return this.UserGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.UserGroupField, value) != true)) {
                    this.UserGroupField = value;
                    this.RaisePropertyChanged("UserGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserLic {
            get {
                return this.UserLicField;
            }
            set {
                if ((this.UserLicField.Equals(value) != true)) {
                    this.UserLicField = value;
                    this.RaisePropertyChanged("UserLic");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeekDays {
            get {
                return this.WeekDaysField;
            }
            set {
                if ((object.ReferenceEquals(this.WeekDaysField, value) != true)) {
                    this.WeekDaysField = value;
                    this.RaisePropertyChanged("WeekDays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool bDuplicate {
            get {
                return this.bDuplicateField;
            }
            set {
                if ((this.bDuplicateField.Equals(value) != true)) {
                    this.bDuplicateField = value;
                    this.RaisePropertyChanged("bDuplicate");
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClassCrypt", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.SerializableAttribute()]
    public partial class ClassCrypt : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ErrorMsgField;
        
        private bool bRegisteredField;
        
        private System.DateTime dDemoDate1Field;
        
        private System.DateTime dDemoDate2Field;
        
        private string sLicensedCompanyField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ErrorMsg {
            get {
                return this.ErrorMsgField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorMsgField, value) != true)) {
                    this.ErrorMsgField = value;
                    this.RaisePropertyChanged("ErrorMsg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool bRegistered {
            get {
                return this.bRegisteredField;
            }
            set {
                if ((this.bRegisteredField.Equals(value) != true)) {
                    this.bRegisteredField = value;
                    this.RaisePropertyChanged("bRegistered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime dDemoDate1 {
            get {
                return this.dDemoDate1Field;
            }
            set {
                if ((this.dDemoDate1Field.Equals(value) != true)) {
                    this.dDemoDate1Field = value;
                    this.RaisePropertyChanged("dDemoDate1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime dDemoDate2 {
            get {
                return this.dDemoDate2Field;
            }
            set {
                if ((this.dDemoDate2Field.Equals(value) != true)) {
                    this.dDemoDate2Field = value;
                    this.RaisePropertyChanged("dDemoDate2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string sLicensedCompany {
            get {
                return this.sLicensedCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.sLicensedCompanyField, value) != true)) {
                    this.sLicensedCompanyField = value;
                    this.RaisePropertyChanged("sLicensedCompany");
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

#pragma warning restore 1591
