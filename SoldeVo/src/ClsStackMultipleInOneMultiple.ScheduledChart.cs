/*
 * Builds stacked license-usage charts for several chosen items (features, servers, users, hosts or
 * their groups) in one call to StackMultipleInOneMultipleChart. A first pass queries the service
 * once for each item that has a filter value, keeps only rows inside the daily time frame, and
 * draws one line or area series per item on a combined chart in one tab slot. For the stacked type
 * it also sums the items slot by slot into a total series. A second pass queries each item again
 * and builds a separate chart per item in new tab slots, with one series per day shifted onto a
 * single day's time axis. Both passes write into the same ChartControl array, into
 * Global.dtExportData and into DataObject's drill-down and created-on lists, while
 * Global.bAutoChart and objSchedule decide between interactive prompts and scheduled image saving.
 */
using DevComponents.DotNetBar;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Xceed.Chart.GraphicsCore;
using SoldeVo.localhost;
using System.Globalization;
using Xceed.Chart.Standard;

namespace SoldeVo
{
    public partial class ClsStackMultipleInOneMultiple
    {
        /// <summary>
        /// Returns a 1001-slot ChartControl array. Slot iTabCount holds the combined chart, and the
        /// per-item charts start at the first tab index after the existing tabs. A run that stops
        /// early returns a fresh, all-null array instead. DataObject is changed in place: its
        /// interval loses the "minutes" suffix, its status flags are set, and entries are appended
        /// to its created-on and chart-type lists. A null objSchedule marks an interactive run, in
        /// which message boxes may be shown against DataObject.ObjSender.
        /// </summary>
        public ChartControl[] StackMultipleInOneMultipleChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            // rand is a field of the class. Both passes draw from it only in the default colour
            // branches, which cover item positions past 31.
            rand = new Random();
            string strAppName = string.Empty;
            string strServerName = string.Empty;
            string strUserName = string.Empty;
            string strHostName = string.Empty;
            string strAppGroup = string.Empty;
            string strServerGroup = string.Empty;
            string strUserGroup = string.Empty;
            string strHostGroup = string.Empty;
            string strMultipleType = string.Empty;
            string strUnassigned = string.Empty;
            string strTitle = string.Empty;
            string strAppDesc = string.Empty;
            string strServerDesc = string.Empty;
            // strTimeFrame is read again from DataObject further down. Both reads must yield a
            // "start-end" string for the splits to give two parts.
            string strTimeFrame = DataObject.TimeFrame;
            // The time frame has the form "start-end". Both halves are parsed later as times of
            // day appended to a date, so each half has to be a time string.
            string[] arrTimeFrame = strTimeFrame.Split('-');
            string strChartGroupTitle = string.Empty;
            string strTitleChartGroup = string.Empty;
            string strHst = string.Empty;
            bool bCondition = false;
            bool bTabName = false;
            ArrayList arlAppList = new ArrayList();
            ArrayList arlAppDescList = new ArrayList();
            DataTable dtblUsed = new DataTable();
            DataContractFlex objRemote = new DataContractFlex();
            // Indexing [1] needs a '-' in the time frame. Without one, this line throws before any
            // try block, so the exception reaches the caller rather than being logged here.
            objRemote.StartTimeFrame = arrTimeFrame[0].ToString();
            objRemote.EndTimeFrame = arrTimeFrame[1].ToString();
            // The first pass reuses this one client for every item. The second pass replaces it
            // with a new client per item.
            MyServiceClient objServiceClient = new MyServiceClient();
            // 1001 slots hold index 0 for the combined chart and up to 1000 per-item tabs. This
            // matches the limit checked before the tab loop.
            ChartControl[] ChartCtrl = new ChartControl[1001];
            // Both dates are only placeholders. They are overwritten from DataObject.FromDate and
            // ToDate inside the try block.
            DateTime dat = DateTime.Now;
            DateTime dtToDate = DateTime.Now;
            // iDays is computed twice, with different meanings. In the first pass it includes the
            // end day and drives the X-axis tick step. In the second pass it excludes the end day
            // and sizes the FromTo series arrays.
            long iDays;
            TimeSpan tsTimeSpan;
            string strChartGroup = string.Empty;
            string strInterval = string.Empty;
            string strFromDate = string.Empty;
            string strToDate = string.Empty;
            ChartLabel chTitle = new ChartLabel();
            ChartLabel chYAxix = new ChartLabel();
            ChartLabel chXAxix = new ChartLabel();
            ChartLabel chStatusBar = new ChartLabel();
            // Both arrays are reallocated for each pass: by item count in the first pass, and by
            // day count in the second.
            LineSeries[] ls = null;
            AreaSeries[] area = null;
            Chart ch;
            // The name notwithstanding, this is only a flag. It is true when a table has more than
            // 32000 rows, which routes the points through a DataResampler instead of adding them
            // to the series directly.
            bool isOutOfMemoryException = false;
            // dt1 and dt3 hold the start and end of the current day's time-frame window, and both
            // are advanced a day at a time in the slicing loops. dt2 holds the end date.
            DateTime dt1; DateTime dt2; DateTime dt3;
            // ds holds the current item's rows that fall inside the time frame, and dsCap holds
            // the item's raw service result. The line branch clears and reuses both, while the
            // area branch replaces them for every item.
            DataSet ds = new DataSet();
            DataSet dsCap = new DataSet();
            string strDatePattern = string.Empty;
            string strTimePattern = string.Empty;
            // The four keys are opened from the current user hive for reading. Each is null when
            // the key does not exist, and the null case falls back to white. The second pass
            // reopens them for every per-item chart.
            RegistryKey keyChartBG = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
            RegistryKey keyChartBGEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
            RegistryKey keyChartSurrounding = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
            RegistryKey keyChartSurroundingEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");

            // Both lists get one entry appended per chart built, in both passes. Creating them
            // here means the appends further down never meet a null list.
            if (DataObject.ArlCreatedDateTime == null)
            {
                DataObject.ArlCreatedDateTime = new ArrayList();
            }
            if (DataObject.ICurrentChartType == null)
            {
                DataObject.ICurrentChartType = new ArrayList();
            }
            // The interval arrives with a "minutes" suffix. Removing it leaves a number that is
            // parsed as minutes throughout the method.
            DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();
            // The combined-chart pass runs inside this try. An exception anywhere in it is logged
            // by the matching catch, and execution then goes on to the no-data message and the
            // per-item pass, so a failed combined chart does not stop the per-item tabs.
            try
            {
                // The tab name picks which DataObject fields supply the common filters. Any other
                // tab name leaves every common filter empty, so each item then depends on the
                // value set from its own list.
                if (DataObject.SelectedTabName == "FeatureServer")
                {
                    strAppName = DataObject.AppName;
                    strServerName = DataObject.ServerName;
                    strAppGroup = DataObject.FSFeatureGroupList;
                    strServerGroup = DataObject.FSServerGroupList;
                    strAppDesc = DataObject.AppNameDesc;
                    strServerDesc = DataObject.ServerNameDesc;
                }
                else if (DataObject.SelectedTabName == "Group")
                {
                    // Only the Group tab fills the user and host filters. On the FeatureServer tab
                    // they stay empty for every item unless the multiple type sets them.
                    strAppName = DataObject.FeatureNameGroup;
                    strServerName = DataObject.ServerNameGroup;
                    strUserName = DataObject.UserName;
                    strHostName = DataObject.HostName;
                    strAppGroup = DataObject.AppGroup;
                    strServerGroup = DataObject.ServerGroup;
                    strUserGroup = DataObject.UserGroup;
                    strHostGroup = DataObject.HostGroup;
                    strAppDesc = DataObject.FeatureNameDescGroup;
                    strServerDesc = DataObject.ServerNameDescGroup;
                }
                // dat and dtToDate are the full From and To date-times. dat becomes the start of
                // the slot grid, and dtToDate bounds both the day loops and the X axis.
                dat = DataObject.FromDate;
                dtToDate = DataObject.ToDate;
                // strChartGroup is the grouping string, for example "Features - Servers - Users".
                // It drives the contains-check below, the title parsing, and GetSelectedItem in
                // the second pass.
                strChartGroup = DataObject.GroupName;
                strTimeFrame = DataObject.TimeFrame;
                strInterval = DataObject.StrInterval;
                // The grouping string has to contain the chosen multiple type. If it does not, an
                // empty array of 1001 slots is returned and nothing is drawn.
                if (!strChartGroup.Contains(DataObject.MultipleInOne))
                {
                    if (!Global.bAutoChart)
                        DevComponents.DotNetBar.MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                    // Early exits still return the full 1001-slot array, so callers can index it
                    // without a length check.
                    return new ChartControl[1001];
                }
                // MultipleInOne picks the item list. Features and Servers have separate id and
                // description lists, while the other six types use one list for both. An unmatched
                // value leaves arlAppList as an empty list, so both item loops run zero times.
                if (DataObject.MultipleInOne == "Features")
                {
                    arlAppList = DataObject.AppNameList;
                    arlAppDescList = DataObject.AppNameDescList;
                    // strMultipleType repeats the chosen type. Later branches compare against it
                    // to decide which request field receives each item's id.
                    strMultipleType = "Features";
                }
                else if (DataObject.MultipleInOne == "Servers")
                {
                    arlAppList = DataObject.ServerNameList;
                    arlAppDescList = DataObject.ServerNameDescList;
                    strMultipleType = "Servers";
                }
                else if (DataObject.MultipleInOne == "Users")
                {
                    arlAppList = DataObject.ArlUsers;
                    arlAppDescList = DataObject.ArlUsers;
                    strMultipleType = "Users";
                }
                else if (DataObject.MultipleInOne == "Hosts")
                {
                    arlAppList = DataObject.ArlHosts;
                    arlAppDescList = DataObject.ArlHosts;
                    strMultipleType = "Hosts";
                }
                else if (DataObject.MultipleInOne == "Feature Groups")
                {
                    arlAppList = DataObject.AppGroupList;
                    arlAppDescList = DataObject.AppGroupList;
                    strMultipleType = "Feature Groups";
                }
                else if (DataObject.MultipleInOne == "Server Groups")
                {
                    arlAppList = DataObject.ServerGroupList;
                    arlAppDescList = DataObject.ServerGroupList;
                    strMultipleType = "Server Groups";
                }
                else if (DataObject.MultipleInOne == "User Groups")
                {
                    arlAppList = DataObject.UserGroupList;
                    arlAppDescList = DataObject.UserGroupList;
                    strMultipleType = "User Groups";
                }
                else if (DataObject.MultipleInOne == "Host Groups")
                {
                    arlAppList = DataObject.HostGroupList;
                    arlAppDescList = DataObject.HostGroupList;
                    strMultipleType = "Host Groups";
                }

                // tsTimeSpan.Days counts only whole days. For example, from the 1st at 00:00 to
                // the 10th at 06:00 gives 9, which the next step turns into 10.
                dt1 = dat; dt2 = dtToDate;
                tsTimeSpan = dt2.Subtract(dt1);
                // iDays counts both end days. For example, the 1st to the 10th gives 10.
                iDays = tsTimeSpan.Days + 1;
                // The return flags are cleared at the start of every run. Only a declined prompt
                // sets BReturn again, so callers can read it to detect a cancel.
                DataObject.BFirstChartReturn = false;
                DataObject.BSecondChartReturn = false;
                DataObject.BReturn = false;
                // The slow-chart prompt appears only in interactive runs, when the caller has not
                // already confirmed a very large result.
                if (objSchedule == null && DataObject.BMoreThanTenThousand == false)
                {
                    // dlg starts as No, and bflag is cleared when no prompt applies. Combinations
                    // without a prompt therefore skip the Yes/No check entirely rather than being
                    // treated as declined.
                    DialogResult dlg = DialogResult.No;
                    Boolean bflag = true;
                    // The point counts in these prompts come from a year of samples at each
                    // interval. For example, 60-minute samples give 24 * 365 = 8760, shown as
                    // about 8750.
                    if (DataObject.StrInterval == "60" && (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
                    {
                        dlg = DevComponents.DotNetBar.MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                    }
                    else if (DataObject.StrInterval == "30" && (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
                    {
                        dlg = DevComponents.DotNetBar.MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport",
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                    }
                    else if (DataObject.StrInterval == "20" && (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
                    {
                        dlg = DevComponents.DotNetBar.MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport",
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                    }
                    else if (DataObject.StrInterval == "10" && (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
                    {
                        dlg = DevComponents.DotNetBar.MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport",
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                    }
                    else if (DataObject.StrInterval == "6" && (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
                    {
                        dlg = DevComponents.DotNetBar.MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport",
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                    }
                    else
                    {
                        bflag = false;
                    }
                    // This check only runs in interactive runs where one of the prompts was shown.
                    if (bflag)
                    {
                        // Any answer other than Yes sets BReturn and returns an empty array, so
                        // the caller can tell a cancel apart from a failure.
                        if (dlg == DialogResult.Yes)
                        {
                            // The wait cursor is set but not restored in this method, so the
                            // caller or the next UI event decides when it changes back.
                            Cursor.Current = Cursors.WaitCursor;
                        }
                        else
                        {
                            DataObject.BReturn = true;
                            return new ChartControl[1001];
                        }
                    }
                }

                // This try has an empty catch, so a grouping string that breaks the parsing leaves
                // whatever title parts were built so far. For example, a string with no '-' makes
                // the scan below index past its end and throw. strTitle then stays empty, and the
                // chart gets a blank header.
                try
                {
                    // inLen scans to the first '-'. The text before it, trailing space included,
                    // is matched against the four item kinds that can come first.
                    int inLen = 0;
                    // The grouping string is read as "<first> - <second>[ - <third>]". The label
                    // words come from the text before the first '-', which keeps its trailing
                    // space, hence the "Servers " comparisons.
                    while (strChartGroup[inLen].ToString() != "-")
                    {
                        inLen++;
                    }
                    // A comma in the description means several items were chosen, so the plural
                    // label is used.
                    if (strChartGroup.Substring(0, inLen) == "Servers ")
                    {
                        // Servers and Features take their label text from the description strings.
                        // The group kinds use DataObject's separate group title fields.
                        if (strServerDesc.IndexOf(",") == -1)
                        {
                            strChartGroupTitle = "Server: " + strServerDesc;
                        }
                        else
                        {
                            strChartGroupTitle = "Servers: " + strServerDesc;
                        }
                    }
                    else if (strChartGroup.Substring(0, inLen) == "Server Groups ")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            strChartGroupTitle = "Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            strChartGroupTitle = "Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else if (strChartGroup.Substring(0, inLen) == "Features ")
                    {
                        if (strAppDesc.IndexOf(",") == -1)
                        {
                            strChartGroupTitle = "Feature: " + strAppDesc;
                        }
                        else
                        {
                            strChartGroupTitle = "Features: " + strAppDesc;
                        }
                    }
                    else if (strChartGroup.Substring(0, inLen) == "Feature Groups ")
                    {
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            strChartGroupTitle = "Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            strChartGroupTitle = "Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    // Skips the "-" and the space after it, so strTemp begins at the second part.
                    inLen = inLen + 2;
                    // Worked example: "Features - Servers - Users" has '-' at index 9, so the
                    // first part is "Features " and inLen becomes 11. strTemp is then "Servers -
                    // Users".
                    string strTemp = strChartGroup.Substring(inLen, strChartGroup.Length - inLen);

                    // If another '-' remains, there is a second part and then a user or host part,
                    // each giving its own title segment.
                    if (strTemp.Contains("-"))
                    {
                        // Rescans strTemp for its own first '-'. Continuing the example, "Servers
                        // - Users" has '-' at index 8, so the second part is "Servers ".
                        inLen = 0;
                        while (strTemp[inLen].ToString() != "-")
                        {
                            inLen++;
                        }
                        if (strTemp.Substring(0, inLen) == "Servers ")
                        {
                            if (strServerDesc.IndexOf(",") == -1)
                            {
                                strTitleChartGroup = " - Server: " + strServerDesc;
                            }
                            else
                            {
                                strTitleChartGroup = " - Servers: " + strServerDesc;
                            }
                        }
                        else if (strTemp.Substring(0, inLen) == "Server Groups ")
                        {
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                strTitleChartGroup = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                strTitleChartGroup = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                        else if (strTemp.Substring(0, inLen) == "Features ")
                        {
                            if (strAppDesc.IndexOf(",") == -1)
                            {
                                strTitleChartGroup = " - Feature: " + strAppDesc;
                            }
                            else
                            {
                                strTitleChartGroup = " - Features: " + strAppDesc;
                            }
                        }
                        else if (strTemp.Substring(0, inLen) == "Feature Groups ")
                        {
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                strTitleChartGroup = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                strTitleChartGroup = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                        }
                        // strTemp now begins at the last '-', so the user and host matches below
                        // include the leading "- ".
                        strTemp = strTemp.Substring(inLen, strTemp.Length - inLen);
                        if (strTemp == "- Users")
                        {
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                strHst = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                strHst = " - Users: " + DataObject.UserNameTitle;
                            }
                        }
                        else if (strTemp == "- User Groups")
                        {
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            {
                                strHst = " - User Group: " + DataObject.UserGroupTitle;
                            }
                            else
                            {
                                strHst = " - User Groups: " + DataObject.UserGroupTitle;
                            }
                        }
                        else if (strTemp == "- Hosts")
                        {
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                strHst = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                strHst = " - Hosts: " + DataObject.HostNameTitle;
                            }
                        }
                        else if (strTemp == "- Host Groups")
                        {
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                strHst = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                strHst = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                        }
                    }
                    else if (strTemp == "Servers")
                    {
                        if (strServerDesc.IndexOf(",") == -1)
                        {
                            strTitleChartGroup = " - Server: " + strServerDesc;
                        }
                        else
                        {
                            strTitleChartGroup = " - Servers: " + strServerDesc;
                        }
                    }
                    else if (strTemp == "Server Groups")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            strTitleChartGroup = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            strTitleChartGroup = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else if (strTemp == "Features")
                    {
                        if (strAppDesc.IndexOf(",") == -1)
                        {
                            strTitleChartGroup = " - Feature: " + strAppDesc;
                        }
                        else
                        {
                            strTitleChartGroup = " - Features: " + strAppDesc;
                        }
                    }
                    else if (strTemp == "Feature Groups")
                    {
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            strTitleChartGroup = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            strTitleChartGroup = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    else if (strTemp == "Users")
                    {
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            strTitleChartGroup = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            strTitleChartGroup = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else if (strTemp == "User Groups")
                    {
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            strTitleChartGroup = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            strTitleChartGroup = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else if (strTemp == "Hosts")
                    {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            strTitleChartGroup = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            strTitleChartGroup = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else if (strTemp == "Host Groups")
                    {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            strTitleChartGroup = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            strTitleChartGroup = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    // The From date shows in the title as the culture's short date only, without
                    // its time.
                    strFromDate = (Convert.ToDateTime(DataObject.FromDate)).ToShortDateString();
                    // Both branches give a short date string. Explicit ranges and the listed
                    // presets go through Convert.ToDateTime, and the rest use a direct cast.
                    if (DataObject.BFromToChecked == true || DataObject.StrPresetValue == "Last 30 days" || DataObject.StrPresetValue == "Last 7 days" || DataObject.StrPresetValue == "Last 24 hours" ||
                        DataObject.StrPresetValue == "Last 14 days" || DataObject.StrPresetValue == "Last 21 days" ||
                        DataObject.StrPresetValue == "Last 2 month" || DataObject.StrPresetValue == "Last 3 month" || DataObject.StrPresetValue == "Last 4 month" ||
                        DataObject.StrPresetValue == "Last 5 month" || DataObject.StrPresetValue == "Last 6 month" || DataObject.StrPresetValue == "Last 12 month")
                    {
                        strToDate = (Convert.ToDateTime(DataObject.ToDate)).ToShortDateString();
                    }
                    else
                    {
                        strToDate = ((DateTime)DataObject.ToDate).ToShortDateString();
                    }
                    // The angle brackets in "<Unassigned>" are removed before the title is
                    // escaped. Otherwise the label would show as escaped text.
                    if (strChartGroupTitle.Contains("<Unassigned>"))
                    {
                        // Only the exact text "<Unassigned>" is rewritten. Any other angle
                        // brackets in a name are escaped further down and show as literal
                        // characters.
                        strChartGroupTitle = strChartGroupTitle.Replace("<Unassigned>", "Unassigned");
                    }
                    if (strTitleChartGroup.Contains("<Unassigned>"))
                    {
                        strTitleChartGroup = strTitleChartGroup.Replace("<Unassigned>", "Unassigned");
                    }
                    if (strHst.Contains("<Unassigned>"))
                    {
                        strHst = strHst.Replace("<Unassigned>", "Unassigned");
                    }
                    // The ";<br/>" marker splits the title onto two lines. The clean-up that
                    // follows removes a stray space or semicolon next to it.
                    strTitle = "Used licenses - " + strChartGroupTitle + strTitleChartGroup + strHst + ";<br/>Date range: " + strFromDate + " to " + strToDate + "; Time Frame: " + DataObject.TimeFrame;
                }
                catch
                {
                }
                // Splits the same time frame again, giving the same two parts as the split at the
                // top of the method.
                arrTimeFrame = strTimeFrame.Split('-');
                // Only the date part of the start date is used. The time-frame start and end are
                // added to it to build the first day's window.
                dt1 = Convert.ToDateTime(dat.ToShortDateString() + " " + arrTimeFrame[0].ToString());
                // dt3 is the first day's time-frame end. For example, with a From date on the 1st
                // and frame "08:00-18:00", dt1 is the 1st at 08:00 and dt3 is the 1st at 18:00.
                dt3 = Convert.ToDateTime(dat.ToShortDateString() + " " + arrTimeFrame[1].ToString());
                dt2 = Convert.ToDateTime(dtToDate.ToShortDateString());
                // Without the new-tab option, the combined chart always goes into slot 0.
                int iTabCount = 0;
                // With new-chart-in-new-tab, the combined chart goes into the tab slot the caller
                // chose, using a zero-based index. Otherwise it uses slot 0.
                if (DataObject.BNewChartinNewtabChecked)
                {
                    iTabCount = DataObject.ITab;
                    // ITab is one-based. For example, ITab 3 puts the combined chart in slot 2.
                    iTabCount = iTabCount - 1;
                }
                // This fresh array is what RemoveTabItem receives and may fill. What it returns
                // becomes ChartCtrl.
                ChartCtrl = new ChartControl[1001];
                // RemoveTabItem supplies the array that is filled here. ChartCtrl[iTabCount] is
                // used straight away, so that slot has to hold a control when this returns.
                ChartCtrl = new CommonMethosService().RemoveTabItem(ChartCtrl, DataObject);

                // Scheduled runs with no image name get a default name built from the multiple
                // type.
                if (objSchedule != null && objSchedule.ImageName.Trim().Equals(string.Empty))
                {
                    objSchedule.ImageName = "Multi" + DataObject.MultipleInOne + "InOne";
                }

                // Tab naming needs both an interactive run and a tab control. The tab at iTabCount
                // has to exist already, since it is indexed without a check.
                if (objSchedule == null && DataObject.tabControl != null)
                {
                    DataObject.tabControl.Tabs[iTabCount].Text = "Multi" + DataObject.MultipleInOne + "InOne";
                }

                // Clear empties a control that may hold an earlier chart, so this run's labels and
                // series are not added on top of old ones. GDI is chosen as the render device.
                ChartCtrl[iTabCount].Clear();
                ChartCtrl[iTabCount].Settings.RenderDevice = RenderDevice.GDI;

                // These four replacements tidy separators. Because the title always contains
                // ";<br/>", the last one always removes that semicolon. For example, "X;<br/>Date
                // range" becomes "X<br/>Date range".
                strTitle = strTitle.Replace(" ,", ",");
                strTitle = strTitle.Replace(" ;", ";");
                strTitle = strTitle.Replace(";;", ";");
                strTitle = strTitle.Replace(";<", "<");
                // XML special characters in the title are escaped, and then the line-break tag is
                // put back. Item names containing & or < therefore show as literal text.
                strTitle = strTitle.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("\'", "&apos;").Replace("&lt;br/&gt;", "<br/>");

                // The escaped title, still holding its one <br/> tag, becomes the header label.
                // chTitle is kept so that its colour can be replaced further down.
                chTitle = ChartCtrl[iTabCount].Labels.AddHeader(strTitle);
                chTitle.TextProps.HorzAlign = HorzAlign.Center;
                chTitle.TextProps.VertAlign = VertAlign.Center;
                chTitle.TextProps.Backplane.Visible = false;
                chTitle.TextProps.TextType = TextType.Normal;
                // This is the fallback title colour. It is only replaced later if at least one
                // series is drawn and a stored title colour exists.
                chTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                // Titles over 120 characters get a smaller top margin, to leave room for the
                // wrapped second line.
                if (strTitle.Length > 120)
                {
                    chTitle.HorizontalMargin = 10;
                    chTitle.VerticalMargin = 1;
                }
                else
                {
                    chTitle.HorizontalMargin = 10;
                    chTitle.VerticalMargin = 3;
                }

                // Every setting below goes to the control's first chart, which is the only chart
                // this method uses.
                ch = ChartCtrl[iTabCount].Charts[0];
                ch.MarginMode = MarginMode.InnerEnabled;
                // The inner plot area is 70% by 70%, inset 15% from the left and 12% from the top.
                // The labels and legend sit in the space around it.
                ch.Margins = new RectangleF(15, 12, 70, 70);
                // Hiding the depth axis leaves only the X and Y axes visible.
                ch.Axis(StandardAxis.Depth).Visible = false;

                // The grid line colours and patterns come from DataObject, so they follow the
                // caller's settings instead of the registry.
                ch.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = DataObject.strYAxisColor;
                ch.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = DataObject.strXAxisColor;
                ch.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = DataObject.strYAxisPattern;
                ch.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = DataObject.strXAxisPattern;

                ch.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Bottom, true);
                // ScaleMode View is set together with AutoMin and AutoMax turned off below, so the
                // explicit Min and Max define the visible span.
                ch.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.View;

                ch.Axis(StandardAxis.PrimaryX).OuterTickLength = 1.5f;
                ch.Axis(StandardAxis.PrimaryX).MinorTickLength = 1;
                ch.Axis(StandardAxis.PrimaryY).NumericScale.MinorTickCount = 1;
                ch.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 1;
                ch.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
                ch.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMax = false;
                // The X axis spans from the first day's time-frame start to the end date. Auto
                // scaling is off so that empty edges stay visible.
                ch.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = (dt1.ToOADate());
                // The axis maximum is the full To date-time, not the end of the last time-frame
                // window.
                ch.Axis(StandardAxis.PrimaryX).DateTimeScale.Max = dtToDate.ToOADate();
                ch.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.OnRound;
                // This default step of 4 days 4 hours is replaced below by a step chosen from the
                // interval and the number of days in the range.
                ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(4, 4, 00, 00).ToString());
                ch.Axis(StandardAxis.PrimaryX).DateTimeScale.RoundToTickMax = false;

                // The custom format starts as the culture's short date pattern. The month, year
                // and two-day branches below replace it with "MMM-yyyy", "yyyy" or the short time
                // pattern.
                ch.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.CustomDateTime;

                CultureInfo cltr = System.Threading.Thread.CurrentThread.CurrentCulture;
                strDatePattern = cltr.DateTimeFormat.ShortDatePattern; strTimePattern = cltr.DateTimeFormat.ShortTimePattern;
                ch.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strDatePattern;

                // The white-to-white gradients are set first so that each fill effect is a
                // gradient. The registry branches below then replace only its begin and end
                // colours.
                ChartCtrl[iTabCount].Background.FillEffect.SetGradient(GradientStyle.InwardRight, GradientVariant.Variant2, Color.White, Color.White);
                ch.Wall(ChartWallType.Bottom).FillEffect.SetGradient(GradientStyle.BackwardDiagonal, GradientVariant.Variant0, Color.White, Color.White);
                ch.Wall(ChartWallType.Left).FillEffect.SetGradient(GradientStyle.BackwardDiagonal, GradientVariant.Variant0, Color.White, Color.White);
                ch.Wall(ChartWallType.Back).FillEffect.SetGradient(GradientStyle.BackwardDiagonal, GradientVariant.Variant0, Color.White, Color.White);

                if (keyChartBG != null)
                {
                    // A colour stored as zero, or missing, means white. A non-zero value is read
                    // as a packed ARGB colour.
                    int Far = Convert.ToInt32(keyChartBG.GetValue("iChartBegin"));
                    if (Far != 0)
                    {
                        Color FarColor = Color.FromArgb(Far);

                        ch.Wall(ChartWallType.Bottom).FillEffect.BeginColor = FarColor;
                        ch.Wall(ChartWallType.Left).FillEffect.BeginColor = FarColor;
                        ch.Wall(ChartWallType.Back).FillEffect.BeginColor = FarColor;
                    }
                    else
                    {
                        ch.Wall(ChartWallType.Bottom).FillEffect.BeginColor = Color.White;
                        ch.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                        ch.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;

                    }
                }
                else
                {
                    ch.Wall(ChartWallType.Bottom).FillEffect.BeginColor = Color.White;
                    ch.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                    ch.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                }
                // The end colours follow the same zero-or-missing rule as the begin colours above.
                // Mixing a stored begin colour with a missing end colour gives a gradient that
                // fades to white.
                if (keyChartBGEnd != null)
                {
                    int Tar = Convert.ToInt32(keyChartBGEnd.GetValue("iChartEnd"));
                    if (Tar != 0)
                    {
                        Color TarColor = Color.FromArgb(Tar);
                        ch.Wall(ChartWallType.Bottom).FillEffect.EndColor = TarColor;
                        ch.Wall(ChartWallType.Left).FillEffect.EndColor = TarColor;
                        ch.Wall(ChartWallType.Back).FillEffect.EndColor = TarColor;
                    }
                    else
                    {
                        ch.Wall(ChartWallType.Bottom).FillEffect.EndColor = Color.White;
                        ch.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                        ch.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                    }
                }
                else
                {
                    ch.Wall(ChartWallType.Bottom).FillEffect.EndColor = Color.White;
                    ch.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                    ch.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                }
                // The surroundings keys colour the control background rather than the chart walls,
                // using the same zero-or-missing rule.
                if (keyChartSurrounding != null)
                {
                    int Far = Convert.ToInt32(keyChartSurrounding.GetValue("iChartSurrBegin"));
                    if (Far != 0)
                    {
                        Color FarColor = Color.FromArgb(Far);
                        ChartCtrl[iTabCount].Background.FillEffect.BeginColor = FarColor;
                    }
                    else
                    {
                        ChartCtrl[iTabCount].Background.FillEffect.BeginColor = Color.White;
                    }
                }
                else
                {
                    ChartCtrl[iTabCount].Background.FillEffect.BeginColor = Color.White;
                }
                if (keyChartSurroundingEnd != null)
                {
                    int Tar = Convert.ToInt32(keyChartSurroundingEnd.GetValue("iChartSurrEnd"));
                    if (Tar != 0)
                    {
                        Color TarColor = Color.FromArgb(Tar);
                        ChartCtrl[iTabCount].Background.FillEffect.EndColor = TarColor;

                    }
                    else
                    {
                        ChartCtrl[iTabCount].Background.FillEffect.EndColor = Color.White;
                    }
                }
                else
                {
                    ChartCtrl[iTabCount].Background.FillEffect.EndColor = Color.White;
                }
                // The tick step grows with the range. Daily up to 32 days with a one-day interval,
                // weekly up to 180 days, and about monthly beyond 300 days.
                if (DataObject.BOneDayInterval && iDays <= 32)
                {
                    // The one-day check comes first, so a one-day interval up to 32 days always
                    // gets daily ticks, even where the day-count bands below would choose another
                    // step.
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
                }
                else if (DataObject.StrInterval == "1 week" && iDays <= 180)
                {
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(7, 0, 0, 0).ToString());
                }
                else if (DataObject.StrInterval == "1 month")
                {
                    ch.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
                }
                else if (DataObject.StrInterval == "1 year")
                {
                    ch.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(365, 0, 0, 0).ToString());
                }
                else if (iDays > 300)
                {
                    // Examples for the day-count bands: 400 days gives a 31-day step, 45 days
                    // gives 5 days, 20 days gives 3 days 3 hours, and 5 days gives 1 day.
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(31, 0, 0, 0).ToString());
                }
                else if (iDays <= 300 && iDays >= 150)
                {
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
                }
                else if (iDays >= 100 && iDays < 150)
                {
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(15, 0, 0, 0).ToString());
                }
                else if (iDays < 100 && iDays >= 50)
                {
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(10, 0, 0, 0).ToString());
                }
                else if (iDays < 50 && iDays > 31)
                {
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(5, 0, 0, 0).ToString());
                }
                else if (iDays <= 31 && iDays > 15)
                {
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(3, 3, 0, 0).ToString());
                }
                else if (iDays <= 15 && iDays >= 9)
                {
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0, 0).ToString());
                }
                else if (iDays < 9 && iDays > 2)
                {
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
                }
                else if (iDays <= 2)
                {
                    // Ranges of two days or less label ticks with the time of day every 2 hours,
                    // instead of the date.
                    ch.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strTimePattern;
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0).ToString());
                }
                // The X labels are rotated 45 degrees and right-aligned, so that long date labels
                // do not overlap.
                ch.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
                ch.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
                ch.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;
                ch.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);
                ch.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.Normal;
                ch.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);
                ch.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.Normal;
                // The label held in chYAxix carries the horizontal caption "Date Time". Its
                // margins of 50 and 97 place it near the bottom of the control.
                chYAxix = new ChartLabel();
                chYAxix.Text = "Date Time";
                chYAxix.HorizontalMargin = 50;
                chYAxix.VerticalMargin = 97;
                chYAxix.TextProps.HorzAlign = HorzAlign.Left;
                chYAxix.TextProps.VertAlign = VertAlign.Near;
                chYAxix.TextProps.Backplane.Visible = false;
                chYAxix.TextProps.Font = new Font("Arial", 10);
                chYAxix.TextProps.TextType = TextType.Normal;
                ChartCtrl[iTabCount].Labels.Add(chYAxix);
                // The label held in chXAxix is the vertical caption. It is rotated 90 degrees and
                // placed at margins 10 and 50.
                chXAxix = new ChartLabel();
                // Only types 2 and 3 set Y-axis text here, so other types leave this label empty
                // on the combined chart.
                if (DataObject.IChaartTypeSelected == 2)
                {
                    chXAxix.Text = "No of Licenses (stacked)";
                }
                else if (DataObject.IChaartTypeSelected == 3)
                {
                    chXAxix.Text = "No of Licenses (stacked percent)";
                }
                chXAxix.HorizontalMargin = 10;
                chXAxix.VerticalMargin = 50;
                chXAxix.TextProps.Orientation = 90;
                chXAxix.TextProps.HorzAlign = HorzAlign.Left;
                chXAxix.TextProps.VertAlign = VertAlign.Center;
                chXAxix.TextProps.Backplane.Visible = false;
                chXAxix.TextProps.Font = new Font("Arial", 10);
                chXAxix.TextProps.TextType = TextType.Normal;
                ChartCtrl[iTabCount].Labels.Add(chXAxix);
                // The created-on text uses DateTime.Now in the current culture's format, so it
                // shows when this chart was built, not the data range.
                chStatusBar = new ChartLabel();
                chStatusBar.Text = "Created On: " + System.DateTime.Now.ToString();
                chStatusBar.HorizontalMargin = 10;
                chStatusBar.VerticalMargin = 100;
                chStatusBar.TextProps.HorzAlign = HorzAlign.Center;
                chStatusBar.TextProps.VertAlign = VertAlign.Far;
                chStatusBar.TextProps.FillEffect.Color = Color.Black;
                chStatusBar.TextProps.Backplane.Visible = false;
                chStatusBar.TextProps.Font = new Font("Arial", 10);
                chStatusBar.TextProps.TextType = TextType.Normal;
                // strCreatedDateTimeInMove marks, per tab slot, whether the created-on label is
                // shown.
                if (DataObject.BShowDateTime)
                {
                    ChartCtrl[iTabCount].Labels.Add(chStatusBar);
                    // strCreatedDateTimeInMove is indexed by tab slot, so it has to be large
                    // enough for iTabCount.
                    DataObject.strCreatedDateTimeInMove[iTabCount] = "true";
                }
                else
                {
                    DataObject.strCreatedDateTimeInMove[iTabCount] = null;
                }
                // The created-on label and the chart type are appended for every chart, whether or
                // not the label is shown, so these lists grow by one entry per chart built.
                DataObject.ArlCreatedDateTime.Add(chStatusBar);
                DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);

                // The arrays are sized to the item list and indexed by item position. Items
                // skipped for having no data leave null slots.
                ls = new LineSeries[arlAppList.Count];
                area = new AreaSeries[arlAppList.Count];
                // The export table for this slot is replaced on every run and then filled by
                // merging each drawn item's rows. The table name matches the default tab and image
                // name.
                Global.dtExportData[iTabCount] = new DataTable();
                Global.dtExportData[iTabCount].TableName = "Multi" + DataObject.MultipleInOne + "InOne";
                // The fill-effect setting picks the series type. Unchecked draws one line series
                // per item, checked draws one area series per item. Both branches fetch and slice
                // the data the same way.
                if (DataObject.BFillEffectChecked == false)
                {
                    // j indexes the id list, the description list and the series arrays together,
                    // so the three have to stay in the same order.
                    for (int j = 0; j < arlAppList.Count; j++)
                    {
                        // Clearing ds here means ds.Tables.Count is 0 for an item whose service
                        // result is empty. The no-data test below relies on that.
                        ds.Tables.Clear();
                        dsCap.Tables.Clear();
                        // Each item gets a new request object. The drill-down list stores these
                        // objects, so sharing one object would let later items overwrite earlier
                        // entries.
                        objRemote = new DataContractFlex();
                        objRemote.StartTimeFrame = arrTimeFrame[0].ToString();
                        objRemote.EndTimeFrame = arrTimeFrame[1].ToString();
                        objRemote.AppName = strAppName;
                        objRemote.ServerName = strServerName;
                        objRemote.UserName = strUserName;
                        objRemote.HostName = strHostName;
                        objRemote.AppGroup = strAppGroup;
                        objRemote.ServerGroup = strServerGroup;
                        objRemote.UserGroup = strUserGroup;
                        objRemote.HostGroup = strHostGroup;
                        objRemote.GroupName = strChartGroup;
                        objRemote.SelectedTabName = DataObject.SelectedTabName;
                        objRemote.MinDate = dat;
                        objRemote.MaxDate = dtToDate;
                        // The request carries the interval with its "minutes" suffix already
                        // removed.
                        objRemote.Interval = DataObject.StrInterval;
                        objRemote.SelectedTabName = DataObject.SelectedTabName;
                        objRemote.ConcurrentUsage = DataObject.BConcurrentUsage;

                        // Only the field that matches the multiple type is replaced with this
                        // item's id. The other fields keep the common filters read from the
                        // selected tab.
                        if (strMultipleType == "Features")
                        {
                            objRemote.AppName = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "Feature Groups")
                        {
                            objRemote.AppGroup = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "Servers")
                        {
                            objRemote.ServerName = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "Server Groups")
                        {
                            objRemote.ServerGroup = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "Users")
                        {
                            objRemote.UserName = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "User Groups")
                        {
                            objRemote.UserGroup = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "Hosts")
                        {
                            objRemote.HostName = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "Host Groups")
                        {
                            objRemote.HostGroup = arlAppList[j].ToString();
                        }

                        // An item is only queried if at least one filter field is non-empty. An
                        // item whose value is blank, with no other filters set, is skipped without
                        // a message.
                        if (objRemote.AppName != string.Empty || objRemote.ServerName != string.Empty || objRemote.UserName != string.Empty ||
                            objRemote.HostName != string.Empty || objRemote.AppGroup != string.Empty ||
                            objRemote.ServerGroup != string.Empty || objRemote.UserGroup != string.Empty || objRemote.HostGroup != string.Empty)
                        {
                            // The call is synchronous. The result's first table must exist,
                            // because it is indexed straight away.
                            dsCap = objServiceClient.GetDataForContinuousChart(objRemote);
                            if (dsCap.Tables[0].Rows.Count > 0)
                            {
                                // i is 0 until the first day's slice has been added as the table
                                // in ds.
                                int i = 0;
                                string DateValue = string.Empty;
                                string todateValue = string.Empty;
                                // The day window is rebuilt from the start date for every item,
                                // because dt1 and dt3 were advanced by the previous item's loop.
                                dt1 = Convert.ToDateTime(dat.ToShortDateString() + " " + arrTimeFrame[0].ToString());
                                dt3 = Convert.ToDateTime(dat.ToShortDateString() + " " + arrTimeFrame[1].ToString());
                                // The filter strings use a fixed "yyyy-MM-dd HH:mm:ss" layout, so
                                // the DataView comparisons do not depend on the current culture's
                                // date format.
                                DateValue = dt1.ToString("yyyy-MM-dd HH:mm:ss");
                                todateValue = dt3.ToString("yyyy-MM-dd HH:mm:ss");
                                DataTable dtData = new DataTable();
                                DataView dv = new DataView();
                                // The default view belongs to the result table, so the RowFilter
                                // set in the loop stays on that table's view after the loop ends.
                                dv = dsCap.Tables[0].DefaultView;
                                dv.Sort = "dtDateTime";
                                // The full result is cut into one slice per day. Each slice runs
                                // from the time-frame start to the time-frame end on that day. For
                                // example, a frame of 08:00-18:00 over three days keeps only
                                // 08:00-18:00 rows on each of the three days.
                                while (dt1 < dtToDate)
                                {
                                    // The upper bound is inclusive (<=). The literal ends with a
                                    // stray space inside the quotes, which the DataView compares
                                    // as part of the date text.
                                    dv.RowFilter = "dtDateTime >= '" + DateValue + "' and dtDateTime <='" + todateValue + " '";
                                    dv.Sort = "dtDateTime";
                                    // ToTable copies the filtered rows into a new table with the
                                    // same columns, so each slice can be added to or imported into
                                    // ds on its own.
                                    dtData = dv.ToTable();
                                    // The first day's slice becomes the table in ds. Later days'
                                    // rows are imported into it, so ds.Tables[0] holds every
                                    // in-frame row across the whole range.
                                    if (i == 0)
                                    {
                                        // Even an empty first slice is added, so ds has one table
                                        // once the loop has run. An empty first day still leaves
                                        // later days' rows to be imported into it.
                                        ds.Tables.Add(dtData);
                                        i++;
                                    }
                                    else
                                    {
                                        foreach (DataRow drInner in dtData.Rows)
                                        {
                                            // ImportRow copies each row's values and state into
                                            // the first day's table.
                                            ds.Tables[0].ImportRow(drInner);
                                        }
                                    }
                                    // Worked example: From the 1st at 00:00, To the 4th at 00:00,
                                    // frame 08:00-18:00. Windows run on the 1st, 2nd and 3rd. The
                                    // loop then stops, because the 4th at 08:00 is not earlier
                                    // than the 4th at 00:00.
                                    dt1 = dt1.AddDays(1);
                                    dt3 = dt3.AddDays(1);
                                    DateValue = dt1.ToString("yyyy-MM-dd HH:mm:ss");
                                    todateValue = dt3.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                            }
                            // An item counts as having no data when the service returns no rows,
                            // or when no rows fall inside the time frame. Its description is added
                            // to the list shown in the closing message, and no series is drawn for
                            // it.
                            if (dsCap == null || dsCap.Tables[0].Rows.Count <= 0 || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count <= 0)
                            {
                                // bCondition makes the closing message appear in interactive runs.
                                // It is cleared again before the per-item pass.
                                bCondition = true;
                                if (strUnassigned.ToString() == string.Empty)
                                {
                                    // The list is a run of quoted descriptions separated by a
                                    // comma and two spaces, for example "'a',  'b'".
                                    strUnassigned = "'" + arlAppDescList[j].ToString() + "'";
                                }
                                else
                                {
                                    strUnassigned = strUnassigned + ",  '" + arlAppDescList[j].ToString() + "'";
                                }
                            }
                            else
                            {
                                // For the stacked type (2), dtblUsed collects the running total
                                // across items. The first table with data becomes the base, and each
                                // later item's value is added into the matching slot of that base.
                                if (DataObject.IChaartTypeSelected == 2)
                                {
                                    // The base is taken before the zero-peak check below, so an
                                    // item whose usage is all zero can still become the base of
                                    // the total.
                                    if (j == 0 || dtblUsed.Rows.Count == 0)
                                    {
                                        // dtblUsed keeps this table object after ds is cleared for
                                        // the next item. That is how the base outlives the item
                                        // that supplied it.
                                        dtblUsed = ds.Tables[0];
                                    }
                                    else
                                    {
                                        // The day windows are rebuilt from the start date, because
                                        // the slicing loop above has advanced dt1 and dt3 past the
                                        // end.
                                        dt1 = Convert.ToDateTime(dat.ToShortDateString() + " " + arrTimeFrame[0].ToString());
                                        dt3 = Convert.ToDateTime(dat.ToShortDateString() + " " + arrTimeFrame[1].ToString());
                                        while (dt1 < dtToDate)
                                        {
                                            DataTable totalUsed = new DataTable();
                                            DataTable issued = new DataTable();
                                            DataView dv = new DataView();
                                            // dv reads the running total through its default view.
                                            // The slot filter set below stays on that view, while
                                            // the total series later walks dtblUsed.Rows directly,
                                            // which ignores the view.
                                            dv = dtblUsed.DefaultView;
                                            DataView dvFirst = new DataView();
                                            // A view of its own, so the slot filter does not stay on
                                            // the item's table, which is drawn from its default view.
                                            dvFirst = new DataView(ds.Tables[0]);
                                            DateTime dt5 = dt1;
                                            string strDate = dt5.ToString("yyyy-MM-dd HH:mm:ss");
                                            // Worked example: with a 15-minute interval and a
                                            // window starting at 08:00, the first slot is 08:00 to
                                            // 08:15.
                                            DateTime dtNext = dt5.AddMinutes(Convert.ToDouble(strInterval));
                                            string todate = dtNext.ToString("yyyy-MM-dd HH:mm:ss");
                                            // Inside one day, slots are walked at the chosen
                                            // interval in minutes. Each slot uses a half-open
                                            // window [slot, slot + interval). For example, with a
                                            // 15-minute interval, the 10:00 slot covers 10:00 up
                                            // to but not including 10:15.
                                            while (dt5 <= dt3)
                                            {
                                                // Only the first row in each slot, from each table,
                                                // is used. The ending quote carries the same
                                                // trailing space as the slicing filter.
                                                dv.RowFilter = "dtDateTime >= '" + strDate + "' and dtDateTime <'" + todate + " '";
                                                totalUsed = dv.ToTable();
                                                dvFirst.RowFilter = "dtDateTime >= '" + strDate + "' and dtDateTime <'" + todate + " '";
                                                issued = dvFirst.ToTable();
                                                // A slot is only summed when both the base and the
                                                // current item have a row in it. A slot present in
                                                // only one of them keeps the base value unchanged.
                                                if (totalUsed.Rows.Count > 0 && issued.Rows.Count > 0)
                                                {
                                                    // The Group tab sums UsedLic, while the
                                                    // FeatureServer tab sums MaxLic, so the total line
                                                    // means different things on the two tabs.
                                                    if (DataObject.SelectedTabName == "Group")
                                                    {
                                                        int UsedLic = 0;
                                                        // Worked example: a base value of 3 and an item
                                                        // value of 2 in the same slot write 5 back into the
                                                        // base row.
                                                        UsedLic = Convert.ToInt32(totalUsed.Rows[0]["UsedLic"].ToString());
                                                        UsedLic = UsedLic + Convert.ToInt32(issued.Rows[0]["UsedLic"].ToString());
                                                        foreach (DataRow dr in dtblUsed.Rows)
                                                        {
                                                            // The base row is found by exact timestamp, and the
                                                            // loop stops at the first match. AcceptChanges is
                                                            // called so the edit is kept as the row's current
                                                            // value without a pending change state.
                                                            if (Convert.ToDateTime(strDate) == Convert.ToDateTime(dr["dtDateTime"]))
                                                            {
                                                                dr["UsedLic"] = UsedLic;
                                                                dr.AcceptChanges();
                                                                dtblUsed.AcceptChanges();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else if (DataObject.SelectedTabName == "FeatureServer")
                                                    {
                                                        int iIssuedLic = 0;
                                                        // The FeatureServer sum is kept as a 32-bit integer
                                                        // here. The area branch keeps the same sum as a
                                                        // 64-bit integer.
                                                        iIssuedLic = Convert.ToInt32(totalUsed.Rows[0]["MaxLic"].ToString());
                                                        iIssuedLic = iIssuedLic + Convert.ToInt32(issued.Rows[0]["MaxLic"].ToString());
                                                        foreach (DataRow dr in dtblUsed.Rows)
                                                        {
                                                            if (Convert.ToDateTime(strDate) == Convert.ToDateTime(dr["dtDateTime"]))
                                                            {
                                                                dr["MaxLic"] = iIssuedLic;
                                                                dr.AcceptChanges();
                                                                dtblUsed.AcceptChanges();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                dt5 = dt5.AddMinutes(Convert.ToDouble(strInterval));
                                                strDate = dt5.ToString("yyyy-MM-dd HH:mm:ss");
                                                dtNext = dt5.AddMinutes(Convert.ToDouble(strInterval));
                                                todate = dtNext.ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                            // Each day's slot walk restarts at that day's
                                            // time-frame start. Slots therefore never span the
                                            // night between two frames.
                                            dt1 = dt1.AddDays(1);
                                            dt3 = dt3.AddDays(1);
                                        }
                                    }
                                }

                                #region Create chart for non - zero values
                                // A series is drawn only when the peak UsedLic is above zero.
                                // Items whose usage is all zero are dropped silently, without
                                // being added to the no-data message.
                                if (ds.Tables[0].Rows.Count <= 0 || Convert.ToInt32(ds.Tables[0].Compute("max(UsedLic)", string.Empty)) > 0)
                                {
                                    // Each drawn item's rows are merged into this tab's export
                                    // table, so the export holds every charted item in one table.
                                    Global.dtExportData[iTabCount].Merge(ds.Tables[0]);
                                    // In single-tab mode the drill-down list is cleared for every
                                    // drawn item. Only the most recent item's request stays at
                                    // iTabCount.
                                    if (DataObject.BNewChartinNewtabChecked == false)
                                    {
                                        // Without the new-tab option, the list is emptied before
                                        // every drawn item. After the loop it holds only the last
                                        // drawn item's request.
                                        DataObject.DrillDownInfoList.Clear();
                                    }
                                    // A new objRemote is made for every item, so the list holds
                                    // one request per item.
                                    DataObject.DrillDownInfoList.Insert(iTabCount, objRemote);
                                    // bTabName records that at least one series was drawn. The
                                    // legend, colours and scheduled image save below depend on it.
                                    bTabName = true;

                                    long Lic = 0;
                                    try
                                    {
                                        // The peak column depends on the tab: UsedLic for Group
                                        // and MaxLic for FeatureServer. Any other tab leaves Lic
                                        // at 0, which gives a step of 1.
                                        if (DataObject.SelectedTabName == "Group")
                                            Lic = Convert.ToInt64(ds.Tables[0].Compute("max(UsedLic)", string.Empty));
                                        else if (DataObject.SelectedTabName == "FeatureServer")
                                            Lic = Convert.ToInt64(ds.Tables[0].Compute("max(MaxLic)", string.Empty));
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed peak lookup is only logged. Lic stays 0, and
                                        // the Y step falls back to 1.
                                        CGlobalLogging.Error("Error17", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                                    }
                                    // A peak of 10 or more gives about ten Y steps, using one
                                    // tenth of the axis maximum rounded. Smaller peaks step by one
                                    // so that small counts still get whole-number ticks.
                                    if (Lic >= 10)
                                    {
                                        ch.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(ch.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                                    }
                                    else
                                    {
                                        ch.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                                    }
                                    // Series are added to the chart in the order items are drawn.
                                    // An item skipped for having no data leaves a null slot in ls
                                    // but no gap in ch.Series, so positions in ch.Series can
                                    // differ from j.
                                    ls[j] = (LineSeries)ch.Series.Add(SeriesType.Line);
                                    ls[j].DataLabels.Mode = DataLabelsMode.None;
                                    // The legend shows the series name, which is set to the item's
                                    // description after the points are added.
                                    ls[j].Legend.Mode = SeriesLegendMode.SeriesName;
                                    ls[j].InflateMargins = false;
                                    // Colour is chosen by item position j, not by drawn order, so
                                    // a skipped item does not shift the colours of later items.
                                    // Positions 2 and 13 share the same colour.
                                    if (DataObject.BColorOn)
                                    {
                                        // Colours are fixed by position for the first 32 items.
                                        // Beyond that, each of border, line fill and default fill
                                        // gets its own random colour, so these three can differ
                                        // from one another and change from run to run.
                                        switch (j)
                                        {
                                            case 0:
                                                ls[j].LineBorder.Color = Color.YellowGreen;
                                                ls[j].LineFillEffect.SetSolidColor(Color.YellowGreen);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                                                break;
                                            case 1:
                                                ls[j].LineBorder.Color = Color.Violet;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Violet);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                                break;
                                            case 2:
                                                ls[j].LineBorder.Color = Color.Tomato;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Tomato);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                                break;
                                            case 3:
                                                ls[j].LineBorder.Color = Color.Teal;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Teal);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                                break;
                                            case 4:
                                                ls[j].LineBorder.Color = Color.SteelBlue;
                                                ls[j].LineFillEffect.SetSolidColor(Color.SteelBlue);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                                break;
                                            case 5:
                                                ls[j].LineBorder.Color = Color.SpringGreen;
                                                ls[j].LineFillEffect.SetSolidColor(Color.SpringGreen);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                                break;
                                            case 6:
                                                ls[j].LineBorder.Color = Color.SlateGray;
                                                ls[j].LineFillEffect.SetSolidColor(Color.SlateGray);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                                break;
                                            case 7:
                                                ls[j].LineBorder.Color = Color.Sienna;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Sienna);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                                break;
                                            case 8:
                                                ls[j].LineBorder.Color = Color.SandyBrown;
                                                ls[j].LineFillEffect.SetSolidColor(Color.SandyBrown);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                                break;
                                            case 9:
                                                ls[j].LineBorder.Color = Color.Purple;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Purple);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                                break;
                                            case 10:
                                                ls[j].LineBorder.Color = Color.Plum;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Plum);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                                break;
                                            case 11:
                                                ls[j].LineBorder.Color = Color.Pink;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Pink);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                                break;
                                            case 12:
                                                ls[j].LineBorder.Color = Color.PeachPuff;
                                                ls[j].LineFillEffect.SetSolidColor(Color.PeachPuff);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                                break;
                                            case 13:
                                                ls[j].LineBorder.Color = Color.Tomato;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Tomato);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                                break;
                                            case 14:
                                                ls[j].LineBorder.Color = Color.PaleTurquoise;
                                                ls[j].LineFillEffect.SetSolidColor(Color.PaleTurquoise);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                                break;
                                            case 15:
                                                ls[j].LineBorder.Color = Color.PaleGoldenrod;
                                                ls[j].LineFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                                break;
                                            case 16:
                                                ls[j].LineBorder.Color = Color.OrangeRed;
                                                ls[j].LineFillEffect.SetSolidColor(Color.OrangeRed);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                                break;
                                            case 17:
                                                ls[j].LineBorder.Color = Color.Orange;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Orange);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                                break;
                                            case 18:
                                                ls[j].LineBorder.Color = Color.OliveDrab;
                                                ls[j].LineFillEffect.SetSolidColor(Color.OliveDrab);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                                break;
                                            case 19:
                                                ls[j].LineBorder.Color = Color.OldLace;
                                                ls[j].LineFillEffect.SetSolidColor(Color.OldLace);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                                break;
                                            case 20:
                                                ls[j].LineBorder.Color = Color.Moccasin;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Moccasin);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                                break;
                                            case 21:
                                                ls[j].LineBorder.Color = Color.MintCream;
                                                ls[j].LineFillEffect.SetSolidColor(Color.MintCream);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                                break;
                                            case 22:
                                                ls[j].LineBorder.Color = Color.MidnightBlue;
                                                ls[j].LineFillEffect.SetSolidColor(Color.MidnightBlue);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                                break;
                                            case 23:
                                                ls[j].LineBorder.Color = Color.MediumTurquoise;
                                                ls[j].LineFillEffect.SetSolidColor(Color.MediumTurquoise);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                                break;
                                            case 24:
                                                ls[j].LineBorder.Color = Color.Magenta;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Magenta);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                                break;
                                            case 25:
                                                ls[j].LineBorder.Color = Color.Lime;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Lime);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                                break;
                                            case 26:
                                                ls[j].LineBorder.Color = Color.Goldenrod;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Goldenrod);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                                break;
                                            case 27:
                                                ls[j].LineBorder.Color = Color.Gainsboro;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Gainsboro);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                                break;
                                            case 28:
                                                ls[j].LineBorder.Color = Color.DarkViolet;
                                                ls[j].LineFillEffect.SetSolidColor(Color.DarkViolet);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                                break;
                                            case 29:
                                                ls[j].LineBorder.Color = Color.DarkOrchid;
                                                ls[j].LineFillEffect.SetSolidColor(Color.DarkOrchid);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                                break;
                                            case 30:
                                                ls[j].LineBorder.Color = Color.Chocolate;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Chocolate);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                                break;
                                            case 31:
                                                ls[j].LineBorder.Color = Color.Red;
                                                ls[j].LineFillEffect.SetSolidColor(Color.Red);
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                                break;
                                            // The random colours come from the rand field, which
                                            // is re-seeded at the start of every call.
                                            default:
                                                ls[j].LineBorder.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                                ls[j].LineFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                                ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                                break;
                                        }
                                    }
                                    // With colour off, every item series is black, and the items
                                    // are then told apart only by legend and stacking.
                                    if (!DataObject.BColorOn)
                                    {
                                        ls[j].LineBorder.Color = Color.Black;
                                        ls[j].LineFillEffect.SetSolidColor(Color.Black);
                                        ls[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                                    }
                                    // The first series is never stacked, so it forms the base
                                    // layer. Stacking applies to the series that follow it.
                                    if (j == 0)
                                    {
                                        // The data label backplane is styled even though labels
                                        // stay off. The backplane takes the series border colour,
                                        // which was just set.
                                        ls[j].MultiLineMode = MultiLineMode.None;
                                        ls[j].DataLabels.Mode = DataLabelsMode.None;
                                        ls[j].DataLabels.ArrowLength = 0;
                                        ls[j].DataLabels.ArrowLine.Width = 0;
                                        ls[j].DataLabels.Text.Backplane.Style = BackplaneStyle.Standard;
                                        ls[j].DataLabels.Text.Backplane.FillEffect.SetSolidColor(ls[j].LineBorder.Color);
                                        ls[j].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                        ls[j].DataLabels.Text.Font = new Font("Arial", 8);
                                    }
                                    else
                                    {
                                        // Types 2 and 3 stack every series after the first, and
                                        // other types overlay plain lines. The Y-axis format set
                                        // here stays for the whole chart, so the last drawn series
                                        // decides it.
                                        switch (DataObject.IChaartTypeSelected)
                                        {
                                            case 2:
                                                try
                                                {
                                                    // If StackGroup cannot be set, the series falls back
                                                    // to an unstacked line instead of stopping the whole
                                                    // chart.
                                                    ls[j].MultiLineMode = MultiLineMode.StackGroup;
                                                }
                                                catch
                                                {
                                                    ls[j].MultiLineMode = MultiLineMode.None;
                                                }
                                                // For the stacked type, the Y axis uses the currency
                                                // format.
                                                ch.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Currency;
                                                break;
                                            case 3:
                                                ls[j].MultiLineMode = MultiLineMode.Stack100;
                                                // For stacked-percent, the Y axis switches to
                                                // percent format.
                                                ch.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Percent;
                                                break;
                                            default:
                                                ls[j].MultiLineMode = MultiLineMode.None;
                                                break;
                                        }
                                        // Later series get the same hidden-label styling as the
                                        // first, plus a solid border pattern.
                                        ls[j].DataLabels.Mode = DataLabelsMode.None;
                                        ls[j].DataLabels.ArrowLength = 0;
                                        ls[j].DataLabels.ArrowLine.Width = 0;
                                        ls[j].DataLabels.Text.Backplane.Style = BackplaneStyle.Standard;
                                        ls[j].DataLabels.Text.Backplane.FillEffect.SetSolidColor(ls[j].LineBorder.Color);
                                        ls[j].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                        ls[j].DataLabels.Text.Font = new Font("Arial", 8);
                                        ls[j].LineBorder.Pattern = LinePattern.Solid;
                                    }
                                    ((Series)ch.Series[0]).GetDataSeries(DataSeriesMask.XValues, DataSeriesMask.Colors, false);
                                    // A new set of resamplers is made for each item. Only dr
                                    // receives values below.
                                    long strCount = 0; DataResampler dr = new DataResampler(); DataResampler dr1 = new DataResampler();
                                    DataResampler dr2 = new DataResampler();
                                    DateTime currentDT = new DateTime();
                                    // strCount is the row count of the sliced, in-frame table,
                                    // before duplicates are removed.
                                    strCount = ds.Tables[0].Rows.Count;
                                    // More than 32000 rows switches to the DataResampler path.
                                    // Points are collected in the resampler, capped at 6400, then
                                    // copied into the series after the loop.
                                    if (strCount > 32000)
                                    {
                                        // Past 32000 rows, the points go into the resampler
                                        // instead of being added one by one.
                                        isOutOfMemoryException = true;
                                    }
                                    else
                                    {
                                        isOutOfMemoryException = false;
                                        // Integer division rounds the count down to a multiple of
                                        // 25600 (6400 * 4). For example, 30000 becomes 25600 and
                                        // 20000 becomes 0. The result is only kept on this branch,
                                        // where the resampler is not used.
                                        strCount = (((strCount / 6400) / 4) * 6400 * 4);
                                    }
                                    if (isOutOfMemoryException)
                                    {
                                        // Reset clears any earlier state. MaxAllowedDataPoints
                                        // 6400 caps the output, and ValuesCount gives the
                                        // resampler the full row count.
                                        dr.Reset();
                                        dr1.Reset();
                                        dr2.Reset();
                                        dr.MaxAllowedDataPoints = 6400;
                                        dr.ValuesCount = Convert.ToInt32(strCount);

                                        dr1.MaxAllowedDataPoints = 6400;
                                        dr1.ValuesCount = Convert.ToInt32(strCount);

                                        dr2.MaxAllowedDataPoints = 6400;
                                        dr2.ValuesCount = Convert.ToInt32(strCount);
                                    }
                                    // The slot grid starts at the From date-time, not at the
                                    // time-frame start. Worked example: From at 00:00, a 60-minute
                                    // interval and a first row at 08:00 add fillers at 00:00
                                    // through 07:00, and then plot the row at 08:00, provided the
                                    // table has more than eight rows.
                                    currentDT = dat;
                                    // iCount counts loop passes for this item, matched or not. The
                                    // filler branch compares it with the row count.
                                    int iCount = 0;
                                    // Duplicate rows are removed before the slot walk. The walk
                                    // assumes one row per slot, and a duplicate timestamp would
                                    // otherwise be seen as a mismatch against the next slot.
                                    DataTable dtData = clsErrorLog.RemoveDuplicate(ds.Tables[0]);
                                    // The deduplicated table replaces the sliced one in ds.
                                    // dtblUsed, when it came from this item, still refers to the
                                    // earlier table object.
                                    ds.Tables.RemoveAt(0);
                                    ds.Tables.Add(dtData);
                                    // If the data starts at or before the requested start, the X
                                    // axis minimum moves back to the first row's time, so the
                                    // earliest point is not clipped.
                                    if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0 && dat >= Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]))
                                    {
                                        ch.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                                    }
                                    // i can be stepped back inside the loop, so one row may be
                                    // visited more than once. The number of passes is therefore
                                    // not bounded by the row count alone.
                                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                                    {
                                        // Rows are matched to the expected time slot by comparing
                                        // the two values as strings. The running slot time and the
                                        // stored timestamp therefore have to format the same way
                                        // under the current culture. A row the slot has passed (off
                                        // the interval grid, or a repeated time) is plotted at its
                                        // own time and the slots go on from it.
                                        if (currentDT.ToString() == ds.Tables[0].Rows[i]["dtDateTime"].ToString() || currentDT > Convert.ToDateTime(ds.Tables[0].Rows[i]["dtDateTime"]))
                                        {
                                            // The row's own time becomes the running slot time, so
                                            // the next slot is this row's time plus one interval.
                                            DateTime dtEntry = Convert.ToDateTime(ds.Tables[0].Rows[i]["dtDateTime"].ToString());
                                            currentDT = dtEntry;
                                            // UsedLic is plotted on both tabs. The FeatureServer
                                            // MaxLic column is used only for the Y step and the
                                            // total line.
                                            object dvalue = Convert.ToInt32(ds.Tables[0].Rows[i]["UsedLic"].ToString());
                                            // On the resampler path nothing is added to the series
                                            // inside the loop. The collected values are copied in
                                            // after it.
                                            if (isOutOfMemoryException)
                                            {
                                                // On the resampler path the zero-to-tiny-value
                                                // substitution is skipped. The raw count and its OLE
                                                // date go straight into the resampler.
                                                dr.AddValueY(Convert.ToInt32(Convert.ToInt32(ds.Tables[0].Rows[i]["UsedLic"].ToString()))); dr.AddValueX(dtEntry.ToOADate());
                                            }
                                            else
                                            {
                                                if (Convert.ToInt32(dvalue) == 0 && j == 0)
                                                {
                                                    // The first series gets a tiny positive value in
                                                    // place of zero. Later series keep a true zero.
                                                    // Stacking is only set on series after the first
                                                    // (see the j == 0 branch above), so the first series
                                                    // is the base every later one sits on.
                                                    dvalue = 1e-12;
                                                }
                                                // Y values and OLE-date X values are added in pairs,
                                                // so the two lists stay the same length on this
                                                // path.
                                                ls[j].Values.Add(dvalue);
                                                ls[j].XValues.Add(dtEntry.ToOADate());
                                            }
                                        }
                                        else
                                        {
                                            // In stacked-percent mode (type 3), missing slots get
                                            // no filler at all. Only the rows that exist are
                                            // plotted, and the row index is not stepped back.
                                            if (DataObject.IChaartTypeSelected != 3)
                                            {
                                                if (j == 0)
                                                {
                                                    // Gap filler for the base series uses the same tiny
                                                    // positive value as a real zero. Later series get a
                                                    // plain zero, so they add nothing to the stack at
                                                    // that slot.
                                                    ls[j].Values.Add(1e-12);
                                                }
                                                else
                                                {
                                                    ls[j].Values.Add(0);
                                                }
                                                // A filler point sits at the expected slot time,
                                                // which has not yet been advanced for this pass.
                                                ls[j].XValues.Add(currentDT.ToOADate());

                                                // iCount grows by one on every pass, filler passes
                                                // included. Once it reaches the row count, a
                                                // mismatch no longer steps back, and the loop moves
                                                // past the row instead of filling more slots.
                                                if (iCount < ds.Tables[0].Rows.Count)
                                                {
                                                    // When the row does not match the expected slot, a
                                                    // filler point is added and the row index is stepped
                                                    // back. The same row is then tested again against
                                                    // the next slot, so each gap in the data becomes one
                                                    // filler point per missing interval.
                                                    i--;
                                                }
                                                else
                                                {
                                                    // Once the iCount limit is reached, iCount is reset
                                                    // to the current row index. The next pass then
                                                    // compares the index plus one against the row count
                                                    // again.
                                                    iCount = i;
                                                }
                                            }
                                        }
                                        // The slot advances on every pass, filler passes included.
                                        // A filler pass therefore moves the slot forward while i
                                        // stays on the same row.
                                        currentDT = currentDT.AddMinutes(Convert.ToDouble(strInterval));
                                        iCount = iCount + 1;
                                    }
                                    if (isOutOfMemoryException)
                                    {
                                        // The resampled Y values and X values are copied in two
                                        // separate passes. The series stays consistent only if the
                                        // resampler returns both lists at the same length.
                                        int m = dr.arrValuesY.Count;
                                        // The Y values go in as one block here, and the X values
                                        // in a second block below.
                                        for (int i = 0; i <= m - 1; i++)
                                        {
                                            ls[j].Values.Add(dr.arrValuesY[i]);
                                        }
                                        m = dr.arrValuesX.Count;
                                        for (int i = 0; i <= m - 1; i++)
                                        {
                                            ls[j].XValues.Add(dr.arrValuesX[i]);
                                        }
                                    }
                                    // The legend uses the description list, not the id list. For
                                    // Users, Hosts and group modes the two lists are the same
                                    // ArrayList.
                                    string strLegend = arlAppDescList[j].ToString();
                                    // The item's description becomes the series name, which the
                                    // legend shows. Series with equal descriptions show equal
                                    // legend entries.
                                    ls[j].Name = strLegend;
                                    // UseXValues makes the series place points by their OLE-date X
                                    // values, rather than by index, so fillers and real points
                                    // line up on the time axis.
                                    ls[j].UseXValues = true;
                                    ls[j].Visible = true;
                                    // The X axis is made visible once any series is drawn. The
                                    // chart does not set it otherwise in this pass.
                                    ch.Axis(StandardAxis.PrimaryX).Visible = true;
                                }
                                #endregion
                            }
                        }
                    }
                }
                else
                {
                    // The area branch repeats the line branch's fetch, slicing and total summing.
                    // It differs in how series are drawn: area series with black borders, no
                    // zero-peak filter, and 64-bit FeatureServer sums.
                    for (int j = 0; j < arlAppList.Count; j++)
                    {
                        // The fill-effect branch creates fresh DataSets for each item, while the
                        // line branch clears and reuses the same ones. Either way, each item
                        // starts with an empty ds.
                        ds = new DataSet();
                        // A fresh DataSet means ds.Tables.Count is 0 until the slicing loop adds
                        // the first day's slice.
                        dsCap = new DataSet();
                        // Each item again gets its own request object, because the drill-down list
                        // keeps a reference to it.
                        objRemote = new DataContractFlex();
                        objRemote.StartTimeFrame = arrTimeFrame[0].ToString();
                        objRemote.EndTimeFrame = arrTimeFrame[1].ToString();
                        objRemote.AppName = strAppName;
                        objRemote.ServerName = strServerName;
                        objRemote.UserName = strUserName;
                        objRemote.HostName = strHostName;
                        objRemote.AppGroup = strAppGroup;
                        objRemote.ServerGroup = strServerGroup;
                        objRemote.UserGroup = strUserGroup;
                        objRemote.HostGroup = strHostGroup;
                        objRemote.GroupName = strChartGroup;
                        objRemote.SelectedTabName = DataObject.SelectedTabName;
                        objRemote.MinDate = dat;
                        objRemote.MaxDate = dtToDate;
                        objRemote.Interval = DataObject.StrInterval;
                        objRemote.SelectedTabName = DataObject.SelectedTabName;
                        objRemote.ConcurrentUsage = DataObject.BConcurrentUsage;

                        // As in the line branch, only the field matching the multiple type takes
                        // this item's id.
                        if (strMultipleType == "Features")
                        {
                            objRemote.AppName = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "Feature Groups")
                        {
                            objRemote.AppGroup = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "Servers")
                        {
                            objRemote.ServerName = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "Server Groups")
                        {
                            objRemote.ServerGroup = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "Users")
                        {
                            objRemote.UserName = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "User Groups")
                        {
                            objRemote.UserGroup = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "Hosts")
                        {
                            objRemote.HostName = arlAppList[j].ToString();
                        }
                        else if (strMultipleType == "Host Groups")
                        {
                            objRemote.HostGroup = arlAppList[j].ToString();
                        }

                        if (objRemote.AppName != string.Empty || objRemote.ServerName != string.Empty || objRemote.UserName != string.Empty ||
                            objRemote.HostName != string.Empty || objRemote.AppGroup != string.Empty ||
                            objRemote.ServerGroup != string.Empty || objRemote.UserGroup != string.Empty || objRemote.HostGroup != string.Empty)
                        {
                            // This is the same service call as the line branch, with the same
                            // requirement that the result's first table exists.
                            dsCap = objServiceClient.GetDataForContinuousChart(objRemote);
                            if (dsCap.Tables[0].Rows.Count > 0)
                            {
                                int i = 0;
                                string DateValue = string.Empty;
                                string todateValue = string.Empty;
                                dt1 = Convert.ToDateTime(dat.ToShortDateString() + " " + arrTimeFrame[0].ToString());
                                dt3 = Convert.ToDateTime(dat.ToShortDateString() + " " + arrTimeFrame[1].ToString());
                                DateValue = dt1.ToString("yyyy-MM-dd HH:mm:ss");
                                todateValue = dt3.ToString("yyyy-MM-dd HH:mm:ss");
                                DataTable dtData = new DataTable();
                                DataView dv = new DataView();
                                dv = dsCap.Tables[0].DefaultView;
                                dv.Sort = "dtDateTime";
                                // The days are sliced exactly as in the line branch. Only rows
                                // inside each day's time-frame window are kept.
                                while (dt1 < dtToDate)
                                {
                                    dv.RowFilter = "dtDateTime >= '" + DateValue + "' and dtDateTime <='" + todateValue + " '";
                                    dv.Sort = "dtDateTime";
                                    dtData = dv.ToTable();
                                    if (i == 0)
                                    {
                                        ds.Tables.Add(dtData);
                                        i++;
                                    }
                                    else
                                    {
                                        foreach (DataRow drInner in dtData.Rows)
                                        {
                                            ds.Tables[0].ImportRow(drInner);
                                        }
                                    }
                                    dt1 = dt1.AddDays(1);
                                    dt3 = dt3.AddDays(1);
                                    DateValue = dt1.ToString("yyyy-MM-dd HH:mm:ss");
                                    todateValue = dt3.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                            }

                            // An item with no service rows, or with no rows inside the time frame,
                            // is listed in the no-data message and gets no area series.
                            if (dsCap == null || dsCap.Tables[0].Rows.Count <= 0 || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count <= 0)
                            {
                                bCondition = true;
                                if (strUnassigned.ToString() == string.Empty)
                                {
                                    strUnassigned = "'" + arlAppDescList[j].ToString() + "'";
                                }
                                else
                                {
                                    strUnassigned = strUnassigned + ",  '" + arlAppDescList[j].ToString() + "'";
                                }
                            }
                            else
                            {
                                if (DataObject.IChaartTypeSelected == 2)
                                {
                                    if (j == 0 || dtblUsed.Rows.Count == 0)
                                    {
                                        // As in the line branch, the first item with data becomes
                                        // the base of the total, whatever its peak.
                                        dtblUsed = ds.Tables[0];
                                    }
                                    else
                                    {
                                        dt1 = Convert.ToDateTime(dat.ToShortDateString() + " " + arrTimeFrame[0].ToString());
                                        dt3 = Convert.ToDateTime(dat.ToShortDateString() + " " + arrTimeFrame[1].ToString());
                                        while (dt1 < dtToDate)
                                        {
                                            DataTable totalUsed = new DataTable();
                                            DataTable issued = new DataTable();
                                            DataView dv = new DataView();
                                            dv = dtblUsed.DefaultView;
                                            DataView dvFirst = new DataView();
                                            // A view of its own, so the slot filter does not stay on
                                            // the item's table, which is drawn from its default view.
                                            dvFirst = new DataView(ds.Tables[0]);
                                            DateTime dt5 = dt1;
                                            string strDate = dt5.ToString("yyyy-MM-dd HH:mm:ss");
                                            DateTime dtNext = dt5.AddMinutes(Convert.ToDouble(strInterval));
                                            string todate = dtNext.ToString("yyyy-MM-dd HH:mm:ss");
                                            // The slots inside each day are walked with the same
                                            // half-open window and inclusive end slot as in the
                                            // line branch.
                                            while (dt5 <= dt3)
                                            {
                                                dv.RowFilter = "dtDateTime >= '" + strDate + "' and dtDateTime <'" + todate + " '";
                                                totalUsed = dv.ToTable();
                                                dvFirst.RowFilter = "dtDateTime >= '" + strDate + "' and dtDateTime <'" + todate + " '";
                                                issued = dvFirst.ToTable();
                                                if (totalUsed.Rows.Count > 0 && issued.Rows.Count > 0)
                                                {
                                                    if (DataObject.SelectedTabName == "Group")
                                                    {
                                                        int UsedLic = 0;
                                                        UsedLic = Convert.ToInt32(totalUsed.Rows[0]["UsedLic"].ToString());
                                                        UsedLic = UsedLic + Convert.ToInt32(issued.Rows[0]["UsedLic"].ToString());
                                                        foreach (DataRow dr in dtblUsed.Rows)
                                                        {
                                                            if (Convert.ToDateTime(strDate) == Convert.ToDateTime(dr["dtDateTime"]))
                                                            {
                                                                dr["UsedLic"] = UsedLic;
                                                                dr.AcceptChanges();
                                                                dtblUsed.AcceptChanges();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else if (DataObject.SelectedTabName == "FeatureServer")
                                                    {
                                                        // The FeatureServer sum uses 64-bit values here. The
                                                        // write back into MaxLic goes through the column's
                                                        // own type conversion.
                                                        long iIssuedLic = 0;
                                                        iIssuedLic = Convert.ToInt64(totalUsed.Rows[0]["MaxLic"].ToString());
                                                        iIssuedLic = iIssuedLic + Convert.ToInt64(issued.Rows[0]["MaxLic"].ToString());
                                                        foreach (DataRow dr in dtblUsed.Rows)
                                                        {
                                                            if (Convert.ToDateTime(strDate) == Convert.ToDateTime(dr["dtDateTime"]))
                                                            {
                                                                dr["MaxLic"] = iIssuedLic;
                                                                dr.AcceptChanges();
                                                                dtblUsed.AcceptChanges();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                dt5 = dt5.AddMinutes(Convert.ToDouble(strInterval));
                                                strDate = dt5.ToString("yyyy-MM-dd HH:mm:ss");
                                                dtNext = dt5.AddMinutes(Convert.ToDouble(strInterval));
                                                todate = dtNext.ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                            dt1 = dt1.AddDays(1);
                                            dt3 = dt3.AddDays(1);
                                        }
                                    }
                                }

                                // Unlike the line branch, area mode has no check for a zero peak.
                                // Every item with in-frame rows is exported and drawn.
                                Global.dtExportData[iTabCount].Merge(ds.Tables[0]);
                                // As in the line branch, without the new-tab option only the last
                                // drawn item's request stays in the list.
                                if (DataObject.BNewChartinNewtabChecked == false)
                                {
                                    DataObject.DrillDownInfoList.Clear();
                                }
                                // The request is inserted at iTabCount for every drawn item, and
                                // each insert pushes earlier entries to higher positions.
                                DataObject.DrillDownInfoList.Insert(iTabCount, objRemote);

                                #region Create chart for non - zero values
                                {
                                    // Every item that reaches this point is drawn, so bTabName is
                                    // set even when the item's usage is all zero.
                                    bTabName = true;
                                    long Lic = 0;
                                    try
                                    {
                                        if (DataObject.SelectedTabName == "Group")
                                            Lic = Convert.ToInt64(ds.Tables[0].Compute("max(UsedLic)", string.Empty));
                                        else if (DataObject.SelectedTabName == "FeatureServer")
                                            Lic = Convert.ToInt64(ds.Tables[0].Compute("max(MaxLic)", string.Empty));
                                    }
                                    catch (Exception ex)
                                    {
                                        CGlobalLogging.Error("Error18", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                                    }
                                    // The Y step follows the same rule as the line branch: one
                                    // tenth of the axis maximum, rounded, for peaks of 10 or more,
                                    // and 1 below that.
                                    if (Lic >= 10)
                                    {
                                        ch.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(ch.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                                    }
                                    else
                                    {
                                        ch.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                                    }
                                    // Area series are added in drawn order. As with lines, a
                                    // skipped item leaves a null slot in the array but no gap in
                                    // ch.Series.
                                    area[j] = (AreaSeries)ch.Series.Add(SeriesType.Area);
                                    area[j].DataLabels.Mode = DataLabelsMode.None;
                                    area[j].Legend.Mode = SeriesLegendMode.SeriesName;
                                    area[j].InflateMargins = false;
                                    // In colour mode, every area keeps a black border, and only
                                    // the fill changes by position. The same 32-entry order as the
                                    // line colours is used.
                                    if (DataObject.BColorOn)
                                    {
                                        switch (j)
                                        {
                                            case 0:
                                                area[j].AreaBorder.Color = Color.Black;
                                                // The fill is set through AreaFillEffect.Color here.
                                                // The total area series below uses SetSolidColor
                                                // instead.
                                                area[j].AreaFillEffect.Color = Color.YellowGreen;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                                                break;
                                            case 1:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Violet;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                                break;
                                            case 2:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Tomato;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                                break;
                                            case 3:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Teal;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                                break;
                                            case 4:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.SteelBlue;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                                break;
                                            case 5:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.SpringGreen;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                                break;
                                            case 6:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.SlateGray;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                                break;
                                            case 7:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Sienna;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                                break;
                                            case 8:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.SandyBrown;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                                break;
                                            case 9:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Purple;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                                break;
                                            case 10:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Plum;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                                break;
                                            case 11:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Pink;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                                break;
                                            case 12:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.PeachPuff;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                                break;
                                            case 13:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Tomato;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                                break;
                                            case 14:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.PaleTurquoise;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                                break;
                                            case 15:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.PaleGoldenrod;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                                break;
                                            case 16:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.OrangeRed;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                                break;
                                            case 17:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Orange;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                                break;
                                            case 18:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.OliveDrab;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                                break;
                                            case 19:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.OldLace;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                                break;
                                            case 20:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Moccasin;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                                break;
                                            case 21:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.MintCream;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                                break;
                                            case 22:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.MidnightBlue;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                                break;
                                            case 23:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.MediumTurquoise;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                                break;
                                            case 24:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Magenta;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                                break;
                                            case 25:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Lime;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                                break;
                                            case 26:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Goldenrod;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                                break;
                                            case 27:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Gainsboro;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                                break;
                                            case 28:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.DarkViolet;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                                break;
                                            case 29:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.DarkOrchid;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                                break;
                                            case 30:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Chocolate;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                                break;
                                            case 31:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.Red;
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                                break;
                                            default:
                                                area[j].AreaBorder.Color = Color.Black;
                                                area[j].AreaFillEffect.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                                area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                                break;
                                        }
                                    }
                                    if (!DataObject.BColorOn)
                                    {
                                        area[j].AreaBorder.Color = Color.Black;
                                        area[j].AreaFillEffect.Color = Color.Black;
                                        area[j].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                                    }
                                    // The first area is never stacked, so it is the base layer.
                                    // Its labels stay off.
                                    if (j == 0)
                                    {
                                        area[j].MultiAreaMode = MultiAreaMode.None;
                                        area[j].DataLabels.Mode = DataLabelsMode.None;
                                    }
                                    else
                                    {
                                        // Type 2 stacks the later areas in a group with currency
                                        // format, and type 3 stacks them to 100 percent with
                                        // percent format. Other types overlay unstacked areas.
                                        switch (DataObject.IChaartTypeSelected)
                                        {
                                            case 2:
                                                try
                                                {
                                                    area[j].MultiAreaMode = MultiAreaMode.StackedGroup;
                                                }
                                                catch
                                                {
                                                    area[j].MultiAreaMode = MultiAreaMode.None;
                                                }
                                                // Stacked areas get a solid border pattern, which is
                                                // set only in the two stacked cases.
                                                area[j].AreaBorder.Pattern = LinePattern.Solid;
                                                ch.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Currency;
                                                break;
                                            case 3:
                                                area[j].MultiAreaMode = MultiAreaMode.Stacked100;
                                                area[j].AreaBorder.Pattern = LinePattern.Solid;
                                                ch.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Percent;
                                                break;
                                            default:
                                                area[j].MultiAreaMode = MultiAreaMode.None;
                                                area[j].DataLabels.Mode = DataLabelsMode.None;
                                                break;
                                        }
                                    }
                                    ((Series)ch.Series[0]).GetDataSeries(DataSeriesMask.XValues, DataSeriesMask.Colors, false);
                                    long strCount = 0; DataResampler dr = new DataResampler(); DataResampler dr1 = new DataResampler();
                                    DataResampler dr2 = new DataResampler();
                                    DateTime currentDT = new DateTime();
                                    strCount = ds.Tables[0].Rows.Count;
                                    // Areas switch to the resampler path at the same 32000-row
                                    // threshold and 6400-point cap as lines.
                                    if (strCount > 32000)
                                    {
                                        isOutOfMemoryException = true;
                                    }
                                    else
                                    {
                                        isOutOfMemoryException = false;
                                        strCount = (((strCount / 6400) / 4) * 6400 * 4);
                                    }
                                    if (isOutOfMemoryException)
                                    {
                                        dr.Reset();
                                        dr1.Reset();
                                        dr2.Reset();
                                        dr.MaxAllowedDataPoints = 6400;
                                        dr.ValuesCount = Convert.ToInt32(strCount);

                                        dr1.MaxAllowedDataPoints = 6400;
                                        dr1.ValuesCount = Convert.ToInt32(strCount);

                                        dr2.MaxAllowedDataPoints = 6400;
                                        dr2.ValuesCount = Convert.ToInt32(strCount);
                                    }
                                    currentDT = dat;
                                    int iCount = 0;
                                    // Duplicates are removed before the slot walk, for the same
                                    // reason as in the line branch.
                                    DataTable dtData = clsErrorLog.RemoveDuplicate(ds.Tables[0]);
                                    ds.Tables.RemoveAt(0);
                                    ds.Tables.Add(dtData);
                                    // Each drawn area can move the X minimum back to its own first
                                    // row, so the item drawn last decides the final minimum.
                                    if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0 && dat >= Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]))
                                    {
                                        ch.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                                    }
                                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                                    {
                                        // Rows are matched to slots by string comparison or by the
                                        // slot having passed the row, as in the line walk.
                                        if (currentDT.ToString() == ds.Tables[0].Rows[i]["dtDateTime"].ToString() || currentDT > Convert.ToDateTime(ds.Tables[0].Rows[i]["dtDateTime"]))
                                        {
                                            DateTime dtEntry = Convert.ToDateTime(ds.Tables[0].Rows[i]["dtDateTime"].ToString());
                                            currentDT = dtEntry;
                                            object dvalue = Convert.ToInt32(ds.Tables[0].Rows[i]["UsedLic"].ToString());
                                            if (isOutOfMemoryException)
                                            {
                                                dr.AddValueY(Convert.ToInt32(Convert.ToInt32(ds.Tables[0].Rows[i]["UsedLic"].ToString()))); dr.AddValueX(dtEntry.ToOADate());
                                            }
                                            else
                                            {
                                                if (Convert.ToInt32(dvalue) == 0 && j == 0)
                                                {
                                                    // Only the first area gets the tiny value in place
                                                    // of zero. Later areas keep a true zero, so they add
                                                    // nothing to the stack.
                                                    dvalue = 1e-12;
                                                }
                                                area[j].Values.Add(dvalue);
                                                area[j].XValues.Add(dtEntry.ToOADate());
                                            }
                                        }
                                        else
                                        {
                                            // Type 3 skips filler points for areas too, so a
                                            // stacked-percent area joins its real points directly.
                                            if (DataObject.IChaartTypeSelected != 3)
                                            {
                                                if (j == 0)
                                                {
                                                    area[j].Values.Add(1e-12);
                                                }
                                                else
                                                {
                                                    area[j].Values.Add(0);
                                                }
                                                area[j].XValues.Add(currentDT.ToOADate());
                                                // The step-back limit works as in the line walk.
                                                // Once iCount reaches the row count, the loop moves
                                                // past the row.
                                                if (iCount < ds.Tables[0].Rows.Count)
                                                {
                                                    i--;
                                                }
                                                else
                                                {
                                                    iCount = i;
                                                }
                                            }
                                        }
                                        // The slot advances by one interval per pass, matched or
                                        // not.
                                        currentDT = currentDT.AddMinutes(Convert.ToDouble(strInterval));
                                        iCount = iCount + 1;
                                    }
                                    if (isOutOfMemoryException)
                                    {
                                        // As with lines, the resampled Y and X values are copied
                                        // in two separate passes.
                                        int m = dr.arrValuesY.Count;
                                        for (int i = 0; i <= m - 1; i++)
                                        {
                                            area[j].Values.Add(dr.arrValuesY[i]);
                                        }
                                        m = dr.arrValuesX.Count;
                                        for (int i = 0; i <= m - 1; i++)
                                        {
                                            area[j].XValues.Add(dr.arrValuesX[i]);
                                        }
                                    }
                                    // The legend shows the item description. For group and user or
                                    // host types the description list is the id list itself.
                                    string strLegend = arlAppDescList[j].ToString();
                                    area[j].Name = strLegend;
                                    area[j].UseXValues = true;
                                    area[j].Visible = true;
                                    ch.Axis(StandardAxis.PrimaryX).Visible = true;
                                }
                                #endregion
                            }
                        }
                    }
                }
                // The total line is added after all item series, and only for the stacked type. It
                // is built from dtblUsed, the slot-by-slot sum gathered above.
                if (DataObject.IChaartTypeSelected == 2)
                {
                    // The total uses the same series kind as the items: a line when fill effect is
                    // off, and an area when it is on.
                    if (DataObject.BFillEffectChecked == false)
                    {
                        // The LineSeries made here is replaced at once by the series the chart
                        // adds. Only the added one appears on the chart.
                        LineSeries ls1 = new LineSeries();
                        ls1 = (LineSeries)ch.Series.Add(SeriesType.Line);
                        // A straight line style joins the total's points with straight segments.
                        ls1.LineStyle = LineSeriesStyle.Straight;
                        ls1.Legend.Mode = SeriesLegendMode.SeriesName;
                        ls1.InflateMargins = false;
                        if (DataObject.BColorOn)
                        {
                            ls1.LineBorder.Color = Color.Purple;
                            ls1.LineFillEffect.SetSolidColor(Color.Purple);
                            ls1.Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                        }
                        else if (!DataObject.BColorOn)
                        {
                            ls1.LineBorder.Color = Color.Black;
                            ls1.LineFillEffect.SetSolidColor(Color.Black);
                            ls1.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        }
                        // The total is not stacked. It sits at its own summed values above or
                        // among the stacked items.
                        ls1.MultiLineMode = MultiLineMode.None;
                        ls1.DataLabels.Mode = DataLabelsMode.None;
                        // A 2-pixel border makes the total line stand out from the item lines.
                        ls1.LineBorder.Width = 2;
                        ls1.LineBorder.Pattern = LinePattern.Solid;
                        // The total forces the currency format on the Y axis, whatever format the
                        // item series set.
                        ch.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Currency;
                        // The total's slot walk starts at the From date-time, the same anchor the
                        // item walks use.
                        DateTime dt = dat;
                        if (DataObject.SelectedTabName == "Group")
                        {
                            for (int i = 0; i < dtblUsed.Rows.Count; i++)
                            {
                                string date = dt.ToString();
                                string dtRow = dtblUsed.Rows[i]["dtDateTime"].ToString();
                                // Group totals are matched by comparing each row with the expected
                                // slot as text. A gap adds a near-zero point and steps back, the
                                // same way as the per-item walk. A row the slot has passed (off the
                                // interval grid, or a repeated time) is plotted at its own time and
                                // the slots go on from it.
                                if (date == dtRow || dt > Convert.ToDateTime(dtRow))
                                {
                                    DateTime dtEntry = Convert.ToDateTime(dtblUsed.Rows[i]["dtDateTime"].ToString());
                                    // Group totals plot the summed UsedLic from each base row at
                                    // the row's own time.
                                    ls1.Values.Add(Convert.ToInt32(dtblUsed.Rows[i]["UsedLic"].ToString()));
                                    ls1.XValues.Add(dtEntry.ToOADate());
                                    dt = dtEntry;
                                }
                                else
                                {
                                    // A slot with no base row gets a near-zero point. The row
                                    // index is stepped back so the same row is tried against the
                                    // next slot.
                                    ls1.Values.Add(1e-12);
                                    ls1.XValues.Add(dt.ToOADate());
                                    // The row is still ahead of the slot, so it is tested again
                                    // against the next slot.
                                    i = i - 1;
                                }
                                // The slot advances by one interval per pass, filler passes
                                // included.
                                dt = dt.AddMinutes(Convert.ToDouble(strInterval));
                            }
                        }
                        else if (DataObject.SelectedTabName == "FeatureServer")
                        {
                            // FeatureServer totals are plotted straight from the rows, without gap
                            // filling.
                            for (int i = 0; i < dtblUsed.Rows.Count; i++)
                            {
                                DateTime dtEntry = Convert.ToDateTime(dtblUsed.Rows[i]["dtDateTime"].ToString());
                                // FeatureServer totals plot the summed MaxLic at each base row's
                                // time, with no filler points between rows.
                                ls1.Values.Add(Convert.ToInt64(dtblUsed.Rows[i]["MaxLic"].ToString()));
                                ls1.XValues.Add(dtEntry.ToOADate());
                            }
                        }
                        // The fixed name shows in the legend next to the item descriptions.
                        ls1.Name = "Total Issued Licenses";
                        // When the total is hidden, it is still added to the chart but made
                        // invisible, so the series count and order stay the same.
                        if (DataObject.BHideMaxLicChecked)
                        {
                            ls1.Visible = false;
                            // Turning UseXValues off along with visibility keeps the hidden total
                            // from placing points on the time axis.
                            ls1.UseXValues = false;
                        }
                        else
                        {
                            ls1.UseXValues = true;
                            ls1.Visible = true;
                        }
                    }
                    else
                    {
                        // As with lines, the AreaSeries made here is replaced by the one the chart
                        // adds.
                        AreaSeries ls1 = new AreaSeries();
                        ls1 = (AreaSeries)ch.Series.Add(SeriesType.Area);
                        ls1.Legend.Mode = SeriesLegendMode.SeriesName;
                        ls1.InflateMargins = false;
                        if (DataObject.BColorOn)
                        {
                            ls1.AreaBorder.Color = Color.Purple;
                            ls1.AreaFillEffect.SetSolidColor(Color.Purple);
                            ls1.Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                        }
                        else if (!DataObject.BColorOn)
                        {
                            ls1.AreaBorder.Color = Color.Black;
                            ls1.AreaFillEffect.SetSolidColor(Color.Black);
                            ls1.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        }
                        // The total area is not stacked and has a 2-pixel solid border, matching
                        // the total line.
                        ls1.MultiAreaMode = MultiAreaMode.None;
                        ls1.DataLabels.Mode = DataLabelsMode.None;
                        ls1.AreaBorder.Width = 2;
                        ls1.AreaBorder.Pattern = LinePattern.Solid;
                        ch.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Currency;
                        DateTime dt = dat;
                        if (DataObject.SelectedTabName == "Group")
                        {
                            for (int i = 0; i < dtblUsed.Rows.Count; i++)
                            {
                                string date = dt.ToString();
                                string dtRow = dtblUsed.Rows[i]["dtDateTime"].ToString();
                                // Group totals for areas use the same text match and step-back
                                // walk as the total line.
                                if (date == dtRow || dt > Convert.ToDateTime(dtRow))
                                {
                                    DateTime dtEntry = Convert.ToDateTime(dtblUsed.Rows[i]["dtDateTime"].ToString());
                                    ls1.Values.Add(Convert.ToInt32(dtblUsed.Rows[i]["UsedLic"].ToString()));
                                    ls1.XValues.Add(dtEntry.ToOADate());
                                    dt = dtEntry;
                                }
                                else
                                {
                                    ls1.Values.Add(1e-12);
                                    ls1.XValues.Add(dt.ToOADate());
                                    i = i - 1;
                                }
                                dt = dt.AddMinutes(Convert.ToDouble(strInterval));
                            }
                        }
                        else if (DataObject.SelectedTabName == "FeatureServer")
                        {
                            for (int i = 0; i < dtblUsed.Rows.Count; i++)
                            {
                                DateTime dtEntry = Convert.ToDateTime(dtblUsed.Rows[i]["dtDateTime"].ToString());
                                // The area total reads MaxLic as a 32-bit value, where the line
                                // total reads it as a 64-bit value.
                                ls1.Values.Add(Convert.ToInt32(dtblUsed.Rows[i]["MaxLic"].ToString()));
                                ls1.XValues.Add(dtEntry.ToOADate());
                            }
                        }
                        ls1.Name = "Total Issued Licenses";
                        if (DataObject.BHideMaxLicChecked)
                        {
                            ls1.Visible = false;
                            ls1.UseXValues = false;
                        }
                        else
                        {
                            ls1.UseXValues = true;
                            ls1.Visible = true;
                        }
                    }
                    // The Y step is worked out again from the total table, because the stacked
                    // total is larger than any single item's peak.
                    long Lic = 0;
                    try
                    {
                        // The total's peak comes from the summed table, using the same column
                        // choice as the items: UsedLic for Group and MaxLic for FeatureServer.
                        if (DataObject.SelectedTabName == "Group")
                            Lic = Convert.ToInt64(dtblUsed.Compute("max(UsedLic)", string.Empty));
                        else if (DataObject.SelectedTabName == "FeatureServer")
                            Lic = Convert.ToInt64(dtblUsed.Compute("max(MaxLic)", string.Empty));
                    }
                    catch (Exception ex)
                    {
                        // If the lookup fails, Lic stays 0 and the Y step becomes 1.
                        CGlobalLogging.Error("Error19", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                    }
                    if (Lic >= 10)
                    {
                        // This step replaces the one set by the last item series, so the stacked
                        // type ends with a step based on the axis maximum read here.
                        ch.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(ch.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                    }
                    else
                    {
                        ch.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                    }
                }
                // Legend, colours and the scheduled image save only happen if at least one item
                // produced a series.
                if (bTabName)
                {
                    // The legend is placed at margins 98 and 15, to the right of the 70% plot area
                    // set earlier.
                    Legend lgd = ChartCtrl[iTabCount].Legends[0];
                    lgd.Data.TextProps.TextType = TextType.Normal;
                    lgd.HorizontalMargin = 98; lgd.VerticalMargin = 15;
                    // The title and axis colour keys are only read when at least one series was
                    // drawn. Otherwise the title keeps its default colour.
                    RegistryKey keyColor = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                    RegistryKey keyColor1 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");
                    if (keyColor != null)
                    {
                        // A stored title colour of zero, or a missing one, keeps the fixed default
                        // title colour. A non-zero value is read as a packed ARGB colour.
                        int title = Convert.ToInt32(keyColor.GetValue("iTitleColor"));
                        if (title != 0)
                        {
                            Color titlecolor = Color.FromArgb(title);
                            chTitle.TextProps.FillEffect.Color = titlecolor;
                        }
                        else
                        {
                            chTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                        }
                    }
                    else
                    {
                        chTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                    }
                    if (keyColor1 != null)
                    {
                        // One stored axis colour is applied to both captions, the created-on
                        // label, both axes' tick text and the legend text. A zero or missing value
                        // makes all of them black.
                        int axis = Convert.ToInt32(keyColor1.GetValue("iAxisColor"));
                        if (axis != 0)
                        {
                            Color axisColor = Color.FromArgb(axis);
                            chYAxix.TextProps.FillEffect.Color = axisColor;
                            chXAxix.TextProps.FillEffect.Color = axisColor;
                            chStatusBar.TextProps.FillEffect.Color = axisColor;
                            ch.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = axisColor;
                            ch.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = axisColor;
                            lgd.Data.TextProps.FillEffect.Color = axisColor;
                        }
                        else
                        {
                            chYAxix.TextProps.FillEffect.Color = Color.Black;
                            chXAxix.TextProps.FillEffect.Color = Color.Black;
                            chStatusBar.TextProps.FillEffect.Color = Color.Black;
                            ch.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                            ch.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                            lgd.Data.TextProps.FillEffect.Color = Color.Black;
                        }
                    }
                    else
                    {
                        chYAxix.TextProps.FillEffect.Color = Color.Black;
                        chXAxix.TextProps.FillEffect.Color = Color.Black;
                        chStatusBar.TextProps.FillEffect.Color = Color.Black;
                        ch.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                        ch.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                        lgd.Data.TextProps.FillEffect.Color = Color.Black;
                    }
                    // BSuccess is set only when the combined chart drew at least one series. The
                    // per-item pass sets it again for each tab it builds.
                    DataObject.BSuccess = true;
                    DataObject.BFirstChartReturn = false;
                    DataObject.BSecondChartReturn = false;
                    if (Global.bAutoChart)
                    {
                        // In scheduled runs, the combined chart is saved as soon as it is styled,
                        // before the per-item tabs are built.
                        new CommonMethosService().SaveImage(ChartCtrl[iTabCount], DataObject, objSchedule);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is recorded through the tracking call and the log, and then swallowed.
                // The method goes on to the per-item pass even after a combined-chart failure.
                new CommonMethosService().TrackAutoChart("SoldeVo->StackMultipleInOneMultiple->StackMultipleInOneMultipleChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                CGlobalLogging.Error("StackMultipleInOneMultiple", ex.Source + " " + ex.StackTrace + " " + ex.Message);
            }
            // The no-data message is only shown in interactive runs. The list is reset before the
            // per-item pass, so the second message covers only that pass.
            if (!Global.bAutoChart)
            {
                if (bCondition)
                {
                    // The message lists the quoted descriptions of items without data. It appears
                    // once for the combined pass, before any per-item tabs are built.
                    DevComponents.DotNetBar.MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on these  " + strUnassigned.ToString() + string.Empty, "FENROTOR FlexReport",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                }
            }
            // iScript walks the item lists from position 0 in the per-item pass, independent of
            // tab and slot numbers.
            int iScript = 0;
            // The filter strings are cleared and then reloaded from DataObject. A tab name other
            // than the two known ones leaves them empty for every per-item request.
            strAppName = string.Empty;
            strServerName = string.Empty;
            strUserName = string.Empty;
            strHostName = string.Empty;
            strAppGroup = string.Empty;
            strServerGroup = string.Empty;
            strUserGroup = string.Empty;
            strHostGroup = string.Empty;
            #region Multi charting
            // ICheck bounds the loop, iScriptCount is the slot and tab index, iTemp counts built
            // tabs, and iFirstTabValue records the first per-item slot for the closing settings
            // loop.
            int ICheck = 0; int iTotal = 0; int iTemp = 0; int iScriptCount = 0; int iFirstTabValue = 0;
            // The per-item pass has its own try. An exception here keeps the tabs already built in
            // the array and skips only the remaining items.
            try
            {
                if (DataObject.SelectedTabName == "FeatureServer")
                {
                    strAppName = DataObject.AppName;
                    strServerName = DataObject.ServerName;
                    strAppGroup = DataObject.FSFeatureGroupList;
                    strServerGroup = DataObject.FSServerGroupList;
                    strAppDesc = DataObject.AppNameDesc;
                    strServerDesc = DataObject.ServerNameDesc;
                }
                else if (DataObject.SelectedTabName == "Group")
                {
                    strAppName = DataObject.FeatureNameGroup;
                    strServerName = DataObject.ServerNameGroup;
                    strUserName = DataObject.UserName;
                    strHostName = DataObject.HostName;
                    strAppGroup = DataObject.AppGroup;
                    strServerGroup = DataObject.ServerGroup;
                    strUserGroup = DataObject.UserGroup;
                    strHostGroup = DataObject.HostGroup;
                    strAppDesc = DataObject.FeatureNameDescGroup;
                    strServerDesc = DataObject.ServerNameDescGroup;
                }
                // hshTable maps English day names to "1" for the days to show. It is only
                // consulted in Week mode when it is non-empty.
                Hashtable hshTable = DataObject.HshTable;
                dat = DataObject.FromDate;
                dtToDate = DataObject.ToDate;
                // The span here uses the full From and To date-times, so a To time later than the
                // From time does not add a day.
                tsTimeSpan = dtToDate.Subtract(dat);
                // Unlike the first pass, this day count does not include the end day. It sizes the
                // FromTo series arrays below (iDays + 2).
                iDays = tsTimeSpan.Days;
                strTimeFrame = DataObject.TimeFrame;
                strInterval = DataObject.StrInterval;
                // The title, no-data flag and no-data list are reset, so the second message covers
                // only the per-item pass.
                strTitle = string.Empty;
                bCondition = false;
                strUnassigned = string.Empty;
                strChartGroup = DataObject.GroupName;
                // GetSelectedItem is called with the grouping string before the per-item tabs are
                // built.
                GetSelectedItem(strChartGroup, DataObject);
                strFromDate = string.Empty;
                strToDate = string.Empty;
                // The date texts for the per-item titles are rebuilt with the same rules as the
                // combined title.
                strFromDate = (Convert.ToDateTime(DataObject.FromDate)).ToShortDateString();
                if (DataObject.BFromToChecked == true || DataObject.StrPresetValue == "Last 30 days" || DataObject.StrPresetValue == "Last 7 days" || DataObject.StrPresetValue == "Last 24 hours" ||
                    DataObject.StrPresetValue == "Last 14 days" || DataObject.StrPresetValue == "Last 21 days" ||
                    DataObject.StrPresetValue == "Last 2 month" || DataObject.StrPresetValue == "Last 3 month" || DataObject.StrPresetValue == "Last 4 month" ||
                    DataObject.StrPresetValue == "Last 5 month" || DataObject.StrPresetValue == "Last 6 month" || DataObject.StrPresetValue == "Last 12 month")
                {
                    strToDate = (Convert.ToDateTime(DataObject.ToDate)).ToShortDateString();
                }
                else
                {
                    strToDate = ((DateTime)DataObject.ToDate).ToShortDateString();
                }

                // In scheduled runs, objSchedule has to be non-null here, because its image name
                // is read without a check.
                if (Global.bAutoChart && objSchedule.ImageName.Trim().Equals(string.Empty))
                {
                    // This default image name applies to each per-item image in a scheduled run
                    // that has no name set.
                    objSchedule.ImageName = "Stack Multiple Chart";
                }

                // New tabs continue after the existing ones. ICheck counts from the last existing
                // tab index, and iTotal is that index plus the number of items.
                iScriptCount = DataObject.tabControl == null ? 0 : DataObject.tabControl.Tabs.Count;
                // Worked example: with 3 existing tabs and 4 items, ICheck is 2 and iTotal is 6.
                // The loop makes four passes, filling slots 3 to 6.
                ICheck = iScriptCount - 1;
                // Without a tab control, iScriptCount starts at 0 and ICheck at -1. Per-item
                // charts then begin at slot 0, where the combined chart was, and a scheduled run
                // has already saved the combined image by then.
                iTotal = (arlAppList.Count + ICheck);
                // iFirstTabValue is the first per-item slot. The closing loop applies the saved
                // settings from this slot onward.
                iTemp = 0; iFirstTabValue = iScriptCount;
                // The total has to stay within 1000 tab slots. For example, 5 existing tabs
                // (ICheck 4) plus 997 items gives 1001 and is refused.
                if (iTotal > 1000)
                {
                    if (!Global.bAutoChart)
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Maximum tab limit is 1000, but you are selected too many items. Please select less than 1000 items.", "FENROTOR FlexReport",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                    }
                    // This return also skips the second no-data message and the closing settings
                    // loop.
                    return new ChartControl[1001];
                }
                // More than 10 tabs asks the user first. Declining returns the array with only the
                // combined chart filled in.
                if (!Global.bAutoChart && iTotal > 10)
                {
                    if (DevComponents.DotNetBar.MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, iTotal.ToString() + " tabs will be created. Do you want to proceed?", "FENROTOR FlexReport",
                       MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, false) == DialogResult.No)
                    {
                        // Declining keeps the array as the combined pass left it, so the combined
                        // chart is still returned.
                        return ChartCtrl;
                    }
                }
                // iScript indexes the item lists. iScriptCount is the tab and array slot. Skipped
                // items step iScriptCount back, so the next item reuses that slot.
                for (; ICheck < iTotal; ICheck++, iScriptCount++, iScript++, iTemp++)
                {
                    // A new control replaces whatever RemoveTabItem left in the slot. A skipped
                    // item's slot gets yet another new control on the next pass.
                    ChartCtrl[iScriptCount] = new ChartControl();
                    // The fixed size only applies until docking fills the tab.
                    ChartCtrl[iScriptCount].Size = new System.Drawing.Size(980, 304);
                    // DockStyle.Fill makes the chart take the whole tab once it is attached to the
                    // tab's control.
                    ChartCtrl[iScriptCount].Dock = DockStyle.Fill;
                    ChartCtrl[iScriptCount].Settings.RenderDevice = RenderDevice.GDI;
                    ChartCtrl[iScriptCount].Background.FillEffect.SetGradient(GradientStyle.InwardRight, GradientVariant.Variant2, Color.White, Color.White);

                    // The list is copied before it is edited, so the caller's list keeps
                    // "<Unassigned>". This copy is then used for later titles, tab captions and
                    // export table names.
                    if (arlAppDescList[iScript].ToString().Contains("<Unassigned>"))
                    {
                        arlAppDescList = new ArrayList(arlAppDescList);
                        arlAppDescList[iScript] = arlAppDescList[iScript].ToString().Replace("<Unassigned>", "Unassigned");
                    }
                    // These replacements only change something when the combined pass did not
                    // reach its own replacement, for example when its title parsing threw.
                    if (strTitleChartGroup.Contains("<Unassigned>"))
                    {
                        strTitleChartGroup = strTitleChartGroup.Replace("<Unassigned>", "Unassigned");
                    }
                    if (strHst.Contains("<Unassigned>"))
                    {
                        strHst = strHst.Replace("<Unassigned>", "Unassigned");
                    }
                    // Each tab gets a new title label, so later colour changes affect only the
                    // current tab's title.
                    chTitle = new ChartLabel();
                    // The item's description is placed straight after the group title in each
                    // tab's title.
                    strTitle = "Used licenses - " + strChartGroupTitle + arlAppDescList[iScript].ToString() + strTitleChartGroup + strHst + ";<br/>Date range: " + strFromDate + " to " + strToDate + "; Time Frame: " + DataObject.TimeFrame;
                    strTitle = strTitle.Replace(" ,", ",");
                    strTitle = strTitle.Replace(" ;", ";");
                    strTitle = strTitle.Replace(";;", ";");
                    strTitle = strTitle.Replace(";<", "<");
                    strTitle = strTitle.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("\'", "&apos;").Replace("&lt;br/&gt;", "<br/>");
                    chTitle = ChartCtrl[iScriptCount].Labels.AddHeader(strTitle);
                    chTitle.TextProps.HorzAlign = HorzAlign.Center;
                    chTitle.TextProps.VertAlign = VertAlign.Center;
                    chTitle.TextProps.Backplane.Visible = false;
                    chTitle.TextProps.TextType = TextType.Normal;
                    chTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                    // The length checked is that of the escaped text, so escaped characters count
                    // with their longer entity forms.
                    if (chTitle.Text.Length > 120)
                    {
                        chTitle.HorizontalMargin = 10;
                        chTitle.VerticalMargin = 1;
                    }
                    else
                    {
                        chTitle.HorizontalMargin = 10;
                        chTitle.VerticalMargin = 3;
                    }

                    // The day-one window is rebuilt for every tab. Each day's window is then
                    // reached by adding the day offset to dt1 and dt3.
                    arrTimeFrame = strTimeFrame.Split('-');
                    dt1 = Convert.ToDateTime(dat.ToShortDateString() + " " + arrTimeFrame[0].ToString());
                    dt3 = Convert.ToDateTime(dat.ToShortDateString() + " " + arrTimeFrame[1].ToString());
                    dt2 = Convert.ToDateTime(dtToDate.ToShortDateString());
                    // Each per-item chart gets the same 70% by 70% plot area and hidden depth axis
                    // as the combined chart.
                    ch = ChartCtrl[iScriptCount].Charts[0];
                    ch.MarginMode = MarginMode.InnerEnabled;
                    ch.Margins = new RectangleF(15, 12, 70, 70);
                    ch.Axis(StandardAxis.Depth).Visible = false;

                    ch.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = DataObject.strYAxisColor;
                    ch.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = DataObject.strXAxisColor;
                    ch.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = DataObject.strYAxisPattern;
                    ch.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = DataObject.strXAxisPattern;

                    ch.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Bottom, true);
                    ch.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.View;

                    ch.Axis(StandardAxis.PrimaryX).OuterTickLength = 1.5f;
                    ch.Axis(StandardAxis.PrimaryX).MinorTickLength = 1;
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 1;
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMax = false;
                    // The Y axis starts at 0 for every per-item chart. The maximum is set from the
                    // item's peak once the data is fetched.
                    ch.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                    ch.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0;
                    // The axis starts a day before the first window, so the points at the start of
                    // the first day are not clipped.
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = (dt1.AddDays(-1).ToOADate());
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.Max = dtToDate.ToOADate();
                    // OnRound places major ticks on round values of the 2-hour step.
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.OnRound;
                    // Per-item charts overlay every day onto one day, so ticks show the time every
                    // 2 hours, formatted by the culture's short time pattern.
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 00, 00).ToString());
                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.RoundToTickMax = false;
                    ch.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
                    ch.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;

                    ch.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
                    ch.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);
                    ch.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.Normal;

                    ch.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);
                    ch.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.Normal;

                    // Per-item X labels show the time only, because every day is drawn onto the
                    // same day's time axis.
                    ch.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.CustomDateTime;
                    strTimePattern = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
                    ch.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strTimePattern;

                    // FromTo sets the same rotation and alignment that were already set just
                    // above.
                    if (DataObject.ChartType == "FromTo")
                    {
                        ch.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
                        ch.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;
                    }
                    ch.Wall(ChartWallType.Bottom).FillEffect.SetGradient(GradientStyle.BackwardDiagonal, GradientVariant.Variant0, Color.White, Color.White);
                    ch.Wall(ChartWallType.Left).FillEffect.SetGradient(GradientStyle.BackwardDiagonal, GradientVariant.Variant0, Color.White, Color.White);
                    ch.Wall(ChartWallType.Back).FillEffect.SetGradient(GradientStyle.BackwardDiagonal, GradientVariant.Variant0, Color.White, Color.White);
                    // The colour keys are reopened for each tab, so a change made between tabs is
                    // picked up by the later tabs.
                    keyChartBG = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
                    keyChartBGEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
                    keyChartSurrounding = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
                    keyChartSurroundingEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");

                    // The wall colours follow the same zero-or-missing rule as in the combined
                    // chart.
                    if (keyChartBG != null)
                    {
                        int Far = Convert.ToInt32(keyChartBG.GetValue("iChartBegin"));
                        if (Far != 0)
                        {
                            Color FarColor = Color.FromArgb(Far);

                            ch.Wall(ChartWallType.Bottom).FillEffect.BeginColor = FarColor;
                            ch.Wall(ChartWallType.Left).FillEffect.BeginColor = FarColor;
                            ch.Wall(ChartWallType.Back).FillEffect.BeginColor = FarColor;
                        }
                        else
                        {
                            ch.Wall(ChartWallType.Bottom).FillEffect.BeginColor = Color.White;
                            ch.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                            ch.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;

                        }
                    }
                    else
                    {
                        ch.Wall(ChartWallType.Bottom).FillEffect.BeginColor = Color.White;
                        ch.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                        ch.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                    }
                    if (keyChartBGEnd != null)
                    {
                        int Tar = Convert.ToInt32(keyChartBGEnd.GetValue("iChartEnd"));
                        if (Tar != 0)
                        {
                            Color TarColor = Color.FromArgb(Tar);
                            ch.Wall(ChartWallType.Bottom).FillEffect.EndColor = TarColor;
                            ch.Wall(ChartWallType.Left).FillEffect.EndColor = TarColor;
                            ch.Wall(ChartWallType.Back).FillEffect.EndColor = TarColor;
                        }
                        else
                        {
                            ch.Wall(ChartWallType.Bottom).FillEffect.EndColor = Color.White;
                            ch.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                            ch.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                        }
                    }
                    else
                    {
                        ch.Wall(ChartWallType.Bottom).FillEffect.EndColor = Color.White;
                        ch.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                        ch.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                    }
                    // The background uses the surroundings keys, with the same fallback to white.
                    if (keyChartSurrounding != null)
                    {
                        int Far = Convert.ToInt32(keyChartSurrounding.GetValue("iChartSurrBegin"));
                        if (Far != 0)
                        {
                            Color FarColor = Color.FromArgb(Far);
                            ChartCtrl[iScriptCount].Background.FillEffect.BeginColor = FarColor;
                        }
                        else
                        {
                            ChartCtrl[iScriptCount].Background.FillEffect.BeginColor = Color.White;
                        }
                    }
                    else
                    {
                        ChartCtrl[iScriptCount].Background.FillEffect.BeginColor = Color.White;
                    }
                    if (keyChartSurroundingEnd != null)
                    {
                        int Tar = Convert.ToInt32(keyChartSurroundingEnd.GetValue("iChartSurrEnd"));
                        if (Tar != 0)
                        {
                            Color TarColor = Color.FromArgb(Tar);
                            ChartCtrl[iScriptCount].Background.FillEffect.EndColor = TarColor;
                        }
                        else
                        {
                            ChartCtrl[iScriptCount].Background.FillEffect.EndColor = Color.White;
                        }
                    }
                    else
                    {
                        ChartCtrl[iScriptCount].Background.FillEffect.EndColor = Color.White;
                    }
                    chYAxix = new ChartLabel();
                    chYAxix.Text = "Date Time";
                    chYAxix.HorizontalMargin = 50;
                    chYAxix.VerticalMargin = 97;
                    chYAxix.TextProps.HorzAlign = HorzAlign.Left;
                    chYAxix.TextProps.VertAlign = VertAlign.Near;
                    chYAxix.TextProps.Backplane.Visible = false;
                    chYAxix.TextProps.Font = new Font("Arial", 10);
                    chYAxix.TextProps.TextType = TextType.Normal;
                    ChartCtrl[iScriptCount].Labels.Add(chYAxix);

                    // Per-item charts label types other than 2 and 3 "No of Licenses". The
                    // combined chart leaves that label empty for those types.
                    chXAxix = new ChartLabel();
                    if (DataObject.IChaartTypeSelected == 2)
                    {
                        chXAxix.Text = "No of Licenses (stacked)";
                    }
                    else if (DataObject.IChaartTypeSelected == 3)
                    {
                        chXAxix.Text = "No of Licenses (stacked percent)";
                    }
                    else
                    {
                        chXAxix.Text = "No of Licenses";
                    }

                    chXAxix.HorizontalMargin = 10;
                    chXAxix.VerticalMargin = 50;
                    chXAxix.TextProps.Orientation = 90;
                    chXAxix.TextProps.HorzAlign = HorzAlign.Left;
                    chXAxix.TextProps.VertAlign = VertAlign.Center;
                    chXAxix.TextProps.Backplane.Visible = false;
                    chXAxix.TextProps.Font = new Font("Arial", 10);
                    chXAxix.TextProps.TextType = TextType.Normal;
                    ChartCtrl[iScriptCount].Labels.Add(chXAxix);
                    chStatusBar = new ChartLabel();
                    chStatusBar.Text = "Created On: " + System.DateTime.Now.ToString();
                    chStatusBar.HorizontalMargin = 10;
                    chStatusBar.VerticalMargin = 100;
                    chStatusBar.TextProps.HorzAlign = HorzAlign.Center;
                    chStatusBar.TextProps.VertAlign = VertAlign.Far;
                    chStatusBar.TextProps.FillEffect.Color = Color.Black;
                    chStatusBar.TextProps.Backplane.Visible = false;
                    chStatusBar.TextProps.Font = new Font("Arial", 10);
                    chStatusBar.TextProps.TextType = TextType.Normal;
                    // The created-on flag for each per-item slot follows the same show or hide
                    // rule as the combined chart.
                    if (DataObject.BShowDateTime)
                    {
                        ChartCtrl[iScriptCount].Labels.Add(chStatusBar);
                        DataObject.strCreatedDateTimeInMove[iScriptCount] = "true";
                    }
                    else
                    {
                        DataObject.strCreatedDateTimeInMove[iScriptCount] = null;
                    }
                    // Each per-item chart appends one label and one chart type, after the combined
                    // chart's entries.
                    DataObject.ArlCreatedDateTime.Add(chStatusBar);
                    DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);
                    // One series slot per day. The sizes are 365 by default, 32 for Month, 10 for
                    // Week and iDays + 2 for FromTo. A range longer than the chosen size would
                    // index past the array.
                    ls = new LineSeries[365];
                    // The 365 default covers the remaining chart types. A series array sized too
                    // small for the day loop makes indexing throw, and the per-item catch then
                    // ends the pass.
                    area = new AreaSeries[365];
                    if (DataObject.ChartType == "Month")
                    {
                        ls = new LineSeries[32];
                        area = new AreaSeries[32];
                    }
                    else if (DataObject.ChartType == "Week")
                    {
                        ls = new LineSeries[10];
                        area = new AreaSeries[10];
                    }
                    else if (DataObject.ChartType == "FromTo")
                    {
                        // Worked example: the 1st to the 11th at 00:00 gives iDays 10 and 12
                        // slots, while the day loop uses iDate 0 to 9.
                        ls = new LineSeries[iDays + 2];
                        area = new AreaSeries[iDays + 2];
                    }
                    // A fresh request object is made for each tab, so every drill-down entry keeps
                    // its own filters.
                    objRemote = new DataContractFlex();
                    // The request's time frame and dates match the combined pass. Slicing into
                    // days happens locally, after the data arrives.
                    objRemote.StartTimeFrame = arrTimeFrame[0].ToString();
                    objRemote.EndTimeFrame = arrTimeFrame[1].ToString();
                    objRemote.AppName = strAppName;
                    objRemote.ServerName = strServerName;
                    objRemote.UserName = strUserName;
                    objRemote.HostName = strHostName;
                    objRemote.AppGroup = strAppGroup;
                    objRemote.ServerGroup = strServerGroup;
                    objRemote.UserGroup = strUserGroup;
                    objRemote.HostGroup = strHostGroup;
                    objRemote.GroupName = strChartGroup;
                    objRemote.SelectedTabName = DataObject.SelectedTabName;
                    objRemote.ConcurrentUsage = DataObject.BConcurrentUsage;
                    objRemote.Interval = strInterval;
                    objRemote.MinDate = dat;
                    objRemote.MaxDate = dtToDate;

                    // As in the combined pass, only the field for the multiple type takes the
                    // item's id.
                    if (strMultipleType == "Features")
                    {
                        objRemote.AppName = arlAppList[iScript].ToString();
                    }
                    else if (strMultipleType == "Feature Groups")
                    {
                        objRemote.AppGroup = arlAppList[iScript].ToString();
                    }
                    else if (strMultipleType == "Servers")
                    {
                        objRemote.ServerName = arlAppList[iScript].ToString();
                    }
                    else if (strMultipleType == "Server Groups")
                    {
                        objRemote.ServerGroup = arlAppList[iScript].ToString();
                    }
                    else if (strMultipleType == "Users")
                    {
                        objRemote.UserName = arlAppList[iScript].ToString();
                    }
                    else if (strMultipleType == "User Groups")
                    {
                        objRemote.UserGroup = arlAppList[iScript].ToString();
                    }
                    else if (strMultipleType == "Hosts")
                    {
                        objRemote.HostName = arlAppList[iScript].ToString();
                    }
                    else if (strMultipleType == "Host Groups")
                    {
                        objRemote.HostGroup = arlAppList[iScript].ToString();
                    }
                    // If every filter is empty, the item is skipped and the slot and tab counters
                    // step back, so no empty tab is made.
                    if (objRemote.AppName == string.Empty && objRemote.ServerName == string.Empty && objRemote.UserName == string.Empty &&
                       objRemote.HostName == string.Empty && objRemote.AppGroup == string.Empty &&
                       objRemote.ServerGroup == string.Empty && objRemote.UserGroup == string.Empty && objRemote.HostGroup == string.Empty)
                    {
                        // Stepping back cancels the for-increment, so the next item takes this
                        // slot and its tab position. iTemp stays a count of tabs actually built.
                        iScriptCount--;
                        iTemp--;
                    }
                    else
                    {
                        DataSet dsData = null;
                        try
                        {
                            // A new service client is created for each item.
                            objServiceClient = new MyServiceClient();
                            // The full range for the item is fetched in one call. The per-day
                            // windows are cut from this one table further down.
                            dsData = objServiceClient.GetDataForContinuousChart(objRemote);
                            // Items with no rows, or a peak usage of zero or less, are added to
                            // the no-data list and their slot is reused by the next item.
                            if (dsData.Tables[0].Rows.Count == 0)
                            {
                                bCondition = true;
                                if (strUnassigned.ToString() == string.Empty)
                                {
                                    strUnassigned = "'" + arlAppDescList[iScript].ToString() + "'";
                                }
                                else
                                {
                                    strUnassigned = strUnassigned + ",  '" + arlAppDescList[iScript].ToString() + "'";
                                }
                                // continue still runs the for-increments, so stepping back here
                                // leaves the slot free for the next item.
                                iScriptCount--;
                                iTemp--;
                                continue;
                            }
                            else
                            {
                                // The zero-peak test uses UsedLic on both tabs, even though
                                // FeatureServer charts scale the Y axis by MaxLic.
                                if (Convert.ToInt32(dsData.Tables[0].Compute("max(UsedLic)", string.Empty)) <= 0)
                                {
                                    bCondition = true;
                                    if (strUnassigned.ToString() == string.Empty)
                                    {
                                        strUnassigned = "'" + arlAppDescList[iScript].ToString() + "'";
                                    }
                                    else
                                    {
                                        strUnassigned = strUnassigned + ",  '" + arlAppDescList[iScript].ToString() + "'";
                                    }
                                    iScriptCount--;
                                    iTemp--;
                                    continue;
                                }
                                // The new table is replaced at once by the service table, so the
                                // export and the chart's source are one object. Renaming it
                                // renames the service table too.
                                Global.dtExportData[iScriptCount] = new DataTable();
                                // Each tab exports that item's full, unsliced result, named after
                                // the item's description.
                                Global.dtExportData[iScriptCount] = dsData.Tables[0];
                                Global.dtExportData[iScriptCount].TableName = arlAppDescList[iScript].ToString();
                                // Each drawn item's request is inserted at its slot index, so
                                // drill-down entries line up with per-item tabs.
                                DataObject.DrillDownInfoList.Insert(iScriptCount, objRemote);

                            }
                        }
                        catch (Exception ex)
                        {
                            CGlobalLogging.Error("Error20", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                            if (!Global.bAutoChart)
                            {
                                DevComponents.DotNetBar.MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, ex.Message.ToString(), "FENROTOR FlexReport",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                            }
                            // A service failure ends the whole run and returns an empty array.
                            // Tabs already built are not returned.
                            return new ChartControl[1001];
                        }
                        // The peak that sets the Y-axis maximum is UsedLic on Group and MaxLic on
                        // FeatureServer.
                        long Lic = 0;
                        try
                        {
                            if (DataObject.SelectedTabName == "Group")
                                Lic = Convert.ToInt64(dsData.Tables[0].Compute("max(UsedLic)", string.Empty));
                            else if (DataObject.SelectedTabName == "FeatureServer")
                                Lic = Convert.ToInt64(dsData.Tables[0].Compute("max(MaxLic)", string.Empty));
                        }
                        catch (Exception ex)
                        {
                            CGlobalLogging.Error("Error21", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                        }
                        // A custom scale with Min 0 and Max at the peak fixes the Y range for this
                        // item.
                        ch.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Custom;
                        ch.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false; ch.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0;
                        // The Y axis runs from zero to the item's peak. The peak is UsedLic on the
                        // Group tab and MaxLic on the FeatureServer tab.
                        ch.Axis(StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(Lic);
                        ch.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.Custom;
                        // Stacked types let the chart choose up to 10 ticks, because the stacked
                        // height can be larger than a single item's peak.
                        if (DataObject.IChaartTypeSelected == 2 || DataObject.IChaartTypeSelected == 3)
                        {
                            ch.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.StepNoOfTicks;
                            ch.Axis(StandardAxis.PrimaryY).NumericScale.MaxTickCount = 10;
                        }
                        else if (Lic >= 10)
                        {
                            // Here the maximum was just set to Lic, so the step is Lic over 10,
                            // rounded. For example, a peak of 47 gives a step of 5.
                            ch.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(ch.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                        }
                        else
                        {
                            ch.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                        }

                        DataTable dtDay = new DataTable();
                        DataView dv = new DataView();
                        int i = 0;
                        // objColor is a shared list field. It is cleared and refilled for each
                        // tab, so every tab starts its day colours from the same palette order.
                        objColor.Clear();
                        // The palette is rebuilt for each tab, so day colours are the same in
                        // every tab.
                        SetColor();
                        // As in the combined pass, the fill-effect setting chooses per-day line
                        // series or per-day area series.
                        if (DataObject.BFillEffectChecked == false)
                        {
                            // One series per day in the range. The end date is not included,
                            // because the loop stops when the date reaches dtToDate.
                            for (int iDate = 0; dat.AddDays(iDate) < dtToDate; iDate++, i++)
                            {
                                if (DataObject.ChartType == "Week")
                                {
                                    // DayOfWeek.ToString gives the English enum name, such as
                                    // "Monday", whatever the current culture, so the hashtable
                                    // keys must use those names.
                                    string DayName = dat.AddDays(iDate).DayOfWeek.ToString();
                                    if (hshTable.Count != 0)
                                    {
                                        // In Week mode, days whose hashtable entry is not "1" are
                                        // skipped. Every day name has to be present as a key once
                                        // the table is non-empty. i is stepped back, so it counts
                                        // only the days that are shown.
                                        if (hshTable[DayName].ToString() != "1")
                                        {
                                            i--;
                                            continue;
                                        }
                                    }
                                }
                                // dsData.Tables[0] is also this slot's export table. Its default
                                // view keeps the last day's RowFilter after this loop.
                                dv = dsData.Tables[0].DefaultView;
                                dv.Sort = "dtDateTime";
                                // Worked example: for iDate 2 with a From date on the 1st and
                                // frame 08:00-18:00, the window is the 3rd from 08:00 to 18:00.
                                string DateValue = dt1.AddDays(iDate).ToString("yyyy-MM-dd HH:mm:ss");
                                string todateValue = dt3.AddDays(iDate).ToString("yyyy-MM-dd HH:mm:ss");
                                dv.RowFilter = "dtDateTime >= '" + DateValue + "' and dtDateTime <='" + todateValue + " '";
                                dtDay = dv.ToTable();
                                // Series slots are indexed by iDate, so days skipped in Week mode
                                // leave null slots, while ch.Series holds only the shown days.
                                ls[iDate] = (LineSeries)ch.Series.Add(SeriesType.Line);
                                ls[iDate].LineStyle = LineSeriesStyle.Auto;
                                ls[iDate].DataLabels.Mode = DataLabelsMode.None;
                                // DepthPercent 50 sets the series depth in the chart's 3D space.
                                // The depth axis itself is hidden.
                                ls[iDate].DepthPercent = 50;
                                // Legend names only show by series name for Month charts without
                                // the new-tab option. Other modes keep the library's default
                                // legend mode.
                                if (DataObject.ChartType == "Month" && DataObject.BNewChartinNewtabChecked == false)
                                {
                                    ls[iDate].Legend.Mode = SeriesLegendMode.SeriesName;
                                }
                                if (DataObject.BColorOn)
                                {
                                    // Days past the end of the palette reuse colour 8 with a
                                    // dashed pattern. From day 15 on, palette colours are also
                                    // dashed, to tell repeated hues apart.
                                    if (iDate <= objColor.Count - 1)
                                    {
                                        // The colour is picked by day offset, not by shown-day
                                        // count, so in Week mode a weekday keeps the colour of its
                                        // position in the range.
                                        ls[iDate].LineBorder.Color = objColor[iDate];
                                        ls[iDate].LineFillEffect.SetSolidColor(objColor[iDate]);
                                        ls[iDate].Appearance.DefaultFillEffect.SetSolidColor(objColor[iDate]);
                                        if (iDate >= 15)
                                        {
                                            ls[iDate].LineBorder.Pattern = LinePattern.DashDotDotLarge;
                                            ls[iDate].LineBorder.Factor = 4;
                                        }
                                    }
                                    else
                                    {

                                        ls[iDate].LineBorder.Color = objColor[8];
                                        ls[iDate].LineFillEffect.SetSolidColor(objColor[8]);
                                        ls[iDate].Appearance.DefaultFillEffect.SetSolidColor(objColor[8]);
                                        ls[iDate].LineBorder.Pattern = LinePattern.DashDotDotLarge;
                                        ls[iDate].LineBorder.Factor = 4;
                                    }
                                }
                                else if (!DataObject.BColorOn)
                                {
                                    // In monochrome mode every day line is black. Only the pattern
                                    // of days past the palette can tell them apart.
                                    ls[iDate].LineBorder.Color = Color.Black;
                                    ls[iDate].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                                    ls[iDate].LineFillEffect.SetSolidColor(Color.Black);
                                }
                                ls[iDate].DataLabels.Mode = DataLabelsMode.None;
                                var lssbf = ls[iDate].DataLabels.Text.Backplane.StandardFrame;
                                // The label frame border is styled even though data labels stay
                                // off for every day series.
                                lssbf.Border.Color = Color.CornflowerBlue;
                                // The first day shown (day 0, or the first enabled weekday in Week
                                // mode) is the base layer and is never stacked.
                                if (iDate == 0 || (i == 0 && DataObject.ChartType == "Week"))
                                {
                                    // The base day is not stacked. For the stacked types its label
                                    // backplane takes the line colour.
                                    ls[iDate].MultiLineMode = MultiLineMode.None;
                                    if (DataObject.IChaartTypeSelected == 2 || DataObject.IChaartTypeSelected == 3)
                                    {
                                        ls[iDate].MultiLineMode = MultiLineMode.None;
                                        ls[iDate].DataLabels.ArrowLength = 0;
                                        ls[iDate].DataLabels.ArrowLine.Width = 0;
                                        ls[iDate].DataLabels.Text.Backplane.Style = BackplaneStyle.Standard;
                                        ls[iDate].DataLabels.Text.Backplane.FillEffect.SetSolidColor(ls[iDate].LineBorder.Color);
                                        ls[iDate].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                        ls[iDate].DataLabels.Text.Font = new Font("Arial", 8);
                                    }
                                }
                                else if (DataObject.IChaartTypeSelected == 0)
                                {
                                    // Type 0 overlays the days as independent lines and uses the
                                    // currency format on the Y axis.
                                    ls[iDate].MultiLineMode = MultiLineMode.None;
                                    ch.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Currency;
                                }
                                else
                                {
                                    // Types 2 and 3 stack every day after the base. Any other type
                                    // value also reaches this branch and leaves the mode at its
                                    // default.
                                    if (DataObject.IChaartTypeSelected == 2)
                                    {
                                        ls[iDate].MultiLineMode = MultiLineMode.StackGroup;
                                        ch.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Currency;
                                    }
                                    else if (DataObject.IChaartTypeSelected == 3)
                                    {
                                        ls[iDate].MultiLineMode = MultiLineMode.Stack100;
                                        ch.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Percent;
                                    }
                                    ls[iDate].DataLabels.Mode = DataLabelsMode.None;
                                    ls[iDate].DataLabels.ArrowLength = 0;
                                    ls[iDate].DataLabels.ArrowLine.Width = 0;
                                    ls[iDate].DataLabels.Text.Backplane.Style = BackplaneStyle.Standard;
                                    ls[iDate].DataLabels.Text.Backplane.FillEffect.SetSolidColor(ls[iDate].LineBorder.Color);
                                    ls[iDate].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    ls[iDate].DataLabels.Text.Font = new Font("Arial", 8);
                                    ls[iDate].LineBorder.Pattern = LinePattern.Solid;
                                }
                                int strCount = 0; DataResampler dr = new DataResampler(); DataResampler dr1 = new DataResampler();
                                DataResampler dr2 = new DataResampler();
                                // The count is the row count of this day's slice, so the 32000
                                // switch is judged per day.
                                strCount = dtDay.Rows.Count;
                                if (strCount > 32000)
                                {
                                    isOutOfMemoryException = true;
                                }
                                else
                                {
                                    isOutOfMemoryException = false;
                                    strCount = (((strCount / 6400) / 4) * 6400 * 4);
                                }
                                if (isOutOfMemoryException)
                                {
                                    dr.Reset();
                                    dr1.Reset();
                                    dr2.Reset();
                                    dr.MaxAllowedDataPoints = 6400;
                                    dr.ValuesCount = Convert.ToInt32(strCount);

                                    dr1.MaxAllowedDataPoints = 6400;
                                    dr1.ValuesCount = Convert.ToInt32(strCount);

                                    dr2.MaxAllowedDataPoints = 6400;
                                    dr2.ValuesCount = Convert.ToInt32(strCount);
                                }

                                // currentDT stays at DateTime's default value when the day has no
                                // rows, and the walk below then runs zero times.
                                DateTime currentDT = new DateTime();
                                if (dtDay != null && dtDay.Rows.Count > 0)
                                {
                                    // The slot walk begins at the time-frame start on the date of
                                    // the day's first row.
                                    currentDT = Convert.ToDateTime(((DateTime)dtDay.Rows[0]["dtDateTime"]).ToShortDateString() + " " + arrTimeFrame[0].ToString());
                                }
                                int iCount = 0;
                                // Duplicates are removed after the start time is taken from the
                                // first row. The first row's date is the same either way.
                                dtDay = clsErrorLog.RemoveDuplicate(dtDay);
                                // The X minimum is judged from the full result's first row, not
                                // this day's, so every day applies the same test.
                                if (dsData.Tables[0] != null && dsData.Tables[0].Rows.Count > 0 && dat >= Convert.ToDateTime(dsData.Tables[0].Rows[0]["dtDateTime"]))
                                {
                                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = Convert.ToDateTime(dsData.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                                }
                                for (int j = 0; j < dtDay.Rows.Count; j++)
                                {
                                    string date = currentDT.ToString();
                                    string dtRow = dtDay.Rows[j]["dtDateTime"].ToString();
                                    // The cast needs dtDateTime to be a DateTime column. The
                                    // combined pass uses Convert.ToDateTime at the same point
                                    // instead.
                                    if (date == dtRow || currentDT > (DateTime)dtDay.Rows[j]["dtDateTime"])
                                    {
                                        currentDT = (DateTime)dtDay.Rows[j]["dtDateTime"];
                                        // Each point is shifted back by its day offset, so every
                                        // day lands on the first day's time axis and the days
                                        // overlay one another.
                                        DateTime dtEntry = ((DateTime)dtDay.Rows[j]["dtDateTime"]).AddDays(-iDate);
                                        object dvalue = Convert.ToInt32(dtDay.Rows[j]["UsedLic"]);

                                        if (isOutOfMemoryException)
                                        {
                                            dr.AddValueY(Convert.ToInt32(dtDay.Rows[j]["UsedLic"]));
                                            dr.AddValueX(dtEntry.ToOADate());
                                        }
                                        else
                                        {
                                            if (Convert.ToInt32(dvalue) == 0)
                                            {
                                                // Only the base day gets the tiny value in place of
                                                // zero. Other days keep a true zero, so they add
                                                // nothing to the stack.
                                                if (iDate == 0 || (i == 0 && DataObject.ChartType == "Week"))
                                                {
                                                    dvalue = 1e-12;
                                                }
                                            }
                                            // Day values and shifted X values are added in pairs
                                            // on this path.
                                            ls[iDate].Values.Add(dvalue);
                                            ls[iDate].XValues.Add(dtEntry.ToOADate());
                                        }
                                    }
                                    else
                                    {
                                        if (DataObject.IChaartTypeSelected != 3)
                                        {
                                            // Filler points are placed on the same shifted axis,
                                            // so gaps line up across days.
                                            if (iDate == 0)
                                            {
                                                ls[iDate].Values.Add(1e-12);
                                            }
                                            else
                                            {
                                                ls[iDate].Values.Add(0);
                                            }
                                            // Worked example: a missing 09:00 slot on day offset 2
                                            // gets a filler at the 1st at 09:00, in line with the
                                            // other days.
                                            ls[iDate].XValues.Add(currentDT.AddDays(-iDate).ToOADate());

                                            // The step-back limit uses this day's row count. Past
                                            // it, the walk moves on instead of filling further
                                            // slots.
                                            if (iCount < dtDay.Rows.Count)
                                            {
                                                j--;
                                            }
                                            else
                                            {
                                                iCount = j;
                                            }
                                        }
                                    }
                                    // The slot advances by one interval per pass, in the day's
                                    // real time. The day shift is only applied when plotting.
                                    currentDT = currentDT.AddMinutes(Convert.ToDouble(strInterval));
                                    iCount = iCount + 1;
                                }
                                if (isOutOfMemoryException)
                                {
                                    // The resampled values are copied in two passes, as in the
                                    // combined pass.
                                    int m = dr.arrValuesY.Count;
                                    for (int j = 0; j <= m - 1; j++)
                                    {
                                        ls[iDate].Values.Add(dr.arrValuesY[j]);
                                    }
                                    m = dr.arrValuesX.Count;
                                    for (int j = 0; j <= m - 1; j++)
                                    {
                                        ls[iDate].XValues.Add(dr.arrValuesX[j]);
                                    }
                                }
                                // Week series names add the English day name after the culture's
                                // short date. Other modes show the date only.
                                if (DataObject.ChartType == "Week")
                                {
                                    ls[iDate].Name = dat.AddDays(iDate).ToShortDateString() + " - " + dat.AddDays(iDate).DayOfWeek.ToString();
                                }
                                else
                                {
                                    ls[iDate].Name = dat.AddDays(iDate).ToShortDateString();
                                }

                                // UseXValues places the shifted points by time, so days overlay
                                // one another instead of lining up by point index.
                                ls[iDate].UseXValues = true;
                                DateTime dt = dat.AddDays(iDate).Date;
                                string DateString = dt.ToShortDateString();
                                string stNow1 = DateTime.Now.ToShortDateString();
                                // Today's series is drawn with a thicker line when highlighting is
                                // on. The dates are compared as culture short-date strings.
                                if (DateString == stNow1 && DataObject.BHighlightTodayChecked)
                                {
                                    // A 5-pixel border marks today's series. The area branch
                                    // widens the area border the same way.
                                    ls[iDate].LineBorder.Width = 5;
                                }
                            }
                        }
                        else
                        {
                            // The area branch follows the line branch day by day. Areas keep black
                            // borders, skip the dashed pattern, and style label backplanes only
                            // with the new-tab option.
                            for (int iDate = 0; dat.AddDays(iDate) < dtToDate; iDate++, i++)
                            {
                                if (DataObject.ChartType == "Week")
                                {
                                    string DayName = dat.AddDays(iDate).DayOfWeek.ToString();
                                    if (hshTable.Count != 0)
                                    {
                                        if (hshTable[DayName].ToString() != "1")
                                        {
                                            i--;
                                            continue;
                                        }
                                    }
                                }
                                dv = dsData.Tables[0].DefaultView;
                                dv.Sort = "dtDateTime";
                                string DateValue = dt1.AddDays(iDate).ToString("yyyy-MM-dd HH:mm:ss");
                                string todateValue = dt3.AddDays(iDate).ToString("yyyy-MM-dd HH:mm:ss");
                                dv.RowFilter = "dtDateTime >= '" + DateValue + "' and dtDateTime <='" + todateValue + " '";
                                dtDay = dv.ToTable();
                                // Area slots are indexed by iDate, the same as the line slots.
                                area[iDate] = (AreaSeries)ch.Series.Add(SeriesType.Area);
                                area[iDate].DataLabels.Mode = DataLabelsMode.None;
                                area[iDate].DepthPercent = 50;
                                if (DataObject.BColorOn)
                                {
                                    // Areas beyond the palette reuse colour 8 without a dashed
                                    // pattern, so those days share one fill.
                                    area[iDate].AreaBorder.Color = Color.Black;
                                    if (iDate <= objColor.Count - 1)
                                    {
                                        area[iDate].AreaFillEffect.SetSolidColor(objColor[iDate]);
                                        area[iDate].Appearance.DefaultFillEffect.SetSolidColor(objColor[iDate]);
                                    }
                                    else
                                    {
                                        area[iDate].AreaFillEffect.SetSolidColor(objColor[8]);
                                        area[iDate].Appearance.DefaultFillEffect.SetSolidColor(objColor[8]);
                                    }
                                }
                                if (!DataObject.BColorOn)
                                {
                                    area[iDate].AreaBorder.Color = Color.Black;
                                    area[iDate].AreaFillEffect.SetSolidColor(Color.Black);
                                    area[iDate].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                                }
                                area[iDate].DataLabels.Mode = DataLabelsMode.None;
                                var ssbf = area[iDate].DataLabels.Text.Backplane.StandardFrame;
                                ssbf.Border.Color = Color.CornflowerBlue;
                                // The base area is the first day, or the first shown weekday in
                                // Week mode, and it is never stacked.
                                if (iDate == 0 || (i == 0 && DataObject.ChartType == "Week"))
                                {
                                    area[iDate].MultiAreaMode = MultiAreaMode.None;
                                    if (DataObject.IChaartTypeSelected == 2 || DataObject.IChaartTypeSelected == 3)
                                    {
                                        area[iDate].DataLabels.Mode = DataLabelsMode.None;
                                        // In area mode, the data label styling is only applied
                                        // when new-chart-in-new-tab is on.
                                        if (DataObject.BNewChartinNewtabChecked)
                                        {
                                            area[iDate].DataLabels.ArrowLength = 0;
                                            area[iDate].DataLabels.ArrowLine.Width = 0;
                                            area[iDate].DataLabels.Text.Backplane.Style = BackplaneStyle.Standard;
                                            area[iDate].DataLabels.Text.Backplane.FillEffect.SetSolidColor(area[iDate].AreaBorder.Color);
                                            area[iDate].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                            area[iDate].DataLabels.Text.Font = new Font("Arial", 8);
                                        }
                                    }
                                }
                                else if (DataObject.IChaartTypeSelected == 0)
                                {
                                    // Type 0 overlays the day areas unstacked. Later areas can
                                    // hide earlier ones where they overlap.
                                    area[iDate].MultiAreaMode = MultiAreaMode.None;
                                    ch.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Currency;
                                }
                                else
                                {
                                    // Types 2 and 3 stack the later day areas, as the line branch
                                    // does.
                                    if (DataObject.IChaartTypeSelected == 2)
                                    {
                                        area[iDate].MultiAreaMode = MultiAreaMode.StackedGroup;
                                        ch.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Currency;
                                    }
                                    else if (DataObject.IChaartTypeSelected == 3)
                                    {
                                        area[iDate].MultiAreaMode = MultiAreaMode.Stacked100;
                                        ch.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Percent;
                                    }
                                    if (DataObject.BNewChartinNewtabChecked)
                                    {
                                        area[iDate].DataLabels.Mode = DataLabelsMode.None;
                                        area[iDate].DataLabels.ArrowLength = 0;
                                        area[iDate].DataLabels.ArrowLine.Width = 0;
                                        area[iDate].DataLabels.Text.Backplane.Style = BackplaneStyle.Standard;
                                        area[iDate].DataLabels.Text.Backplane.FillEffect.SetSolidColor(area[iDate].AreaBorder.Color);
                                        area[iDate].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                        area[iDate].DataLabels.Text.Font = new Font("Arial", 8);
                                    }
                                    area[iDate].AreaBorder.Pattern = LinePattern.Solid;
                                }
                                int strCount = 0; DataResampler dr = new DataResampler(); DataResampler dr1 = new DataResampler();
                                DataResampler dr2 = new DataResampler();
                                strCount = dtDay.Rows.Count;
                                if (strCount > 32000)
                                {
                                    isOutOfMemoryException = true;
                                }
                                else
                                {
                                    isOutOfMemoryException = false;
                                    strCount = (((strCount / 6400) / 4) * 6400 * 4);
                                }
                                if (isOutOfMemoryException)
                                {
                                    dr.Reset();
                                    dr1.Reset();
                                    dr2.Reset();
                                    dr.MaxAllowedDataPoints = 6400;
                                    dr.ValuesCount = Convert.ToInt32(strCount);

                                    dr1.MaxAllowedDataPoints = 6400;
                                    dr1.ValuesCount = Convert.ToInt32(strCount);

                                    dr2.MaxAllowedDataPoints = 6400;
                                    dr2.ValuesCount = Convert.ToInt32(strCount);
                                }

                                DateTime currentDT = new DateTime();
                                if (dtDay != null && dtDay.Rows.Count > 0)
                                {
                                    // The area walk starts at the time-frame start on the date of
                                    // the day's first row, as the line walk does.
                                    currentDT = Convert.ToDateTime((((DateTime)dtDay.Rows[0]["dtDateTime"]).ToShortDateString() + " " + arrTimeFrame[0].ToString()));
                                }
                                int iCount = 0;
                                dtDay = clsErrorLog.RemoveDuplicate(dtDay);
                                // As in the line branch, the X minimum can move back to the full
                                // result's first row.
                                if (dsData.Tables[0] != null && dsData.Tables[0].Rows.Count > 0 && dat >= Convert.ToDateTime(dsData.Tables[0].Rows[0]["dtDateTime"]))
                                {
                                    ch.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = Convert.ToDateTime(dsData.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                                }
                                for (int j = 0; j < dtDay.Rows.Count; j++)
                                {
                                    string date = currentDT.ToString();
                                    string dtRow = dtDay.Rows[j]["dtDateTime"].ToString();
                                    // Rows match slots by text or by the slot having passed the
                                    // row, as in the line walk.
                                    if (date == dtRow || currentDT > (DateTime)dtDay.Rows[j]["dtDateTime"])
                                    {
                                        currentDT = (DateTime)dtDay.Rows[j]["dtDateTime"];
                                        DateTime dtEntry = ((DateTime)dtDay.Rows[j]["dtDateTime"]).AddDays(-iDate);
                                        object dvalue = Convert.ToInt32(dtDay.Rows[j]["UsedLic"]);
                                        if (isOutOfMemoryException)
                                        {
                                            dr.AddValueY(Convert.ToInt32(dtDay.Rows[j]["UsedLic"]));
                                            dr.AddValueX(dtEntry.ToOADate());
                                        }
                                        else
                                        {
                                            if (Convert.ToInt32(dvalue) == 0)
                                            {
                                                // Only the base day gets the tiny value in place of
                                                // zero.
                                                if (iDate == 0 || (i == 0 && DataObject.ChartType == "Week"))
                                                {
                                                    dvalue = 1e-12;
                                                }
                                            }
                                            area[iDate].Values.Add(dvalue);
                                            area[iDate].XValues.Add(dtEntry.ToOADate());
                                        }
                                    }
                                    else
                                    {
                                        // Type 3 skips filler points for areas.
                                        if (DataObject.IChaartTypeSelected != 3)
                                        {
                                            if (iDate == 0)
                                            {
                                                area[iDate].Values.Add(1e-12);
                                            }
                                            else
                                            {
                                                area[iDate].Values.Add(0);
                                            }
                                            // Filler points sit on the shifted axis, in line with
                                            // the other days.
                                            area[iDate].XValues.Add(currentDT.AddDays(-iDate).ToOADate());

                                            if (iCount < dtDay.Rows.Count)
                                            {
                                                j--;
                                            }
                                            else
                                            {
                                                iCount = j;
                                            }
                                        }
                                    }
                                    // The slot advances one interval per pass.
                                    currentDT = currentDT.AddMinutes(Convert.ToDouble(strInterval));
                                    iCount = iCount + 1;
                                }
                                if (isOutOfMemoryException)
                                {
                                    // The resampled values are copied in two passes.
                                    int m = dr.arrValuesY.Count;
                                    for (int j = 0; j <= m - 1; j++)
                                    {
                                        area[iDate].Values.Add(dr.arrValuesY[j]);
                                    }
                                    m = dr.arrValuesX.Count;
                                    for (int j = 0; j <= m - 1; j++)
                                    {
                                        area[iDate].XValues.Add(dr.arrValuesX[j]);
                                    }
                                }
                                // Area names follow the same Week and non-Week rule as lines.
                                if (DataObject.ChartType == "Week")
                                {
                                    area[iDate].Name = dat.AddDays(iDate).ToShortDateString() + " - " + dat.AddDays(iDate).DayOfWeek.ToString();
                                }
                                else
                                {
                                    area[iDate].Name = dat.AddDays(iDate).ToShortDateString();
                                }

                                // The shifted area points are placed by time.
                                area[iDate].UseXValues = true;
                                DateTime dt = dat.AddDays(iDate).Date;
                                string DateString = dt.ToShortDateString();
                                string stNow1 = DateTime.Now.ToShortDateString();
                                // Today's area gets a 5-pixel border when highlighting is on.
                                if (DateString == stNow1 && DataObject.BHighlightTodayChecked)
                                {
                                    area[iDate].AreaBorder.Width = 5;
                                }
                            }
                        }

                        // Tabs are created only in interactive runs with a tab control. Scheduled
                        // runs keep the charts in the array and save images instead.
                        if (objSchedule == null && DataObject.tabControl != null)
                        {
                            // This TabItem is only given a name and text. It is never added to the
                            // tab control.
                            DevComponents.DotNetBar.TabItem tabItemChart1 = new DevComponents.DotNetBar.TabItem();
                            // A tab is created with the item's description as its caption. The
                            // chart is then attached to the tab at the slot index, so tab
                            // positions and array slots have to stay in step.
                            DataObject.tabControl.CreateTab(arlAppDescList[iScript].ToString());
                            // The name and text set here belong to the TabItem created just above,
                            // not to the tab that CreateTab made.
                            tabItemChart1.Name = arlAppList[iScript].ToString();
                            tabItemChart1.Text = ICheck.ToString();
                            // Tabs[iScriptCount] has to be the tab CreateTab just made. For
                            // example, with 3 existing tabs the first item uses slot 3 and the new
                            // tab index 3, and skipped items create no tab, so the two stay in
                            // step.
                            DataObject.tabControl.Tabs[iScriptCount].ImageIndex = 0;
                            DataObject.tabControl.Tabs[iScriptCount].AttachedControl.Controls.Add(ChartCtrl[iScriptCount]);
                        }
                        // Each per-item legend is styled from its own control's first legend.
                        Legend lgd = ChartCtrl[iScriptCount].Legends[0];
                        lgd.Data.TextProps.TextType = TextType.Normal;
                        if (DataObject.ChartType == "FromTo")
                        {
                            // FromTo ranges of 32 days or more hide the legend, because there
                            // would be one entry per day.
                            if (iDays >= 32)
                            {
                                // LegendMode.None hides the whole legend for long FromTo ranges.
                                lgd.Mode = LegendMode.None;
                            }
                            else
                            {
                                // Shorter FromTo ranges shift the legend left, to margin 92, and
                                // shrink its cells so that more day entries fit.
                                lgd.HorizontalMargin = 92; lgd.VerticalMargin = 15;
                                lgd.Data.InflateCellHeight = -2;
                            }
                        }
                        else
                        {
                            // Modes other than FromTo make the X axis visible and place the legend
                            // at margin 98.
                            ch.Axis(StandardAxis.PrimaryX).Visible = true;
                            lgd.HorizontalMargin = 98; lgd.VerticalMargin = 15;
                        }
                        RegistryKey keyColor = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                        RegistryKey keyColor1 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");
                        // Per-item titles use the same stored title colour and fallback as the
                        // combined chart.
                        if (keyColor != null)
                        {
                            int title = Convert.ToInt32(keyColor.GetValue("iTitleColor"));
                            if (title != 0)
                            {
                                Color titlecolor = Color.FromArgb(title);
                                chTitle.TextProps.FillEffect.Color = titlecolor;
                            }
                            else
                            {
                                chTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                            }
                        }
                        else
                        {
                            chTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                        }
                        // The stored axis colour covers the same labels, axis text and legend text
                        // as on the combined chart.
                        if (keyColor1 != null)
                        {
                            int axis = Convert.ToInt32(keyColor1.GetValue("iAxisColor"));
                            if (axis != 0)
                            {
                                Color axisColor = Color.FromArgb(axis);
                                chYAxix.TextProps.FillEffect.Color = axisColor;
                                chXAxix.TextProps.FillEffect.Color = axisColor;
                                chStatusBar.TextProps.FillEffect.Color = axisColor;
                                ch.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = axisColor;
                                ch.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = axisColor;
                                lgd.Data.TextProps.FillEffect.Color = axisColor;
                            }
                            else
                            {
                                chYAxix.TextProps.FillEffect.Color = Color.Black;
                                chXAxix.TextProps.FillEffect.Color = Color.Black;
                                chStatusBar.TextProps.FillEffect.Color = Color.Black;
                                ch.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                                ch.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                                lgd.Data.TextProps.FillEffect.Color = Color.Black;
                            }
                        }
                        else
                        {
                            chYAxix.TextProps.FillEffect.Color = Color.Black;
                            chXAxix.TextProps.FillEffect.Color = Color.Black;
                            chStatusBar.TextProps.FillEffect.Color = Color.Black;
                            ch.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                            ch.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                            lgd.Data.TextProps.FillEffect.Color = Color.Black;

                        }
                        // Set for each tab that gets this far. A run in which every item is
                        // skipped leaves BSuccess as the combined pass left it.
                        DataObject.BSuccess = true;
                        // Refresh redraws the chart before a scheduled run applies the saved
                        // settings and writes the image.
                        ChartCtrl[iScriptCount].Refresh();
                        if (Global.bAutoChart)
                        {
                            if (ChartCtrl[iScriptCount] != null)
                            {
                                // ApplySeeting returns a chart that replaces the first chart of
                                // the control before the image is saved.
                                ChartCtrl[iScriptCount].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, ChartCtrl[iScriptCount].Charts[0]);
                            }
                            // Each per-item chart is saved as its own image, using the schedule's
                            // image name.
                            new CommonMethosService().SaveImage(ChartCtrl[iScriptCount], DataObject, objSchedule);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is recorded and swallowed. The charts already built stay in the array,
                // and the closing loop still runs.
                new CommonMethosService().TrackAutoChart("SoldeVo->StackMultipleInOneMultiple->StackMultipleInOneMultipleChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                CGlobalLogging.Error("StackMultipleInOneMultiple", ex.Source + " " + ex.StackTrace + " " + ex.Message);
            }
            if (!Global.bAutoChart)
            {
                if (bCondition)
                {
                    // The second message lists only items skipped by the per-item pass.
                    DevComponents.DotNetBar.MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on these  " + strUnassigned + string.Empty, "FENROTOR FlexReport",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                }
            }
            #endregion
            // Saved settings are applied to each per-item chart, starting at the first new slot.
            // The loop stops at the first empty slot, which marks the end of the filled slots.
            for (int iLastIndex = iFirstTabValue; iLastIndex < ChartCtrl.Length; iLastIndex++)
            {
                // Slots past the last filled one are null in a fresh array, so the loop usually
                // stops right after the per-item charts.
                if (ChartCtrl[iLastIndex] == null)
                {
                    break;
                }
                else
                {
                    // In scheduled runs the settings were already applied before each image was
                    // saved, so those charts get them a second time.
                    ChartCtrl[iLastIndex].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, ChartCtrl[iLastIndex].Charts[0]);
                }

            }
            // The returned array holds the combined chart and the per-item charts at their slots,
            // and the caller indexes into it directly.
            return ChartCtrl;
        }
    }
}
