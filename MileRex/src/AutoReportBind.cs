     /// <summary>
     /// Carries a report's chart settings as one flat WCF data contract: dozens of public string,
     /// int and bool auto-properties plus a nested ToolsSeeting object, each marked DataMember so
     /// the whole set crosses a service boundary together. The class holds no logic and neither
     /// validates nor relates its values, so any rule linking a group name to its title, or one
     /// flag to another, lives in the code that fills and reads it. Defaults are null for strings,
     /// 0 for ints and false for bools, except ToolsSettings.
     /// </summary>
     [System.Runtime.Serialization.DataContract]
    public class AutoReportBind
    {
        /// <summary>
        /// Created eagerly so an instance built with new exposes a non-null ToolsSettings without
        /// extra setup. DataContractSerializer does not run field initializers when it rebuilds an
        /// object, so after deserialization this field holds only what the payload carried, which
        /// is null if the sender sent null.
        /// </summary>
        private SoldeVo.ToolsSeeting objToolsSetting = new SoldeVo.ToolsSeeting();

        /// <summary>
        /// No Name or Order is set on any DataMember here, so each wire element is named after its
        /// property and members are written in alphabetical order; renaming a property changes the
        /// contract and breaks peers that still use the old name.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ChartClsToCall { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string HoursUsedCmbSelectedString { get; set; }

        /// <summary>
        /// The name, description, group and title strings below are separate values; nothing in
        /// this class keeps a name in step with its description or title, and any of them may be
        /// null.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string AppName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ServerName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string UserName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string HostName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ServerNameGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string AppNameDesc { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ServerNameDesc { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ServerNameDescGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string FeatureNameGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string FeatureNameDescGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string GroupName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string GroupNameList { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string AppGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ServerGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string UserGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string HostGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string AppNameTitle { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ServerNameTitle { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string UserNameTitle { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string HostNameTitle { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string AppGroupTitle { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ServerGroupTitle { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string UserGroupTitle { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string HostGroupTitle { get; set; }

        /// <summary>
        /// The time-frame, interval and preset settings are kept as plain strings, so parsing them
        /// and agreeing on their format is left to whoever produces and consumes them.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string TimeFrame { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrInterval { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrPresetValue { get; set; }

        /// <summary>
        /// HourSelectedList and the StrHour properties are also plain strings; the class does not
        /// split lists or check entries, so an empty string and null both pass through exactly as
        /// given.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string HourSelectedList { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrHourFeatures { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrHourServers { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrHourFeatureGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrHourServerGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrHourUserName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrHourHostName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrHourUserGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrHourHostGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrHoursChartTitle { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrCmbMultipleInOneText { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string SelectedTabName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string FSFeatureGroupList { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string FSServerGroupList { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string MultipleInOne { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ChartType { get; set; }

        /// <summary>
        /// StrFromDate and StrToDate are strings, not DateTime values, so the contract fixes no
        /// format and nothing here checks that the from value comes before the to value.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string StrFromDate { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StrToDate { get; set; }

        /// <summary>
        /// The CHours strings and the Hours bools further down are separate members; setting one
        /// updates nothing else.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CHoursFeatures { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CHoursServers { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CHoursUser { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CHoursHost { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CHoursFeatureGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CHoursServerGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CHoursUserGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CHoursHostGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CHoursFeaturesDec { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CHoursServersDec { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CHoursUserDec { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CHoursHostDec { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string WeekDays { get; set; }

        /// <summary>
        /// The int members start at 0 on a new instance; the class imposes no range, so negative or
        /// out-of-range values are carried unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int IChaartTypeSelected { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int AvgGrouping { get; set; }

        /// <summary>
        /// MinLine, MaxLine, AvgLine and SDeviationLine are independent flags; several, or none,
        /// can be true at the same time.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool MinLine { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool MaxLine { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool AvgLine { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool SDeviationLine { get; set; }

        /// <summary>
        /// PanelWidth is a bare int with no unit or bounds enforced here; 0 is both the default and
        /// a value a sender can set explicitly.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int PanelWidth { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool HoursFeature { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool HoursServer { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool HoursUser { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool HoursHost { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool HoursFeatureGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool HoursServerGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool HoursUserGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool HoursHostGroup { get; set; }

        /// <summary>
        /// The B-prefixed flags default to false and are not mutually exclusive in this class, so,
        /// for example, BMonthChecked, BWeekChecked and BFromToChecked can all be true at once
        /// unless the calling code prevents it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool BShowDateTime { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BorrowedUsed { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BDenailsChecked { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BSuccess { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BColorOn { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BHighlightTodayChecked { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BFirstChartReturn { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BOneDayInterval { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BConcurrentUsage { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BFillEffectChecked { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BMonthChecked { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BWeekChecked { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BFromToChecked { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BPlaySoundChecked { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BEnableTimeFrameChecked { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BDifferences { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BHideMaxLicChecked { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool BMultipleChart { get; set; }

        /// <summary>
        /// Backed by the field created above, so a new instance returns a ToolsSeeting object on
        /// first read; the setter stores the given reference as is, null included, so two reports
        /// assigned the same object share it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public SoldeVo.ToolsSeeting ToolsSettings
        {
            get
            {
                return objToolsSetting;
            }
            set
            {
                objToolsSetting = value;
            }
        }
    }
