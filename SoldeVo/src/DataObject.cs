/*
 * Carries every selection, display option and result flag of one chart request as plain
 * auto-properties, with no logic of its own. A chart class reads the filters, title sources and
 * chart options from it, and writes results back to it: BReturn and BSuccess, per-slot created-on
 * flags, drill-down requests and, in auto-chart mode, the class name to run.
 * DataContractSerializer sends only the members marked DataMember, while XmlSerializer writes
 * every public member except those marked XmlIgnore, so the two serializers see different subsets.
 * The constructor readies the collections that chart classes append to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using SoldeVo.localhost;
using Xceed.Chart.GraphicsCore;
using TabControl = DevComponents.DotNetBar.TabControl;

namespace SoldeVo
{
    /// <summary>
    /// The selections and options of one chart request: what the client sends to a chart class and what the
    /// Auto Chart service stores with a schedule (XmlSerializer) and receives over WCF. The UI members stay
    /// out of the stored XML; a schedule read back has no tab control.
    /// </summary>
    [DataContract]
    public class DataObject
    {
        /// <summary>
        /// Gives the collections a starting value so a chart class can call Add or Insert on them
        /// at once. DataContractSerializer builds objects without running any constructor, so an
        /// instance received that way can still hold null in these members. That is why the
        /// unique-user chart re-creates ArlCreatedDateTime and ICurrentChartType itself when they
        /// are null. XmlSerializer, by contrast, needs this public parameterless constructor and
        /// does run it.
        /// </summary>
        public DataObject()
        {
            // Holds 1001 slots, the same count as the chart arrays the chart classes build, so
            // every tab slot from 0 to 1000 has an entry. The unique-user chart stores "true" at
            // its slot when it shows the created-on label and null when it does not.
            strCreatedDateTimeInMove = new string[1001];
            // Chart classes insert the service request of each drawn entry at the tab slot.
            // Outside new-tab mode the unique-user chart clears the list first, so only one
            // request remains.
            DrillDownInfoList = new List<DataContractFlex>();
            HshTable = new Hashtable();
            ToolsSettings = new ToolsSeeting();
            // Both lists gain one item every time the unique-user chart builds a chart: the
            // created-on label and the selected chart type. This happens whether or not any series
            // gets data.
            ArlCreatedDateTime = new ArrayList();
            ICurrentChartType = new ArrayList();
        }

        [DataMember] public string AppGroup { get; set; }
        [DataMember] public ArrayList AppGroupList { get; set; }
        [DataMember] public ArrayList AppGroupMultipleCharts { get; set; }
        [DataMember] public string AppGroupTitle { get; set; }
        [DataMember] public string AppName { get; set; }
        [DataMember] public string AppNameDesc { get; set; }
        [DataMember] public ArrayList AppNameDescList { get; set; }
        [DataMember] public ArrayList AppNameList { get; set; }
        [DataMember] public string AppNameTitle { get; set; }
        [DataMember] public ArrayList ArlCreatedDateTime { get; set; }
        [DataMember] public ArrayList ArlHosts { get; set; }
        [DataMember] public ArrayList ArlUsers { get; set; }
        [DataMember] public int AvgGrouping { get; set; }
        [DataMember] public bool AvgLine { get; set; }
        [DataMember] public bool BColorOn { get; set; }
        [DataMember] public bool BColorOnTools { get; set; }
        [DataMember] public bool BConcurrentUsage { get; set; }
        [DataMember] public bool BDenailsChecked { get; set; }
        [DataMember] public bool BDenailsCheckedTools { get; set; }
        [DataMember] public bool BDifferences { get; set; }
        [DataMember] public bool BEnableTimeFrameChecked { get; set; }
        [DataMember] public bool BFillEffectChecked { get; set; }
        [DataMember] public bool BFillEffectCheckedTools { get; set; }
        [DataMember] public bool BFirstChartReturn { get; set; }
        [DataMember] public bool BFromToChecked { get; set; }
        [DataMember] public bool BHideMaxLicChecked { get; set; }
        [DataMember] public bool BHideMaxLicCheckedTools { get; set; }
        [DataMember] public bool BHighlightTodayChecked { get; set; }
        [DataMember] public bool BHighlightTodayCheckedTools { get; set; }
        [DataMember] public bool BMonthChecked { get; set; }
        [DataMember] public bool BMoreThanTenThousand { get; set; }
        [DataMember] public bool BNewChartinNewtabChecked { get; set; }
        [DataMember] public bool BOneDayInterval { get; set; }
        [DataMember] public bool BPanelExpanded { get; set; }
        [DataMember] public bool BPlaySoundChecked { get; set; }
        [DataMember] public bool BPresetChecked { get; set; }
        [DataMember] public bool BReturn { get; set; }
        [DataMember] public bool BSecondChartReturn { get; set; }
        [DataMember] public bool BShowDataLabels { get; set; }
        [DataMember] public bool BShowDateTime { get; set; }
        [DataMember] public bool BShowDateTimeTools { get; set; }
        [DataMember] public bool BShowMarkers { get; set; }
        [DataMember] public bool BSuccess { get; set; }
        [DataMember] public bool BWeekChecked { get; set; }
        [DataMember] public bool BorrowedUsed { get; set; }
        [DataMember] public bool BorrowedUsedTools { get; set; }
        [DataMember] public string CHoursFeatureGroup { get; set; }
        [DataMember] public string CHoursFeatures { get; set; }
        [DataMember] public string CHoursFeaturesDec { get; set; }
        [DataMember] public string CHoursHost { get; set; }
        [DataMember] public string CHoursHostDec { get; set; }
        [DataMember] public string CHoursHostGroup { get; set; }
        [DataMember] public string CHoursServerGroup { get; set; }
        [DataMember] public string CHoursServers { get; set; }
        [DataMember] public string CHoursServersDec { get; set; }
        [DataMember] public string CHoursUser { get; set; }
        [DataMember] public string CHoursUserDec { get; set; }
        [DataMember] public string CHoursUserGroup { get; set; }
        /// <summary>
        /// In auto-chart mode a chart class sets this to its own class name, as a plain string, and
        /// draws nothing. Nothing ties the string to the class, so renaming the class leaves values
        /// already stored unchanged.
        /// </summary>
        [DataMember] public string ChartClsToCall { get; set; }
        [DataMember] public string ChartType { get; set; }
        [DataMember] public List<DataContractFlex> DrillDownInfoList { get; set; }
        [DataMember] public string FSFeatureGroupList { get; set; }
        [DataMember] public string FSServerGroupList { get; set; }
        [DataMember] public string FeatureNameDescGroup { get; set; }
        [DataMember] public string FeatureNameGroup { get; set; }
        [DataMember] public DateTime FromDate { get; set; }
        /// <summary>
        /// Holds a dash-separated combination name such as "Features - Servers - Users". The
        /// unique-user chart reads its parts for the header text and refuses any combination that
        /// does not contain MultipleInOne.
        /// </summary>
        [DataMember] public string GroupName { get; set; }
        [DataMember] public string GroupNameList { get; set; }
        [DataMember] public string HostGroup { get; set; }
        [DataMember] public ArrayList HostGroupList { get; set; }
        [DataMember] public string HostGroupTitle { get; set; }
        [DataMember] public string HostName { get; set; }
        [DataMember] public string HostNameTitle { get; set; }
        [DataMember] public string HourSelectedList { get; set; }
        [DataMember] public bool HoursFeature { get; set; }
        [DataMember] public bool HoursFeatureGroup { get; set; }
        [DataMember] public bool HoursHost { get; set; }
        [DataMember] public bool HoursHostGroup { get; set; }
        [DataMember] public ArrayList HoursItemDescList { get; set; }
        [DataMember] public ArrayList HoursItemList { get; set; }
        [DataMember] public bool HoursServer { get; set; }
        [DataMember] public bool HoursServerGroup { get; set; }
        [DataMember] public string HoursUsedCmbSelectedString { get; set; }
        [DataMember] public int HoursUsedFrom { get; set; }
        [DataMember] public int HoursUsedTo { get; set; }
        [DataMember] public bool HoursUser { get; set; }
        [DataMember] public bool HoursUserGroup { get; set; }
        /// <summary>
        /// XmlSerializer cannot handle IDictionary types such as Hashtable, so without XmlIgnore,
        /// building a serializer for this class would throw. The data contract still carries the
        /// member.
        /// </summary>
        [DataMember, XmlIgnore] public Hashtable HshTable { get; set; }
        /// <summary>
        /// The unique-user chart reads 0 as weave, 2 as stacked and 3 as percent for the series
        /// after the first, and treats any other value as weave. Each build also appends this value
        /// to ICurrentChartType.
        /// </summary>
        [DataMember] public int IChaartTypeSelected { get; set; }
        [DataMember] public ArrayList ICurrentChartType { get; set; }
        [DataMember] public int IMaxDenial { get; set; }
        [DataMember] public long IMaxLic { get; set; }
        /// <summary>
        /// In new-tab mode this counts tabs from 1: the unique-user chart draws into slot ITab - 1,
        /// so ITab 3 means slot 2. Outside that mode the chart always uses slot 0 and ignores this
        /// value.
        /// </summary>
        [DataMember] public int ITab { get; set; }
        [DataMember] public int ITabCount { get; set; }
        [DataMember] public bool MaxLine { get; set; }
        [DataMember] public bool MinLine { get; set; }
        /// <summary>
        /// Picks the list that supplies one series per entry. The unique-user chart knows eight
        /// exact strings, such as "Servers" or "Host Groups". With any other value its lists stay
        /// empty and no series is drawn.
        /// </summary>
        [DataMember] public string MultipleInOne { get; set; }
        [DataMember] public int NoOfLicensesValue { get; set; }
        /// <summary>
        /// Owner window for message boxes. XmlSerializer cannot serialize a member typed as an
        /// interface, so XmlIgnore is needed to write the schedule XML. The unique-user chart uses
        /// it only when Global.bAutoChart is false.
        /// </summary>
        [DataMember, XmlIgnore] public IWin32Window ObjSender { get; set; }
        [DataMember] public int PanelWidth { get; set; }
        [DataMember] public int PrecisionValue { get; set; }
        [DataMember] public int PresetValueSelectedIndex { get; set; }
        [DataMember] public bool SDeviationLine { get; set; }
        [DataMember] public string SelectedTabName { get; set; }
        [DataMember] public string ServerGroup { get; set; }
        [DataMember] public ArrayList ServerGroupList { get; set; }
        [DataMember] public string ServerGroupTitle { get; set; }
        [DataMember] public string ServerName { get; set; }
        [DataMember] public string ServerNameDesc { get; set; }
        [DataMember] public string ServerNameDescGroup { get; set; }
        [DataMember] public ArrayList ServerNameDescList { get; set; }
        [DataMember] public string ServerNameGroup { get; set; }
        [DataMember] public ArrayList ServerNameList { get; set; }
        [DataMember] public string ServerNameTitle { get; set; }
        [DataMember] public string StrCmbMultipleInOneText { get; set; }
        [DataMember] public string StrHourFeatureGroup { get; set; }
        [DataMember] public string StrHourFeatures { get; set; }
        [DataMember] public string StrHourHostGroup { get; set; }
        [DataMember] public string StrHourHostName { get; set; }
        [DataMember] public string StrHourServerGroup { get; set; }
        [DataMember] public string StrHourServers { get; set; }
        [DataMember] public string StrHourUserGroup { get; set; }
        [DataMember] public string StrHourUserName { get; set; }
        [DataMember] public string StrHoursChartTitle { get; set; }
        /// <summary>
        /// The unique-user chart removes the word "minutes" from this value in place and trims it,
        /// so after a run "10 minutes" is stored back as "10". Values such as "1 week" pass through
        /// unchanged.
        /// </summary>
        [DataMember] public string StrInterval { get; set; }
        [DataMember] public string StrPresetValue { get; set; }
        /// <summary>
        /// The unique-user chart splits this on '-' and sends the first two pieces to the service
        /// as the start and end of the time frame.
        /// </summary>
        [DataMember] public string TimeFrame { get; set; }
        [DataMember] public DateTime ToDate { get; set; }
        [DataMember] public string UserGroup { get; set; }
        [DataMember] public ArrayList UserGroupList { get; set; }
        [DataMember] public string UserGroupTitle { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string UserNameTitle { get; set; }
        [DataMember] public string WeekDays { get; set; }
        [DataMember] public string[] strCreatedDateTimeInMove { get; set; }
        [DataMember] public bool BMultipleChart { get; set; }
        [DataMember] public bool DuplicateUsage { get; set; }
        [DataMember] public bool IsSummation { get; set; }
        [DataMember] public bool MultiplyByTime { get; set; }
        [DataMember] public string ReportGroupType { get; set; }
        [DataMember] public string ReportOption { get; set; }
        [DataMember] public string ReportInterval { get; set; }
        [DataMember] public string StrChartType { get; set; }
        [DataMember] public ToolsSeeting ToolsSettings { get; set; }
        /// <summary>
        /// Used as the colours of the X and Y major grid lines. The two LinePattern members below
        /// set the patterns of the same lines.
        /// </summary>
        [DataMember] public Color strXAxisColor { get; set; }
        [DataMember] public Color strYAxisColor { get; set; }
        [DataMember] public LinePattern strXAxisPattern { get; set; }
        [DataMember] public LinePattern strYAxisPattern { get; set; }
        /// <summary>
        /// Without DataMember these two are not part of the data contract, so they never travel
        /// over WCF. The unique-user chart renames a tab only when tabControl is set and no
        /// schedule is given.
        /// </summary>
        [XmlIgnore] public TabControl tabControl { get; set; }
        [XmlIgnore] public TabItem tabPage { get; set; }
    }
}
