#region Using

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using SoldeVo.localhost;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart;
#endregion

namespace SoldeVo
{
    /// <summary>
    /// Multiple items in one chart, drawn as stacked lines or stacked areas.
    /// </summary>
    public class ClsStackMultipleOne
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ClsStackMultipleOne()
        {
            // The chart library's licence key is set here, before any chart control from this
            // class is built or drawn.
            Licenser.LicenseKey = "XXXX";
        }

        #region StackMultipleOneChart

        /// <summary>
        /// Create the Stack multiple in one chart
        /// </summary>
        /// <param name="DataObject">Data object which contains the information need to create chart</param>
        /// <returns>Return the ChartControl Array</returns>
        public ChartControl[] StackMultipleOneChart(DataObject DataObject)
        {
            // In auto-chart mode nothing is drawn now. The method only records which class to call
            // and returns a one-slot array whose slot is null. The scheduled run later calls the
            // two-argument overload with its schedule.
            if (Global.bAutoChart)
            {
                DataObject.ChartClsToCall = "ClsStackMultipleOne";

                return new ChartControl[1];
            }
            else
            {
                // Passing no schedule marks this as an interactive run. In the main overload a
                // null objSchedule is what allows the wrong-combination message, the slow-chart
                // question and the tab caption change to happen, and it also keeps every message
                // box out of scheduled runs.
                return this.StackMultipleOneChart(DataObject, null);
            }
        }

        /// <summary>
        /// Create the Stack multiple in one chart
        /// </summary>
        /// <param name="DataObject">Data object which contains the information need to create chart</param>
        /// <param name="objSchedule">Schedule information when the chart is created automatically</param>
        /// <returns>Return the ChartControl Array</returns>
        public ChartControl[] StackMultipleOneChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            // The eight filter strings below stay empty unless SelectedTabName is exactly
            // "FeatureServer" or "Group". They are copied into every per-item request, and an item
            // whose request ends up with all eight empty is skipped without any service call.
            string strAppName = string.Empty;
            string strServerName = string.Empty;
            string strUserName = string.Empty;
            string strHostName = string.Empty;
            string strAppGroup = string.Empty;
            string strServerGroup = string.Empty;
            string strUserGroup = string.Empty;
            string strHostGroup = string.Empty;
            // strSubTitle is set from MultipleInOne further down and later decides which request
            // field is replaced by the current item in each pass. It never appears in the chart
            // title.
            string strSubTitle = string.Empty;
            // strMessage gathers the quoted names of items that returned no usable rows, joined by
            // a comma and two spaces. It feeds the single message shown at the end of an
            // interactive run.
            string strMessage = string.Empty;
            string strTitle = string.Empty;
            // strTitleDesc and strSubTitleDesc carry the feature and server description texts. The
            // title block uses them for the Features and Servers levels, while group, user and
            // host levels read their own title fields on DataObject.
            string strTitleDesc = string.Empty;
            string strSubTitleDesc = string.Empty;
            // TimeFrame must hold a start and an end time joined by '-'. Element 0 is the daily
            // start time and element 1 is the daily end time. Both are later appended to a date
            // string and parsed.
            string[] strTimeFrameArray = DataObject.TimeFrame.Split('-');
            // The three report-title parts hold the first, middle and last grouping levels. Each
            // starts empty, so a level that is missing or not recognised adds nothing to the final
            // title instead of leaving a placeholder.
            string strReportTitle = string.Empty;
            string strReportSubTitle = string.Empty;
            string strReportSubTitleTemp = string.Empty;
            // bEmptyDataSets becomes true as soon as one item yields no rows. At the end of an
            // interactive run it triggers the empty-items message and clears this tab's chart.
            bool bEmptyDataSets = false;
            // bDatasetAvailable becomes true once any item gets a series. The legend styling, the
            // BSuccess flag and the scheduled image save all depend on it, so a run where every
            // item was empty skips them.
            bool bDatasetAvailable = false;
            // bResample is decided again for each item from that item's own row count, so one item
            // may be resampled while another in the same chart is plotted row by row.
            bool bResample = false;
            #region Variable Declaration

            // rand is only used for the colours of items past the thirty-second position when
            // colour is on, so those colours change from run to run.
            Random rand = new Random(); ;
            // arlTemp and arlDescTemp are read with the same index in every pass, so the
            // description list must be in the same order as the key list and at least as long.
            ArrayList arlTemp = new ArrayList();
            ArrayList arlDescTemp = new ArrayList();
            // dtFirstGroup starts with no rows and no columns. The stacked branches test its row
            // count, so the first item that actually has data becomes the running-total table, and
            // the column checks before the final maximum let this empty starting table through
            // without error.
            DataTable dtFirstGroup = new DataTable();
            // dtSecondGroup keeps the second table from the latest service reply that had one.
            // Only the Group-tab total series reads it, after all items are drawn.
            DataTable dtSecondGroup = new DataTable();
            #endregion

            // These first assignments happen outside the try block, so a TimeFrame without a dash
            // makes the read of element 1 throw straight to the caller. Obj itself is replaced at
            // the start of every item pass, so these early values are not what the service
            // receives.
            SoldeVo.localhost.DataContractFlex Obj = new SoldeVo.localhost.DataContractFlex();
            Obj.StartTimeFrame = strTimeFrameArray[0].ToString();
            Obj.EndTimeFrame = strTimeFrameArray[1].ToString();

            // One service client is created here and reused for every item's
            // GetDataForContinuousChart call in both the line and the area branch.
            SoldeVo.localhost.MyServiceClient DSGetService = new SoldeVo.localhost.MyServiceClient();
            // The array always has 1001 slots, indexed by tab number. Every return path hands back
            // an array of this size, even when nothing was drawn.
            ChartControl[] objChart = new ChartControl[1001];

            // Everything from here on runs inside this block. Its handler logs any exception and
            // then falls through to return objChart as it was left at that moment.
            try
            {
                // The tab name is compared exactly. FeatureServer fills only the feature and
                // server filters and their group lists; Group fills all eight filters from its own
                // fields; any other name leaves every filter and description empty.
                if (DataObject.SelectedTabName == "FeatureServer")
                {
                    strAppName = DataObject.AppName;
                    strServerName = DataObject.ServerName;
                    strAppGroup = DataObject.FSFeatureGroupList;
                    strServerGroup = DataObject.FSServerGroupList;
                    strTitleDesc = DataObject.AppNameDesc;
                    strSubTitleDesc = DataObject.ServerNameDesc;
                }
                else if (DataObject.SelectedTabName == "Group")
                {
                    // On the Group tab the feature and server names come from the Group-specific
                    // fields, while user and host names are sent as DataObject holds them.
                    strAppName = DataObject.FeatureNameGroup;
                    strServerName = DataObject.ServerNameGroup;
                    strUserName = DataObject.UserName;
                    strHostName = DataObject.HostName;
                    strAppGroup = DataObject.AppGroup;
                    strServerGroup = DataObject.ServerGroup;
                    strUserGroup = DataObject.UserGroup;
                    strHostGroup = DataObject.HostGroup;
                    strTitleDesc = DataObject.FeatureNameDescGroup;
                    strSubTitleDesc = DataObject.ServerNameDescGroup;
                }

                // dtMinDate and dtMaxDate bound the whole run. They go into every request, set the
                // X axis limits and end the day-by-day loops, which stop once a day's start time
                // is no longer before dtMaxDate.
                DateTime dtMinDate = DataObject.FromDate;
                DateTime dtMaxDate = DataObject.ToDate;
                string strGroupName = DataObject.GroupName;
                // strInterval is sent to the service as it stands, but the stacking loops and the
                // plotting walks also convert it to a number of minutes, so there it must be
                // numeric.
                string strInterval = DataObject.StrInterval;
                // The grouping text must mention the kind of item being stacked. If it does not,
                // the user is told and an empty array comes back before any service call.
                if (!strGroupName.Contains(DataObject.MultipleInOne))
                {
                    // Scheduled runs return the empty array here without showing anything.
                    if (objSchedule == null)
                        MessageBoxEx.Show(DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, false);
                    // The early return hands back a new empty array before any service call or
                    // chart work has happened.
                    return new ChartControl[1001];
                }

                // These branches pick the list of items that become separate series (arlTemp) and
                // the names shown for them (arlDescTemp). For users, hosts and all group kinds,
                // the shown name is the key itself. If none of the branches matches, both lists
                // stay empty and no series is drawn.
                if (DataObject.MultipleInOne == "Features")
                {
                    // For Features and Servers the shown names come from separate description
                    // lists, so a series name can differ from the key sent to the service for that
                    // item.
                    arlTemp = DataObject.AppNameList;
                    arlDescTemp = DataObject.AppNameDescList;
                    strSubTitle = "Features";
                }
                else if (DataObject.MultipleInOne == "Servers")
                {
                    arlTemp = DataObject.ServerNameList;
                    arlDescTemp = DataObject.ServerNameDescList;
                    strSubTitle = "Servers";
                }
                else if (DataObject.MultipleInOne == "Users")
                {
                    arlTemp = DataObject.ArlUsers;
                    arlDescTemp = DataObject.ArlUsers;
                    strSubTitle = "Users";
                }
                else if (DataObject.MultipleInOne == "Hosts")
                {
                    arlTemp = DataObject.ArlHosts;
                    arlDescTemp = DataObject.ArlHosts;
                    strSubTitle = "Hosts";
                }
                else if (DataObject.MultipleInOne == "Feature Groups")
                {
                    arlTemp = DataObject.AppGroupList;
                    arlDescTemp = DataObject.AppGroupList;
                    strSubTitle = "Feature Groups";
                }
                else if (DataObject.MultipleInOne == "Server Groups")
                {
                    arlTemp = DataObject.ServerGroupList;
                    arlDescTemp = DataObject.ServerGroupList;
                    strSubTitle = "Server Groups";
                }
                else if (DataObject.MultipleInOne == "User Groups")
                {
                    arlTemp = DataObject.UserGroupList;
                    arlDescTemp = DataObject.UserGroupList;
                    strSubTitle = "User Groups";
                }
                else if (DataObject.MultipleInOne == "Host Groups")
                {
                    arlTemp = DataObject.HostGroupList;
                    arlDescTemp = DataObject.HostGroupList;
                    strSubTitle = "Host Groups";
                }

                // Both temporaries are reused: first to measure the range for the day count, later
                // as the moving start and end of each day's time window.
                DateTime dtFromDateTemp = dtMinDate;
                DateTime dtToDateTemp = dtMaxDate;
                // tsDiff spans the whole range including times of day. With FromDate 1 March 10:00
                // and ToDate 2 March 09:00 it is 23 hours, so Days is 0 and lDays comes out as 1.
                TimeSpan tsDiff = dtToDateTemp.Subtract(dtFromDateTemp);
                // This is an inclusive day count. For example, 1 March to 3 March gives 2 + 1 = 3.
                // TimeSpan.Days drops any part-day, so a 2.5-day span also counts as 3. The X-axis
                // step table below depends on this value.
                long lDays = tsDiff.Days + 1;
                // These flags are reset before any early return, so a caller sees a clean state
                // even when the user cancels.
                DataObject.BFirstChartReturn = false;
                DataObject.BSecondChartReturn = false;
                DataObject.BReturn = false;

                #region Verifiy
                // The slow-chart warning is shown only for interactive runs, never for scheduled
                // ones. It is also skipped when BMoreThanTenThousand is already set.
                if (objSchedule == null && !DataObject.BMoreThanTenThousand)
                {
                    DialogResult dlResult = DialogResult.No;
                    // bShowMessage starts true and every branch that shows no dialog clears it, so
                    // when it is still true below, dlResult holds the user's actual answer rather
                    // than its No default.
                    bool bShowMessage = true;
                    // The warning appears only for a whole-year preset combined with a minute
                    // interval of 60, 30, 20, 10 or 6. Every other combination goes on without
                    // asking.
                    if (DataObject.StrInterval == "60")
                    {

                        // The question depends only on the preset name, not on the actual dates,
                        // so a custom range covering a whole year with the same interval goes
                        // ahead without being asked about.
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {

                            // The point counts in these messages are fixed texts; nothing here
                            // measures how many rows the service will really return.
                            dlResult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);

                        }
                        else
                        {

                            // Other presets with this interval go ahead without a question.
                            bShowMessage = false;
                        }

                    }
                    else if (DataObject.StrInterval == "30")
                    {

                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {


                            dlResult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);

                        }
                        else
                        {

                            bShowMessage = false;
                        }
                    }
                    else if (DataObject.StrInterval == "20")
                    {

                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {


                            dlResult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);

                        }
                        else
                        {

                            bShowMessage = false;
                        }
                    }
                    else if (DataObject.StrInterval == "10")
                    {

                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {

                            dlResult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);

                        }
                        else
                        {

                            bShowMessage = false;
                        }
                    }

                    else if (DataObject.StrInterval == "6")
                    {

                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {

                            dlResult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);

                        }
                        else
                        {

                            bShowMessage = false;
                        }
                    }
                    else
                    {
                        // Intervals other than the five listed, including text intervals such as
                        // "1 week", never ask.
                        bShowMessage = false;
                    }

                    if (bShowMessage)
                    {

                        // Any answer other than Yes cancels the chart. BReturn tells the caller
                        // the run was cancelled, and the array returned is empty.
                        if (dlResult == DialogResult.Yes)
                        {

                            // After a Yes the wait cursor is set and the build continues in the
                            // same call.
                            Cursor.Current = Cursors.WaitCursor;
                        }
                        else
                        {

                            DataObject.BReturn = true;
                            return new ChartControl[1001];
                        }
                    }
                }
                #endregion
                #region Chart Properties

                #region Forming Report Title

                // Title building has its own try block. A malformed GroupName is logged here and
                // leaves a partial title, while the chart itself is still drawn.
                try
                {

                    // After the empty loop below, g is the index of the first dash in GroupName.
                    // If there is no dash the scan runs off the end and throws; the catch below
                    // logs it and strTitle stays empty, because it is only assigned at the end of
                    // this block.
                    int g = 0;


                    //Seperate the Report Title and Sub Title.
                    for (g = 0; strGroupName[g].ToString() != "-"; g++)
                    {
                    }

                    // The text before the dash still carries its trailing space, so each
                    // comparison includes that space, for example "Servers ".
                    if (strGroupName.Substring(0, g) == "Servers ")
                    {
                        // A comma in the description means several names were chosen, so the
                        // plural label is used.
                        if (strSubTitleDesc.IndexOf(",") == -1)
                        {
                            strReportTitle = "Server: " + strSubTitleDesc;
                        }
                        else
                        {
                            strReportTitle = "Servers: " + strSubTitleDesc;
                        }
                    }
                    else if (strGroupName.Substring(0, g) == "Server Groups ")
                    {

                        // Group kinds take their text from dedicated title fields on DataObject
                        // rather than from the description strings, but the same comma test picks
                        // the singular or plural label.
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            strReportTitle = "Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            strReportTitle = "Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else if (strGroupName.Substring(0, g) == "Features ")
                    {
                        if (strTitleDesc.IndexOf(",") == -1)
                        {
                            strReportTitle = "Feature: " + strTitleDesc;
                        }
                        else
                        {
                            strReportTitle = "Features: " + strTitleDesc;
                        }
                    }
                    else if (strGroupName.Substring(0, g) == "Feature Groups ")
                    {

                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            strReportTitle = "Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            strReportTitle = "Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }

                    // Adding 2 skips the dash and the space after it. For example, with "Features
                    // - Servers", g is 9, the prefix is "Features " and the rest is "Servers".
                    g = g + 2;
                    // strTempGroupName is everything after the first dash and its following space.
                    // A GroupName that ends right at the dash, such as "Features -", makes
                    // Substring throw, and the catch below logs it.
                    string strTempGroupName = strGroupName.Substring(g, strGroupName.Length - g);
                    // A second dash means the grouping has three levels. The middle level becomes
                    // the subtitle and the last level becomes the extra subtitle.
                    if (strTempGroupName.Contains("-"))
                    {

                        //Seperate the Report Title and Sub Title.
                        for (g = 0; strTempGroupName[g].ToString() != "-"; g++)
                        {
                        }

                        // Only feature and server kinds are tried at the middle level and only
                        // user and host kinds at the last level. For example "Features - Servers -
                        // Users" gives g of 8 here, a middle part of "Servers " and a remainder of
                        // "- Users".
                        if (strTempGroupName.Substring(0, g) == "Servers ")
                        {
                            if (strSubTitleDesc.IndexOf(",") == -1)
                            {
                                strReportSubTitle = " - Server: " + strSubTitleDesc;
                            }
                            else
                            {
                                strReportSubTitle = " - Servers: " + strSubTitleDesc;
                            }
                        }
                        else if (strTempGroupName.Substring(0, g) == "Server Groups ")
                        {

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                strReportSubTitle = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                strReportSubTitle = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                        else if (strTempGroupName.Substring(0, g) == "Features ")
                        {
                            if (strTitleDesc.IndexOf(",") == -1)
                            {
                                strReportSubTitle = " - Feature: " + strTitleDesc;
                            }
                            else
                            {
                                strReportSubTitle = " - Features: " + strTitleDesc;
                            }
                        }
                        else if (strTempGroupName.Substring(0, g) == "Feature Groups ")
                        {

                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                strReportSubTitle = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                strReportSubTitle = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                        }

                        // The remainder keeps its leading dash, which is why the comparisons below
                        // include the "- " prefix.
                        strTempGroupName = strTempGroupName.Substring(g, strTempGroupName.Length - g);
                        // A last level other than the four listed leaves strReportSubTitleTemp
                        // empty, so the title simply ends after the middle level.
                        if (strTempGroupName == "- Users")
                        {
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                strReportSubTitleTemp = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                strReportSubTitleTemp = " - Users: " + DataObject.UserNameTitle;
                            }
                        }
                        else if (strTempGroupName == "- User Groups")
                        {
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            {
                                strReportSubTitleTemp = " - User Group: " + DataObject.UserGroupTitle;
                            }
                            else
                            {
                                strReportSubTitleTemp = " - User Groups: " + DataObject.UserGroupTitle;
                            }
                        }
                        else if (strTempGroupName == "- Hosts")
                        {
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                strReportSubTitleTemp = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                strReportSubTitleTemp = " - Hosts: " + DataObject.HostNameTitle;
                            }
                        }
                        else if (strTempGroupName == "- Host Groups")
                        {
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                strReportSubTitleTemp = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                strReportSubTitleTemp = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                        }
                    }
                    else
                    {
                        // For a two-level grouping, the second level goes straight into the
                        // subtitle, and the extra subtitle stays empty.
                        if (strTempGroupName == "Servers")
                        {
                            // In a two-level grouping the remainder is compared whole, with no
                            // trailing space because nothing follows it, and all eight kinds are
                            // accepted at this level.
                            if (strSubTitleDesc.IndexOf(",") == -1)
                            {
                                strReportSubTitle = " - Server: " + strSubTitleDesc;
                            }
                            else
                            {
                                strReportSubTitle = " - Servers: " + strSubTitleDesc;
                            }
                        }
                        else if (strTempGroupName == "Server Groups")
                        {

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                strReportSubTitle = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                strReportSubTitle = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                        else if (strTempGroupName == "Features")
                        {
                            if (strTitleDesc.IndexOf(",") == -1)
                            {
                                strReportSubTitle = " - Feature: " + strTitleDesc;
                            }
                            else
                            {
                                strReportSubTitle = " - Features: " + strTitleDesc;
                            }
                        }
                        else if (strTempGroupName == "Feature Groups")
                        {

                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                strReportSubTitle = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                strReportSubTitle = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                        }
                        else if (strTempGroupName == "Users")
                        {
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                strReportSubTitle = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                strReportSubTitle = " - Users: " + DataObject.UserNameTitle;
                            }
                        }
                        else if (strTempGroupName == "User Groups")
                        {
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            {
                                strReportSubTitle = " - User Group: " + DataObject.UserGroupTitle;
                            }
                            else
                            {
                                strReportSubTitle = " - User Groups: " + DataObject.UserGroupTitle;
                            }
                        }
                        else if (strTempGroupName == "Hosts")
                        {
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                strReportSubTitle = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                strReportSubTitle = " - Hosts: " + DataObject.HostNameTitle;
                            }
                        }
                        else if (strTempGroupName == "Host Groups")
                        {
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                strReportSubTitle = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                strReportSubTitle = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                        }
                    }
                    #region 1. Date Range Subtitle
                    // Both ends of the range are shown as short dates in the current culture, so
                    // the time of day in FromDate and ToDate does not appear in the title; the
                    // daily window is shown through TimeFrame instead.
                    string strFromDt = string.Empty;
                    string strToDt = string.Empty;

                    strFromDt = DataObject.FromDate.ToShortDateString();

                    if (DataObject.BFromToChecked || DataObject.StrPresetValue == "Last 30 days" || DataObject.StrPresetValue == "Last 7 days" || DataObject.StrPresetValue == "Last 24 hours" || DataObject.StrPresetValue == "Last 14 days" || DataObject.StrPresetValue == "Last 21 days" || DataObject.StrPresetValue == "Last 2 month" || DataObject.StrPresetValue == "Last 3 month" || DataObject.StrPresetValue == "Last 4 month" || DataObject.StrPresetValue == "Last 5 month" || DataObject.StrPresetValue == "Last 6 month" || DataObject.StrPresetValue == "Last 12 month")
                    {

                        strToDt = DataObject.ToDate.ToShortDateString();
                    }
                    else
                    {
                        strToDt = DataObject.ToDate.ToShortDateString();
                    }
                    #endregion

                    #region Define Report Title Color
                    // The literal "<Unassigned>" is changed to a plain word before the title is
                    // escaped. Otherwise its angle brackets would be shown as escaped text in the
                    // styled header.
                    if (strReportTitle.Contains("<Unassigned>"))
                    {
                        strReportTitle = strReportTitle.Replace("<Unassigned>", "Unassigned");
                    }
                    if (strReportSubTitle.Contains("<Unassigned>"))
                    {
                        strReportSubTitle = strReportSubTitle.Replace("<Unassigned>", "Unassigned");
                    }
                    if (strReportSubTitleTemp.Contains("<Unassigned>"))
                    {
                        strReportSubTitleTemp = strReportSubTitleTemp.Replace("<Unassigned>", "Unassigned");
                    }

                    // The "<br/>" here is the only markup meant to survive the escaping done
                    // before the header is added.
                    strTitle = "Used licenses - " + strReportTitle + strReportSubTitle + strReportSubTitleTemp + ";<br/>Date range: " + strFromDt + " to " + strToDt + "; Time Frame: " + DataObject.TimeFrame;

                    #endregion
                }
                catch (Exception ex)
                {
                    // Only title-building failures land here. The method goes on to draw the chart
                    // with whatever title text was set, which is empty when the failure came
                    // before the final assignment.
                    clsErrorLog.ErrorLog("ChartDLL:StackMultipleOneChart:" + ex.ToString());
                }
                #endregion
                #endregion


                #region  Date logic

                // These values are the first day of the range at the daily start and end times.
                // The start value also sets the left end of the X axis below.
                dtFromDateTemp = Convert.ToDateTime(dtMinDate.ToShortDateString() + " " + strTimeFrameArray[0].ToString());
                // These two values are recomputed before every day-by-day loop below, because each
                // of those loops moves them forward one day at a time.
                dtToDateTemp = Convert.ToDateTime(dtMinDate.ToShortDateString() + " " + strTimeFrameArray[1].ToString());

                #endregion

                #region  ChartObject Intialization
                int iTabNumberToUse = 0;
                int iTabNumberToCount = 0;
                // For example, ITab 3 puts the chart in slot 2. An ITab of 0 would give slot -1,
                // and indexing objChart with it throws, which the outer handler then logs.
                if (DataObject.BNewChartinNewtabChecked)
                {
                    // ITab appears to be one-based, so one is taken off to get the array slot.
                    // When no new tab is requested, slot 0 is reused.
                    iTabNumberToUse = DataObject.ITab;

                    iTabNumberToUse = iTabNumberToUse - 1;
                }

                // This remembers the first slot touched, so the settings pass at the end starts
                // here.
                iTabNumberToCount = iTabNumberToUse;

                // The chart controls in the returned array come from this call. Every later access
                // to objChart[iTabNumberToUse] depends on it filling that slot.
                objChart = new CommonMethosService().RemoveTabItem(objChart, DataObject);

                if (Global.bAutoChart)
                {
                    // In auto-chart mode the schedule must not be null. An empty image name gets a
                    // default built from the kind of item stacked.
                    if (objSchedule.ImageName.Trim().Equals(string.Empty))
                    {

                        // For example, MultipleInOne "Servers" gives the default image name
                        // "MultiServersInOne".
                        objSchedule.ImageName = "Multi" + DataObject.MultipleInOne + "InOne";
                    }
                }

                // The tab caption is renamed only for interactive runs that have a tab control.
                if (objSchedule == null)
                {
                    if (DataObject.tabControl != null)
                    {

                        // The caption uses the same text as the default image name and the export
                        // table name, for example "MultiHostsInOne". The Tabs collection must have
                        // an entry at this slot.
                        DataObject.tabControl.Tabs[iTabNumberToUse].Text = "Multi" + DataObject.MultipleInOne + "InOne";
                    }
                }

                objChart[iTabNumberToUse].Clear();
                objChart[iTabNumberToUse].Settings.RenderDevice = RenderDevice.GDI;

                #region Chart Header Creation

                // Before the title becomes a header it is tidied and escaped in one chain: spaces
                // before commas and semicolons go, a doubled semicolon becomes one, and the
                // semicolon before "<br/>" is dropped. Then & is escaped first, so the entities
                // made next are not escaped twice, followed by <, >, double quotes and
                // apostrophes, and finally the escaped break is turned back into "<br/>". For
                // example "Feature: A&B;<br/>Date range" ends as "Feature: A&amp;B<br/>Date
                // range".
                ChartLabel lblTitle = new ChartLabel();
                //Chart Title
                strTitle = strTitle.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;").Replace("&lt;br/&gt;", "<br/>");
                lblTitle = objChart[iTabNumberToUse].Labels.AddHeader(strTitle);
                lblTitle.TextProps.HorzAlign = HorzAlign.Center;
                lblTitle.TextProps.VertAlign = VertAlign.Center;
                lblTitle.TextProps.Backplane.Visible = false;
                // StyledText makes the label read its text as markup, which is why the title had
                // to be escaped above and why the restored "<br/>" splits it into two lines.
                lblTitle.TextProps.TextType = TextType.StyledText;
                // This header blue is only a starting colour. The user's stored title colour
                // replaces it later, but only when at least one item was drawn.
                lblTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                // A title over 120 characters is likely to wrap, so it sits higher, with a
                // vertical margin of 1 instead of 3.
                if (strTitle.Length > 120)
                {
                    // The 120-character test ran on the escaped text, so each & already counts as
                    // five characters and each < or > as four.
                    lblTitle.HorizontalMargin = 10.0f;
                    lblTitle.VerticalMargin = 1.0f;
                }
                else
                {
                    lblTitle.HorizontalMargin = 10.0f;
                    lblTitle.VerticalMargin = 3.0f;
                }
                #endregion
                #region Chart Property
                // Only the first chart of the control is configured, and every series below,
                // including the total, is added to it.
                Chart chrt = objChart[iTabNumberToUse].Charts[0];
                chrt.MarginMode = MarginMode.EnableMargins;
                // These margins are chart percentages. They leave room on the left for the rotated
                // Y title and at the bottom for the 45° date labels.
                chrt.Margins = new RectangleF(15.0f, 12.0f, 70.0f, 70.0f);


                // The depth axis is hidden, and the two primary axes take their grid colours and
                // patterns straight from DataObject.
                chrt.Axis(StandardAxis.Depth).Visible = false;
                chrt.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = DataObject.strYAxisColor;
                chrt.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = DataObject.strXAxisColor;
                chrt.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = DataObject.strYAxisPattern;
                chrt.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = DataObject.strXAxisPattern;

                chrt.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Left, true);
                // With the time scale, X positions are OLE Automation dates, which is why every X
                // value below is added through ToOADate.
                chrt.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.TimeScale;
                chrt.Axis(StandardAxis.PrimaryX).OuterTickLength = 1.5f;
                // The X scale below is pinned instead of automatic: it runs from the first day at
                // the daily start time to dtMaxDate, and only the check against an item's first
                // data row can later pull its minimum earlier.
                chrt.Axis(StandardAxis.PrimaryX).MinorTickLength = 1f;

                (chrt.Axis(StandardAxis.PrimaryY).NumericScale as AxisScale).MinorTickCount = 1;
                (chrt.Axis(StandardAxis.PrimaryX).DateTimeScale as AxisScale).MinorTickCount = 1;
                ((AxisScaleValue)chrt.Axis(StandardAxis.PrimaryX).DateTimeScale).AutoMin = false;
                ((AxisScaleValue)chrt.Axis(StandardAxis.PrimaryX).DateTimeScale).AutoMax = false;
                ((AxisScaleValue)chrt.Axis(StandardAxis.PrimaryX).DateTimeScale).Min = dtFromDateTemp.ToOADate();
                ((AxisScaleValue)chrt.Axis(StandardAxis.PrimaryX).DateTimeScale).Max = dtMaxDate.ToOADate();
                // Custom-step mode makes tick spacing come from CustomStep, which the step table
                // further down sets for almost every range.
                chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.UseCustomStep;
                // The default major step is 4 days 4 hours. The step table below overwrites it for
                // every lDays range, so it applies only when no branch matches.
                chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(4, 4, 0, 0)).ToString());
                ((AxisScaleValue)chrt.Axis(StandardAxis.PrimaryX).DateTimeScale).RoundToTickMax = false;
                // CustomFormat makes the axis use the format string set next, which the step table
                // later replaces for monthly, yearly and two-day ranges.
                chrt.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.CustomFormat;
                // Based on the Date Time Culture Format set the custom format for Date Time Axes. For example en-US culture custom formet is MM/dd/yyyy.
                CultureInfo enUSculture = Thread.CurrentThread.CurrentCulture;
                // Both patterns come from the current thread culture when the chart is built. The
                // time pattern is kept for the two-day case of the step table, which shows times
                // instead of dates.
                string strDateFormateFromCurrCulture = enUSculture.DateTimeFormat.ShortDatePattern;
                string strTimeFormateFromCurrCulture = enUSculture.DateTimeFormat.ShortTimePattern;
                chrt.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strDateFormateFromCurrCulture;

                #region Chart Fill Effect


                // A white-to-white gradient is set first on the background and walls so their
                // gradient style is in place; the registry steps below only replace the begin and
                // end colours.
                objChart[iTabNumberToUse].Background.FillEffect.SetGradient(GradientStyle.DiagonalUp, GradientVariant.Variant3, Color.White, Color.White);
                chrt.Wall(Xceed.Chart.Core.ChartWallType.Left).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
                chrt.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
                chrt.Wall(Xceed.Chart.Core.ChartWallType.Depth).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);


                // These keys hold chart colours from the user's settings. A missing key or a
                // stored value of 0 falls back to white.
                RegistryKey RgKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
                RegistryKey RgKey1 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
                RegistryKey RgKey2 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
                RegistryKey RgKey3 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");



                // Each of the four keys is checked on its own. The first two give the begin and
                // end colours of the three walls, the last two those of the outer background, and
                // a missing key only resets its own colour to white.
                if (RgKey != null)
                {
                    // The registry value is a packed ARGB integer. 0 would be fully transparent
                    // black, so it is treated as "not set".
                    int iRgbColor = Convert.ToInt32(RgKey.GetValue("iChartBegin"));
                    // Convert.ToInt32 returns 0 for a missing value, so a key that exists but has
                    // no iChartBegin value also ends up white.
                    if (iRgbColor != 0)
                    {
                        // FromArgb(int) reads the top byte as alpha, so for example 0xFF0000FF
                        // gives opaque blue.
                        Color Colr = Color.FromArgb(iRgbColor);

                        chrt.Wall(Xceed.Chart.Core.ChartWallType.Left).FillEffect.BeginColor = Colr;
                        chrt.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.BeginColor = Colr;
                        chrt.Wall(Xceed.Chart.Core.ChartWallType.Depth).FillEffect.BeginColor = Colr;
                    }
                    else
                    {
                        chrt.Wall(Xceed.Chart.Core.ChartWallType.Left).FillEffect.BeginColor = System.Drawing.Color.White;
                        chrt.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.BeginColor = System.Drawing.Color.White;
                        chrt.Wall(Xceed.Chart.Core.ChartWallType.Depth).FillEffect.BeginColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    chrt.Wall(Xceed.Chart.Core.ChartWallType.Left).FillEffect.BeginColor = System.Drawing.Color.White;
                    chrt.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.BeginColor = System.Drawing.Color.White;
                    chrt.Wall(Xceed.Chart.Core.ChartWallType.Depth).FillEffect.BeginColor = System.Drawing.Color.White;
                }
                if (RgKey1 != null)
                {
                    // The end colour follows the same rules, read from iChartEnd and applied to
                    // the same three walls.
                    int iRgbColor1 = Convert.ToInt32(RgKey1.GetValue("iChartEnd"));
                    if (iRgbColor1 != 0)
                    {
                        Color Colr1 = Color.FromArgb(iRgbColor1);

                        chrt.Wall(Xceed.Chart.Core.ChartWallType.Left).FillEffect.EndColor = Colr1;
                        chrt.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.EndColor = Colr1;
                        chrt.Wall(Xceed.Chart.Core.ChartWallType.Depth).FillEffect.EndColor = Colr1;
                    }
                    else
                    {
                        chrt.Wall(Xceed.Chart.Core.ChartWallType.Left).FillEffect.EndColor = System.Drawing.Color.White;
                        chrt.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.EndColor = System.Drawing.Color.White;
                        chrt.Wall(Xceed.Chart.Core.ChartWallType.Depth).FillEffect.EndColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    chrt.Wall(Xceed.Chart.Core.ChartWallType.Left).FillEffect.EndColor = System.Drawing.Color.White;
                    chrt.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.EndColor = System.Drawing.Color.White;
                    chrt.Wall(Xceed.Chart.Core.ChartWallType.Depth).FillEffect.EndColor = System.Drawing.Color.White;
                }
                if (RgKey2 != null)
                {
                    // The surroundings keys colour the control background rather than the walls,
                    // with the same zero-means-white rule.
                    int iRgbColor2 = Convert.ToInt32(RgKey2.GetValue("iChartSurrBegin"));
                    if (iRgbColor2 != 0)
                    {
                        Color Colr2 = Color.FromArgb(iRgbColor2);

                        objChart[iTabNumberToUse].Background.FillEffect.BeginColor = Colr2;
                    }
                    else
                    {
                        objChart[iTabNumberToUse].Background.FillEffect.BeginColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    objChart[iTabNumberToUse].Background.FillEffect.BeginColor = System.Drawing.Color.White;
                }
                if (RgKey3 != null)
                {
                    int iRgbColor3 = Convert.ToInt32(RgKey3.GetValue("iChartSurrEnd"));
                    if (iRgbColor3 != 0)
                    {
                        Color Colr3 = Color.FromArgb(iRgbColor3);

                        objChart[iTabNumberToUse].Background.FillEffect.EndColor = Colr3;
                    }
                    else
                    {
                        objChart[iTabNumberToUse].Background.FillEffect.EndColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    objChart[iTabNumberToUse].Background.FillEffect.EndColor = System.Drawing.Color.White;
                }
                #endregion
                #endregion

                #region Xaxix sCLe
                // The step table is tried in order, and the first match wins. Day, week, month and
                // year intervals decide before any span-based rule. For example, 120 days with a
                // minute interval gives a 15-day step.
                if (DataObject.BOneDayInterval && lDays <= 32)
                {
                    // One tick per day for a one-day interval up to 32 days. A longer one-day
                    // range falls through to the span rules below, so 40 days gets 5-day ticks.
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(1, 0, 0, 0)).ToString());
                }
                else if (DataObject.StrInterval == "1 week" && lDays <= 180)
                {
                    // Weekly ticks apply only up to 180 days; a weekly interval over a longer
                    // range gets 30- or 31-day ticks from the span rules instead.
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(7, 0, 0, 0)).ToString());
                }
                else if (DataObject.StrInterval == "1 month")
                {
                    // Monthly and yearly intervals replace the culture date format with a coarser
                    // label.
                    chrt.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
                    // The monthly tick is a fixed 30 days, whatever the length of the range.
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(30, 0, 0, 0)).ToString());
                }
                else if (DataObject.StrInterval == "1 year")
                {
                    chrt.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(365, 0, 0, 0)).ToString());
                }
                else if (lDays > 300)
                {
                    // Span rules by lDays: over 300 gives 31 days, 150 to 300 gives 30, 100 to 149
                    // gives 15, 50 to 99 gives 10, 32 to 49 gives 5, 16 to 31 gives 3, 9 to 15
                    // gives 2 and 3 to 8 gives 1 day.
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(31, 0, 0, 0)).ToString());
                }
                else if (lDays <= 300 && lDays >= 150)
                {
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(30, 0, 0, 0)).ToString());
                }
                else if (lDays >= 100 && lDays < 150)
                {
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(15, 0, 0, 0)).ToString());
                }
                else if (lDays < 100 && lDays >= 50)
                {
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(10, 0, 0, 0)).ToString());
                }
                else if (lDays < 50 && lDays > 31)
                {
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(5, 0, 0, 0)).ToString());
                }
                else if (lDays <= 31 && lDays > 15)
                {
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(3, 0, 0, 0)).ToString());
                }
                else if (lDays <= 15 && lDays >= 9)
                {
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(2, 0, 0, 0)).ToString());
                }
                else if (lDays < 9 && lDays > 2)
                {
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(1, 0, 0, 0)).ToString());
                }
                else if (lDays <= 2)
                {
                    // For a range of two days or less, the labels show time only and the ticks are
                    // two hours apart.
                    chrt.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strTimeFormateFromCurrCulture;
                    // An lDays of 0 or below, which comes from a ToDate earlier than FromDate,
                    // also ends up in this branch.
                    chrt.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(2, 0, 0)).ToString());
                }
                #endregion

                #region Chart Texts
                // X labels are drawn on a single row at 45 degrees, right-aligned, in 10-point
                // Arial like the Y labels.
                chrt.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
                chrt.Axis(StandardAxis.PrimaryX).Text.Orientation = 45.0f;
                chrt.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;
                chrt.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10.0f);
                chrt.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.StyledText;
                chrt.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10.0f);
                chrt.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.StyledText;

                ChartLabel lblXTitle = new ChartLabel();
                lblXTitle.Text = "Date Time";
                lblXTitle.HorizontalMargin = 50.0f;
                // Vertical margin 97 places the X title just above the created-on label, which
                // uses 100.
                lblXTitle.VerticalMargin = 97.0f;
                lblXTitle.TextProps.HorzAlign = HorzAlign.Left;
                lblXTitle.TextProps.VertAlign = VertAlign.Top;
                lblXTitle.TextProps.Backplane.Visible = false;
                lblXTitle.TextProps.Font = new Font("Arial", 10.0f);
                lblXTitle.TextProps.TextType = TextType.StyledText;
                objChart[iTabNumberToUse].Labels.Add(lblXTitle);



                //Create at the Time Of Chart Creation
                ChartLabel lblYTitle = new ChartLabel();
                // The Y title covers only stacked (type 2) and stacked-percent (type 3). Any other
                // type leaves the label empty.
                if (DataObject.IChaartTypeSelected == 2)
                {
                    lblYTitle.Text = "No of Licenses (stacked)";
                }
                else if (DataObject.IChaartTypeSelected == 3)
                {
                    lblYTitle.Text = "No of Licenses (stacked percent)";
                }
                // The Y title is a separate label rotated 90 degrees, placed at horizontal margin
                // 10 and centred at vertical margin 50.
                lblYTitle.HorizontalMargin = 10.0f;
                lblYTitle.VerticalMargin = 50.0f;
                lblYTitle.TextProps.Orientation = 90.0f;
                lblYTitle.TextProps.HorzAlign = HorzAlign.Left;
                lblYTitle.TextProps.VertAlign = VertAlign.Center;
                lblYTitle.TextProps.Backplane.Visible = false;
                lblYTitle.TextProps.Font = new Font("Arial", 10.0f);
                lblYTitle.TextProps.TextType = TextType.StyledText;
                objChart[iTabNumberToUse].Labels.Add(lblYTitle);


                ChartLabel lblCreatedDt = new ChartLabel();
                // The created-on text is fixed when the chart is built, using DateTime.Now in the
                // current culture's default format.
                lblCreatedDt.Text = "Created On: " + System.DateTime.Now.ToString();
                lblCreatedDt.HorizontalMargin = 10.0f;
                lblCreatedDt.VerticalMargin = 100.0f;
                lblCreatedDt.TextProps.HorzAlign = HorzAlign.Center;
                lblCreatedDt.TextProps.VertAlign = VertAlign.Bottom;
                lblCreatedDt.TextProps.FillEffect.Color = Color.Black;
                lblCreatedDt.TextProps.Backplane.Visible = false;
                lblCreatedDt.TextProps.Font = new Font("Arial", 10.0f);
                lblCreatedDt.TextProps.TextType = TextType.StyledText;
                // The created-on label is always recorded in ArlCreatedDateTime, but it is added
                // to the chart only when requested. The per-tab flag lets later code know whether
                // it is shown.
                if (DataObject.BShowDateTime)
                {
                    objChart[iTabNumberToUse].Labels.Add(lblCreatedDt);
                    // The per-tab flag is a string: "true" when the label is shown and null
                    // otherwise.
                    DataObject.strCreatedDateTimeInMove[iTabNumberToUse] = "true";
                }
                else
                {
                    DataObject.strCreatedDateTimeInMove[iTabNumberToUse] = null;
                }

                DataObject.ArlCreatedDateTime.Add(lblCreatedDt);
                // Each chart appends its type here, so this list grows by one entry per chart
                // generated.
                DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);
                #endregion
                #endregion

                #region Variables Decalrations
                // One slot per item. Items with no data are skipped and leave their slot null, so
                // an index here does not always match a series index in the chart.
                LineSeries[] objLines = new LineSeries[arlTemp.Count];
                AreaSeries[] objAreas = new AreaSeries[arlTemp.Count];
                
                // objDataSet holds the current item's rows after the daily time filter, while
                // objDSGetTemp holds that item's raw service reply.
                DataSet objDataSet = new DataSet();
                DataSet objDSGetTemp = new DataSet();
                // The export table for this tab starts empty, and each item's rows are merged in
                // as they are drawn.
                Global.dtExportData[iTabNumberToUse] = new DataTable();
                // The table name uses the same "Multi...InOne" text as the tab caption. Item
                // tables are merged into it only after they pass the empty-data check.
                Global.dtExportData[iTabNumberToUse].TableName = "Multi" + DataObject.MultipleInOne + "InOne";
                #endregion

                #region Generation of Line Chart
                // The unchecked fill effect draws stacked lines, and the checked fill effect draws
                // stacked areas. The two branches follow the same steps.
                if (!DataObject.BFillEffectChecked)
                {
                    try
                    {
                        // i indexes the key list, the description list, the series array and the
                        // colour table, and it also decides the base role: only i of 0 is drawn
                        // unstacked and gets 1e-12 in place of zero, whether or not item 0 had
                        // data.
                        for (int i = 0; i < arlTemp.Count; i++)
                        {
                            // The datasets are reused across items, so they are emptied at the
                            // start of each pass.
                            objDataSet.Tables.Clear();
                            objDSGetTemp.Tables.Clear();
                            // Every pass restarts from the shared filters. Only the field matching
                            // the stacked kind is then replaced with the current item.
                            Obj = new SoldeVo.localhost.DataContractFlex();
                            Obj.StartTimeFrame = strTimeFrameArray[0].ToString();
                            Obj.EndTimeFrame = strTimeFrameArray[1].ToString();
                            Obj.AppName = strAppName;
                            Obj.ServerName = strServerName;
                            Obj.UserName = strUserName;
                            Obj.HostName = strHostName;
                            Obj.AppGroup = strAppGroup;
                            Obj.ServerGroup = strServerGroup;
                            Obj.UserGroup = strUserGroup;
                            Obj.HostGroup = strHostGroup;
                            // The grouping text, tab, date bounds, interval and concurrent-usage
                            // flag go out unchanged for every item; only one filter field differs
                            // between passes.
                            Obj.GroupName = strGroupName;
                            Obj.SelectedTabName = DataObject.SelectedTabName;
                            Obj.MinDate = dtMinDate;
                            Obj.MaxDate = dtMaxDate;
                            Obj.Interval = DataObject.StrInterval;
                            Obj.SelectedTabName = DataObject.SelectedTabName;
                            Obj.ConcurrentUsage = DataObject.BConcurrentUsage;
                            // The branch is chosen by strSubTitle, which was set from
                            // MultipleInOne. When MultipleInOne matched no kind, arlTemp is empty
                            // and this loop never runs.
                            if (strSubTitle == "Features")
                            {
                                Obj.AppName = arlTemp[i].ToString();
                            }
                            else if (strSubTitle == "Feature Groups")
                            {
                                Obj.AppGroup = arlTemp[i].ToString();
                            }
                            else if (strSubTitle == "Servers")
                            {
                                Obj.ServerName = arlTemp[i].ToString();
                            }
                            else if (strSubTitle == "Server Groups")
                            {
                                Obj.ServerGroup = arlTemp[i].ToString();
                            }
                            else if (strSubTitle == "Users")
                            {
                                Obj.UserName = arlTemp[i].ToString();
                            }
                            else if (strSubTitle == "User Groups")
                            {
                                Obj.UserGroup = arlTemp[i].ToString();
                            }
                            else if (strSubTitle == "Hosts")
                            {
                                Obj.HostName = arlTemp[i].ToString();
                            }
                            else if (strSubTitle == "Host Groups")
                            {
                                Obj.HostGroup = arlTemp[i].ToString();
                            }
                            // The service is called only when at least one filter is set. With all
                            // filters empty, the item is silently skipped and not listed as empty.
                            if (Obj.AppName != string.Empty || Obj.ServerName != string.Empty || Obj.UserName != string.Empty || Obj.HostName != string.Empty || Obj.AppGroup != string.Empty || Obj.ServerGroup != string.Empty || Obj.UserGroup != string.Empty || Obj.HostGroup != string.Empty)
                            {
                                // One call per item. From the reply, the code reads dtDateTime and
                                // UsedLic in the first table, MaxLic on FeatureServer tabs, and
                                // the second table for the Group-tab total.
                                objDSGetTemp = DSGetService.GetDataForContinuousChart(Obj);

                                #region Get the Data With Days
                                // A reply without rows skips the day filter, leaving objDataSet
                                // with no tables, which the empty check below then reports.
                                if (objDSGetTemp != null && objDSGetTemp.Tables.Count > 0 && objDSGetTemp.Tables[0].Rows.Count > 0)
                                {
                                    int iCount = 0;
                                    string ssDttm11 = string.Empty;
                                    string ssDttm21 = string.Empty;

                                    // The day windows start from the first day of the range at the
                                    // daily start and end times, and every item restarts from
                                    // there.
                                    dtFromDateTemp = Convert.ToDateTime(dtMinDate.ToShortDateString() + " " + strTimeFrameArray[0].ToString());
                                    dtToDateTemp = Convert.ToDateTime(dtMinDate.ToShortDateString() + " " + strTimeFrameArray[1].ToString());

                                    // The bounds are written in a fixed yyyy-MM-dd HH:mm:ss form
                                    // for use inside the row filter text.
                                    ssDttm11 = dtFromDateTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                    ssDttm21 = dtToDateTemp.ToString("yyyy-MM-dd HH:mm:ss");

                                    DataTable dt = new DataTable();
                                    DataView dv = new DataView();
                                    // dv is the reply table's default view, so its Sort and
                                    // RowFilter change that view, and ToTable copies the currently
                                    // visible rows into a new table for each day.
                                    dv = objDSGetTemp.Tables[0].DefaultView;
                                    // Sorting by dtDateTime keeps each day's slice in time order;
                                    // the filter and sort are set again on every day.
                                    dv.Sort = "dtDateTime";
                                    if (objDSGetTemp.Tables.Count > 0)
                                    {
                                        // The second table returned by the service is kept for the
                                        // Group-tab total line drawn after all items.
                                        dtSecondGroup = objDSGetTemp.Tables[1];
                                    }
                                    // This walks day by day and keeps only the rows that fall
                                    // inside the daily time window, with both ends included. For
                                    // example, a frame of 08:00-17:00 over three days keeps three
                                    // 08:00–17:00 slices and drops the night rows. The first slice
                                    // becomes the table, and later slices are imported into it.
                                    while (dtFromDateTemp < dtMaxDate)
                                    {
                                        dv.RowFilter = "dtDateTime >= '" + ssDttm11 + "' and dtDateTime <='" + ssDttm21 + " '";
                                        dv.Sort = "dtDateTime";
                                        dt = dv.ToTable();
                                        if (iCount == 0)
                                        {
                                            objDataSet.Tables.Add(dt);
                                            iCount++;
                                        }
                                        else
                                        {
                                            foreach (DataRow dtCurrntRows in dt.Rows)
                                            {
                                                // Rows of later day slices are imported into the
                                                // first slice's table, which keeps that slice's
                                                // columns, so the item ends up with one table in
                                                // date order.
                                                objDataSet.Tables[0].ImportRow(dtCurrntRows);
                                            }
                                        }

                                        // Both bounds move one day per pass, and the loop runs
                                        // while the day's start is before dtMaxDate. With FromDate
                                        // 1 March, dtMaxDate 3 March 00:00 and an 08:00 start,
                                        // only 1 and 2 March are kept. A frame such as 22:00-06:00
                                        // gives an end before its start on each date, so no row
                                        // passes.
                                        dtFromDateTemp = dtFromDateTemp.AddDays(1);
                                        dtToDateTemp = dtToDateTemp.AddDays(1);
                                        ssDttm11 = dtFromDateTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                        ssDttm21 = dtToDateTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                #endregion


                                // An item with no rows, or with no rows inside the daily window,
                                // is added to the message listing empty items, and no series is
                                // created for it.
                                if (objDSGetTemp == null || objDSGetTemp.Tables[0].Rows.Count <= 0 || objDataSet.Tables.Count == 0 || objDataSet.Tables[0].Rows.Count <= 0)
                                {
                                    bEmptyDataSets = true;
                                    if (strMessage.ToString() == string.Empty)
                                    {
                                        // The message uses the description, not the key: two empty
                                        // items give "'A',  'B'", with two spaces after the comma.
                                        strMessage = "'" + arlDescTemp[i].ToString() + "'";
                                    }
                                    else
                                    {
                                        strMessage = strMessage + ",  '" + arlDescTemp[i].ToString() + "'";
                                    }
                                }
                                else
                                {
                            #region Stacked Suppose Selected
                                    // In stacked mode, the first table with data becomes a running
                                    // total. For each later item, each interval window's first
                                    // value is added into the row of the first table with the same
                                    // timestamp. Group tabs sum UsedLic, and FeatureServer tabs
                                    // sum MaxLic. For example, 4 + 3 at 09:00 stores 7 in that
                                    // row.
                                    if (DataObject.IChaartTypeSelected == 2)
                                    {
                                        // The running total is the first item that reached this
                                        // point: item 0, or a later item when every earlier one
                                        // was empty and dtFirstGroup still has no rows.
                                        if (i == 0 || dtFirstGroup.Rows.Count == 0)
                                        {
                                            // This keeps a reference to the table, not a copy. The
                                            // later additions therefore change the data already
                                            // charted for the first item.
                                            dtFirstGroup = objDataSet.Tables[0];
                                        }
                                        else
                                        {
                                            // For each later item the day and interval windows
                                            // restart from the first day, and each window is
                                            // compared between the running total and this item.
                                            dtFromDateTemp = Convert.ToDateTime(dtMinDate.ToShortDateString() + " " + strTimeFrameArray[0].ToString());
                                            dtToDateTemp = Convert.ToDateTime(dtMinDate.ToShortDateString() + " " + strTimeFrameArray[1].ToString());
                                            while (dtFromDateTemp < dtMaxDate)
                                            {
                                                DataTable dtFirst = new DataTable();
                                                DataTable dtSec = new DataTable();
                                                DataView dvFirst = new DataView();
                                                // dvFirst and dvFirstTemp are the two tables'
                                                // default views. The filters left on them afterwards
                                                // do not affect later use of Rows, Compute or Merge,
                                                // which read the whole table.
                                                dvFirst = dtFirstGroup.DefaultView;

                                                DataView dvFirstTemp = new DataView();
                                                dvFirstTemp = objDataSet.Tables[0].DefaultView;

                                                DateTime tempDtTime = dtFromDateTemp;
                                                string ssDttm1 = tempDtTime.ToString("yyyy-MM-dd HH:mm:ss");
                                                // StrInterval must parse as a number of minutes
                                                // here. Each window runs from one step to just
                                                // before the next, for example 09:00 up to but not
                                                // including 09:30 for "30".
                                                DateTime tempDt = tempDtTime.AddMinutes(Convert.ToDouble(strInterval));
                                                string ssDttm2 = tempDt.ToString("yyyy-MM-dd HH:mm:ss");
                                                // Windows are stepped while their start is at or
                                                // before the day's end time, so 08:00-17:00 with
                                                // "60" gives ten windows, starting at 08:00 through
                                                // 17:00.
                                                while (tempDtTime <= dtToDateTemp)
                                                {
                                                    // The guards skip filtering a table without rows;
                                                    // dtFirst or dtSec then stays empty and no sum is
                                                    // made for that window.
                                                    if (dvFirst != null && dvFirst.Table.Rows.Count > 0)
                                                    {
                                                        dvFirst.RowFilter = "dtDateTime >= '" + ssDttm1 + "' and dtDateTime <'" + ssDttm2 + " '";
                                                        dtFirst = dvFirst.ToTable();
                                                    }
                                                    if (dvFirstTemp != null && dvFirstTemp.Table.Rows.Count > 0)
                                                    {
                                                        dvFirstTemp.RowFilter = "dtDateTime >= '" + ssDttm1 + "' and dtDateTime <'" + ssDttm2 + " '";
                                                        dtSec = dvFirstTemp.ToTable();
                                                    }
                                                    // Sums are made only where both tables have a row in
                                                    // the window. A timestamp missing from either table
                                                    // keeps its old value.
                                                    if (dtFirst.Rows.Count > 0 && dtSec.Rows.Count > 0)
                                                    {
                                                        if (DataObject.SelectedTabName == "Group")
                                                        {
                                                            int iSum = 0;
                                                            iSum = Convert.ToInt32(dtFirst.Rows[0]["UsedLic"].ToString());
                                                            iSum = iSum + Convert.ToInt32(dtSec.Rows[0]["UsedLic"].ToString());
                                                            foreach (DataRow dtRow in dtFirstGroup.Rows)
                                                            {
                                                                // The sum is written only into a running-total row
                                                                // whose time equals the window start exactly. If
                                                                // that table's row in the window is at, say, 09:05
                                                                // while the window starts at 09:00, no row matches
                                                                // and the running total keeps its old value.
                                                                if (Convert.ToDateTime(ssDttm1) == Convert.ToDateTime(dtRow["dtDateTime"]))
                                                                {
                                                                    // The row is updated in place and its change
                                                                    // accepted, and the break stops at the first row
                                                                    // with that time.
                                                                    dtRow["UsedLic"] = iSum;
                                                                    dtRow.AcceptChanges();
                                                                    dtFirstGroup.AcceptChanges();
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        else if (DataObject.SelectedTabName == "FeatureServer")
                                                        {
                                                            // FeatureServer sums use long and MaxLic, while
                                                            // Group sums use int and UsedLic.
                                                            long lSum = 0;
                                                            lSum = Convert.ToInt64(dtFirst.Rows[0]["MaxLic"].ToString());
                                                            lSum = lSum + Convert.ToInt64(dtSec.Rows[0]["MaxLic"].ToString());
                                                            foreach (DataRow dtRow in dtFirstGroup.Rows)
                                                            {
                                                                if (Convert.ToDateTime(ssDttm1) == Convert.ToDateTime(dtRow["dtDateTime"]))
                                                                {
                                                                    dtRow["MaxLic"] = lSum;
                                                                    dtRow.AcceptChanges();
                                                                    dtFirstGroup.AcceptChanges();
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Both window bounds advance by the interval, so
                                                    // each window starts where the previous one ended.
                                                    tempDtTime = tempDtTime.AddMinutes(Convert.ToDouble(strInterval));
                                                    ssDttm1 = tempDtTime.ToString("yyyy-MM-dd HH:mm:ss");
                                                    tempDt = tempDtTime.AddMinutes(Convert.ToDouble(strInterval));
                                                    ssDttm2 = tempDt.ToString("yyyy-MM-dd HH:mm:ss");
                                                }
                                                dtFromDateTemp = dtFromDateTemp.AddDays(1);
                                                dtToDateTemp = dtToDateTemp.AddDays(1);
                                            }

                                        }
                                    }
                            #endregion
                                    // Only items that passed the empty-data check reach this
                                    // point, and they are merged into the tab's export table in
                                    // the order they are drawn.
                                    Global.dtExportData[iTabNumberToUse].Merge(objDataSet.Tables[0]);
                                    // When no new tab is used, iTabNumberToUse is 0 and the list
                                    // is cleared for every drawn item, so after the loop it holds
                                    // only the last drawn item's request.
                                    if (!DataObject.BNewChartinNewtabChecked)
                                    {
                                        // Without a new tab, the drill-down list holds only this
                                        // chart's entry. It is cleared before inserting at the tab
                                        // index.
                                        DataObject.DrillDownInfoList.Clear();
                                    }

                                    // A new Obj is made for every item, so each entry keeps
                                    // its own item's filters.
                                    DataObject.DrillDownInfoList.Insert(iTabNumberToUse, Obj);
                                    bDatasetAvailable = true;

                                    #region Find the Max

                                    // Compute takes the maximum over the whole filtered table. A
                                    // DBNull result makes the conversion throw; the catch logs it
                                    // and lMaxValue stays 0, so the step falls back to 1. Tab
                                    // names other than Group and FeatureServer also leave 0.
                                    long lMaxValue = 0;
                                    try
                                    {
                                        if (DataObject.SelectedTabName == "Group")
                                        {
                                            lMaxValue = Convert.ToInt64(objDataSet.Tables[0].Compute("max(UsedLic)", string.Empty));
                                        }
                                        else if (DataObject.SelectedTabName == "FeatureServer")
                                        {
                                            lMaxValue = Convert.ToInt64(objDataSet.Tables[0].Compute("max(MaxLic)", string.Empty));
                                        }
                                    }
                                    catch(Exception ex)
                                    {
                                        CGlobalLogging.Error("Error14", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                                        clsErrorLog.ErrorLog("DLL:StackMultipleOneChart:" + ex.ToString());
                                    }

                                    // The Y step is a tenth of the current axis maximum, rounded.
                                    // For example, a maximum of 250 gives a step of 25. Peaks
                                    // under 10 use a step of 1 instead.
                                    if (lMaxValue >= 10)
                                    {
                                        // lMaxValue decides only which rule applies, and each
                                        // later drawn item, and for the stacked type the total,
                                        // sets the step again. Math.Round rounds halves to even,
                                        // so a Max of 245 gives 24 and 255 gives 26.
                                        chrt.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(((AxisScaleValue)chrt.Axis(StandardAxis.PrimaryY).NumericScale).Max / 10);
                                    }
                                    else
                                    {
                                        chrt.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                                    }

                                    #endregion
                                    // The series joins chrt.Series after any earlier drawn items,
                                    // so its position there counts only items that had data.
                                    objLines[i] = ((LineSeries)chrt.Series.Add(SeriesType.Line));
                                    objLines[i].DataLabels.Mode = DataLabelsMode.None;
                                    objLines[i].Legend.Mode = SeriesLegendMode.SeriesName;
                                    objLines[i].InflateMargins = false;
                                    #region  Color Preference Checking - Line Series
                                    // Colours are fixed by item position for the first 32 items.
                                    // Beyond that each gets random colours, which differ between
                                    // runs and may differ between border and fill.
                                    if (DataObject.BColorOn)
                                    {
                                        // The colour switch uses the item position i, not the
                                        // series position, so an empty item still uses up its
                                        // colour.
                                        switch (i)
                                        {
                                            case 0:
                                                objLines[i].LineBorder.Color = Color.YellowGreen;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.YellowGreen);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                                                break;
                                            case 1:
                                                objLines[i].LineBorder.Color = Color.Violet;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Violet);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                                break;
                                            case 2:
                                                objLines[i].LineBorder.Color = Color.Tomato;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Tomato);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                                break;
                                            case 3:
                                                objLines[i].LineBorder.Color = Color.Teal;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Teal);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                                break;
                                            case 4:
                                                objLines[i].LineBorder.Color = Color.SteelBlue;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.SteelBlue);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                                break;
                                            case 5:
                                                objLines[i].LineBorder.Color = Color.SpringGreen;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.SpringGreen);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                                break;
                                            case 6:
                                                objLines[i].LineBorder.Color = Color.SlateGray;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.SlateGray);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                                break;
                                            case 7:
                                                objLines[i].LineBorder.Color = Color.Sienna;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Sienna);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                                break;
                                            case 8:
                                                objLines[i].LineBorder.Color = Color.SandyBrown;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.SandyBrown);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                                break;
                                            case 9:
                                                objLines[i].LineBorder.Color = Color.Purple;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Purple);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                                break;
                                            case 10:
                                                objLines[i].LineBorder.Color = Color.Plum;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Plum);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                                break;
                                            case 11:
                                                objLines[i].LineBorder.Color = Color.Pink;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Pink);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                                break;
                                            case 12:
                                                objLines[i].LineBorder.Color = Color.PeachPuff;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.PeachPuff);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                                break;
                                            case 13:
                                                objLines[i].LineBorder.Color = Color.Tomato;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Tomato);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                                break;
                                            case 14:
                                                objLines[i].LineBorder.Color = Color.PaleTurquoise;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.PaleTurquoise);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                                break;
                                            case 15:
                                                objLines[i].LineBorder.Color = Color.PaleGoldenrod;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                                break;
                                            case 16:
                                                objLines[i].LineBorder.Color = Color.OrangeRed;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.OrangeRed);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                                break;
                                            case 17:
                                                objLines[i].LineBorder.Color = Color.Orange;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Orange);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                                break;
                                            case 18:
                                                objLines[i].LineBorder.Color = Color.OliveDrab;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.OliveDrab);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                                break;
                                            case 19:
                                                objLines[i].LineBorder.Color = Color.OldLace;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.OldLace);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                                break;
                                            case 20:
                                                objLines[i].LineBorder.Color = Color.Moccasin;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Moccasin);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                                break;
                                            case 21:
                                                objLines[i].LineBorder.Color = Color.MintCream;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.MintCream);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                                break;
                                            case 22:
                                                objLines[i].LineBorder.Color = Color.MidnightBlue;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.MidnightBlue);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                                break;
                                            case 23:
                                                objLines[i].LineBorder.Color = Color.MediumTurquoise;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.MediumTurquoise);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                                break;
                                            case 24:
                                                objLines[i].LineBorder.Color = Color.Magenta;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Magenta);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                                break;
                                            case 25:
                                                objLines[i].LineBorder.Color = Color.Lime;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Lime);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                                break;
                                            case 26:
                                                objLines[i].LineBorder.Color = Color.Goldenrod;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Goldenrod);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                                break;
                                            case 27:
                                                objLines[i].LineBorder.Color = Color.Gainsboro;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Gainsboro);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                                break;
                                            case 28:
                                                objLines[i].LineBorder.Color = Color.DarkViolet;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.DarkViolet);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                                break;
                                            case 29:
                                                objLines[i].LineBorder.Color = Color.DarkOrchid;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.DarkOrchid);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                                break;
                                            case 30:
                                                objLines[i].LineBorder.Color = Color.Chocolate;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Chocolate);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                                break;
                                            case 31:
                                                objLines[i].LineBorder.Color = Color.Red;
                                                objLines[i].LineFillEffect.SetSolidColor(Color.Red);
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                                break;

                                            default:
                                                // rand.Next(255) yields 0 to 254 for each channel,
                                                // drawn separately for the border, the line fill and
                                                // the default fill.
                                                objLines[i].LineBorder.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                                objLines[i].LineFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                                objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                                break;
                                        }
                                    }
                                    // With colour off, every series is black, so items can then be
                                    // told apart only by the legend.
                                    if (!DataObject.BColorOn)
                                    {
                                        objLines[i].LineBorder.Color = Color.Black;
                                        objLines[i].LineFillEffect.SetSolidColor(Color.Black);
                                        objLines[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                                    }
                                    #endregion
                                    BackplaneFrame ObjBackPlaneDataLabel = objLines[i].DataLabels.Text.Backplane.StandardFrame;
                                    // The first series is drawn unstacked as the base, and each
                                    // later series stacks on top of the ones before it.
                                    if (i == 0)
                                    {
                                        // The base series keeps MultiLineMode None. Its data
                                        // labels are off, with a flat backplane in the series'
                                        // border colour, a 6-point inflate and 8-point Arial set
                                        // for them.
                                        objLines[i].MultiLineMode = MultiLineMode.None;
                                        objLines[i].DataLabels.Mode = DataLabelsMode.None;
                                        objLines[i].DataLabels.ArrowLength = 0;
                                        objLines[i].DataLabels.ArrowLine.Width = 0;
                                        objLines[i].DataLabels.Text.Backplane.Style = BackplaneStyle.Flat;
                                        objLines[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(objLines[i].LineBorder.Color);
                                        objLines[i].DataLabels.Text.Backplane.Inflate = new SizeF(6.0f, 6.0f);
                                        objLines[i].DataLabels.Text.Font = new Font("Arial", 8.0f);

                                    }
                                    else
                                    {
                                        //Color,Groid color to the line and background and border color of datapoint
                                        try
                                        {
                                            // The chart type picks the stacking: 2 stacks values
                                            // with plain Y formatting, 3 stacks them as
                                            // percentages and switches the Y axis to percent
                                            // format, and any other type leaves this series
                                            // unstacked.
                                            switch (DataObject.IChaartTypeSelected)
                                            {
                                                case 2:
                                                    objLines[i].MultiLineMode = MultiLineMode.Stacked;
                                                    chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.DefaultFormat;
                                                    break;
                                                case 3:
                                                    objLines[i].MultiLineMode = MultiLineMode.StackedPercent;
                                                    chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Percent;
                                                    break;
                                                default:
                                                    objLines[i].MultiLineMode = MultiLineMode.None;
                                                    break;
                                            }
                                        }
                                        catch
                                        {
                                            // The break in this catch leaves the item loop, so no
                                            // later items are drawn.
                                            objLines[i].MultiLineMode = MultiLineMode.None;
                                            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.DefaultFormat;
                                            break;
                                        }
                                        // Later series get the same hidden-label settings as the
                                        // base series.
                                        objLines[i].DataLabels.Mode = DataLabelsMode.None;
                                        objLines[i].DataLabels.ArrowLength = 0;
                                        objLines[i].DataLabels.ArrowLine.Width = 0;
                                        objLines[i].DataLabels.Text.Backplane.Style = BackplaneStyle.Flat;
                                        objLines[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(objLines[i].LineBorder.Color);
                                        objLines[i].DataLabels.Text.Backplane.Inflate = new SizeF(6.0f, 6.0f);
                                        objLines[i].DataLabels.Text.Font = new Font("Arial", 8.0f);
                                        // Stacked series are drawn with a solid line pattern.
                                        objLines[i].LineBorder.Pattern = LinePattern.Solid;
                                    }
                                    ((Series)(Series)chrt.Series[0]).GetDataSeries(DataSeriesMask.None, DataSeriesMask.Y, false);

                                    long NoOfDataPoints = 0;
                                    DataResampler objDataResampler = new DataResampler();
                                    DataResampler objDataResamplerX = new DataResampler();
                                    DataResampler objDataResamplerDateTime = new DataResampler();

                                    DateTime FromDateTemp = default(DateTime);

                                    // For example 32,000 rows are plotted directly, while 32,001
                                    // rows go through the resampler.
                                    NoOfDataPoints = objDataSet.Tables[0].Rows.Count;
                                    // Above 32,000 rows, values go through the resampler with a
                                    // cap of 6400 points. Otherwise every row is plotted directly.
                                    if (NoOfDataPoints > 32000)
                                    {

                                        bResample = true;
                                    }
                                    else
                                    {
                                        bResample = false;
                                        NoOfDataPoints = (NoOfDataPoints / 6400 / 4) * 6400 * 4;
                                    }
                                    if (bResample)
                                    {
                                        objDataResampler.Reset();
                                        objDataResamplerX.Reset();
                                        objDataResamplerDateTime.Reset();
                                        objDataResampler.MaxAllowedDataPoints = 6400;
                                        // The resamplers are told the item's full row count as
                                        // their expected value count.
                                        objDataResampler.ValuesCount = Convert.ToInt32(NoOfDataPoints);
                                        objDataResamplerX.MaxAllowedDataPoints = 6400;
                                        objDataResamplerX.ValuesCount = Convert.ToInt32(NoOfDataPoints);
                                        objDataResamplerDateTime.MaxAllowedDataPoints = 6400;
                                        objDataResamplerDateTime.ValuesCount = Convert.ToInt32(NoOfDataPoints);
                                    }
                                    // The expected timeline starts at FromDate with its own time
                                    // of day, not at the daily start time. With FromDate at 00:00,
                                    // a 60-minute interval and a first row at 08:00, a chart that
                                    // is not stacked percent gets fillers at 00:00 through 07:00
                                    // before that row is plotted.
                                    FromDateTemp = dtMinDate;
                                    int iCounter = 0;
                                    DataTable dtTemp = objDataSet.Tables[0];
                                    DataTable dtDistinct = clsErrorLog.RemoveDuplicate(objDataSet.Tables[0]);
                                    objDataSet.Tables.RemoveAt(0);
                                    objDataSet.Tables.Add(dtDistinct);
                                    objDataSet.Tables.RemoveAt(0);
                                    objDataSet.Tables.Add(dtTemp);
                                    if (objDataSet.Tables[0] != null && objDataSet.Tables[0].Rows.Count > 0)
                                    {
                                        // If the data starts at or before the range start, the X
                                        // axis minimum moves to the first row so that the earliest
                                        // point is not cut off.
                                        if (dtMinDate >= Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["dtDateTime"]))
                                        {
                                            ((AxisScaleValue)chrt.Axis(StandardAxis.PrimaryX).DateTimeScale).Min = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                                        }

                                    }
                                    // This walks an expected timeline starting at dtMinDate in
                                    // interval steps. When a row's timestamp matches the expected
                                    // one, it is plotted. When they differ, a filler point is
                                    // added at the expected time, and the same row is tried again
                                    // on the next step. Timestamps are compared as
                                    // culture-formatted strings, so both sides must format the
                                    // same way. A row the expected time has passed (off the
                                    // interval grid, or a repeated time) is plotted at its own
                                    // time and the timeline goes on from it.
                                    for (int jj = 0; jj < objDataSet.Tables[0].Rows.Count; jj++)
                                    {

                                        string tstr3 = FromDateTemp.ToString();
                                        string tstr4 = objDataSet.Tables[0].Rows[jj]["dtDateTime"].ToString();
                                        if (tstr3 == tstr4 || FromDateTemp > Convert.ToDateTime(tstr4))
                                        {
                                            DateTime atime = Convert.ToDateTime(objDataSet.Tables[0].Rows[jj]["dtDateTime"].ToString());
                                            FromDateTemp = atime;
                                            // The plotted value is always read from UsedLic,
                                            // whichever tab is selected.
                                            object dblVal = Convert.ToInt32(objDataSet.Tables[0].Rows[jj]["UsedLic"].ToString());
                                            if (bResample)
                                            {
                                                Convert.ToInt32(Convert.ToInt32(objDataSet.Tables[0].Rows[jj]["UsedLic"].ToString()));
                                                // Resampled rows only feed the resampler here; its
                                                // output is copied into the series after the walk
                                                // ends.
                                                objDataResampler.AddValueY(Convert.ToInt32(Convert.ToInt32(objDataSet.Tables[0].Rows[jj]["UsedLic"].ToString())));
                                                objDataResampler.AddValueX(atime.ToOADate());
                                            }
                                            else
                                            {
                                                atime = Convert.ToDateTime(objDataSet.Tables[0].Rows[jj]["dtDateTime"].ToString());
                                                // dblVal holds a boxed int, so this comparison with
                                                // the int 0 matches only a true zero count.
                                                if (Object.Equals(dblVal, 0) && i == 0)
                                                {
                                                    dblVal = 1e-12;
                                                }
                                                // Values and XValues are added in pairs so each Y
                                                // value keeps its own date.
                                                objLines[i].Values.Add(dblVal);
                                                objLines[i].XValues.Add(atime.ToOADate());
                                            }
                                        }
                                        else
                                        {
                                            // Stacked-percent charts get no filler points, so gaps
                                            // there are just skipped in the timeline.
                                            if (DataObject.IChaartTypeSelected != 3)
                                            {


                                                //If UsedLic = 0. Completly map the Drill Down also. So chaged it as "1e-12" instead of '0'
                                                if (i == 0)
                                                {
                                                    // A filler in the base series is 1e-12 and in later
                                                    // series 0, the same base rule used for real zero
                                                    // counts.
                                                    objLines[i].Values.Add(1e-12);
                                                }
                                                else
                                                {
                                                    objLines[i].Values.Add(0);
                                                }
                                                // The filler sits at the expected time, not at the
                                                // row's time.
                                                objLines[i].XValues.Add(FromDateTemp.ToOADate());
                                                // iCounter limits how many times one row can be
                                                // retried. Once it reaches the row count, the loop
                                                // moves on instead of repeating the row.
                                                if (iCounter < objDataSet.Tables[0].Rows.Count)
                                                {
                                                    jj = jj - 1;
                                                }
                                                else
                                                {
                                                    iCounter = jj;
                                                }
                                            }
                                        }
                                        // Here too StrInterval must be a plain minute count such
                                        // as "30"; a value that does not parse throws, and the
                                        // rethrow below passes it to the outer handler.
                                        FromDateTemp = FromDateTemp.AddMinutes(Convert.ToDouble(strInterval));
                                        // iCounter grows by one on every step, matched or not, so
                                        // the retry limit is reached after as many steps as the
                                        // table has rows.
                                        iCounter = iCounter + 1;
                                    }
                                    if (bResample)
                                    {
                                        // After the walk, the resampler's Y and X arrays are
                                        // copied into the series in order.
                                        int TotalNoOfSample1 = objDataResampler.arrValuesY.Count;
                                        for (int counter = 0; counter <= TotalNoOfSample1 - 1; counter++)
                                        {
                                            objLines[i].Values.Add(objDataResampler.arrValuesY[counter]);
                                        }
                                        TotalNoOfSample1 = objDataResampler.arrValuesX.Count;
                                        for (int counter = 0; counter <= TotalNoOfSample1 - 1; counter++)
                                        {
                                            objLines[i].XValues.Add(objDataResampler.arrValuesX[counter]);
                                        }
                                    }
                                    string strTempS1 = arlDescTemp[i].ToString();
                                    // The legend shows this description text because the series
                                    // uses SeriesName legend mode.
                                    objLines[i].Name = strTempS1;
                                    // UseXValues places each point at its XValues date instead of
                                    // at its position in the list.
                                    objLines[i].UseXValues = true;
                                    objLines[i].Visible = true;
                                    chrt.Axis(StandardAxis.PrimaryX).Visible = true;
                                }
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // The error is rethrown to the outer handler, which logs it and still
                        // returns the array.
                        throw;
                    }
                }

                #endregion
            #region Generation of Area Chart
                else
            {
                // This branch draws stacked areas with t as the item index and follows the same
                // steps as the line branch. It has no try of its own, so any exception goes
                // straight to the outer handler.
                for (int t = 0; t < arlTemp.Count; t++)
                {

                    // Fresh datasets are made on each pass instead of clearing the old ones, so
                    // dtFirstGroup still refers to the first item's table while later items get
                    // their own.
                    objDataSet = new DataSet();
                    objDSGetTemp = new DataSet();

                    // The request is rebuilt from the shared filters for every item, with only the
                    // field for the stacked kind replaced below.
                    Obj = new SoldeVo.localhost.DataContractFlex();
                    Obj.StartTimeFrame = strTimeFrameArray[0].ToString();
                    Obj.EndTimeFrame = strTimeFrameArray[1].ToString();
                    Obj.AppName = strAppName;
                    Obj.ServerName = strServerName;
                    Obj.UserName = strUserName;
                    Obj.HostName = strHostName;
                    Obj.AppGroup = strAppGroup;
                    Obj.ServerGroup = strServerGroup;
                    Obj.UserGroup = strUserGroup;
                    Obj.HostGroup = strHostGroup;
                    Obj.GroupName = strGroupName;
                    Obj.SelectedTabName = DataObject.SelectedTabName;
                    Obj.MinDate = dtMinDate;
                    Obj.MaxDate = dtMaxDate;
                    Obj.Interval = DataObject.StrInterval;
                    Obj.SelectedTabName = DataObject.SelectedTabName;
                    Obj.ConcurrentUsage = DataObject.BConcurrentUsage;
                    if (strSubTitle == "Features")
                    {
                        Obj.AppName = arlTemp[t].ToString();
                    }
                    else if (strSubTitle == "Feature Groups")
                    {
                        Obj.AppGroup = arlTemp[t].ToString();
                    }
                    else if (strSubTitle == "Servers")
                    {
                        Obj.ServerName = arlTemp[t].ToString();
                    }
                    else if (strSubTitle == "Server Groups")
                    {
                        Obj.ServerGroup = arlTemp[t].ToString();
                    }
                    else if (strSubTitle == "Users")
                    {
                        Obj.UserName = arlTemp[t].ToString();
                    }
                    else if (strSubTitle == "User Groups")
                    {
                        Obj.UserGroup = arlTemp[t].ToString();
                    }
                    else if (strSubTitle == "Hosts")
                    {
                        Obj.HostName = arlTemp[t].ToString();
                    }
                    else if (strSubTitle == "Host Groups")
                    {
                        Obj.HostGroup = arlTemp[t].ToString();
                    }

                    // As in the line branch, an item whose request has every filter empty is
                    // skipped silently and gets no entry in the empty-items message.
                    if (Obj.AppName != string.Empty || Obj.ServerName != string.Empty || Obj.UserName != string.Empty || Obj.HostName != string.Empty || Obj.AppGroup != string.Empty || Obj.ServerGroup != string.Empty || Obj.UserGroup != string.Empty || Obj.HostGroup != string.Empty)
                    {
                        objDSGetTemp = DSGetService.GetDataForContinuousChart(Obj);
                        // Unlike the line branch, the result is used without a null check, so a
                        // null reply ends up in the outer handler.
                        if (objDSGetTemp.Tables[0].Rows.Count > 0)
                        {
                            int iCount = 0;
                            string ssDttm11 = string.Empty;
                            string ssDttm21 = string.Empty;
                            dtFromDateTemp = Convert.ToDateTime(dtMinDate.ToShortDateString() + " " + strTimeFrameArray[0].ToString());
                            dtToDateTemp = Convert.ToDateTime(dtMinDate.ToShortDateString() + " " + strTimeFrameArray[1].ToString());
                            ssDttm11 = dtFromDateTemp.ToString("yyyy-MM-dd HH:mm:ss");
                            ssDttm21 = dtToDateTemp.ToString("yyyy-MM-dd HH:mm:ss");
                            DataTable dt = new DataTable();
                            DataView dv = new DataView();
                            dv = objDSGetTemp.Tables[0].DefaultView;
                            dv.Sort = "dtDateTime";
                            // The second table is taken only when the reply has one; otherwise the
                            // value from an earlier item stays.
                            if (objDSGetTemp.Tables.Count > 1)
                            {
                                dtSecondGroup = objDSGetTemp.Tables[1];
                            }
                            // This is the same day-by-day filter as in the line branch: rows
                            // within each day's start and end time, both included, gathered into
                            // one table.
                            while (dtFromDateTemp < dtMaxDate)
                            {
                                dv.RowFilter = "dtDateTime >= '" + ssDttm11 + "' and dtDateTime <='" + ssDttm21 + " '";
                                dv.Sort = "dtDateTime";
                                dt = dv.ToTable();
                                if (iCount == 0)
                                {
                                    objDataSet.Tables.Add(dt);
                                    iCount++;
                                }
                                else
                                {
                                    foreach (DataRow dtCurrntRows in dt.Rows)
                                    {
                                        objDataSet.Tables[0].ImportRow(dtCurrntRows);
                                    }
                                }

                                dtFromDateTemp = dtFromDateTemp.AddDays(1);
                                dtToDateTemp = dtToDateTemp.AddDays(1);
                                ssDttm11 = dtFromDateTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                ssDttm21 = dtToDateTemp.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                    // With no reply rows, objDataSet is the new empty set from this pass, so its
                    // table count of 0 also marks the item as empty.
                    if (objDSGetTemp == null || objDSGetTemp.Tables[0].Rows.Count <= 0 || objDataSet.Tables.Count == 0 || objDataSet.Tables[0].Rows.Count <= 0)
                    {
                        bEmptyDataSets = true;
                        if (strMessage.ToString() == string.Empty)
                        {
                            strMessage = "'" + arlDescTemp[t].ToString() + "'";
                        }
                        else
                        {
                            strMessage = strMessage + ",  '" + arlDescTemp[t].ToString() + "'";
                        }
                    }
                    else
                    {
                        #region Stacked
                        if (DataObject.IChaartTypeSelected == 2)
                        {
                            // As in the line branch, the first item with data becomes the
                            // running-total table and later items add into it window by window.
                            if (t == 0 || dtFirstGroup.Rows.Count == 0)
                            {
                                dtFirstGroup = objDataSet.Tables[0];
                            }
                            else
                            {
                                dtFromDateTemp = Convert.ToDateTime(dtMinDate.ToShortDateString() + " " + strTimeFrameArray[0].ToString());
                                dtToDateTemp = Convert.ToDateTime(dtMinDate.ToShortDateString() + " " + strTimeFrameArray[1].ToString());
                                while (dtFromDateTemp < dtMaxDate)
                                {
                                    DataTable dtFirst = new DataTable();
                                    DataTable dtSec = new DataTable();
                                    DataView dvFirst = new DataView();
                                    dvFirst = dtFirstGroup.DefaultView;

                                    DataView dvFirstTemp = new DataView();
                                    dvFirstTemp = objDataSet.Tables[0].DefaultView;

                                    DateTime tempDtTime = dtFromDateTemp;
                                    string ssDttm1 = tempDtTime.ToString("yyyy-MM-dd HH:mm:ss");
                                    DateTime tempDt = tempDtTime.AddMinutes(Convert.ToDouble(strInterval));
                                    string ssDttm2 = tempDt.ToString("yyyy-MM-dd HH:mm:ss");
                                    // Windows here are filtered without the empty-table guards of
                                    // the line branch; both tables are known to have rows at this
                                    // point.
                                    while (tempDtTime <= dtToDateTemp)
                                    {
                                        dvFirst.RowFilter = "dtDateTime >= '" + ssDttm1 + "' and dtDateTime <'" + ssDttm2 + " '";
                                        dtFirst = dvFirst.ToTable();

                                        dvFirstTemp.RowFilter = "dtDateTime >= '" + ssDttm1 + "' and dtDateTime <'" + ssDttm2 + " '";
                                        dtSec = dvFirstTemp.ToTable();
                                        if (dtFirst.Rows.Count > 0 && dtSec.Rows.Count > 0)
                                        {
                                            // Group tabs add UsedLic as int and FeatureServer tabs
                                            // add MaxLic as long, writing into the running-total
                                            // row whose time equals the window start.
                                            if (DataObject.SelectedTabName == "Group")
                                            {
                                                int iSum = 0;
                                                iSum = Convert.ToInt32(dtFirst.Rows[0]["UsedLic"].ToString());
                                                iSum = iSum + Convert.ToInt32(dtSec.Rows[0]["UsedLic"].ToString());
                                                foreach (DataRow dtRow in dtFirstGroup.Rows)
                                                {
                                                    if (Convert.ToDateTime(ssDttm1) == Convert.ToDateTime(dtRow["dtDateTime"]))
                                                    {
                                                        dtRow["UsedLic"] = iSum;
                                                        dtRow.AcceptChanges();
                                                        dtFirstGroup.AcceptChanges();
                                                        break;
                                                    }
                                                }
                                            }
                                            else if (DataObject.SelectedTabName == "FeatureServer")
                                            {
                                                long lSum = 0;
                                                lSum = Convert.ToInt64(dtFirst.Rows[0]["MaxLic"].ToString());
                                                lSum = lSum + Convert.ToInt64(dtSec.Rows[0]["MaxLic"].ToString());
                                                foreach (DataRow dtRow in dtFirstGroup.Rows)
                                                {
                                                    if (Convert.ToDateTime(ssDttm1) == Convert.ToDateTime(dtRow["dtDateTime"]))
                                                    {
                                                        dtRow["MaxLic"] = lSum;
                                                        dtRow.AcceptChanges();
                                                        dtFirstGroup.AcceptChanges();
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        tempDtTime = tempDtTime.AddMinutes(Convert.ToDouble(strInterval));
                                        ssDttm1 = tempDtTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        tempDt = tempDtTime.AddMinutes(Convert.ToDouble(strInterval));
                                        ssDttm2 = tempDt.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    dtFromDateTemp = dtFromDateTemp.AddDays(1);
                                    dtToDateTemp = dtToDateTemp.AddDays(1);
                                }

                            }
                        }

                        #endregion
                        // Only items with data reach the export table and the drill-down list,
                        // with the same clearing rule as the line branch.
                        Global.dtExportData[iTabNumberToUse].Merge(objDataSet.Tables[0]);
                        if (!DataObject.BNewChartinNewtabChecked)
                        {
                            DataObject.DrillDownInfoList.Clear();
                        }

                        DataObject.DrillDownInfoList.Insert(iTabNumberToUse, Obj);

                        bDatasetAvailable = true;

                        #region Find the Max

                        // The maximum is found the same way as in the line branch, with the same
                        // fallback of 0 and a step of 1 when the computation fails.
                        long lMaxValue1 = 0;
                        try
                        {
                            if (DataObject.SelectedTabName == "Group")
                            {
                                lMaxValue1 = Convert.ToInt64(objDataSet.Tables[0].Compute("max(UsedLic)", string.Empty));
                            }
                            else if (DataObject.SelectedTabName == "FeatureServer")
                            {
                                lMaxValue1 = Convert.ToInt64(objDataSet.Tables[0].Compute("max(MaxLic)", string.Empty));
                            }
                        }
                        catch(Exception ex)
                        {
                            CGlobalLogging.Error("Error15", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                            clsErrorLog.ErrorLog("DLL:StackMultipleOneChart:" + ex.ToString());
                        }

                        if (lMaxValue1 >= 10)
                        {
                            chrt.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(((AxisScaleValue)chrt.Axis(StandardAxis.PrimaryY).NumericScale).Max / 10);
                        }
                        else
                        {
                            chrt.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                        }
                        #endregion
                        // Area series are appended to the same chart, and the total later follows
                        // the same fill choice, so line and area series are not mixed in one run.
                        objAreas[t] = ((AreaSeries)chrt.Series.Add(SeriesType.Area));
                        objAreas[t].DataLabels.Mode = DataLabelsMode.None;
                        objAreas[t].Legend.Mode = SeriesLegendMode.SeriesName;
                        objAreas[t].InflateMargins = false;
                        #region  Color Preference Checking - Area Series
                        // Fills follow the same 32-colour table as the line branch, indexed by t.
                        if (DataObject.BColorOn)
                        {
                            switch (t)
                            {
                                case 0:
                                    // Area borders are always black, and only the fill follows the
                                    // colour scheme.
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.YellowGreen;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                                    break;
                                case 1:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Violet;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                    break;
                                case 2:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Tomato;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                    break;
                                case 3:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Teal;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                    break;
                                case 4:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.SteelBlue;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                    break;
                                case 5:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.SpringGreen;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                    break;
                                case 6:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.SlateGray;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                    break;
                                case 7:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Sienna;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                    break;
                                case 8:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.SandyBrown;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                    break;
                                case 9:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Purple;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                    break;
                                case 10:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Plum;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                    break;
                                case 11:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Pink;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                    break;
                                case 12:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.PeachPuff;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                    break;
                                case 13:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Tomato;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                    break;
                                case 14:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.PaleTurquoise;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                    break;
                                case 15:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.PaleGoldenrod;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                    break;
                                case 16:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.OrangeRed;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                    break;
                                case 17:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Orange;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                    break;
                                case 18:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.OliveDrab;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                    break;
                                case 19:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.OldLace;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                    break;
                                case 20:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Moccasin;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                    break;
                                case 21:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.MintCream;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                    break;
                                case 22:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.MidnightBlue;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                    break;
                                case 23:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.MediumTurquoise;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                    break;
                                case 24:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Magenta;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                    break;
                                case 25:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Lime;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                    break;
                                case 26:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Goldenrod;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                    break;
                                case 27:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Gainsboro;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                    break;
                                case 28:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.DarkViolet;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                    break;
                                case 29:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.DarkOrchid;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                    break;
                                case 30:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Chocolate;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                    break;
                                case 31:
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.Red;
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                    break;

                                default:
                                    // Past the 32nd item the fill colour and the default fill are
                                    // random and drawn separately, while the border stays black.
                                    objAreas[t].AreaBorder.Color = Color.Black;
                                    objAreas[t].AreaFillEffect.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                    objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                    break;
                            }
                        }
                        if (!DataObject.BColorOn)
                        {
                            objAreas[t].AreaBorder.Color = Color.Black;
                            objAreas[t].AreaFillEffect.Color = Color.Black;
                            objAreas[t].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        }
                        #endregion
                        BackplaneFrame ObjBackPlaneDataLabel = objAreas[t].DataLabels.Text.Backplane.StandardFrame;

                        // The first area is the unstacked base, and later areas stack on it.
                        if (t == 0)
                        {
                            // The base area stays unstacked with labels off; unlike the line
                            // branch it gets no label backplane or font settings.
                            objAreas[t].MultiAreaMode = MultiAreaMode.None;
                            objAreas[t].DataLabels.Mode = DataLabelsMode.None;
                        }
                        else
                        {
                            try
                            {
                                // Type 2 stacks the areas, type 3 stacks them as percentages with
                                // the Y axis in percent format, and both give later areas a solid
                                // border.
                                switch (DataObject.IChaartTypeSelected)
                                {
                                    case 2:
                                        objAreas[t].MultiAreaMode = MultiAreaMode.Stacked;
                                        objAreas[t].AreaBorder.Pattern = LinePattern.Solid;
                                        chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.DefaultFormat;
                                        break;
                                    case 3:
                                        objAreas[t].MultiAreaMode = MultiAreaMode.StackedPercent;
                                        objAreas[t].AreaBorder.Pattern = LinePattern.Solid;
                                        chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Percent;
                                        break;
                                    default:
                                        objAreas[t].MultiAreaMode = MultiAreaMode.None;
                                        objAreas[t].DataLabels.Mode = DataLabelsMode.None;
                                        break;
                                }
                            }
                            catch
                            {
                                objAreas[t].MultiAreaMode = MultiAreaMode.None;
                                objAreas[t].DataLabels.Mode = DataLabelsMode.None;
                                // As in the line branch, a failure here stops drawing any later
                                // items.
                                break;
                            }
                        }
                        ((Series)(Series)chrt.Series[0]).GetDataSeries(DataSeriesMask.None, DataSeriesMask.Y, false);

                        long NoOfDataPoints = 0;
                        DataResampler objDataResampler = new DataResampler();
                        DataResampler objDataResamplerX = new DataResampler();
                        DataResampler objDataResamplerDateTime = new DataResampler();

                        DateTime FromDateTemp = default(DateTime);

                        // The same 32,000-row threshold picks between resampling and plotting each
                        // row.
                        NoOfDataPoints = objDataSet.Tables[0].Rows.Count;
                        if (NoOfDataPoints > 32000)
                        {

                            bResample = true;
                        }
                        else
                        {
                            bResample = false;
                            NoOfDataPoints = (NoOfDataPoints / 6400 / 4) * 6400 * 4;
                        }
                        if (bResample)
                        {
                            objDataResampler.Reset();
                            objDataResamplerX.Reset();
                            objDataResamplerDateTime.Reset();
                            objDataResampler.MaxAllowedDataPoints = 6400;
                            objDataResampler.ValuesCount = Convert.ToInt32(NoOfDataPoints);
                            objDataResamplerX.MaxAllowedDataPoints = 6400;
                            objDataResamplerX.ValuesCount = Convert.ToInt32(NoOfDataPoints);
                            objDataResamplerDateTime.MaxAllowedDataPoints = 6400;
                            objDataResamplerDateTime.ValuesCount = Convert.ToInt32(NoOfDataPoints);
                        }

                        DataTable dtTemp = objDataSet.Tables[0];
                        DataTable dtDistinct = clsErrorLog.RemoveDuplicate(objDataSet.Tables[0]);
                        objDataSet.Tables.RemoveAt(0);
                        objDataSet.Tables.Add(dtDistinct);
                        objDataSet.Tables.RemoveAt(0);
                        objDataSet.Tables.Add(dtTemp);

                        // The expected timeline again starts at FromDate's own time of day and
                        // steps by the interval, adding fillers for missing times except on
                        // stacked-percent charts.
                        FromDateTemp = dtMinDate;
                        int iCounter = 0;
                        if (objDataSet.Tables[0] != null && objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (dtMinDate >= Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["dtDateTime"]))
                            {
                                ((AxisScaleValue)chrt.Axis(StandardAxis.PrimaryX).DateTimeScale).Min = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                            }

                        }
                        for (int jj = 0; jj < objDataSet.Tables[0].Rows.Count; jj++)
                        {

                            string tstr3 = FromDateTemp.ToString();
                            string tstr4 = objDataSet.Tables[0].Rows[jj]["dtDateTime"].ToString();
                            // A row matching the expected time, or lying before it, is plotted at
                            // its own time and the timeline restarts from it.
                            if (tstr3 == tstr4 || FromDateTemp > Convert.ToDateTime(tstr4))
                            {
                                DateTime atime = Convert.ToDateTime(objDataSet.Tables[0].Rows[jj]["dtDateTime"].ToString());
                                FromDateTemp = atime;
                                object dblVal = Convert.ToInt32(objDataSet.Tables[0].Rows[jj]["UsedLic"].ToString());
                                if (bResample)
                                {
                                    Convert.ToInt32(Convert.ToInt32(objDataSet.Tables[0].Rows[jj]["UsedLic"].ToString()));
                                    objDataResampler.AddValueY(Convert.ToInt32(Convert.ToInt32(objDataSet.Tables[0].Rows[jj]["UsedLic"].ToString())));
                                    objDataResampler.AddValueX(atime.ToOADate());
                                }
                                else
                                {
                                    atime = Convert.ToDateTime(objDataSet.Tables[0].Rows[jj]["dtDateTime"].ToString());
                                    // A zero count in the base area becomes 1e-12, just as in the
                                    // line branch.
                                    if (Object.Equals(dblVal, 0) && t == 0)
                                    {
                                        dblVal = 1e-12;
                                    }

                                    objAreas[t].Values.Add(dblVal);
                                    objAreas[t].XValues.Add(atime.ToOADate());
                                }
                            }
                            else
                            {
                                // As in the line branch, stacked-percent areas skip missing times
                                // instead of filling them.
                                if (DataObject.IChaartTypeSelected != 3)
                                {
                                    //If UsedLic = 0. Completly map the Drill Down also. So chaged it as "1e-12" instead of '0'
                                    if (t == 0)
                                    {
                                        objAreas[t].Values.Add(1e-12);
                                    }
                                    else
                                    {
                                        objAreas[t].Values.Add(0);
                                    }
                                    objAreas[t].XValues.Add(FromDateTemp.ToOADate());
                                    // The same retry rule applies: the row is tried again until
                                    // iCounter reaches the row count.
                                    if (iCounter < objDataSet.Tables[0].Rows.Count)
                                    {
                                        jj = jj - 1;
                                    }
                                    else
                                    {
                                        iCounter = jj;
                                    }
                                }
                            }
                            // The interval must again parse as a number of minutes.
                            FromDateTemp = FromDateTemp.AddMinutes(Convert.ToDouble(strInterval));
                            iCounter = iCounter + 1;
                        }
                        // Resampled values and dates are copied in after the walk.
                        if (bResample)
                        {
                            int TotalNoOfSample1 = objDataResampler.arrValuesY.Count;
                            for (int counter = 0; counter <= TotalNoOfSample1 - 1; counter++)
                            {
                                objAreas[t].Values.Add(objDataResampler.arrValuesY[counter]);
                            }
                            TotalNoOfSample1 = objDataResampler.arrValuesX.Count;
                            for (int counter = 0; counter <= TotalNoOfSample1 - 1; counter++)
                            {
                                objAreas[t].XValues.Add(objDataResampler.arrValuesX[counter]);
                            }
                        }
                        string strTempS1 = arlDescTemp[t].ToString();
                        // Area names, like line names, come from the description list.
                        objAreas[t].Name = strTempS1;
                        objAreas[t].UseXValues = true;
                        objAreas[t].Visible = true;
                        chrt.Axis(StandardAxis.PrimaryX).Visible = true;
                    }
                    }
                }
            }
                #endregion

                // The total-issued series is added only for the stacked type. It is added after
                // the items so that it draws above them.
                if (DataObject.IChaartTypeSelected == 2)
                {
                    // The LineSeries made here is replaced at once by the one returned from
                    // Series.Add, which is the series actually drawn.
                    LineSeries objLine = new LineSeries();
                    if (!DataObject.BFillEffectChecked)
                    {
                        objLine = (LineSeries)chrt.Series.Add(SeriesType.Line);
                        objLine.LineStyle = LineSeriesStyle.Lines;
                        objLine.Legend.Mode = SeriesLegendMode.SeriesName;
                        objLine.InflateMargins = false;

                        #region  Color Preference Checking - Line Series
                        if (DataObject.BColorOn)
                        {
                            // The total series is purple with colour on and black with it off.
                            objLine.LineBorder.Color = Color.Purple;
                            objLine.LineFillEffect.SetSolidColor(Color.Purple);
                            objLine.Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                        }
                        else if (!DataObject.BColorOn)
                        {
                            objLine.LineBorder.Color = Color.Black;
                            objLine.LineFillEffect.SetSolidColor(Color.Black);
                            objLine.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        }
                        #endregion
                        // The total is drawn unstacked, at border width 2 with a solid pattern, so
                        // its values are not added onto the items.
                        objLine.MultiLineMode = MultiLineMode.None;
                        objLine.DataLabels.Mode = DataLabelsMode.None;
                        objLine.LineBorder.Width = 2;
                        objLine.LineBorder.Pattern = LinePattern.Solid;
                        chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.DefaultFormat;
                        // Group tabs build the total from the second service table, using the
                        // shared expected-timeline walk. FeatureServer tabs use the MaxLic values
                        // of the first table, which now hold the stacked sums.
                        DateTime FromDateTemp = dtMinDate;
                        // The Group branch walks the second service table against an expected
                        // timeline from FromDate, while the FeatureServer branch plots every row
                        // of the running-total table.
                        if (DataObject.SelectedTabName == "Group")
                        {

                            // If no reply had a second table, dtSecondGroup is still the empty
                            // starting table and this loop adds nothing.
                            for (int jj = 0; jj < dtSecondGroup.Rows.Count; jj++)
                            {

                                string tstr3 = FromDateTemp.ToString();
                                // A second table without a dtDateTime column adds no points, but
                                // the expected time still advances on each pass.
                                if (dtSecondGroup.Columns["dtDateTime"] != null)
                                {
                                    string tstr4 = dtSecondGroup.Rows[jj]["dtDateTime"].ToString();
                                    if (tstr3 == tstr4 || FromDateTemp > Convert.ToDateTime(tstr4))
                                    {
                                        DateTime atime = Convert.ToDateTime(dtSecondGroup.Rows[jj]["dtDateTime"].ToString());
                                        FromDateTemp = atime;
                                        //maxvalue is used instead of used licenses. So that the line will be straight.
                                        objLine.Values.Add(Convert.ToInt32(150));
                                        objLine.XValues.Add(atime.ToOADate());
                                    }
                                    else
                                    {
                                        // A gap gets 1e-12 at the expected time and the same row
                                        // is tried again. There is no retry limit here, so the
                                        // walk goes on until the expected time reaches or passes
                                        // the row.
                                        objLine.Values.Add(1e-12);
                                        objLine.XValues.Add(FromDateTemp.ToOADate());
                                        jj = jj - 1;
                                    }
                                }
                                FromDateTemp = FromDateTemp.AddMinutes(Convert.ToDouble(strInterval));
                            }
                        }
                        else if (DataObject.SelectedTabName == "FeatureServer")
                        {
                            // On FeatureServer tabs the total follows the MaxLic values of the
                            // running-total table, which for stacked charts hold the sums of the
                            // drawn items at matching times. If no item had data, the starting
                            // table is empty and nothing is added.
                            for (int jj = 0; jj < dtFirstGroup.Rows.Count; jj++)
                            {
                                DateTime atime = Convert.ToDateTime(dtFirstGroup.Rows[jj]["dtDateTime"].ToString());
                                objLine.Values.Add(Convert.ToInt64(dtFirstGroup.Rows[jj]["MaxLic"].ToString()));
                                objLine.XValues.Add(atime.ToOADate());
                            }
                        }
                        objLine.Name = "Total Issued Licenses";
                        // When hidden, the series is still added to the chart but made invisible.
                        // The Y-step calculation below runs either way.
                        if (DataObject.BHideMaxLicChecked)
                        {
                            objLine.Visible = false;
                            objLine.UseXValues = false;
                        }
                        else
                        {
                            objLine.UseXValues = true;
                            objLine.Visible = true;
                        }
                    }
                    else
                    {
                        // The area version of the total mirrors the line version: unstacked,
                        // border width 2 with a solid pattern, purple or black.
                        AreaSeries objArea = new AreaSeries();
                        objArea = (AreaSeries)chrt.Series.Add(SeriesType.Area);
                        objArea.Legend.Mode = SeriesLegendMode.SeriesName;
                        objArea.InflateMargins = false;

                        #region  Color Preference Checking - Area Series
                        if (DataObject.BColorOn)
                        {
                            objArea.AreaBorder.Color = Color.Purple;
                            objArea.AreaFillEffect.SetSolidColor(Color.Purple);
                            objArea.Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                        }
                        else if (!DataObject.BColorOn)
                        {
                            objArea.AreaBorder.Color = Color.Black;
                            objArea.AreaFillEffect.SetSolidColor(Color.Black);
                            objArea.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        }
                        #endregion
                        objArea.MultiAreaMode = MultiAreaMode.None;
                        objArea.DataLabels.Mode = DataLabelsMode.None;
                        objArea.AreaBorder.Width = 2;
                        objArea.AreaBorder.Pattern = LinePattern.Solid;
                        chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.DefaultFormat;
                        DateTime FromDateTemp = dtMinDate;
                        // This Group loop reads dtDateTime without checking for the column, so a
                        // second table with rows but no such column makes the read throw into the
                        // outer handler.
                        if (DataObject.SelectedTabName == "Group")
                        {

                            for (int jj = 0; jj < dtSecondGroup.Rows.Count; jj++)
                            {

                                string tstr3 = FromDateTemp.ToString();
                                string tstr4 = dtSecondGroup.Rows[jj]["dtDateTime"].ToString();
                                if (tstr3 == tstr4 || FromDateTemp > Convert.ToDateTime(tstr4))
                                {
                                    DateTime atime = Convert.ToDateTime(dtSecondGroup.Rows[jj]["dtDateTime"].ToString());
                                    FromDateTemp = atime;
                                    //maxvalue is used instead of used licenses. So that the line will be straight.
                                    objArea.Values.Add(Convert.ToInt32(150));
                                    objArea.XValues.Add(atime.ToOADate());
                                }
                                else
                                {
                                    // Gaps in the Group-tab total area are filled with 1e-12, so
                                    // the area stays continuous.
                                    objArea.Values.Add(1e-12);
                                    objArea.XValues.Add(FromDateTemp.ToOADate());
                                    jj = jj - 1;
                                }
                                FromDateTemp = FromDateTemp.AddMinutes(Convert.ToDouble(strInterval));
                            }
                        }
                        else if (DataObject.SelectedTabName == "FeatureServer")
                        {
                            for (int jj = 0; jj < dtFirstGroup.Rows.Count; jj++)
                            {
                                DateTime atime = Convert.ToDateTime(dtFirstGroup.Rows[jj]["dtDateTime"].ToString());
                                objArea.Values.Add(Convert.ToInt64(dtFirstGroup.Rows[jj]["MaxLic"].ToString()));
                                objArea.XValues.Add(atime.ToOADate());
                            }
                        }
                        objArea.Name = "Total Issued Licenses";
                        if (DataObject.BHideMaxLicChecked)
                        {
                            objArea.Visible = false;
                            objArea.UseXValues = false;
                        }
                        else
                        {
                            objArea.UseXValues = true;
                            objArea.Visible = true;
                        }
                    }
                    // The final Y step is based on the running-total table. The column checks let
                    // the empty starting table pass with lMaxValue2 left at 0, which gives a step
                    // of 1.
                    long lMaxValue2 = 0;
                    try
                    {
                        if (DataObject.SelectedTabName == "Group")
                        {
                            if (dtFirstGroup.Columns["UsedLic"] != null)
                            {
                                lMaxValue2 = Convert.ToInt64(dtFirstGroup.Compute("max(UsedLic)", string.Empty));
                            }
                        }
                        else if (DataObject.SelectedTabName == "FeatureServer")
                        {
                            if (dtFirstGroup.Columns["MaxLic"] != null)
                            {
                                lMaxValue2 = Convert.ToInt64(dtFirstGroup.Compute("max(MaxLic)", string.Empty));
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        CGlobalLogging.Error("Error16", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                        clsErrorLog.ErrorLog("DLL:StackMultipleOneChart:" + ex.ToString());
                    }

                    // The Y step is set again from the running-total table. This overrides any
                    // step set while drawing the items.
                    if (lMaxValue2 >= 10)
                    {
                        chrt.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(((AxisScaleValue)chrt.Axis(StandardAxis.PrimaryY).NumericScale).Max / 10);
                    }
                    else
                    {
                        chrt.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                    }
                }
                #region chart legend properties
                // The legend and the text colours from user settings are applied only when at
                // least one item had data.
                if (bDatasetAvailable)
                {
                    // Legends[0] is the control's first legend. Its text is styled like the
                    // labels, and it is placed at horizontal margin 98 and vertical margin 15.
                    Legend lgd = objChart[iTabNumberToUse].Legends[0];
                    lgd.Data.TextProps.TextType = TextType.StyledText;
                    lgd.HorizontalMargin = 98;
                    lgd.VerticalMargin = 15;
                    // The same two RegistryKey variables are reused here for the title colour and
                    // axis colour keys.
                    RgKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                    RgKey1 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");
                    // A stored title colour of 0, or a missing key, falls back to the default
                    // header blue.
                    if (RgKey != null)
                    {
                        // A missing iTitleColor value converts to 0 and so also gives the default
                        // blue.
                        int iRgbColor = Convert.ToInt32(RgKey.GetValue("iTitleColor"));
                        if (iRgbColor != 0)
                        {
                            Color Colr = Color.FromArgb(iRgbColor);

                            lblTitle.TextProps.FillEffect.Color = Colr;
                        }
                        else
                        {
                            lblTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                        }
                    }
                    else
                    {
                        lblTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                    }
                    if (RgKey1 != null)
                    {
                        // A single axis colour is applied to both axis titles, the created-on
                        // label, the tick labels and the legend text.
                        if (Convert.ToInt32(RgKey1.GetValue("iAxisColor")) != 0)
                        {
                            // The stored value is read and converted again for each of the six
                            // targets.
                            lblXTitle.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(RgKey1.GetValue("iAxisColor")));
                            lblYTitle.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(RgKey1.GetValue("iAxisColor")));
                            lblCreatedDt.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(RgKey1.GetValue("iAxisColor")));
                            chrt.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(RgKey1.GetValue("iAxisColor")));
                            chrt.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(RgKey1.GetValue("iAxisColor")));
                            lgd.Data.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(RgKey1.GetValue("iAxisColor")));
                        }
                        else
                        {
                            lblXTitle.TextProps.FillEffect.Color = Color.Black;
                            lblYTitle.TextProps.FillEffect.Color = Color.Black;
                            lblCreatedDt.TextProps.FillEffect.Color = Color.Black;
                            chrt.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                            chrt.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                            lgd.Data.TextProps.FillEffect.Color = Color.Black;
                        }
                    }
                    else
                    {
                        lblXTitle.TextProps.FillEffect.Color = Color.Black;
                        lblYTitle.TextProps.FillEffect.Color = Color.Black;
                        lblCreatedDt.TextProps.FillEffect.Color = Color.Black;
                        chrt.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                        chrt.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                        lgd.Data.TextProps.FillEffect.Color = Color.Black;
                    }
                    
                    #endregion

                    // BSuccess is set only here, when at least one item was drawn; otherwise it
                    // keeps whatever value it had. The return flags are cleared again for the
                    // caller.
                    DataObject.BSuccess = true;
                    DataObject.BFirstChartReturn = false;
                    DataObject.BSecondChartReturn = false;
                    // Scheduled runs apply the saved chart settings and write the image right
                    // away, using the schedule's image name.
                    if (Global.bAutoChart)
                    {
                        // In scheduled runs the saved chart settings are applied to this slot's
                        // chart before the image is written under the schedule's name.
                        if (objChart[iTabNumberToUse] != null)
                        {
                            objChart[iTabNumberToUse].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, objChart[iTabNumberToUse].Charts[0]);
                        }
                        new CommonMethosService().SaveImage(objChart[iTabNumberToUse], DataObject, objSchedule);
                    }
                }

                // Scheduled runs never show the empty-items message and never clear the chart for
                // it; their image was already saved above if anything was drawn.
                if (!Global.bAutoChart)
                {
                    // Items with no data are reported once, in a single message. The chart for
                    // this tab is then cleared, even if other items had data.
                    if (bEmptyDataSets)
                    {
                        // The message lists each empty item once, in the order the items were
                        // tried.
                        MessageBoxEx.Show(DataObject.ObjSender, "There is no data available based on these  " + strMessage.ToString() + string.Empty, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, false);
                        objChart[iTabNumberToUse].Clear();
                    }
                }
                // Saved settings are reapplied to this tab's chart and to each following slot,
                // stopping at the first empty slot.
                for (int iLoop = iTabNumberToCount; iLoop < objChart.Length; iLoop++)
                {
                    // The first empty slot stops the loop, so settings reach only the unbroken run
                    // of charts starting at this tab's slot. In scheduled runs this slot gets the
                    // settings a second time here.
                    if (objChart[iLoop] == null)
                    {
                        break;
                    }
                    objChart[iLoop].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, objChart[iLoop].Charts[0]);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and not shown to the user. The caller still receives the
                // array in whatever state it was left.
                clsErrorLog.ErrorLog("ChartDLL:StackMultipleOneChart:" + ex.ToString());
            }
            // The same array is returned whether the build finished or the outer handler caught an
            // exception, so the caller may receive a partly built chart.
            return objChart;
        }
        #endregion
    }
}
