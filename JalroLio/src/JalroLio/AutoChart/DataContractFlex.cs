namespace JalroLio.AutoChart
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class DataContractFlex
    {
        
        private string appGroupField;
        
        private string appNameField;
        
        private object[] appNameListField;

        private bool BDenialsCheckedField;

        private bool BDenialsCheckedFieldSpecified;
        
        private bool concurrentUsageField;
        
        private bool concurrentUsageFieldSpecified;
        
        private string endTimeFrameField;
        
        private System.DateTime firstDateField;
        
        private bool firstDateFieldSpecified;
        
        private string groupNameField;
        
        private string groupNameListField;
        
        private string hostGroupField;
        
        private string hostNameField;
        
        private string hourListAppNameField;
        
        private string hourListFeatureGroupField;
        
        private string hourListHostGroupField;
        
        private string hourListHostNameField;
        
        private string hourListServerGroupField;
        
        private string hourListServerNameField;
        
        private string hourListUserGroupField;
        
        private string hourListUserNameField;
        
        private string hourSelectedListField;
        
        private string hourSelectedListNameField;
        
        private int iUsedLicFromClientField;
        
        private bool iUsedLicFromClientFieldSpecified;
        
        private string intervalField;
        
        private int lingerField;
        
        private bool lingerFieldSpecified;
        
        private System.DateTime maxDateField;
        
        private bool maxDateFieldSpecified;
        
        private bool maxDateSpecified1Field;

        private bool maxDateSpecified1FieldSpecified;

        private int maxLicField;

        private bool maxLicFieldSpecified;

        private System.DateTime minDateField;

        private bool minDateFieldSpecified;
        
        private bool minDateSpecified1Field;

        private bool minDateSpecified1FieldSpecified;
        
        private string selectedTabNameField;
        
        private string serverGroupField;
        
        private string serverNameField;
        
        private object[] serverNameListField;
        
        private string startTimeFrameField;
        
        private string strMultipleInOneTextField;
        
        private string userGroupField;
        
        private int userLicField;
        
        private bool userLicFieldSpecified;
        
        private string userNameField;
        
        private string weekDaysField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AppGroup
        {
            get
            {
                return this.appGroupField;
            }
            set
            {
                this.appGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AppName
        {
            get
            {
                return this.appNameField;
            }
            set
            {
                this.appNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] AppNameList
        {
            get
            {
                return this.appNameListField;
            }
            set
            {
                this.appNameListField = value;
            }
        }
        
        public bool BDenialsChecked
        {
            get
            {
                return this.BDenialsCheckedField;
            }
            set
            {
                this.BDenialsCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BDenialsCheckedSpecified
        {
            get
            {
                return this.BDenialsCheckedFieldSpecified;
            }
            set
            {
                this.BDenialsCheckedFieldSpecified = value;
            }
        }
        
        public bool ConcurrentUsage
        {
            get
            {
                return this.concurrentUsageField;
            }
            set
            {
                this.concurrentUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConcurrentUsageSpecified
        {
            get
            {
                return this.concurrentUsageFieldSpecified;
            }
            set
            {
                this.concurrentUsageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EndTimeFrame
        {
            get
            {
                return this.endTimeFrameField;
            }
            set
            {
                this.endTimeFrameField = value;
            }
        }
        
        public System.DateTime FirstDate
        {
            get
            {
                return this.firstDateField;
            }
            set
            {
                this.firstDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstDateSpecified
        {
            get
            {
                return this.firstDateFieldSpecified;
            }
            set
            {
                this.firstDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GroupName
        {
            get
            {
                return this.groupNameField;
            }
            set
            {
                this.groupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GroupNameList
        {
            get
            {
                return this.groupNameListField;
            }
            set
            {
                this.groupNameListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HostGroup
        {
            get
            {
                return this.hostGroupField;
            }
            set
            {
                this.hostGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HostName
        {
            get
            {
                return this.hostNameField;
            }
            set
            {
                this.hostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HourListAppName
        {
            get
            {
                return this.hourListAppNameField;
            }
            set
            {
                this.hourListAppNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HourListFeatureGroup
        {
            get
            {
                return this.hourListFeatureGroupField;
            }
            set
            {
                this.hourListFeatureGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HourListHostGroup
        {
            get
            {
                return this.hourListHostGroupField;
            }
            set
            {
                this.hourListHostGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HourListHostName
        {
            get
            {
                return this.hourListHostNameField;
            }
            set
            {
                this.hourListHostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HourListServerGroup
        {
            get
            {
                return this.hourListServerGroupField;
            }
            set
            {
                this.hourListServerGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HourListServerName
        {
            get
            {
                return this.hourListServerNameField;
            }
            set
            {
                this.hourListServerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HourListUserGroup
        {
            get
            {
                return this.hourListUserGroupField;
            }
            set
            {
                this.hourListUserGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HourListUserName
        {
            get
            {
                return this.hourListUserNameField;
            }
            set
            {
                this.hourListUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HourSelectedList
        {
            get
            {
                return this.hourSelectedListField;
            }
            set
            {
                this.hourSelectedListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HourSelectedListName
        {
            get
            {
                return this.hourSelectedListNameField;
            }
            set
            {
                this.hourSelectedListNameField = value;
            }
        }
        
        public int IUsedLicFromClient
        {
            get
            {
                return this.iUsedLicFromClientField;
            }
            set
            {
                this.iUsedLicFromClientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IUsedLicFromClientSpecified
        {
            get
            {
                return this.iUsedLicFromClientFieldSpecified;
            }
            set
            {
                this.iUsedLicFromClientFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Interval
        {
            get
            {
                return this.intervalField;
            }
            set
            {
                this.intervalField = value;
            }
        }
        
        public int Linger
        {
            get
            {
                return this.lingerField;
            }
            set
            {
                this.lingerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LingerSpecified
        {
            get
            {
                return this.lingerFieldSpecified;
            }
            set
            {
                this.lingerFieldSpecified = value;
            }
        }
        
        public System.DateTime MaxDate
        {
            get
            {
                return this.maxDateField;
            }
            set
            {
                this.maxDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxDateSpecified
        {
            get
            {
                return this.maxDateFieldSpecified;
            }
            set
            {
                this.maxDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MaxDateSpecified")]
        public bool MaxDateSpecified1
        {
            get
            {
                return this.maxDateSpecified1Field;
            }
            set
            {
                this.maxDateSpecified1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxDateSpecified1Specified
        {
            get
            {
                return this.maxDateSpecified1FieldSpecified;
            }
            set
            {
                this.maxDateSpecified1FieldSpecified = value;
            }
        }
        
        public int MaxLic
        {
            get
            {
                return this.maxLicField;
            }
            set
            {
                this.maxLicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxLicSpecified
        {
            get
            {
                return this.maxLicFieldSpecified;
            }
            set
            {
                this.maxLicFieldSpecified = value;
            }
        }
        
        public System.DateTime MinDate
        {
            get
            {
                return this.minDateField;
            }
            set
            {
                this.minDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinDateSpecified
        {
            get
            {
                return this.minDateFieldSpecified;
            }
            set
            {
                this.minDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MinDateSpecified")]
        public bool MinDateSpecified1
        {
            get
            {
                return this.minDateSpecified1Field;
            }
            set
            {
                this.minDateSpecified1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinDateSpecified1Specified
        {
            get
            {
                return this.minDateSpecified1FieldSpecified;
            }
            set
            {
                this.minDateSpecified1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SelectedTabName
        {
            get
            {
                return this.selectedTabNameField;
            }
            set
            {
                this.selectedTabNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServerGroup
        {
            get
            {
                return this.serverGroupField;
            }
            set
            {
                this.serverGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServerName
        {
            get
            {
                return this.serverNameField;
            }
            set
            {
                this.serverNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] ServerNameList
        {
            get
            {
                return this.serverNameListField;
            }
            set
            {
                this.serverNameListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StartTimeFrame
        {
            get
            {
                return this.startTimeFrameField;
            }
            set
            {
                this.startTimeFrameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrMultipleInOneText
        {
            get
            {
                return this.strMultipleInOneTextField;
            }
            set
            {
                this.strMultipleInOneTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserGroup
        {
            get
            {
                return this.userGroupField;
            }
            set
            {
                this.userGroupField = value;
            }
        }
        
        public int UserLic
        {
            get
            {
                return this.userLicField;
            }
            set
            {
                this.userLicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserLicSpecified
        {
            get
            {
                return this.userLicFieldSpecified;
            }
            set
            {
                this.userLicFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WeekDays
        {
            get
            {
                return this.weekDaysField;
            }
            set
            {
                this.weekDaysField = value;
            }
        }
    }
}
