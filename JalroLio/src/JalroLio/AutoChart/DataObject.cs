namespace JalroLio.AutoChart {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SoldeVo")]
    public class DataObject {
        
        private string appGroupField;
        
        private object[] appGroupListField;
        
        private object[] appGroupMultipleChartsField;
        
        private string appGroupTitleField;
        
        private string appNameField;
        
        private string appNameDescField;
        
        private object[] appNameDescListField;
        
        private object[] appNameListField;
        
        private string appNameTitleField;
        
        private object[] arlCreatedDateTimeField;
        
        private object[] arlHostsField;
        
        private object[] arlUsersField;
        
        private int avgGroupingField;
        
        private bool avgGroupingFieldSpecified;
        
        private bool avgLineField;
        
        private bool avgLineFieldSpecified;
        
        private bool bColorOnField;
        
        private bool bColorOnFieldSpecified;
        
        private bool bColorOnToolsField;
        
        private bool bColorOnToolsFieldSpecified;
        
        private bool bConcurrentUsageField;
        
        private bool bConcurrentUsageFieldSpecified;
        
        private bool bDenailsCheckedField;
        
        private bool bDenailsCheckedFieldSpecified;
        
        private bool bDenailsCheckedToolsField;
        
        private bool bDenailsCheckedToolsFieldSpecified;
        
        private bool bDifferencesField;
        
        private bool bDifferencesFieldSpecified;
        
        private bool bEnableTimeFrameCheckedField;
        
        private bool bEnableTimeFrameCheckedFieldSpecified;
        
        private bool bFillEffectCheckedField;
        
        private bool bFillEffectCheckedFieldSpecified;
        
        private bool bFillEffectCheckedToolsField;
        
        private bool bFillEffectCheckedToolsFieldSpecified;
        
        private bool bFirstChartReturnField;
        
        private bool bFirstChartReturnFieldSpecified;
        
        private bool bFromToCheckedField;
        
        private bool bFromToCheckedFieldSpecified;
        
        private bool bHideMaxLicCheckedField;
        
        private bool bHideMaxLicCheckedFieldSpecified;
        
        private bool bHideMaxLicCheckedToolsField;
        
        private bool bHideMaxLicCheckedToolsFieldSpecified;
        
        private bool bHighlightTodayCheckedField;
        
        private bool bHighlightTodayCheckedFieldSpecified;
        
        private bool bHighlightTodayCheckedToolsField;
        
        private bool bHighlightTodayCheckedToolsFieldSpecified;
        
        private bool bMonthCheckedField;
        
        private bool bMonthCheckedFieldSpecified;
        
        private bool bMoreThanTenThousandField;
        
        private bool bMoreThanTenThousandFieldSpecified;
        
        private bool bNewChartinNewtabCheckedField;
        
        private bool bNewChartinNewtabCheckedFieldSpecified;
        
        private bool bOneDayIntervalField;
        
        private bool bOneDayIntervalFieldSpecified;
        
        private bool bPanelExpandedField;
        
        private bool bPanelExpandedFieldSpecified;
        
        private bool bPlaySoundCheckedField;
        
        private bool bPlaySoundCheckedFieldSpecified;
        
        private bool bPresetCheckedField;
        
        private bool bPresetCheckedFieldSpecified;
        
        private bool bReturnField;
        
        private bool bReturnFieldSpecified;
        
        private bool bSecondChartReturnField;
        
        private bool bSecondChartReturnFieldSpecified;
        
        private bool bShowDataLabelsField;
        
        private bool bShowDataLabelsFieldSpecified;
        
        private bool bShowDateTimeField;
        
        private bool bShowDateTimeFieldSpecified;
        
        private bool bShowDateTimeToolsField;
        
        private bool bShowDateTimeToolsFieldSpecified;
        
        private bool bShowMarkersField;
        
        private bool bShowMarkersFieldSpecified;
        
        private bool bSuccessField;
        
        private bool bSuccessFieldSpecified;
        
        private bool bWeekCheckedField;
        
        private bool bWeekCheckedFieldSpecified;
        
        private bool borrowedUsedField;
        
        private bool borrowedUsedFieldSpecified;
        
        private bool borrowedUsedToolsField;
        
        private bool borrowedUsedToolsFieldSpecified;
        
        private string cHoursFeatureGroupField;
        
        private string cHoursFeaturesField;
        
        private string cHoursFeaturesDecField;
        
        private string cHoursHostField;
        
        private string cHoursHostDecField;
        
        private string cHoursHostGroupField;
        
        private string cHoursServerGroupField;
        
        private string cHoursServersField;
        
        private string cHoursServersDecField;
        
        private string cHoursUserField;
        
        private string cHoursUserDecField;
        
        private string cHoursUserGroupField;
        
        private string chartClsToCallField;
        
        private string chartTypeField;

        private DataContractFlex[] drillDownInfoListField;
        
        private string fSFeatureGroupListField;
        
        private string fSServerGroupListField;
        
        private string featureNameDescGroupField;
        
        private string featureNameGroupField;
        
        private System.DateTime fromDateField;
        
        private bool fromDateFieldSpecified;
        
        private string groupNameField;
        
        private string groupNameListField;
        
        private string hostGroupField;
        
        private object[] hostGroupListField;
        
        private string hostGroupTitleField;
        
        private string hostNameField;
        
        private string hostNameTitleField;
        
        private string hourSelectedListField;
        
        private bool hoursFeatureField;
        
        private bool hoursFeatureFieldSpecified;
        
        private bool hoursFeatureGroupField;
        
        private bool hoursFeatureGroupFieldSpecified;
        
        private bool hoursHostField;
        
        private bool hoursHostFieldSpecified;
        
        private bool hoursHostGroupField;
        
        private bool hoursHostGroupFieldSpecified;
        
        private object[] hoursItemDescListField;
        
        private object[] hoursItemListField;
        
        private bool hoursServerField;
        
        private bool hoursServerFieldSpecified;
        
        private bool hoursServerGroupField;
        
        private bool hoursServerGroupFieldSpecified;
        
        private string hoursUsedCmbSelectedStringField;
        
        private int hoursUsedFromField;
        
        private bool hoursUsedFromFieldSpecified;
        
        private int hoursUsedToField;
        
        private bool hoursUsedToFieldSpecified;
        
        private bool hoursUserField;
        
        private bool hoursUserFieldSpecified;
        
        private bool hoursUserGroupField;
        
        private bool hoursUserGroupFieldSpecified;
        
        private ArrayOfKeyValueOfanyTypeanyTypeKeyValueOfanyTypeanyType[] hshTableField;
        
        private int iChaartTypeSelectedField;
        
        private bool iChaartTypeSelectedFieldSpecified;
        
        private object[] iCurrentChartTypeField;
        
        private int iMaxDenialField;
        
        private bool iMaxDenialFieldSpecified;
        
        private long iMaxLicField;
        
        private bool iMaxLicFieldSpecified;
        
        private int iTabField;
        
        private bool iTabFieldSpecified;
        
        private int iTabCountField;
        
        private bool iTabCountFieldSpecified;
        
        private bool maxLineField;
        
        private bool maxLineFieldSpecified;
        
        private bool minLineField;
        
        private bool minLineFieldSpecified;
        
        private string multipleInOneField;
        
        private int noOfLicensesValueField;
        
        private bool noOfLicensesValueFieldSpecified;
        
        private object objSenderField;
        
        private int panelWidthField;
        
        private bool panelWidthFieldSpecified;
        
        private int precisionValueField;
        
        private bool precisionValueFieldSpecified;
        
        private int presetValueSelectedIndexField;
        
        private bool presetValueSelectedIndexFieldSpecified;
        
        private bool sDeviationLineField;
        
        private bool sDeviationLineFieldSpecified;
        
        private string selectedTabNameField;
        
        private string serverGroupField;
        
        private object[] serverGroupListField;
        
        private string serverGroupTitleField;
        
        private string serverNameField;
        
        private string serverNameDescField;
        
        private string serverNameDescGroupField;
        
        private object[] serverNameDescListField;
        
        private string serverNameGroupField;
        
        private object[] serverNameListField;
        
        private string serverNameTitleField;
        
        private string strCmbMultipleInOneTextField;
        
        private string strHourFeatureGroupField;
        
        private string strHourFeaturesField;
        
        private string strHourHostGroupField;
        
        private string strHourHostNameField;
        
        private string strHourServerGroupField;
        
        private string strHourServersField;
        
        private string strHourUserGroupField;
        
        private string strHourUserNameField;
        
        private string strHoursChartTitleField;
        
        private string strIntervalField;
        
        private string strPresetValueField;
        
        private string timeFrameField;
        
        private System.DateTime toDateField;
        
        private bool toDateFieldSpecified;
        
        private string userGroupField;
        
        private object[] userGroupListField;
        
        private string userGroupTitleField;
        
        private string userNameField;
        
        private string userNameTitleField;
        
        private string weekDaysField;
        
        private string[] strCreatedDateTimeInMoveField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AppGroup {
            get {
                return this.appGroupField;
            }
            set {
                this.appGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] AppGroupList {
            get {
                return this.appGroupListField;
            }
            set {
                this.appGroupListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] AppGroupMultipleCharts {
            get {
                return this.appGroupMultipleChartsField;
            }
            set {
                this.appGroupMultipleChartsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AppGroupTitle {
            get {
                return this.appGroupTitleField;
            }
            set {
                this.appGroupTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AppName {
            get {
                return this.appNameField;
            }
            set {
                this.appNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AppNameDesc {
            get {
                return this.appNameDescField;
            }
            set {
                this.appNameDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] AppNameDescList {
            get {
                return this.appNameDescListField;
            }
            set {
                this.appNameDescListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] AppNameList {
            get {
                return this.appNameListField;
            }
            set {
                this.appNameListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AppNameTitle {
            get {
                return this.appNameTitleField;
            }
            set {
                this.appNameTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] ArlCreatedDateTime {
            get {
                return this.arlCreatedDateTimeField;
            }
            set {
                this.arlCreatedDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] ArlHosts {
            get {
                return this.arlHostsField;
            }
            set {
                this.arlHostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] ArlUsers {
            get {
                return this.arlUsersField;
            }
            set {
                this.arlUsersField = value;
            }
        }
        
        public int AvgGrouping {
            get {
                return this.avgGroupingField;
            }
            set {
                this.avgGroupingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvgGroupingSpecified {
            get {
                return this.avgGroupingFieldSpecified;
            }
            set {
                this.avgGroupingFieldSpecified = value;
            }
        }
        
        public bool AvgLine {
            get {
                return this.avgLineField;
            }
            set {
                this.avgLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvgLineSpecified {
            get {
                return this.avgLineFieldSpecified;
            }
            set {
                this.avgLineFieldSpecified = value;
            }
        }
        
        public bool BColorOn {
            get {
                return this.bColorOnField;
            }
            set {
                this.bColorOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BColorOnSpecified {
            get {
                return this.bColorOnFieldSpecified;
            }
            set {
                this.bColorOnFieldSpecified = value;
            }
        }
        
        public bool BColorOnTools {
            get {
                return this.bColorOnToolsField;
            }
            set {
                this.bColorOnToolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BColorOnToolsSpecified {
            get {
                return this.bColorOnToolsFieldSpecified;
            }
            set {
                this.bColorOnToolsFieldSpecified = value;
            }
        }
        
        public bool BConcurrentUsage {
            get {
                return this.bConcurrentUsageField;
            }
            set {
                this.bConcurrentUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BConcurrentUsageSpecified {
            get {
                return this.bConcurrentUsageFieldSpecified;
            }
            set {
                this.bConcurrentUsageFieldSpecified = value;
            }
        }
        
        public bool BDenailsChecked {
            get {
                return this.bDenailsCheckedField;
            }
            set {
                this.bDenailsCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BDenailsCheckedSpecified {
            get {
                return this.bDenailsCheckedFieldSpecified;
            }
            set {
                this.bDenailsCheckedFieldSpecified = value;
            }
        }
        
        public bool BDenailsCheckedTools {
            get {
                return this.bDenailsCheckedToolsField;
            }
            set {
                this.bDenailsCheckedToolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BDenailsCheckedToolsSpecified {
            get {
                return this.bDenailsCheckedToolsFieldSpecified;
            }
            set {
                this.bDenailsCheckedToolsFieldSpecified = value;
            }
        }
        
        public bool BDifferences {
            get {
                return this.bDifferencesField;
            }
            set {
                this.bDifferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BDifferencesSpecified {
            get {
                return this.bDifferencesFieldSpecified;
            }
            set {
                this.bDifferencesFieldSpecified = value;
            }
        }
        
        public bool BEnableTimeFrameChecked {
            get {
                return this.bEnableTimeFrameCheckedField;
            }
            set {
                this.bEnableTimeFrameCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BEnableTimeFrameCheckedSpecified {
            get {
                return this.bEnableTimeFrameCheckedFieldSpecified;
            }
            set {
                this.bEnableTimeFrameCheckedFieldSpecified = value;
            }
        }
        
        public bool BFillEffectChecked {
            get {
                return this.bFillEffectCheckedField;
            }
            set {
                this.bFillEffectCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BFillEffectCheckedSpecified {
            get {
                return this.bFillEffectCheckedFieldSpecified;
            }
            set {
                this.bFillEffectCheckedFieldSpecified = value;
            }
        }
        
        public bool BFillEffectCheckedTools {
            get {
                return this.bFillEffectCheckedToolsField;
            }
            set {
                this.bFillEffectCheckedToolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BFillEffectCheckedToolsSpecified {
            get {
                return this.bFillEffectCheckedToolsFieldSpecified;
            }
            set {
                this.bFillEffectCheckedToolsFieldSpecified = value;
            }
        }
        
        public bool BFirstChartReturn {
            get {
                return this.bFirstChartReturnField;
            }
            set {
                this.bFirstChartReturnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BFirstChartReturnSpecified {
            get {
                return this.bFirstChartReturnFieldSpecified;
            }
            set {
                this.bFirstChartReturnFieldSpecified = value;
            }
        }
        
        public bool BFromToChecked {
            get {
                return this.bFromToCheckedField;
            }
            set {
                this.bFromToCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BFromToCheckedSpecified {
            get {
                return this.bFromToCheckedFieldSpecified;
            }
            set {
                this.bFromToCheckedFieldSpecified = value;
            }
        }
        
        public bool BHideMaxLicChecked {
            get {
                return this.bHideMaxLicCheckedField;
            }
            set {
                this.bHideMaxLicCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BHideMaxLicCheckedSpecified {
            get {
                return this.bHideMaxLicCheckedFieldSpecified;
            }
            set {
                this.bHideMaxLicCheckedFieldSpecified = value;
            }
        }
        
        public bool BHideMaxLicCheckedTools {
            get {
                return this.bHideMaxLicCheckedToolsField;
            }
            set {
                this.bHideMaxLicCheckedToolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BHideMaxLicCheckedToolsSpecified {
            get {
                return this.bHideMaxLicCheckedToolsFieldSpecified;
            }
            set {
                this.bHideMaxLicCheckedToolsFieldSpecified = value;
            }
        }
        
        public bool BHighlightTodayChecked {
            get {
                return this.bHighlightTodayCheckedField;
            }
            set {
                this.bHighlightTodayCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BHighlightTodayCheckedSpecified {
            get {
                return this.bHighlightTodayCheckedFieldSpecified;
            }
            set {
                this.bHighlightTodayCheckedFieldSpecified = value;
            }
        }
        
        public bool BHighlightTodayCheckedTools {
            get {
                return this.bHighlightTodayCheckedToolsField;
            }
            set {
                this.bHighlightTodayCheckedToolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BHighlightTodayCheckedToolsSpecified {
            get {
                return this.bHighlightTodayCheckedToolsFieldSpecified;
            }
            set {
                this.bHighlightTodayCheckedToolsFieldSpecified = value;
            }
        }
        
        public bool BMonthChecked {
            get {
                return this.bMonthCheckedField;
            }
            set {
                this.bMonthCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BMonthCheckedSpecified {
            get {
                return this.bMonthCheckedFieldSpecified;
            }
            set {
                this.bMonthCheckedFieldSpecified = value;
            }
        }
        
        public bool BMoreThanTenThousand {
            get {
                return this.bMoreThanTenThousandField;
            }
            set {
                this.bMoreThanTenThousandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BMoreThanTenThousandSpecified {
            get {
                return this.bMoreThanTenThousandFieldSpecified;
            }
            set {
                this.bMoreThanTenThousandFieldSpecified = value;
            }
        }
        
        public bool BNewChartinNewtabChecked {
            get {
                return this.bNewChartinNewtabCheckedField;
            }
            set {
                this.bNewChartinNewtabCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BNewChartinNewtabCheckedSpecified {
            get {
                return this.bNewChartinNewtabCheckedFieldSpecified;
            }
            set {
                this.bNewChartinNewtabCheckedFieldSpecified = value;
            }
        }
        
        public bool BOneDayInterval {
            get {
                return this.bOneDayIntervalField;
            }
            set {
                this.bOneDayIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BOneDayIntervalSpecified {
            get {
                return this.bOneDayIntervalFieldSpecified;
            }
            set {
                this.bOneDayIntervalFieldSpecified = value;
            }
        }
        
        public bool BPanelExpanded {
            get {
                return this.bPanelExpandedField;
            }
            set {
                this.bPanelExpandedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BPanelExpandedSpecified {
            get {
                return this.bPanelExpandedFieldSpecified;
            }
            set {
                this.bPanelExpandedFieldSpecified = value;
            }
        }
        
        public bool BPlaySoundChecked {
            get {
                return this.bPlaySoundCheckedField;
            }
            set {
                this.bPlaySoundCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BPlaySoundCheckedSpecified {
            get {
                return this.bPlaySoundCheckedFieldSpecified;
            }
            set {
                this.bPlaySoundCheckedFieldSpecified = value;
            }
        }
        
        public bool BPresetChecked {
            get {
                return this.bPresetCheckedField;
            }
            set {
                this.bPresetCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BPresetCheckedSpecified {
            get {
                return this.bPresetCheckedFieldSpecified;
            }
            set {
                this.bPresetCheckedFieldSpecified = value;
            }
        }
        
        public bool BReturn {
            get {
                return this.bReturnField;
            }
            set {
                this.bReturnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BReturnSpecified {
            get {
                return this.bReturnFieldSpecified;
            }
            set {
                this.bReturnFieldSpecified = value;
            }
        }
        
        public bool BSecondChartReturn {
            get {
                return this.bSecondChartReturnField;
            }
            set {
                this.bSecondChartReturnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BSecondChartReturnSpecified {
            get {
                return this.bSecondChartReturnFieldSpecified;
            }
            set {
                this.bSecondChartReturnFieldSpecified = value;
            }
        }
        
        public bool BShowDataLabels {
            get {
                return this.bShowDataLabelsField;
            }
            set {
                this.bShowDataLabelsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BShowDataLabelsSpecified {
            get {
                return this.bShowDataLabelsFieldSpecified;
            }
            set {
                this.bShowDataLabelsFieldSpecified = value;
            }
        }
        
        public bool BShowDateTime {
            get {
                return this.bShowDateTimeField;
            }
            set {
                this.bShowDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BShowDateTimeSpecified {
            get {
                return this.bShowDateTimeFieldSpecified;
            }
            set {
                this.bShowDateTimeFieldSpecified = value;
            }
        }
        
        public bool BShowDateTimeTools {
            get {
                return this.bShowDateTimeToolsField;
            }
            set {
                this.bShowDateTimeToolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BShowDateTimeToolsSpecified {
            get {
                return this.bShowDateTimeToolsFieldSpecified;
            }
            set {
                this.bShowDateTimeToolsFieldSpecified = value;
            }
        }
        
        public bool BShowMarkers {
            get {
                return this.bShowMarkersField;
            }
            set {
                this.bShowMarkersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BShowMarkersSpecified {
            get {
                return this.bShowMarkersFieldSpecified;
            }
            set {
                this.bShowMarkersFieldSpecified = value;
            }
        }
        
        public bool BSuccess {
            get {
                return this.bSuccessField;
            }
            set {
                this.bSuccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BSuccessSpecified {
            get {
                return this.bSuccessFieldSpecified;
            }
            set {
                this.bSuccessFieldSpecified = value;
            }
        }
        
        public bool BWeekChecked {
            get {
                return this.bWeekCheckedField;
            }
            set {
                this.bWeekCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BWeekCheckedSpecified {
            get {
                return this.bWeekCheckedFieldSpecified;
            }
            set {
                this.bWeekCheckedFieldSpecified = value;
            }
        }
        
        public bool BorrowedUsed {
            get {
                return this.borrowedUsedField;
            }
            set {
                this.borrowedUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BorrowedUsedSpecified {
            get {
                return this.borrowedUsedFieldSpecified;
            }
            set {
                this.borrowedUsedFieldSpecified = value;
            }
        }
        
        public bool BorrowedUsedTools {
            get {
                return this.borrowedUsedToolsField;
            }
            set {
                this.borrowedUsedToolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BorrowedUsedToolsSpecified {
            get {
                return this.borrowedUsedToolsFieldSpecified;
            }
            set {
                this.borrowedUsedToolsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHoursFeatureGroup {
            get {
                return this.cHoursFeatureGroupField;
            }
            set {
                this.cHoursFeatureGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHoursFeatures {
            get {
                return this.cHoursFeaturesField;
            }
            set {
                this.cHoursFeaturesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHoursFeaturesDec {
            get {
                return this.cHoursFeaturesDecField;
            }
            set {
                this.cHoursFeaturesDecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHoursHost {
            get {
                return this.cHoursHostField;
            }
            set {
                this.cHoursHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHoursHostDec {
            get {
                return this.cHoursHostDecField;
            }
            set {
                this.cHoursHostDecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHoursHostGroup {
            get {
                return this.cHoursHostGroupField;
            }
            set {
                this.cHoursHostGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHoursServerGroup {
            get {
                return this.cHoursServerGroupField;
            }
            set {
                this.cHoursServerGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHoursServers {
            get {
                return this.cHoursServersField;
            }
            set {
                this.cHoursServersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHoursServersDec {
            get {
                return this.cHoursServersDecField;
            }
            set {
                this.cHoursServersDecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHoursUser {
            get {
                return this.cHoursUserField;
            }
            set {
                this.cHoursUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHoursUserDec {
            get {
                return this.cHoursUserDecField;
            }
            set {
                this.cHoursUserDecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHoursUserGroup {
            get {
                return this.cHoursUserGroupField;
            }
            set {
                this.cHoursUserGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChartClsToCall {
            get {
                return this.chartClsToCallField;
            }
            set {
                this.chartClsToCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChartType {
            get {
                return this.chartTypeField;
            }
            set {
                this.chartTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
        public DataContractFlex[] DrillDownInfoList {
            get {
                return this.drillDownInfoListField;
            }
            set {
                this.drillDownInfoListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FSFeatureGroupList {
            get {
                return this.fSFeatureGroupListField;
            }
            set {
                this.fSFeatureGroupListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FSServerGroupList {
            get {
                return this.fSServerGroupListField;
            }
            set {
                this.fSServerGroupListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FeatureNameDescGroup {
            get {
                return this.featureNameDescGroupField;
            }
            set {
                this.featureNameDescGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FeatureNameGroup {
            get {
                return this.featureNameGroupField;
            }
            set {
                this.featureNameGroupField = value;
            }
        }
        
        public System.DateTime FromDate {
            get {
                return this.fromDateField;
            }
            set {
                this.fromDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromDateSpecified {
            get {
                return this.fromDateFieldSpecified;
            }
            set {
                this.fromDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GroupNameList {
            get {
                return this.groupNameListField;
            }
            set {
                this.groupNameListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HostGroup {
            get {
                return this.hostGroupField;
            }
            set {
                this.hostGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] HostGroupList {
            get {
                return this.hostGroupListField;
            }
            set {
                this.hostGroupListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HostGroupTitle {
            get {
                return this.hostGroupTitleField;
            }
            set {
                this.hostGroupTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HostNameTitle {
            get {
                return this.hostNameTitleField;
            }
            set {
                this.hostNameTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HourSelectedList {
            get {
                return this.hourSelectedListField;
            }
            set {
                this.hourSelectedListField = value;
            }
        }
        
        public bool HoursFeature {
            get {
                return this.hoursFeatureField;
            }
            set {
                this.hoursFeatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoursFeatureSpecified {
            get {
                return this.hoursFeatureFieldSpecified;
            }
            set {
                this.hoursFeatureFieldSpecified = value;
            }
        }
        
        public bool HoursFeatureGroup {
            get {
                return this.hoursFeatureGroupField;
            }
            set {
                this.hoursFeatureGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoursFeatureGroupSpecified {
            get {
                return this.hoursFeatureGroupFieldSpecified;
            }
            set {
                this.hoursFeatureGroupFieldSpecified = value;
            }
        }
        
        public bool HoursHost {
            get {
                return this.hoursHostField;
            }
            set {
                this.hoursHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoursHostSpecified {
            get {
                return this.hoursHostFieldSpecified;
            }
            set {
                this.hoursHostFieldSpecified = value;
            }
        }
        
        public bool HoursHostGroup {
            get {
                return this.hoursHostGroupField;
            }
            set {
                this.hoursHostGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoursHostGroupSpecified {
            get {
                return this.hoursHostGroupFieldSpecified;
            }
            set {
                this.hoursHostGroupFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] HoursItemDescList {
            get {
                return this.hoursItemDescListField;
            }
            set {
                this.hoursItemDescListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] HoursItemList {
            get {
                return this.hoursItemListField;
            }
            set {
                this.hoursItemListField = value;
            }
        }
        
        public bool HoursServer {
            get {
                return this.hoursServerField;
            }
            set {
                this.hoursServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoursServerSpecified {
            get {
                return this.hoursServerFieldSpecified;
            }
            set {
                this.hoursServerFieldSpecified = value;
            }
        }
        
        public bool HoursServerGroup {
            get {
                return this.hoursServerGroupField;
            }
            set {
                this.hoursServerGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoursServerGroupSpecified {
            get {
                return this.hoursServerGroupFieldSpecified;
            }
            set {
                this.hoursServerGroupFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HoursUsedCmbSelectedString {
            get {
                return this.hoursUsedCmbSelectedStringField;
            }
            set {
                this.hoursUsedCmbSelectedStringField = value;
            }
        }
        
        public int HoursUsedFrom {
            get {
                return this.hoursUsedFromField;
            }
            set {
                this.hoursUsedFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoursUsedFromSpecified {
            get {
                return this.hoursUsedFromFieldSpecified;
            }
            set {
                this.hoursUsedFromFieldSpecified = value;
            }
        }
        
        public int HoursUsedTo {
            get {
                return this.hoursUsedToField;
            }
            set {
                this.hoursUsedToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoursUsedToSpecified {
            get {
                return this.hoursUsedToFieldSpecified;
            }
            set {
                this.hoursUsedToFieldSpecified = value;
            }
        }
        
        public bool HoursUser {
            get {
                return this.hoursUserField;
            }
            set {
                this.hoursUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoursUserSpecified {
            get {
                return this.hoursUserFieldSpecified;
            }
            set {
                this.hoursUserFieldSpecified = value;
            }
        }
        
        public bool HoursUserGroup {
            get {
                return this.hoursUserGroupField;
            }
            set {
                this.hoursUserGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoursUserGroupSpecified {
            get {
                return this.hoursUserGroupFieldSpecified;
            }
            set {
                this.hoursUserGroupFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("KeyValueOfanyTypeanyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)]
        public ArrayOfKeyValueOfanyTypeanyTypeKeyValueOfanyTypeanyType[] HshTable {
            get {
                return this.hshTableField;
            }
            set {
                this.hshTableField = value;
            }
        }
        
        public int IChaartTypeSelected {
            get {
                return this.iChaartTypeSelectedField;
            }
            set {
                this.iChaartTypeSelectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IChaartTypeSelectedSpecified {
            get {
                return this.iChaartTypeSelectedFieldSpecified;
            }
            set {
                this.iChaartTypeSelectedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] ICurrentChartType {
            get {
                return this.iCurrentChartTypeField;
            }
            set {
                this.iCurrentChartTypeField = value;
            }
        }
        
        public int IMaxDenial {
            get {
                return this.iMaxDenialField;
            }
            set {
                this.iMaxDenialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IMaxDenialSpecified {
            get {
                return this.iMaxDenialFieldSpecified;
            }
            set {
                this.iMaxDenialFieldSpecified = value;
            }
        }
        
        public long IMaxLic {
            get {
                return this.iMaxLicField;
            }
            set {
                this.iMaxLicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IMaxLicSpecified {
            get {
                return this.iMaxLicFieldSpecified;
            }
            set {
                this.iMaxLicFieldSpecified = value;
            }
        }
        
        public int ITab {
            get {
                return this.iTabField;
            }
            set {
                this.iTabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ITabSpecified {
            get {
                return this.iTabFieldSpecified;
            }
            set {
                this.iTabFieldSpecified = value;
            }
        }
        
        public int ITabCount {
            get {
                return this.iTabCountField;
            }
            set {
                this.iTabCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ITabCountSpecified {
            get {
                return this.iTabCountFieldSpecified;
            }
            set {
                this.iTabCountFieldSpecified = value;
            }
        }
        
        public bool MaxLine {
            get {
                return this.maxLineField;
            }
            set {
                this.maxLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxLineSpecified {
            get {
                return this.maxLineFieldSpecified;
            }
            set {
                this.maxLineFieldSpecified = value;
            }
        }
        
        public bool MinLine {
            get {
                return this.minLineField;
            }
            set {
                this.minLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinLineSpecified {
            get {
                return this.minLineFieldSpecified;
            }
            set {
                this.minLineFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MultipleInOne {
            get {
                return this.multipleInOneField;
            }
            set {
                this.multipleInOneField = value;
            }
        }
        
        public int NoOfLicensesValue {
            get {
                return this.noOfLicensesValueField;
            }
            set {
                this.noOfLicensesValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NoOfLicensesValueSpecified {
            get {
                return this.noOfLicensesValueFieldSpecified;
            }
            set {
                this.noOfLicensesValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object ObjSender {
            get {
                return this.objSenderField;
            }
            set {
                this.objSenderField = value;
            }
        }
        
        public int PanelWidth {
            get {
                return this.panelWidthField;
            }
            set {
                this.panelWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PanelWidthSpecified {
            get {
                return this.panelWidthFieldSpecified;
            }
            set {
                this.panelWidthFieldSpecified = value;
            }
        }
        
        public int PrecisionValue {
            get {
                return this.precisionValueField;
            }
            set {
                this.precisionValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrecisionValueSpecified {
            get {
                return this.precisionValueFieldSpecified;
            }
            set {
                this.precisionValueFieldSpecified = value;
            }
        }
        
        public int PresetValueSelectedIndex {
            get {
                return this.presetValueSelectedIndexField;
            }
            set {
                this.presetValueSelectedIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PresetValueSelectedIndexSpecified {
            get {
                return this.presetValueSelectedIndexFieldSpecified;
            }
            set {
                this.presetValueSelectedIndexFieldSpecified = value;
            }
        }
        
        public bool SDeviationLine {
            get {
                return this.sDeviationLineField;
            }
            set {
                this.sDeviationLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SDeviationLineSpecified {
            get {
                return this.sDeviationLineFieldSpecified;
            }
            set {
                this.sDeviationLineFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SelectedTabName {
            get {
                return this.selectedTabNameField;
            }
            set {
                this.selectedTabNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServerGroup {
            get {
                return this.serverGroupField;
            }
            set {
                this.serverGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] ServerGroupList {
            get {
                return this.serverGroupListField;
            }
            set {
                this.serverGroupListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServerGroupTitle {
            get {
                return this.serverGroupTitleField;
            }
            set {
                this.serverGroupTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServerName {
            get {
                return this.serverNameField;
            }
            set {
                this.serverNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServerNameDesc {
            get {
                return this.serverNameDescField;
            }
            set {
                this.serverNameDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServerNameDescGroup {
            get {
                return this.serverNameDescGroupField;
            }
            set {
                this.serverNameDescGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] ServerNameDescList {
            get {
                return this.serverNameDescListField;
            }
            set {
                this.serverNameDescListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServerNameGroup {
            get {
                return this.serverNameGroupField;
            }
            set {
                this.serverNameGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] ServerNameList {
            get {
                return this.serverNameListField;
            }
            set {
                this.serverNameListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServerNameTitle {
            get {
                return this.serverNameTitleField;
            }
            set {
                this.serverNameTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrCmbMultipleInOneText {
            get {
                return this.strCmbMultipleInOneTextField;
            }
            set {
                this.strCmbMultipleInOneTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrHourFeatureGroup {
            get {
                return this.strHourFeatureGroupField;
            }
            set {
                this.strHourFeatureGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrHourFeatures {
            get {
                return this.strHourFeaturesField;
            }
            set {
                this.strHourFeaturesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrHourHostGroup {
            get {
                return this.strHourHostGroupField;
            }
            set {
                this.strHourHostGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrHourHostName {
            get {
                return this.strHourHostNameField;
            }
            set {
                this.strHourHostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrHourServerGroup {
            get {
                return this.strHourServerGroupField;
            }
            set {
                this.strHourServerGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrHourServers {
            get {
                return this.strHourServersField;
            }
            set {
                this.strHourServersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrHourUserGroup {
            get {
                return this.strHourUserGroupField;
            }
            set {
                this.strHourUserGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrHourUserName {
            get {
                return this.strHourUserNameField;
            }
            set {
                this.strHourUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrHoursChartTitle {
            get {
                return this.strHoursChartTitleField;
            }
            set {
                this.strHoursChartTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrInterval {
            get {
                return this.strIntervalField;
            }
            set {
                this.strIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrPresetValue {
            get {
                return this.strPresetValueField;
            }
            set {
                this.strPresetValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TimeFrame {
            get {
                return this.timeFrameField;
            }
            set {
                this.timeFrameField = value;
            }
        }
        
        public System.DateTime ToDate {
            get {
                return this.toDateField;
            }
            set {
                this.toDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToDateSpecified {
            get {
                return this.toDateFieldSpecified;
            }
            set {
                this.toDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserGroup {
            get {
                return this.userGroupField;
            }
            set {
                this.userGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public object[] UserGroupList {
            get {
                return this.userGroupListField;
            }
            set {
                this.userGroupListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserGroupTitle {
            get {
                return this.userGroupTitleField;
            }
            set {
                this.userGroupTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserNameTitle {
            get {
                return this.userNameTitleField;
            }
            set {
                this.userNameTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WeekDays {
            get {
                return this.weekDaysField;
            }
            set {
                this.weekDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] strCreatedDateTimeInMove {
            get {
                return this.strCreatedDateTimeInMoveField;
            }
            set {
                this.strCreatedDateTimeInMoveField = value;
            }
        }
    }
}
