/*
 * Builds one Xceed chart that overlays licence usage for a list of features, servers, users, hosts
 * or their groups, with one service query per listed item. ContinuousMultipleInOneChart checks the
 * selection against GroupName and splits the time frame. It may ask the user to confirm a large
 * yearly run, then composes a title from GroupName and sets axes, walls and labels on one slot of
 * the tab chart array. For each item it fills a request from the base selection plus that item,
 * calls GetDataForContinuousChart, records export and drill-down data, and plots used, issued and
 * borrowed licences plus denial points, adding zeros at missing time slots. Afterwards the legend
 * and text colours come from optional registry values. Scheduled runs save an image or a text
 * note, and settings are applied to the charts from this run's slot onward. State is shared
 * through DataObject, Global.dtExportData and the rand field.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Legend = Xceed.Chart.Core.Legend;
using StandardAxis = Xceed.Chart.Core.StandardAxis;
using Xceed.Chart.Utilities;
using Xceed.Chart.Standard;
using HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign;
using VertAlign = Xceed.Chart.GraphicsCore.VertAlign;
using TextType = Xceed.Chart.GraphicsCore.TextType;
using MajorTickModeDateTime = Xceed.Chart.Core.MajorTickModeDateTime;
using AxisScaleMode = Xceed.Chart.Core.AxisScaleMode;
using System.Drawing;
using LinePattern = Xceed.Chart.GraphicsCore.LinePattern;
using RenderDevice = Xceed.Chart.GraphicsCore.RenderDevice;
using Xceed.Chart;
using LineSeries = Xceed.Chart.Core.LineSeries;
using Microsoft.Win32;
using System.Data;
using System.Globalization;
using System.Threading;
using SoldeVo.localhost;
using SeriesType = Xceed.Chart.Core.SeriesType;
using System.ServiceModel;
// ReSharper disable LocalizableElement

namespace SoldeVo
{
    /// <summary>
    /// Builds one chart that overlays several features, servers, users, hosts or groups. It draws
    /// used, issued and borrowed licences as lines, or as areas when fill effect is on, and shows
    /// denials as points.
    /// </summary>
    public class ClsContinuousMultipleInOne
    {
        /// <summary>
        /// Seeded anew by the two-argument overload on every call, so the colours drawn from it
        /// differ between runs. Within this class it is read only in the default branches of the
        /// two colour switches, which cover items from index 32 onward in both the line and the
        /// area paths.
        /// </summary>
        public Random rand;

        #region ContinuousMultipleInOneChart
        /// <summary>
        /// Assigned from the chart control's first legend only after at least one item was plotted.
        /// It is then used to place the legend beside the plot and to colour its text from the axis
        /// colour setting.
        /// </summary>
        private Legend legend;

        /// <summary>
        /// Each new instance repeats the assignment. Licenser is reached through its type rather
        /// than through an instance, so the key applies to the chart library as a whole and not to
        /// one control.
        /// </summary>
        public ClsContinuousMultipleInOne()
        {
            // The chart library licence must be set before any ChartControl is built, so it is
            // done in the constructor.
            Licenser.LicenseKey = "<XCEED-CHART-LICENSE-KEY>";
        }

        /// <summary>
        /// Plots the continuous multiple-in-one chart with the dataset obtained from the service
        /// </summary>
        /// <param name="DataObject">Holds all the User Preferences</param>
        /// <returns>An array of Chart Control</returns>
        public ChartControl[] ContinuousMultipleInOneChart(DataObject DataObject)
        {
            // In auto-chart mode no chart is drawn here. Only the class name is recorded so the
            // scheduler can call back later, and a single empty slot is returned.
            if (Global.bAutoChart)
            {
                // Only ChartClsToCall is written in this mode. The time frame, interval and
                // selection lists on DataObject are left untouched for the later call, and nothing
                // is validated here.
                DataObject.ChartClsToCall = "ClsContinuousMultipleInOne";
                // The single returned slot is null, so a caller in auto-chart mode must not index
                // into it expecting a chart control.
                return new ChartControl[1];
            }

            // A null schedule turns on the interactive behaviour: message boxes, the point-count
            // prompt and the tab caption update. No image or text file is written on this path.
            return ContinuousMultipleInOneChart(DataObject, null);
        }

        /// <summary>
        /// With objSchedule null this runs interactively and may show dialogs. With a schedule the
        /// result is saved as an image, or as text when there is no data.
        /// </summary>
        public ChartControl[] ContinuousMultipleInOneChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            // The generator is created per call and feeds only the random colours for items past
            // the fixed 32-entry colour table.
            rand = new Random();

            // Base selection for every query. Each pass of the item loop copies these into a fresh
            // request and then overwrites only the field of the dimension being overlaid. They
            // stay empty when SelectedTabName is neither FeatureServer nor Group.
            string strRetAppName = string.Empty;
            string strRetServerName = string.Empty;
            string strRetFeatureGroup = string.Empty;
            string strRetServerGroup = string.Empty;


            // Descriptions rather than names. They are read only while building the title, so an
            // empty description leaves the text after the colon blank but does not change the data
            // request.
            string strRetAppNameDesc = string.Empty;
            string strRetServerNameDesc = string.Empty;
            // Accumulates the quoted titles of queried items that returned no usage rows. It stays
            // empty when every item had data, and it is shown or saved only after both loops have
            // finished.
            string strNoDataName = string.Empty;

            // User and host filters are filled only on the Group tab. On FeatureServer they remain
            // empty strings in every request unless the overlaid dimension itself is Users or
            // Hosts.
            string strRetUserName = string.Empty;
            string strRetHostName = string.Empty;
            string strRetUserGroup = string.Empty;
            string strRetHostGroup = string.Empty;

            // strPartialTitle holds the first dimension of the title. strDistributonTitle mirrors
            // MultipleInOne for the eight known values and decides which request field each item
            // overwrites. For any other value it stays empty, and no field is overwritten.
            string strPartialTitle = string.Empty;
            string strDistributonTitle = string.Empty;

            string[] strArrTimeFrame;

            // TimeFrame is expected as "start-end". Without a '-' the read of element 1 throws
            // before any service call.
            strArrTimeFrame = DataObject.TimeFrame.Split('-');

            // Second and third title parts. Each begins with ' - ' when set, so the three parts
            // can be joined by plain concatenation without extra separators.
            string strPartialGroups = string.Empty;
            string strUsersGroup = string.Empty;


            // bNoDataAvailable becomes true as soon as one item has no usage rows, and bAvailable
            // as soon as one item is plotted. Both can be true in the same run, which yields a
            // chart plus a no-data message.
            bool bNoDataAvailable = false;
            bool bAvailable = false;
            // Assigned for each item before it is read, so no value carries over from one item to
            // the next.
            bool bResampleUsed;
            // These empty lists are replaced when MultipleInOne matches a known dimension. If it
            // matches none, both stay empty and neither per-item loop runs, leaving a chart with
            // only titles and axes.
            ArrayList arlNameList = new ArrayList();
            ArrayList arlTitleList = new ArrayList();

            // This request only receives the time frame. Inside the loops a new request is built
            // for every item, so nothing set on this object reaches the service.
            DataContractFlex objDataContractFlex = new DataContractFlex();
            objDataContractFlex.StartTimeFrame = strArrTimeFrame[0].ToString();
            objDataContractFlex.EndTimeFrame = strArrTimeFrame[1].ToString();

            // The first data query goes through this client. Each plotted item later replaces the
            // variable with a fresh client for its maximum lookups, so the following items query
            // through that replacement.
            MyServiceClient objGetData = new MyServiceClient();

            // A null list is created here because the created-date label is appended to it on
            // every run further down.
            if (DataObject.ArlCreatedDateTime == null)
            {
                DataObject.ArlCreatedDateTime = new ArrayList();
            }

            // Same guard for the list that receives the selected chart type once per run.
            if (DataObject.ICurrentChartType == null)
            {
                DataObject.ICurrentChartType = new ArrayList();
            }
            // StrInterval holds either a number of minutes or a word period such as "1 week".
            // Removing "minutes" leaves a bare number that AddMinutes parses later.
            DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();
            // The exact tab names decide the base filters. Any other SelectedTabName leaves every
            // base filter empty, so each request is then restricted only by its overlaid item.
            if (DataObject.SelectedTabName == "FeatureServer")
            {
                // FeatureServer uses the plain feature and server selections and takes its group
                // filters from the FS-specific group lists.
                strRetAppName = DataObject.AppName;
                strRetServerName = DataObject.ServerName;
                strRetFeatureGroup = DataObject.FSFeatureGroupList;
                strRetServerGroup = DataObject.FSServerGroupList;
                strRetAppNameDesc = DataObject.AppNameDesc;
                strRetServerNameDesc = DataObject.ServerNameDesc;
            }
            else if (DataObject.SelectedTabName == "Group")
            {
                // The Group tab draws feature and server names from its group-specific fields and
                // also supplies user, host and all four group filters.
                strRetAppName = DataObject.FeatureNameGroup;
                strRetServerName = DataObject.ServerNameGroup;
                strRetUserName = DataObject.UserName;
                strRetHostName = DataObject.HostName;
                strRetFeatureGroup = DataObject.AppGroup;
                strRetServerGroup = DataObject.ServerGroup;
                strRetUserGroup = DataObject.UserGroup;
                strRetHostGroup = DataObject.HostGroup;
                strRetAppNameDesc = DataObject.FeatureNameDescGroup;
                strRetServerNameDesc = DataObject.ServerNameDescGroup;
            }

            DateTime MinDate;
            DateTime MaxDate;

            // FromDate and ToDate drive both the request dates and the x-axis range. The service
            // also receives the split time-frame strings separately.
            MinDate = DataObject.FromDate;
            MaxDate = DataObject.ToDate;
            // GroupName names the selected dimensions joined by ' - ', such as 'Features - Servers
            // - Users'. It is checked against MultipleInOne, parsed for the title and passed
            // unchanged to the service in every request.
            string GroupName = DataObject.GroupName;
            // GroupName must name the dimension being overlaid. Otherwise an empty 1001-slot array
            // is returned, and the message is shown only in interactive runs.
            if (!GroupName.Contains(DataObject.MultipleInOne))
            {
                // In auto-chart mode the rejection is silent even when no schedule is given.
                if (!Global.bAutoChart)
                {
                    // Scheduled runs also reject silently. Only an interactive run tells the user
                    // why no chart appeared.
                    if (objSchedule == null)
                    {
                        string strMessage = "Cannot generate the report for this combination.";
                        // The message box is owned by ObjSender, so it appears over the calling
                        // window.
                        DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, strMessage, "FENROTOR FlexReport", MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information);
                    }
                }
                // 1001 matches the size of the chart array used for tabs, so callers can index it
                // the same way as a real result.
                return new ChartControl[1001];
            }
            // The name list drives the service queries. The title list supplies the legend and
            // no-data names, and both are read with the same index i.
            if (DataObject.MultipleInOne == "Features")
            {
                // Features and servers pair a name list for the queries with a description list
                // for the titles. Both are read with the same index, so the two lists must have
                // the same length and order.
                arlNameList = DataObject.AppNameList;
                arlTitleList = DataObject.AppNameDescList;
                strDistributonTitle = "Features";
            }
            else if (DataObject.MultipleInOne == "Servers")
            {
                arlNameList = DataObject.ServerNameList;
                arlTitleList = DataObject.ServerNameDescList;
                strDistributonTitle = "Servers";
            }
            else if (DataObject.MultipleInOne == "Users")
            {
                // Users, hosts and all group kinds have no separate description list, so the same
                // list gives both the query values and the legend titles.
                arlNameList = DataObject.ArlUsers;
                arlTitleList = DataObject.ArlUsers;
                strDistributonTitle = "Users";
            }
            else if (DataObject.MultipleInOne == "Hosts")
            {
                arlNameList = DataObject.ArlHosts;
                arlTitleList = DataObject.ArlHosts;
                strDistributonTitle = "Hosts";
            }
            else if (DataObject.MultipleInOne == "Feature Groups")
            {
                // Feature groups overlay by AppGroup. Each list entry becomes the group filter of
                // its own request.
                arlNameList = DataObject.AppGroupList;
                arlTitleList = DataObject.AppGroupList;
                strDistributonTitle = "Feature Groups";
            }
            else if (DataObject.MultipleInOne == "Server Groups")
            {
                arlNameList = DataObject.ServerGroupList;
                arlTitleList = DataObject.ServerGroupList;
                strDistributonTitle = "Server Groups";
            }
            else if (DataObject.MultipleInOne == "User Groups")
            {
                arlNameList = DataObject.UserGroupList;
                arlTitleList = DataObject.UserGroupList;
                strDistributonTitle = "User Groups";
            }
            else if (DataObject.MultipleInOne == "Host Groups")
            {
                arlNameList = DataObject.HostGroupList;
                arlTitleList = DataObject.HostGroupList;
                strDistributonTitle = "Host Groups";
            }

            //Code Added for setting theintervals as  1 day along with time 
            DateTime dtpFrom = MinDate;
            // dtpFrom and dtpTo are the axis bounds. dtpFrom is also compared with the first data
            // time of each item to decide whether the axis minimum moves back.
            DateTime dtpTo = MaxDate;



            // Subtract gives the span as a TimeSpan and only its whole-day part is used. For
            // example 1 Jan 00:00 to 2 Jan 12:00 gives Days 1, so TotalDays is 2 and the time-only
            // axis is chosen.
            TimeSpan t = dtpTo.Subtract(dtpFrom);
            // This counts whole days inclusively: 1 Jan 00:00 to 3 Jan 00:00 gives Days = 2, so
            // TotalDays = 3. It selects the axis step and whether the title shows the date range.
            long TotalDays = t.Days + 1;

            // These flags are reset so that a cancelled prompt (BReturn) or an earlier chart does
            // not leak its state into this run.
            DataObject.BFirstChartReturn = false;
            // BSecondChartReturn is cleared together with the first-chart flag, and both are
            // cleared again after a successful build.
            DataObject.BSecondChartReturn = false;
            DataObject.BReturn = false;

            // The point-count warning is shown only for interactive runs that have not already
            // been through the ten-thousand check. Scheduled runs never prompt.
            if (objSchedule == null)
            {
                // When the caller has already set BMoreThanTenThousand, no prompt is shown here at
                // all, whatever the interval or preset.
                if (!DataObject.BMoreThanTenThousand)
                {
                    // Result starts at No but is read only after a prompt has actually been shown,
                    // because ShowMsg guards that read.
                    DialogResult Result = DialogResult.No;
                    // ShowMsg separates the case where no prompt was needed from the case where
                    // the user answered No. Only the second case aborts the build.
                    bool ShowMsg = false;
                    // Each branch warns about roughly one year's worth of points at that minute
                    // interval. For example, a 60-minute interval gives about 8,760 points per
                    // year.
                    if (DataObject.StrInterval == "60")
                    {
                        // Only the two whole-year presets prompt. A custom range of the same
                        // length at the same interval builds without asking.
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            Result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender,
                                                                               "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?",
                                                                               "FlexReport"
                                                                               , MessageBoxButtons.YesNo,
                                                                               MessageBoxIcon.Question);
                            ShowMsg = true;
                        }
                    }

                    // At 30 minutes there are two points per hour, about 17,520 per year, twice
                    // the hourly count.
                    if (DataObject.StrInterval == "30")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            Result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender,
                                                                               "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?",
                                                                               "FlexReport"
                                                                               , MessageBoxButtons.YesNo,
                                                                               MessageBoxIcon.Question);
                            ShowMsg = true;
                        }
                    }
                    // At 20 minutes there are three points per hour, about 26,280 per year.
                    if (DataObject.StrInterval == "20")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            Result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender,
                                                                               "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?",
                                                                               "FlexReport"
                                                                               , MessageBoxButtons.YesNo,
                                                                               MessageBoxIcon.Question);
                            ShowMsg = true;
                        }
                    }
                    // At 10 minutes there are six points per hour, about 52,560 per year.
                    if (DataObject.StrInterval == "10")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            Result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender,
                                                                               "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?",
                                                                               "FlexReport"
                                                                               , MessageBoxButtons.YesNo,
                                                                               MessageBoxIcon.Question);
                            ShowMsg = true;
                        }
                    }
                    // At 6 minutes there are ten points per hour, about 87,600 per year.
                    if (DataObject.StrInterval == "6")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            Result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender,
                                                                               "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?",
                                                                               "FlexReport"
                                                                               , MessageBoxButtons.YesNo,
                                                                               MessageBoxIcon.Question);
                            ShowMsg = true;
                        }
                    }

                    // The five interval checks compare one StrInterval value against different
                    // strings, so at most one of them can show a prompt.
                    if (ShowMsg)
                    {
                        if (Result == DialogResult.Yes)
                        {
                            // Yes continues the build with the wait cursor shown while the service
                            // calls and the plotting run.
                            Cursor.Current = Cursors.WaitCursor;
                        }
                        else
                        {
                            // BReturn tells the caller that the user declined. The empty array
                            // means nothing was drawn.
                            DataObject.BReturn = true;
                            return new ChartControl[1001];
                        }
                    }
                }
            }

            // The whole title parse sits in one try. Any exception, such as reading past the end
            // of GroupName, stops parsing at that point and keeps the parts set so far.
            try
            {
                //code for setting the Chart title 
                int i = 0;
                // The title is parsed from GroupName in the form "Dim1 - Dim2[ - Dim3]". If there
                // is no '-', this loop runs past the end, and the empty catch leaves the title
                // parts blank.
                while (GroupName[i].ToString() != "-")
                {
                    // When the loop ends, i is the index of the first '-' in GroupName.
                    i++;
                }
                // The substring keeps the space before the '-', so the keys compare with a
                // trailing space, such as "Features ".
                if (GroupName.Substring(0, i) == "Servers ")
                {
                    // A comma in the description means several items were selected, so the plural
                    // label is used. 'S1' gives 'Server: S1' and 'S1, S2' gives 'Servers: S1, S2'.
                    if (strRetServerNameDesc.IndexOf(",") == -1)
                    {
                        strPartialTitle = "Server: " + strRetServerNameDesc;
                    }
                    else
                    {
                        strPartialTitle = "Servers: " + strRetServerNameDesc;
                    }
                }
                else if (GroupName.Substring(0, i) == "Server Groups ")
                {
                    // Group parts use the dedicated title fields on DataObject rather than the
                    // descriptions used for features and servers.
                    if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                    {
                        strPartialTitle = "Server Group: " + DataObject.ServerGroupTitle;
                    }
                    else
                    {
                        strPartialTitle = "Server Groups: " + DataObject.ServerGroupTitle;
                    }
                }
                else if (GroupName.Substring(0, i) == "Features ")
                {
                    // Features follow the same singular or plural rule, applied to the feature
                    // description.
                    if (strRetAppNameDesc.IndexOf(",") == -1)
                    {
                        strPartialTitle = "Feature: " + strRetAppNameDesc;
                    }
                    else
                    {
                        strPartialTitle = "Features: " + strRetAppNameDesc;
                    }
                }
                else if (GroupName.Substring(0, i) == "Feature Groups ")
                {
                    // Feature groups use AppGroupTitle with the same comma rule.
                    if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                    {
                        strPartialTitle = "Feature Group: " + DataObject.AppGroupTitle;
                    }
                    else
                    {
                        strPartialTitle = "Feature Groups: " + DataObject.AppGroupTitle;
                    }
                }

                // This skips the "- " separator. For "Features - Servers", i stops at 9 and the
                // remainder starts at "Servers".
                i += 2;
                // For 'Features - Servers - Users' the '-' is at index 9, so i becomes 11 and
                // GroupName1 is 'Servers - Users'.
                string GroupName1 = GroupName.Substring(i, GroupName.Length - i);

                // With a third part, the middle part gives strPartialGroups and the last part
                // gives strUsersGroup. With only two parts, the remainder alone gives
                // strPartialGroups.
                if (GroupName1.Contains("-"))
                {
                    // The scan restarts at 0 so that i indexes GroupName1, not GroupName.
                    i = 0;
                    while (GroupName1[i].ToString() != "-")
                    {
                        i++;
                    }
                    // For 'Servers - Users' the scan stops at 8, so Substring(0, 8) is 'Servers '
                    // with its trailing space, which matches this branch.
                    if (GroupName1.Substring(0, i) == "Servers ")
                    {
                        if (strRetServerNameDesc.IndexOf(",") == -1)
                        {
                            strPartialGroups = " - Server: " + strRetServerNameDesc;
                        }
                        else
                        {
                            strPartialGroups = " - Servers: " + strRetServerNameDesc;
                        }
                    }
                    else if (GroupName1.Substring(0, i) == "Server Groups ")
                    {
                        // Server groups in the middle position use ServerGroupTitle with the comma
                        // rule.
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            strPartialGroups = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            strPartialGroups = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else if (GroupName1.Substring(0, i) == "Features ")
                    {
                        // Features in the middle position use the feature description.
                        if (strRetAppNameDesc.IndexOf(",") == -1)
                        {
                            strPartialGroups = " - Feature: " + strRetAppNameDesc;
                        }
                        else
                        {
                            strPartialGroups = " - Features: " + strRetAppNameDesc;
                        }
                    }
                    else if (GroupName1.Substring(0, i) == "Feature Groups ")
                    {
                        // Feature groups in the middle position use AppGroupTitle.
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            strPartialGroups = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            strPartialGroups = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }

                    // The remainder still begins with "- ", which is why the comparisons below
                    // include that prefix.
                    GroupName1 = GroupName1.Substring(i, GroupName1.Length - i);
                    // Continuing the example, Substring(8) of 'Servers - Users' gives '- Users',
                    // which matches this branch.
                    if (GroupName1 == "- Users")
                    {

                        // UserNameTitle holds the chosen user names. A single name gives 'User:'
                        // and a comma-separated list gives 'Users:'.
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            strUsersGroup = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            strUsersGroup = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else if (GroupName1 == "- User Groups")
                    {
                        // User groups use UserGroupTitle with the same comma rule.
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            strUsersGroup = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            strUsersGroup = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else if (GroupName1 == "- Hosts")
                    {
                        // Hosts use HostNameTitle with the same comma rule.
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            strUsersGroup = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            strUsersGroup = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else if (GroupName1 == "- Host Groups")
                    {
                        // Host groups use HostGroupTitle with the same comma rule.
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            strUsersGroup = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            strUsersGroup = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                }
                else if (GroupName1 == "Servers")
                {
                    // With only two parts, GroupName1 is the whole second name with no leading '-
                    // ', so it is compared without that prefix. For example 'Features - Servers'
                    // lands here.
                    if (strRetServerNameDesc.IndexOf(",") == -1)
                    {
                        strPartialGroups = " - Server: " + strRetServerNameDesc;
                    }
                    else
                    {
                        strPartialGroups = " - Servers: " + strRetServerNameDesc;
                    }
                }
                else if (GroupName1 == "Server Groups")
                {
                    if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                    {
                        strPartialGroups = " - Server Group: " + DataObject.ServerGroupTitle;
                    }
                    else
                    {
                        strPartialGroups = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                }
                else if (GroupName1 == "Features")
                {
                    if (strRetAppNameDesc.IndexOf(",") == -1)
                    {
                        strPartialGroups = " - Feature: " + strRetAppNameDesc;
                    }
                    else
                    {
                        strPartialGroups = " - Features: " + strRetAppNameDesc;
                    }
                }
                else if (GroupName1 == "Feature Groups")
                {
                    if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                    {
                        strPartialGroups = " - Feature Group: " + DataObject.AppGroupTitle;
                    }
                    else
                    {
                        strPartialGroups = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                }
                else if (GroupName1 == "Users")
                {
                    // In the two-part form, users, hosts and their groups can appear as the second
                    // part. The three-part form only recognises them in the last position.
                    if (DataObject.UserNameTitle.IndexOf(",") == -1)
                    {
                        strPartialGroups = " - User: " + DataObject.UserNameTitle;
                    }
                    else
                    {
                        strPartialGroups = " - Users: " + DataObject.UserNameTitle;
                    }
                }
                else if (GroupName1 == "User Groups")
                {
                    if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                    {
                        strPartialGroups = " - User Group: " + DataObject.UserGroupTitle;
                    }
                    else
                    {
                        strPartialGroups = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                }
                else if (GroupName1 == "Hosts")
                {
                    if (DataObject.HostNameTitle.IndexOf(",") == -1)
                    {
                        strPartialGroups = " - Host: " + DataObject.HostNameTitle;
                    }
                    else
                    {
                        strPartialGroups = " - Hosts: " + DataObject.HostNameTitle;
                    }
                }
                else if (GroupName1 == "Host Groups")
                {
                    if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                    {
                        strPartialGroups = " - Host Group: " + DataObject.HostGroupTitle;
                    }
                    else
                    {
                        strPartialGroups = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                }
            }
            catch
            {
                // ignored
            }

            // In consolidated mode every run draws into slot 0, replacing the previous chart
            // there.
            int UniqueChartNo = 0;
            // ITab is treated as 1-based here, so a new-tab chart goes into slot ITab - 1.
            // Otherwise slot 0 is reused.
            if (DataObject.BNewChartinNewtabChecked)
            {
                // For example ITab 3 gives slot 2.
                UniqueChartNo = DataObject.ITab;
                UniqueChartNo--;
            }

            // strtTab keeps this run's first slot for the settings loop at the end, because
            // UniqueChartNo itself is not changed again.
            int strtTab = UniqueChartNo;
            // The size matches the empty arrays returned on early exits: 1001 slots.
            ChartControl[] myChartControlArray = new ChartControl[1001];
            // The result of RemoveTabItem replaces the freshly allocated array, so the slot
            // indexed below comes from that call.
            myChartControlArray = new CommonMethosService().RemoveTabItem(myChartControlArray, DataObject);

            // Trim makes a name made only of spaces count as blank too.
            if (objSchedule != null && objSchedule.ImageName.Trim().Equals(string.Empty))
            {
                // A scheduled run with a blank image name gets a default name built from the
                // overlaid dimension, such as "MultiFeaturesInOne".
                objSchedule.ImageName = "Multi" + DataObject.MultipleInOne + "InOne";
            }
            if (objSchedule == null)
            {
                // The caption uses the same 'Multi...InOne' pattern as the default image name, for
                // example 'MultiHostsInOne'. DataObject.tabControl must already have a tab at this
                // index.
                DataObject.tabControl.Tabs[UniqueChartNo].Text = "Multi" + DataObject.MultipleInOne + "InOne";
            }

            // Clearing the slot removes series and labels left by a previous chart on the same tab
            // before new ones are added.
            myChartControlArray[UniqueChartNo].Clear();
            // GDI rendering is set on the control before the titles and series are added.
            myChartControlArray[UniqueChartNo].Settings.RenderDevice = RenderDevice.GDI;
            // Angle brackets would be taken as markup in the XML-formatted title, so
            // "<Unassigned>" is shown as plain "Unassigned".
            if (strPartialTitle.Contains("<Unassigned>"))
            {
                // Each of the three title parts is cleaned separately, and every occurrence in a
                // part is replaced.
                strPartialTitle = strPartialTitle.Replace("<Unassigned>", "Unassigned");
            }
            if (strPartialGroups.Contains("<Unassigned>"))
            {
                strPartialGroups = strPartialGroups.Replace("<Unassigned>", "Unassigned");
            }
            if (strUsersGroup.Contains("<Unassigned>"))
            {
                strUsersGroup = strUsersGroup.Replace("<Unassigned>", "Unassigned");
            }
            // With 'Feature: F1', ' - Server: S1' and an empty third part, TempLabel becomes 'Used
            // licenses - Feature: F1 - Server: S1'.
            string TempLabel = "Used licenses - " + strPartialTitle + strPartialGroups + strUsersGroup;
            // When the range is two days or less, the axis shows only times (see the TotalDays <=
            // 2 branch below), so the dates are added to the title instead.
            if (TotalDays <= 2)
            {
                // The dates use the culture's short date format. The clean-up step below turns the
                // ';<br/>' joint into a plain '<br/>', so only the line break remains between the
                // title and the dates.
                TempLabel = TempLabel + ";<br/>Date range: " + DataObject.FromDate.ToShortDateString() + " to " +
                            DataObject.ToDate.ToShortDateString();
            }
            // This object is only a placeholder. AddHeader below returns the label the chart
            // actually draws.
            ChartLabel objChartLbl = new ChartLabel();

            // This tidies spacing and double separators left by concatenating empty or comma-ended
            // parts.
            TempLabel = TempLabel.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<");
            // The header uses TextType.XMLFormatted, so the special characters are escaped first.
            // Only the <br/> line break is then restored to real markup.
            TempLabel = TempLabel.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
            // Example: 'A & B<br/>Date' becomes 'A &amp; B&lt;br/&gt;Date' after escaping and then
            // 'A &amp; B<br/>Date', so the break is the only real markup left.
            TempLabel = TempLabel.Replace("&lt;br/&gt;", "<br/>");

            // The header added here is the object whose colour the registry title setting changes
            // later, so that later change affects what is drawn.
            objChartLbl = myChartControlArray[UniqueChartNo].Labels.AddHeader(TempLabel);
            objChartLbl.TextProps.HorzAlign = HorzAlign.Center;
            objChartLbl.TextProps.VertAlign = VertAlign.Center;
            // The backplane is hidden so the title has no box behind it.
            objChartLbl.TextProps.Backplane.Visible = false;
            objChartLbl.TextProps.TextType = TextType.XMLFormatted;
            // Default title colour. It is replaced from the registry only when at least one item
            // is plotted.
            objChartLbl.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
            // Titles longer than 120 characters wrap onto more lines, so the vertical margin is
            // reduced to keep the plot area from shrinking.
            if (TempLabel.Length > 120)
            {
                // The horizontal margin is the same in both cases. Only the vertical margin
                // changes with the title length.
                objChartLbl.HorizontalMargin = 10;
                objChartLbl.VerticalMargin = 1;
            }
            else
            {
                objChartLbl.HorizontalMargin = 10;
                objChartLbl.VerticalMargin = 3;
            }


            // All series of all items are added to this one chart, Charts[0].
            Chart myChart = myChartControlArray[UniqueChartNo].Charts[0];
            // In relative mode the RectangleF below reads as left 15, top 12, width 70 and height
            // 70. The plot therefore covers 15 to 85 across and 12 to 82 down, which leaves room
            // on the right for the legend.
            myChart.MarginMode = Xceed.Chart.GraphicsCore.MarginMode.Relative;
            // The margins are percentages of the control because MarginMode is Relative.
            myChart.Margins = new RectangleF(15, 12, 70, 70);
            // Hiding the depth axis leaves a flat view of dates against licence counts.
            myChart.Axis(StandardAxis.Depth).Visible = false;
            // Grid line colours and patterns come straight from the preferences on DataObject.
            myChart.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = DataObject.strYAxisColor;
            myChart.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = DataObject.strXAxisColor;
            myChart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = DataObject.strYAxisPattern;
            myChart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = DataObject.strXAxisPattern;
            // Major x grid lines are drawn on the left wall.
            myChart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Left, true);
            // In DateTime scale mode every x value must be an OLE Automation date double, which is
            // why every x value below goes through ToOADate.
            myChart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.DateTime;
            myChart.Axis(StandardAxis.PrimaryX).OuterTickLength = 1.5f;
            myChart.Axis(StandardAxis.PrimaryX).MinorTickLength = 1f;
            // One minor tick between neighbouring major y ticks.
            myChart.Axis(StandardAxis.PrimaryY).NumericScale.MinorTickCount = 1;
            // Period intervals (day, week, month, year) get no minor ticks. For minute intervals
            // the tick density follows the chart type preset.
            if (DataObject.StrInterval.Equals("1 day") ||DataObject.StrInterval.Equals("1 week") || DataObject.StrInterval.Equals("1 month") || DataObject.StrInterval.Equals("1 year"))
            {
                // Period intervals get no minor ticks between labels.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
            }
            else
            {
                // For minute intervals, the MONTH and FROMTO presets add two minor ticks, WEEK and
                // an empty type add none, and any other type keeps the axis default.
                switch (DataObject.StrChartType.ToUpper().Trim())
                {
                    case "MONTH":
                        myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 2;
                        break;
                    case "WEEK":
                        myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
                        break;
                    case "":
                        myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
                        break;
                    case "FROMTO":
                        myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 2;
                        break;
                    default:
                        break;
                }

            }
            // Auto scaling is off so the axis spans exactly the requested range even where data is
            // sparse. The minimum may still be moved back to the first data point later.
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMax = false;
            // ToOADate gives days as a double, where one day is 1.0 and six hours is 0.25. The
            // axis range is set in those units.
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = dtpFrom.ToOADate();
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Max = dtpTo.ToOADate();
            // In CustomStep mode the TimeSpan in CustomStep is the tick spacing. The month branch
            // below switches this mode to a months step.
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.CustomStep;
            // This 4-day-4-hour step is only a fallback. The TotalDays or interval branches below
            // override it in nearly every case.
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(4, 4, 0, 0)).ToString());
            // With RoundToTickMax off, the axis ends at ToDate instead of being pushed out to the
            // next tick.
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.RoundToTickMax = false;
            // Custom formatting makes the labels follow the pattern stored in CustomFormat.
            myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.Custom;
            CultureInfo ci;
            // The current thread's culture supplies the default date and time patterns used for
            // the labels.
            ci = Thread.CurrentThread.CurrentCulture;
            String strCultureFormat = ci.DateTimeFormat.ShortDatePattern;
            String strTemp;
            // The short time pattern is kept for spans of two days or less.
            strTemp = ci.DateTimeFormat.ShortTimePattern;

            // The short date pattern of the current culture is used by default. The month, year
            // and short-range branches replace it.
            myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strCultureFormat;
            // Both gradient colours are white, so the surroundings look plain until the registry
            // values below replace them.
            myChartControlArray[UniqueChartNo].Background.FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.DiagonalUp, Xceed.Chart.GraphicsCore.GradientVariant.Variant2, Color.White, Color.White);
            // Apply background color to the chart.
            myChart.Wall(ChartWallType.Left).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.Variant0, Color.White, Color.White);
            // Apply background color to the chart left wall.
            myChart.Wall(ChartWallType.Front).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.Variant0, Color.White, Color.White);
            // Apply background color to the chart front wall.
            myChart.Wall(ChartWallType.Top).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.Variant0, Color.White, Color.White);
            //Added for getting Auto Generated - Chart background color--- Begins Here===========================================================
            RegistryKey ARegKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartBGBegin");
            // Four optional keys under the current user hold the wall gradient begin and end and
            // the surroundings gradient begin and end. Any of them may be absent.
            RegistryKey ARegKey1 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartBGEnd");
            RegistryKey ARegKey2 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartSurroundingsBegin");
            RegistryKey ARegKey3 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartSurroundingsEnd");
            // The registry stores colours as ARGB integers. A missing key or a value of 0 means
            // the default white is used.
            if (ARegKey != null)
            {
                // A missing value returns null, which Convert.ToInt32 turns into 0, so it falls
                // back to white just like a missing key.
                int RGBV = Convert.ToInt32(ARegKey.GetValue("iChartBegin"));
                if (RGBV != 0)
                {
                    // FromArgb(int) unpacks alpha, red, green and blue from the high byte to the
                    // low byte, so the stored integer must include its alpha byte.
                    Color rgbValue = Color.FromArgb(RGBV);
                    // The left, front and top walls get the same begin colour so the three walls
                    // match.
                    myChart.Wall(ChartWallType.Left).FillEffect.BeginColor = rgbValue;
                    myChart.Wall(ChartWallType.Front).FillEffect.BeginColor = rgbValue;
                    myChart.Wall(ChartWallType.Top).FillEffect.BeginColor = rgbValue;
                }
                else
                {
                    myChart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                    myChart.Wall(ChartWallType.Front).FillEffect.BeginColor = Color.White;
                    myChart.Wall(ChartWallType.Top).FillEffect.BeginColor = Color.White;
                }
            }
            else
            {
                myChart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                myChart.Wall(ChartWallType.Front).FillEffect.BeginColor = Color.White;
                myChart.Wall(ChartWallType.Top).FillEffect.BeginColor = Color.White;
            }
            if (ARegKey1 != null)
            {
                // The end colour follows the same rules as the begin colour.
                int RGBV1 = Convert.ToInt32(ARegKey1.GetValue("iChartEnd"));
                if (RGBV1 != 0)
                {
                    Color rgbValue1 = Color.FromArgb(RGBV1);
                    myChart.Wall(ChartWallType.Left).FillEffect.EndColor = rgbValue1;
                    myChart.Wall(ChartWallType.Front).FillEffect.EndColor = rgbValue1;
                    myChart.Wall(ChartWallType.Top).FillEffect.EndColor = rgbValue1;
                }
                else
                {
                    myChart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                    myChart.Wall(ChartWallType.Front).FillEffect.EndColor = Color.White;
                    myChart.Wall(ChartWallType.Top).FillEffect.EndColor = Color.White;
                }
            }
            else
            {
                myChart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                myChart.Wall(ChartWallType.Front).FillEffect.EndColor = Color.White;
                myChart.Wall(ChartWallType.Top).FillEffect.EndColor = Color.White;
            }

            if (ARegKey2 != null)
            {
                // Surroundings colours apply to the control background, not to the walls.
                int RGBV2 = Convert.ToInt32(ARegKey2.GetValue("iChartSurrBegin"));
                if (RGBV2 != 0)
                {
                    Color rgbValue2 = Color.FromArgb(RGBV2);
                    myChartControlArray[UniqueChartNo].Background.FillEffect.BeginColor = rgbValue2;
                }
                else
                {
                    myChartControlArray[UniqueChartNo].Background.FillEffect.BeginColor = Color.White;
                }
            }
            else
            {
                myChartControlArray[UniqueChartNo].Background.FillEffect.BeginColor = Color.White;
            }
            if (ARegKey3 != null)
            {
                // The surroundings end colour follows the same zero-means-white rule.
                int RGBV3 = Convert.ToInt32(ARegKey3.GetValue("iChartSurrEnd"));
                if (RGBV3 != 0)
                {
                    Color rgbValue3 = Color.FromArgb(RGBV3);
                    myChartControlArray[UniqueChartNo].Background.FillEffect.EndColor = rgbValue3;
                }
                else
                {
                    myChartControlArray[UniqueChartNo].Background.FillEffect.EndColor = Color.White;
                }
            }
            else
            {
                myChartControlArray[UniqueChartNo].Background.FillEffect.EndColor = Color.White;
            }
            //Added fo getting Auto Generated - Chart background color--- Ends Here===========================================================

            //Code Added for setting theintervals as  1 day along with time 
            if (DataObject.BOneDayInterval && TotalDays <= 32)
            {
                // This check comes first, so with the one-day option a range of up to 32 days
                // always gets daily labels, whatever TotalDays rule would follow.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(1, 0, 0, 0)).ToString());
            }
            else if (DataObject.StrInterval == "1 week" && TotalDays <= 180)
            {
                // Weekly data up to 180 days gets weekly labels. Longer weekly ranges fall through
                // to the day-count steps.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(7, 0, 0, 0)).ToString());
            }
            else if (DataObject.StrInterval == "1 month")
            {
                // Monthly data uses a months step, because a fixed day span would drift against
                // months of different lengths. The labels show month and year.
                myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.MonthsStep;
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MonthsStep = 1;
            }
            else if (DataObject.StrInterval == "1 year")
            {
                myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
                // Yearly data shows only the year, with a 365-day step.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(365, 0, 0, 0)).ToString());
            }
            else if (TotalDays > 300)
            {
                // More than 300 days gives 31-day steps, about 12 labels for a full year.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(31, 0, 0, 0)).ToString());
            }
            else if (TotalDays <= 300 && TotalDays >= 150)
            {
                // 150 to 300 days gives 30-day steps. For example 200 days gives about 7 labels.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(30, 0, 0, 0)).ToString());
            }
            else if (TotalDays >= 100 && TotalDays < 150)
            {
                // 100 to 149 days gives 15-day steps.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(15, 0, 0, 0)).ToString());
            }
            else if (TotalDays < 100 && TotalDays >= 50)
            {
                // 50 to 99 days gives 10-day steps. For example 90 days gives 9 labels.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(10, 0, 0, 0)).ToString());
            }
            else if (TotalDays < 50 && TotalDays > 31)
            {
                // 32 to 49 days gives 5-day steps.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(5, 0, 0, 0)).ToString());
            }
            else if (TotalDays <= 31 && TotalDays > 15)
            {
                // 16 to 31 days gives 3-day steps, so a 31-day month gives about 10 labels.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(3, 0, 0, 0)).ToString());
            }
            else if (TotalDays <= 15 && TotalDays >= 9)
            {
                // 9 to 15 days gives 2-day steps.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(2, 0, 0, 0)).ToString());
            }
            else if (TotalDays < 9 && TotalDays > 2)
            {
                // 3 to 8 days gives daily labels.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(1, 0, 0, 0)).ToString());
            }
            else if (TotalDays <= 2)
            {
                // For a span of two days or less, labels use the culture's short time pattern with
                // a 2-hour step.
                myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strTemp;
                // A 2-hour step gives 12 ticks per day, or 24 across two days.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(2, 0, 0)).ToString());
            }
            // Labels are not staggered. Rotating them 45 degrees with right alignment keeps long
            // date texts readable side by side.
            myChart.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
            myChart.Axis(StandardAxis.PrimaryX).Text.Orientation = 45f;
            myChart.Axis(StandardAxis.PrimaryX).Text.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Right;
            myChart.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);
            // Axis texts use XML formatting, like the labels.
            myChart.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.XMLFormatted;
            myChart.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);
            myChart.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.XMLFormatted;
            #region ValuesX y axis Label

            // The axis captions are free chart labels placed by margins, not axis titles.
            ChartLabel xLabel = new ChartLabel();
            xLabel.Text = "Date Time";
            xLabel.HorizontalMargin = 50;
            // Margins of 50 and 97 put the caption in the middle of the width near the bottom.
            xLabel.VerticalMargin = 97;
            xLabel.TextProps.HorzAlign = HorzAlign.Left;
            xLabel.TextProps.VertAlign = VertAlign.Top;
            xLabel.TextProps.Backplane.Visible = false;
            xLabel.TextProps.Font = new Font("Arial", 10);
            xLabel.TextProps.TextType = TextType.XMLFormatted;
            ((ArrayList)myChartControlArray[UniqueChartNo].Labels).Add(xLabel);

            // The y caption is rotated 90 degrees and centred vertically on the left side.
            ChartLabel YLabel = new ChartLabel();
            YLabel.Text = "No of Licenses";
            YLabel.HorizontalMargin = 10;
            YLabel.VerticalMargin = 50;
            YLabel.TextProps.Orientation = 90;
            YLabel.TextProps.HorzAlign = HorzAlign.Left;
            YLabel.TextProps.VertAlign = VertAlign.Center;
            YLabel.TextProps.Backplane.Visible = false;
            YLabel.TextProps.Font = new Font("Arial", 10);
            YLabel.TextProps.TextType = TextType.XMLFormatted;
            ((ArrayList)myChartControlArray[UniqueChartNo].Labels).Add(YLabel);

            //Label Added to display Chart Created Date and Time
            ChartLabel objCreatedDateTime = new ChartLabel();
            // The time is taken when the chart is built and shown in the default DateTime format
            // of the current culture.
            objCreatedDateTime.Text = "Created On: " + System.DateTime.Now;
            objCreatedDateTime.HorizontalMargin = 10;
            // A vertical margin of 100 with bottom alignment places the label on the bottom edge.
            objCreatedDateTime.VerticalMargin = 100;
            objCreatedDateTime.TextProps.HorzAlign = HorzAlign.Center;
            objCreatedDateTime.TextProps.VertAlign = VertAlign.Bottom;
            objCreatedDateTime.TextProps.FillEffect.Color = Color.Black;
            objCreatedDateTime.TextProps.Backplane.Visible = false;
            objCreatedDateTime.TextProps.Font = new Font("Arial", 10);
            objCreatedDateTime.TextProps.TextType = TextType.XMLFormatted;
            // The label is always created and kept in ArlCreatedDateTime. This flag only decides
            // whether it is drawn.
            if (DataObject.BShowDateTime)
            {
                ((ArrayList)myChartControlArray[UniqueChartNo].Labels).Add(objCreatedDateTime);
                // The per-tab flag records whether the created-date label is shown, for later code
                // that moves labels. The label itself is always appended to ArlCreatedDateTime so
                // the list indexes stay aligned with the tabs.
                DataObject.strCreatedDateTimeInMove[UniqueChartNo] = "true";
            }
            else
            {
                // Null marks that this tab's created-date label is not shown.
                DataObject.strCreatedDateTimeInMove[UniqueChartNo] = null;
            }
            DataObject.ArlCreatedDateTime.Add(objCreatedDateTime);

            // IChaartTypeSelected is appended once per run, next to the created-date label.
            DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);
            #endregion

            // The arrays have one slot per selected item. Slots stay null for items that are
            // skipped because they have no filter or no data.
            LineSeries[] lineseriesArray = new LineSeries[arlNameList.Count];
            LineSeries[] lineseriesArray1 = new LineSeries[arlNameList.Count];
            LineSeries[] lineseriesArray2 = new LineSeries[arlNameList.Count];
            AreaSeries[] AreaseriesArray = new AreaSeries[arlNameList.Count];
            AreaSeries[] AreaseriesArray1 = new AreaSeries[arlNameList.Count];
            AreaSeries[] AreaseriesArray2 = new AreaSeries[arlNameList.Count];

            // After each query both variables refer to the same DataSet, so changes made through
            // one are seen through the other.
            DataSet dsGetData = null;
            DataSet dsGetData1 = null;
            // Export data for this tab accumulates the rows of every item that has data, through
            // Merge.
            Global.dtExportData[UniqueChartNo] = new DataTable();
            // The export table name follows the chart name, for example 'MultiServersInOne'.
            Global.dtExportData[UniqueChartNo].TableName = "Multi" + DataObject.MultipleInOne + "InOne";
            
            #region Combine
            // Without fill effect, each item gets line series. With fill effect, the else branch
            // builds the same structure with area series.
            if (!DataObject.BFillEffectChecked)
            {
                // i indexes the name list, the title list and all six series arrays at once.
                for (int i = 0; i < arlNameList.Count; i++)
                {
                    // All request fields are reset to the base selection on every pass, and then
                    // only the overlaid dimension is overwritten with the current item. This keeps
                    // one item's value out of the next request.
                    dsGetData = new DataSet();
                    // Clearing dsGetData1 keeps a skipped item from carrying over the previous
                    // item's result.
                    dsGetData1 = null;
                    objDataContractFlex = new DataContractFlex();
                    objDataContractFlex.StartTimeFrame = strArrTimeFrame[0].ToString();
                    objDataContractFlex.EndTimeFrame = strArrTimeFrame[1].ToString();
                    objDataContractFlex.AppName = strRetAppName;
                    objDataContractFlex.ServerName = strRetServerName;
                    objDataContractFlex.UserName = strRetUserName;
                    objDataContractFlex.HostName = strRetHostName;
                    objDataContractFlex.AppGroup = strRetFeatureGroup;
                    objDataContractFlex.ServerGroup = strRetServerGroup;
                    objDataContractFlex.UserGroup = strRetUserGroup;
                    objDataContractFlex.HostGroup = strRetHostGroup;
                    objDataContractFlex.GroupName = GroupName;
                    objDataContractFlex.SelectedTabName = DataObject.SelectedTabName;
                    objDataContractFlex.MinDate = MinDate;
                    objDataContractFlex.MaxDate = MaxDate;
                    // The interval is sent after 'minutes' was removed, so the service receives
                    // '10' rather than '10 minutes'.
                    objDataContractFlex.Interval = DataObject.StrInterval;
                    objDataContractFlex.SelectedTabName = DataObject.SelectedTabName;
                    objDataContractFlex.ConcurrentUsage = DataObject.BConcurrentUsage;
                    // Only the overlaid field is replaced. For Servers with base AppName 'F1',
                    // item 'S2' gives a request with AppName 'F1' and ServerName 'S2'.
                    if (strDistributonTitle == "Features")
                    {
                        objDataContractFlex.AppName = arlNameList[i].ToString();
                    }
                    else if (strDistributonTitle == "Feature Groups")
                    {
                        // Feature groups replace AppGroup and leave AppName at the base selection.
                        objDataContractFlex.AppGroup = arlNameList[i].ToString();

                    }
                    else if (strDistributonTitle == "Servers")
                    {
                        objDataContractFlex.ServerName = arlNameList[i].ToString();
                    }
                    else if (strDistributonTitle == "Server Groups")
                    {
                        objDataContractFlex.ServerGroup = arlNameList[i].ToString();
                    }
                    else if (strDistributonTitle == "Users")
                    {
                        objDataContractFlex.UserName = arlNameList[i].ToString();
                    }
                    else if (strDistributonTitle == "User Groups")
                    {
                        objDataContractFlex.UserGroup = arlNameList[i].ToString();
                    }
                    else if (strDistributonTitle == "Hosts")
                    {
                        objDataContractFlex.HostName = arlNameList[i].ToString();
                    }
                    else if (strDistributonTitle == "Host Groups")
                    {
                        objDataContractFlex.HostGroup = arlNameList[i].ToString();
                    }
                    // The service is called only when at least one filter is set. Otherwise the
                    // item is silently skipped.
                    if (objDataContractFlex.AppName != string.Empty || objDataContractFlex.ServerName != string.Empty ||
                      objDataContractFlex.UserName != string.Empty || objDataContractFlex.HostName != string.Empty ||
                      objDataContractFlex.AppGroup != string.Empty || objDataContractFlex.ServerGroup != string.Empty ||
                      objDataContractFlex.UserGroup != string.Empty || objDataContractFlex.HostGroup != string.Empty)
                    {

                        // One service call per item. Exceptions from it are not caught in this
                        // method and reach the caller.
                        dsGetData = objGetData.GetDataForContinuousChart(objDataContractFlex);
                        // dsGetData1 is just a second reference to the same result.
                        dsGetData1 = dsGetData;

                        #region CTID:35065 Illegal character during Stack Chart generation for the performance Report
                        // The request assumes that Tables[1] holds issued-licence (MaxLic) rows. A
                        // single blank MaxLic becomes 0 so later Convert.ToInt64 calls do not
                        // fail.
                        if (dsGetData1 != null && dsGetData1.Tables.Count > 0 && dsGetData.Tables[1].Rows.Count == 1)
                        {
                            // MaxLic is read through ToString, so a DBNull value also counts as
                            // empty.
                            if (string.IsNullOrEmpty(dsGetData1.Tables[1].Rows[0]["MaxLic"].ToString()))
                            {
                                // The value is written into the shared DataSet, so later reads of
                                // Tables[1] see 0.
                                dsGetData1.Tables[1].Rows[0]["MaxLic"] = 0;
                            }
                        }
                        else if (dsGetData1 != null && dsGetData1.Tables.Count > 0 && dsGetData1.Tables[1].Rows.Count > 1)
                        {
                            for (int a = 0; a < dsGetData1.Tables[1].Rows.Count; a++)
                            {
                                // Rows in Tables[1] whose time is "0" carry no timestamp, so they
                                // are deleted before MaxLic points are plotted against dates.
                                if (dsGetData1.Tables[1].Rows[a]["dtDateTime"].ToString().Equals("0"))
                                {
                                    dsGetData1.Tables[1].Rows[a].Delete();
                                    dsGetData1.AcceptChanges();
                                }
                            }
                        }
                        #endregion
                        // An item with no usage rows is added to the no-data list, such as "'A',
                        // 'B'", and is not plotted.
                        if (dsGetData1 != null && dsGetData1.Tables.Count > 0 && dsGetData.Tables[0].Rows.Count <= 0)
                        {
                            // Once set, the flag stays true for the rest of the run, even if later
                            // items have data.
                            bNoDataAvailable = true;
                            if (strNoDataName.ToString() == string.Empty)
                            {
                                // Titles come from arlTitleList, so features and servers are
                                // listed by their descriptions.
                                strNoDataName = "'" + arlTitleList[i].ToString() + "'";
                            }
                            else
                            {
                                strNoDataName = strNoDataName + ",  '" + arlTitleList[i].ToString() + "'";
                            }
                            // continue leaves this item's series slots null and adds no legend
                            // entries and no drill-down info.
                            continue;
                        }
                        if (dsGetData != null && dsGetData.Tables.Count > 0)
                        {
                            // The usage rows of every plotted item are added to the same export
                            // table, so the export holds all items' rows together.
                            Global.dtExportData[UniqueChartNo].Merge(dsGetData.Tables[0]);
                        }
                        // In consolidated mode only the latest item's request is kept for
                        // drill-down. In new-tab mode the entries accumulate.
                        if (!DataObject.BNewChartinNewtabChecked) // Added condition for consolidated report
                        {
                            // In consolidated mode the list is emptied and UniqueChartNo is 0, so
                            // only the latest plotted item's request remains.
                            DataObject.DrillDownInfoList.Clear();
                        }
                        // The request object itself is stored, so later changes to its group
                        // fields below are seen in the drill-down entry.
                        DataObject.DrillDownInfoList.Insert(UniqueChartNo, objDataContractFlex);
                        // bAvailable gates the legend, the colours and the success flags after the
                        // loops.
                        bAvailable = true;

                        // MaxLic picks the y-step rule, and DetailMaxLic feeds the flat issued
                        // line on the Group tab. CompareMaximum, when nonzero, replaces the
                        // per-row issued values. All three restart at 0 for each item.
                        long MaxLic = 0;
                        long DetailMaxLic = 0;
                        long CompareMaximum = 0;

                        //Finding out the Maximum Value
                        try
                        {
                            // A fresh service client is created for the maximum lookups that
                            // follow.
                            objGetData = new MyServiceClient();
                            // When issued licences are hidden, the maximum is the highest used
                            // value. Otherwise it comes from the issued data for the tab.
                            if (DataObject.BHideMaxLicChecked)
                            {
                                // Compute returns DBNull when no UsedLic value exists, and
                                // Convert.ToInt64 of DBNull throws, which lands in the catch
                                // below.
                                Object objMax = dsGetData.Tables[0].Compute("max(UsedLic)", string.Empty);
                                DetailMaxLic = Convert.ToInt64(objMax);
                                MaxLic = Convert.ToInt64(objMax);

                            }
                            else if (DataObject.SelectedTabName == "Group")
                            {
                                // On the Group tab, MaxLic starts as the highest used value and
                                // may be raised to the issued maximum.
                                MaxLic = Convert.ToInt64(dsGetData.Tables[0].Compute("max(UsedLic)", string.Empty));
                                if (dsGetData.Tables[1].Rows.Count > 0)
                                {
                                    if (strDistributonTitle != "Feature Groups")
                                        objDataContractFlex.AppGroup = strRetFeatureGroup;
                                    if (strDistributonTitle != "Server Groups")
                                        objDataContractFlex.ServerGroup = strRetServerGroup;
                                    // The issued maximum comes from Tables[1] when that table has
                                    // rows.
                                    DetailMaxLic =
                                        Convert.ToInt64(dsGetData.Tables[1].Compute("max(MaxLic)", string.Empty));
                                }
                                else
                                {
                                    string strMaxName = string.Empty;
                                    bool bIsAppGroup = false;
                                    // The feature group is used for the lookup only when no
                                    // feature name is set but a group is.
                                    if (strRetAppName.Equals(string.Empty) && !strRetFeatureGroup.Equals(string.Empty))
                                    {
                                        strMaxName = strRetFeatureGroup;
                                        bIsAppGroup = true;
                                    }
                                    else
                                    {
                                        strMaxName = strRetAppName;
                                    }
                                    // If the group query returned no issued rows, the maximum is
                                    // fetched from the detailed table. It is looked up by feature
                                    // group only when no feature name is set.
                                    DetailMaxLic = objGetData.GetMaxLicForDetailedTable(strMaxName, bIsAppGroup);
                                }
                                // MaxLic becomes the larger of used and issued, so a y-axis step
                                // based on it covers both lines.
                                if (MaxLic < DetailMaxLic)
                                {
                                    // For example, used 40 and issued 100 give a MaxLic of 100.
                                    MaxLic = DetailMaxLic;
                                }
                            }
                            else if (DataObject.SelectedTabName == "FeatureServer")
                            {
                                if (strDistributonTitle != "Feature Groups")
                                    objDataContractFlex.AppGroup = strRetFeatureGroup;
                                if (strDistributonTitle != "Server Groups")
                                    objDataContractFlex.ServerGroup = strRetServerGroup;
                                // On FeatureServer the issued maximum comes from the MaxLic column
                                // of the usage table, and both maxima take that value.
                                Object objMax = dsGetData.Tables[0].Compute("max(MaxLic)", string.Empty);
                                DetailMaxLic = Convert.ToInt64(objMax);
                                MaxLic = Convert.ToInt64(objMax);

                            }
                            // For group selections, CompareMaximum holds the group's maximum. A
                            // nonzero value replaces the per-row MaxLic on the issued line.
                            if (DataObject.GroupName.Contains("Feature Groups"))
                            {
                                 // When the overlay is Feature Groups, the current item's group is
                                 // looked up. Otherwise the base group string is used.
                                 CompareMaximum = objGetData.GetAppGroupMaxLic(strDistributonTitle == "Feature Groups" ? arlNameList[i].ToString() : strRetFeatureGroup);
                            }
                            // This check runs after the feature-group one, so when GroupName
                            // contains both, the server-group maximum is the one kept.
                            if (DataObject.GroupName.Contains("Server Groups"))
                            {
                                CompareMaximum = objGetData.GetServGroupMaxLic(strDistributonTitle == "Server Groups" ? arlNameList[i].ToString() : strRetServerGroup);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The item is still plotted after a logged error, using whatever
                            // maxima were set before the failure.
                            CGlobalLogging.Error("Error39", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                        }
                        // With ten or more licences the y-axis gets about ten steps, such as Max
                        // 250 giving a step of 25. Smaller counts use a step of 1.
                        if (MaxLic >= 10)
                        {
                            // The step uses the axis's current Max; MaxLic only chooses this
                            // branch. Math.Round rounds halves to even, so a Max of 125 gives
                            // 12.5, which becomes 12.
                            myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                        }
                        else
                        {
                            // With fewer than ten licences there is one tick per licence.
                            myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1d;
                        }
                        // Three line series are made per item: [2] issued, [0] borrowed and [1]
                        // used. Their order of addition sets their drawing and legend order.
                        lineseriesArray2[i] = (LineSeries)myChart.Series.Add(SeriesType.Line);
                        lineseriesArray2[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                        lineseriesArray2[i].Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.Default;
                        // With InflateMargins off, the lines run to the plot edges.
                        lineseriesArray2[i].InflateMargins = false;

                        lineseriesArray[i] = (LineSeries)myChart.Series.Add(SeriesType.Line);
                        lineseriesArray[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                        lineseriesArray[i].Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.Default;
                        lineseriesArray[i].InflateMargins = false;

                        lineseriesArray1[i] = (LineSeries)myChart.Series.Add(SeriesType.Line);
                        //Below Code Added for Setting Chart Data Label
                        lineseriesArray1[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                        lineseriesArray1[i].Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.Default;
                        lineseriesArray1[i].InflateMargins = false;

                        // Denials and denied users are separate point series so that each can be
                        // hidden with the denials option.
                        PointSeries ptSeries = (PointSeries)myChart.Series.Add(SeriesType.Points);
                        // Each item's point series are named by its title plus a suffix, so they
                        // stay distinct in the series list and the legend.
                        ptSeries.Name = arlTitleList[i].ToString() + "_Denials";
                        ptSeries.Size = 0.8f;
                        ptSeries.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                        // Denials are small diamonds and denied users larger stars, at sizes 0.8
                        // and 1.3.
                        ptSeries.PointStyle = PointStyle.Diamond;

                        PointSeries ptDeniedSeries = (PointSeries)myChart.Series.Add(SeriesType.Points);
                        ptDeniedSeries.Name = arlTitleList[i].ToString() + "_DeniedUsers";
                        ptDeniedSeries.Size = 1.3f;
                        ptDeniedSeries.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                        ptDeniedSeries.PointStyle = PointStyle.Star;
                        // In colour mode, denials are yellow and denied users sky blue, both with
                        // dark blue borders. Monochrome makes both black.
                        if (DataObject.BColorOn)
                        {
                            ptSeries.PointBorder.Color = Color.DarkBlue;
                            ptSeries.PointFillEffect.SetSolidColor(Color.Yellow);
                            ptSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Yellow);

                            ptDeniedSeries.PointBorder.Color = Color.DarkBlue;
                            ptDeniedSeries.PointFillEffect.SetSolidColor(Color.SkyBlue);
                            ptDeniedSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.SkyBlue);
                        }
                        else
                        {
                            ptSeries.PointBorder.Color = Color.Black;
                            ptSeries.PointFillEffect.SetSolidColor(Color.Black);
                            ptSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                            ptDeniedSeries.PointBorder.Color = Color.Black;
                            ptDeniedSeries.PointFillEffect.SetSolidColor(Color.Black);
                            ptDeniedSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        }
                        // Items 0 to 31 get fixed colours so each item stays recognisable across
                        // runs. Items from 32 on get random colours, which differ per run and per
                        // property.
                        if (DataObject.BColorOn)
                        {
                            // The switch uses i, which also counts items that were skipped.
                            // Colours therefore stay tied to list position rather than to the
                            // order of plotted items.
                            switch (i)
                            {
                                case (0):
                                    // The three series of one item share a colour, so they are
                                    // told apart by name and role rather than by colour.
                                    lineseriesArray1[i].LineBorder.Color = Color.Green;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Green);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Green);

                                    lineseriesArray2[i].LineBorder.Color = Color.Green;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Green);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Green);


                                    lineseriesArray[i].LineBorder.Color = Color.Green;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Green);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Green);
                                    break;
                                case (1):
                                    lineseriesArray1[i].LineBorder.Color = Color.Violet;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Violet);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);

                                    lineseriesArray2[i].LineBorder.Color = Color.Violet;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Violet);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);


                                    lineseriesArray[i].LineBorder.Color = Color.Violet;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Violet);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                    break;
                                case (2):
                                    lineseriesArray1[i].LineBorder.Color = Color.Tomato;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Tomato);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);

                                    lineseriesArray2[i].LineBorder.Color = Color.Tomato;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Tomato);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);


                                    lineseriesArray[i].LineBorder.Color = Color.Tomato;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Tomato);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                    break;
                                case (3):
                                    lineseriesArray1[i].LineBorder.Color = Color.Teal;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Teal);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);

                                    lineseriesArray2[i].LineBorder.Color = Color.Teal;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Teal);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);

                                    lineseriesArray[i].LineBorder.Color = Color.Teal;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Teal);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                    break;
                                case (4):
                                    lineseriesArray1[i].LineBorder.Color = Color.SteelBlue;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.SteelBlue);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);

                                    lineseriesArray2[i].LineBorder.Color = Color.SteelBlue;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.SteelBlue);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);

                                    lineseriesArray[i].LineBorder.Color = Color.SteelBlue;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.SteelBlue);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                    break;
                                case (5):
                                    lineseriesArray1[i].LineBorder.Color = Color.SpringGreen;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.SpringGreen);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);

                                    lineseriesArray2[i].LineBorder.Color = Color.SpringGreen;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.SpringGreen);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);

                                    lineseriesArray[i].LineBorder.Color = Color.SpringGreen;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.SpringGreen);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                    break;
                                case (6):
                                    lineseriesArray1[i].LineBorder.Color = Color.SlateGray;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.SlateGray);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);

                                    lineseriesArray2[i].LineBorder.Color = Color.SlateGray;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.SlateGray);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);


                                    lineseriesArray[i].LineBorder.Color = Color.SlateGray;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.SlateGray);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                    break;
                                case (7):
                                    lineseriesArray1[i].LineBorder.Color = Color.Sienna;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Sienna);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);

                                    lineseriesArray2[i].LineBorder.Color = Color.Sienna;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Sienna);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);

                                    lineseriesArray[i].LineBorder.Color = Color.Sienna;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Sienna);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                    break;
                                case (8):
                                    lineseriesArray1[i].LineBorder.Color = Color.SandyBrown;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.SandyBrown);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);

                                    lineseriesArray2[i].LineBorder.Color = Color.SandyBrown;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.SandyBrown);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);


                                    lineseriesArray[i].LineBorder.Color = Color.SandyBrown;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.SandyBrown);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                    break;
                                case (9):
                                    lineseriesArray1[i].LineBorder.Color = Color.Purple;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Purple);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);

                                    lineseriesArray2[i].LineBorder.Color = Color.Purple;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Purple);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);


                                    lineseriesArray[i].LineBorder.Color = Color.Purple;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Purple);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                    break;
                                case (10):
                                    lineseriesArray1[i].LineBorder.Color = Color.Plum;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Plum);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);

                                    lineseriesArray2[i].LineBorder.Color = Color.Plum;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Plum);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);


                                    lineseriesArray[i].LineBorder.Color = Color.Plum;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Plum);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                    break;
                                case (11):
                                    lineseriesArray1[i].LineBorder.Color = Color.Pink;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Pink);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);

                                    lineseriesArray2[i].LineBorder.Color = Color.Pink;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Pink);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);

                                    lineseriesArray[i].LineBorder.Color = Color.Pink;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Pink);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                    break;
                                case (12):
                                    lineseriesArray1[i].LineBorder.Color = Color.PeachPuff;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.PeachPuff);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);

                                    lineseriesArray2[i].LineBorder.Color = Color.PeachPuff;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.PeachPuff);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);

                                    lineseriesArray[i].LineBorder.Color = Color.PeachPuff;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.PeachPuff);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                    break;
                                case (13):
                                    lineseriesArray1[i].LineBorder.Color = Color.Tomato;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Tomato);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);

                                    lineseriesArray2[i].LineBorder.Color = Color.Tomato;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.YellowGreen);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);

                                    lineseriesArray[i].LineBorder.Color = Color.Tomato;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.YellowGreen);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                                    break;
                                case (14):
                                    lineseriesArray1[i].LineBorder.Color = Color.PaleTurquoise;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.PaleTurquoise);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);

                                    lineseriesArray2[i].LineBorder.Color = Color.PaleTurquoise;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.PaleTurquoise);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);

                                    lineseriesArray[i].LineBorder.Color = Color.PaleTurquoise;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.PaleTurquoise);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                    break;
                                case (15):
                                    lineseriesArray1[i].LineBorder.Color = Color.PaleGoldenrod;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);

                                    lineseriesArray2[i].LineBorder.Color = Color.PaleGoldenrod;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);


                                    lineseriesArray[i].LineBorder.Color = Color.PaleGoldenrod;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                    break;
                                case (16):
                                    lineseriesArray1[i].LineBorder.Color = Color.OrangeRed;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.OrangeRed);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);

                                    lineseriesArray2[i].LineBorder.Color = Color.OrangeRed;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.OrangeRed);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);

                                    lineseriesArray[i].LineBorder.Color = Color.OrangeRed;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.OrangeRed);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                    break;
                                case (17):
                                    lineseriesArray1[i].LineBorder.Color = Color.Orange;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Orange);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);

                                    lineseriesArray2[i].LineBorder.Color = Color.Orange;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Orange);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);

                                    lineseriesArray[i].LineBorder.Color = Color.Orange;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Orange);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                    break;
                                case (18):
                                    lineseriesArray1[i].LineBorder.Color = Color.OliveDrab;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.OliveDrab);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);

                                    lineseriesArray2[i].LineBorder.Color = Color.OliveDrab;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.OliveDrab);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);


                                    lineseriesArray[i].LineBorder.Color = Color.OliveDrab;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.OliveDrab);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                    break;
                                case (19):
                                    lineseriesArray1[i].LineBorder.Color = Color.OldLace;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.OldLace);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);

                                    lineseriesArray2[i].LineBorder.Color = Color.OldLace;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.YellowGreen);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);


                                    lineseriesArray[i].LineBorder.Color = Color.OldLace;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.YellowGreen);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                    break;
                                case (20):
                                    lineseriesArray1[i].LineBorder.Color = Color.Moccasin;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Moccasin);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);

                                    lineseriesArray2[i].LineBorder.Color = Color.Moccasin;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Moccasin);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);


                                    lineseriesArray[i].LineBorder.Color = Color.Moccasin;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Moccasin);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                    break;
                                case (21):
                                    lineseriesArray1[i].LineBorder.Color = Color.MintCream;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.MintCream);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);

                                    lineseriesArray2[i].LineBorder.Color = Color.MintCream;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.MintCream);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);


                                    lineseriesArray[i].LineBorder.Color = Color.MintCream;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.MintCream);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                    break;
                                case (22):
                                    lineseriesArray1[i].LineBorder.Color = Color.MidnightBlue;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.MidnightBlue);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);

                                    lineseriesArray2[i].LineBorder.Color = Color.MidnightBlue;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.MidnightBlue);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);

                                    lineseriesArray[i].LineBorder.Color = Color.MidnightBlue;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.MidnightBlue);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                    break;
                                case (23):
                                    lineseriesArray1[i].LineBorder.Color = Color.MediumTurquoise;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.MediumTurquoise);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);

                                    lineseriesArray2[i].LineBorder.Color = Color.MediumTurquoise;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.MediumTurquoise);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);


                                    lineseriesArray[i].LineBorder.Color = Color.MediumTurquoise;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.MediumTurquoise);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                    break;
                                case (24):
                                    lineseriesArray1[i].LineBorder.Color = Color.Magenta;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Magenta);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);

                                    lineseriesArray2[i].LineBorder.Color = Color.Magenta;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Magenta);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);

                                    lineseriesArray[i].LineBorder.Color = Color.Magenta;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Magenta);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                    break;
                                case (25):
                                    lineseriesArray1[i].LineBorder.Color = Color.Lime;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Lime);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);

                                    lineseriesArray2[i].LineBorder.Color = Color.Lime;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Lime);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);


                                    lineseriesArray[i].LineBorder.Color = Color.Lime;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Lime);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                    break;
                                case (26):
                                    lineseriesArray1[i].LineBorder.Color = Color.Goldenrod;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Goldenrod);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);

                                    lineseriesArray2[i].LineBorder.Color = Color.Goldenrod;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Goldenrod);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);

                                    lineseriesArray[i].LineBorder.Color = Color.Goldenrod;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Goldenrod);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                    break;
                                case (27):
                                    lineseriesArray1[i].LineBorder.Color = Color.Gainsboro;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Gainsboro);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);

                                    lineseriesArray2[i].LineBorder.Color = Color.Gainsboro;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Gainsboro);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);


                                    lineseriesArray[i].LineBorder.Color = Color.Gainsboro;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Gainsboro);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                    break;
                                case (28):
                                    lineseriesArray1[i].LineBorder.Color = Color.DarkViolet;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.DarkViolet);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);

                                    lineseriesArray2[i].LineBorder.Color = Color.DarkViolet;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.DarkViolet);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);

                                    lineseriesArray[i].LineBorder.Color = Color.DarkViolet;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.DarkViolet);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                    break;
                                case (29):
                                    lineseriesArray1[i].LineBorder.Color = Color.DarkOrchid;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.DarkOrchid);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);

                                    lineseriesArray2[i].LineBorder.Color = Color.DarkOrchid;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.DarkOrchid);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);


                                    lineseriesArray[i].LineBorder.Color = Color.DarkOrchid;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.DarkOrchid);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                    break;
                                case (30):
                                    lineseriesArray1[i].LineBorder.Color = Color.Chocolate;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Chocolate);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);

                                    lineseriesArray2[i].LineBorder.Color = Color.Chocolate;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Chocolate);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);


                                    lineseriesArray[i].LineBorder.Color = Color.Chocolate;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Chocolate);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                    break;
                                case (31):
                                    lineseriesArray1[i].LineBorder.Color = Color.Red;
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Red);
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);

                                    lineseriesArray2[i].LineBorder.Color = Color.Red;
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Red);
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);

                                    lineseriesArray[i].LineBorder.Color = Color.Red;
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Red);
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                    break;
                                default:
                                    // Each rand.Next(255) call draws a separate channel value from
                                    // 0 to 254. The border, line fill and legend fill of a series
                                    // are drawn independently.
                                    lineseriesArray1[i].LineBorder.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                    lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                    lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));

                                    lineseriesArray2[i].LineBorder.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                    lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                    lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));


                                    lineseriesArray[i].LineBorder.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                    lineseriesArray[i].LineFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                    lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                    break;
                            }
                        }
                        // Monochrome mode overrides every colour with black.
                        if (!DataObject.BColorOn)
                        {
                            lineseriesArray1[i].LineBorder.Color = Color.Black;
                            lineseriesArray1[i].LineFillEffect.SetSolidColor(Color.Black);
                            lineseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                            lineseriesArray2[i].LineBorder.Color = Color.Black;
                            lineseriesArray2[i].LineFillEffect.SetSolidColor(Color.Black);
                            lineseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);


                            lineseriesArray[i].LineBorder.Color = Color.Black;
                            lineseriesArray[i].LineFillEffect.SetSolidColor(Color.Black);
                            lineseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        }
                        StandardLabelFrame a1 = lineseriesArray1[i].DataLabels.Text.Backplane.StandardFrame;
                        // The first item's used line sets the base multi-line mode. The chart type
                        // (0 stacked, 2 clustered, 3 stacked 100%) applies to the items after it,
                        // and type 3 switches the y-axis to percentages.
                        if (i == 0)
                        {
                            // In every chart type, only the used series of item 0 gets a
                            // MultiLineMode here.
                            lineseriesArray1[i].MultiLineMode = MultiLineMode.Stacked;
                            switch (DataObject.IChaartTypeSelected)
                            {
                                // Type 2 styles the data labels but keeps their mode at None, so
                                // the styling matters only if labels are turned on later.
                                case (2):
                                    lineseriesArray1[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray1[i].DataLabels.ArrowLength = 0;
                                    lineseriesArray1[i].DataLabels.ArrowLine.Width = 0;
                                    lineseriesArray1[i].DataLabels.Text.Backplane.Style =
                                        Xceed.Chart.GraphicsCore.BackplaneStyle.Solid;
                                    // The label backplane takes the series border colour, so this
                                    // must run after the colour switch above.
                                    lineseriesArray1[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(
                                        lineseriesArray1[i].LineBorder.Color);
                                    lineseriesArray1[i].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    // Data labels use 8-point Arial, smaller than the 10-point
                                    // axis texts.
                                    lineseriesArray1[i].DataLabels.Text.Font = new Font("Arial", 8);

                                    lineseriesArray2[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray2[i].DataLabels.ArrowLength = 0;
                                    lineseriesArray2[i].DataLabels.ArrowLine.Width = 0;
                                    lineseriesArray2[i].DataLabels.Text.Backplane.Style =
                                        Xceed.Chart.GraphicsCore.BackplaneStyle.Solid;
                                    lineseriesArray2[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(
                                        lineseriesArray2[i].LineBorder.Color);
                                    lineseriesArray2[i].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineseriesArray2[i].DataLabels.Text.Font = new Font("Arial", 8);

                                    lineseriesArray[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray[i].DataLabels.ArrowLength = 0;
                                    lineseriesArray[i].DataLabels.ArrowLine.Width = 0;
                                    lineseriesArray[i].DataLabels.Text.Backplane.Style =
                                        Xceed.Chart.GraphicsCore.BackplaneStyle.Solid;
                                    lineseriesArray[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(
                                        lineseriesArray[i].LineBorder.Color);
                                    lineseriesArray[i].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineseriesArray[i].DataLabels.Text.Font = new Font("Arial", 8);
                                    break;
                                case (3):
                                    lineseriesArray1[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray1[i].DataLabels.ArrowLength = 0;
                                    lineseriesArray1[i].DataLabels.ArrowLine.Width = 0;
                                    lineseriesArray1[i].DataLabels.Text.Backplane.Style =
                                        Xceed.Chart.GraphicsCore.BackplaneStyle.Solid;
                                    lineseriesArray1[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(
                                        lineseriesArray1[i].LineBorder.Color);
                                    lineseriesArray1[i].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineseriesArray1[i].DataLabels.Text.Font = new Font("Arial", 8);


                                    lineseriesArray2[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray2[i].DataLabels.ArrowLength = 0;
                                    lineseriesArray2[i].DataLabels.ArrowLine.Width = 0;
                                    lineseriesArray2[i].DataLabels.Text.Backplane.Style =
                                        Xceed.Chart.GraphicsCore.BackplaneStyle.Solid;
                                    lineseriesArray2[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(
                                        lineseriesArray2[i].LineBorder.Color);
                                    lineseriesArray2[i].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineseriesArray2[i].DataLabels.Text.Font = new Font("Arial", 8);


                                    lineseriesArray[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray[i].DataLabels.ArrowLength = 0;
                                    lineseriesArray[i].DataLabels.ArrowLine.Width = 0;
                                    lineseriesArray[i].DataLabels.Text.Backplane.Style =
                                        Xceed.Chart.GraphicsCore.BackplaneStyle.Solid;
                                    lineseriesArray[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(
                                        lineseriesArray[i].LineBorder.Color);
                                    lineseriesArray[i].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineseriesArray[i].DataLabels.Text.Font = new Font("Arial", 8);
                                    break;
                                // Any other type just keeps all data labels off.
                                default:
                                    lineseriesArray1[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray2[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    break;
                            }
                        }
                        else
                        {
                            switch (DataObject.IChaartTypeSelected)
                            {
                                // Type 0 stacks all three series of the later items and forces
                                // plain numbers on the y axis.
                                case (0):
                                    lineseriesArray1[i].MultiLineMode = MultiLineMode.Stacked;
                                    lineseriesArray2[i].MultiLineMode = MultiLineMode.Stacked;
                                    lineseriesArray[i].MultiLineMode = MultiLineMode.Stacked;
                                    myChart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Number;
                                    break;
                                // Clustered mode places items side by side instead of stacking
                                // them.
                                case (2):
                                    lineseriesArray1[i].MultiLineMode = MultiLineMode.Clustered;
                                    lineseriesArray1[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray1[i].DataLabels.ArrowLength = 0;
                                    lineseriesArray1[i].DataLabels.ArrowLine.Width = 0;
                                    lineseriesArray1[i].DataLabels.Text.Backplane.Style =
                                        Xceed.Chart.GraphicsCore.BackplaneStyle.Solid;
                                    lineseriesArray1[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(
                                        lineseriesArray1[i].LineBorder.Color);
                                    lineseriesArray1[i].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineseriesArray1[i].DataLabels.Text.Font = new Font("Arial", 8);

                                    lineseriesArray2[i].MultiLineMode = MultiLineMode.Clustered;
                                    lineseriesArray2[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray2[i].DataLabels.ArrowLength = 0;
                                    lineseriesArray2[i].DataLabels.ArrowLine.Width = 0;
                                    lineseriesArray2[i].DataLabels.Text.Backplane.Style =
                                        Xceed.Chart.GraphicsCore.BackplaneStyle.Solid;
                                    lineseriesArray2[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(
                                        lineseriesArray2[i].LineBorder.Color);
                                    lineseriesArray2[i].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineseriesArray2[i].DataLabels.Text.Font = new Font("Arial", 8);

                                    lineseriesArray[i].MultiLineMode = MultiLineMode.Clustered;
                                    lineseriesArray[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray[i].DataLabels.ArrowLength = 0;
                                    lineseriesArray[i].DataLabels.ArrowLine.Width = 0;
                                    lineseriesArray[i].DataLabels.Text.Backplane.Style =
                                        Xceed.Chart.GraphicsCore.BackplaneStyle.Solid;
                                    lineseriesArray[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(
                                        lineseriesArray[i].LineBorder.Color);
                                    lineseriesArray[i].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineseriesArray[i].DataLabels.Text.Font = new Font("Arial", 8);
                                    // Only the used line's pattern is set to solid.
                                    lineseriesArray1[i].LineBorder.Pattern = LinePattern.Solid;
                                    myChart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Number;
                                    break;
                                case (3):
                                    // Stacked100Square scales the stacks to 100 percent at each x
                                    // value, which matches the percentage y format set below.
                                    lineseriesArray1[i].MultiLineMode = MultiLineMode.Stacked100Square;
                                    lineseriesArray1[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray1[i].DataLabels.ArrowLength = 0;
                                    lineseriesArray1[i].DataLabels.ArrowLine.Width = 0;
                                    lineseriesArray1[i].DataLabels.Text.Backplane.Style =
                                        Xceed.Chart.GraphicsCore.BackplaneStyle.Solid;
                                    lineseriesArray1[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(
                                        lineseriesArray1[i].LineBorder.Color);
                                    lineseriesArray1[i].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineseriesArray1[i].DataLabels.Text.Font = new Font("Arial", 8);

                                    lineseriesArray2[i].MultiLineMode = MultiLineMode.Stacked100Square;
                                    lineseriesArray2[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray2[i].DataLabels.ArrowLength = 0;
                                    lineseriesArray2[i].DataLabels.ArrowLine.Width = 0;
                                    lineseriesArray2[i].DataLabels.Text.Backplane.Style =
                                        Xceed.Chart.GraphicsCore.BackplaneStyle.Solid;
                                    lineseriesArray2[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(
                                        lineseriesArray2[i].LineBorder.Color);
                                    lineseriesArray2[i].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineseriesArray2[i].DataLabels.Text.Font = new Font("Arial", 8);


                                    lineseriesArray[i].MultiLineMode = MultiLineMode.Stacked100Square;
                                    lineseriesArray[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineseriesArray[i].DataLabels.ArrowLength = 0;
                                    lineseriesArray[i].DataLabels.ArrowLine.Width = 0;
                                    lineseriesArray[i].DataLabels.Text.Backplane.Style =
                                        Xceed.Chart.GraphicsCore.BackplaneStyle.Solid;
                                    lineseriesArray[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(
                                        lineseriesArray[i].LineBorder.Color);
                                    lineseriesArray[i].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineseriesArray[i].DataLabels.Text.Font = new Font("Arial", 8);
                                    lineseriesArray1[i].LineBorder.Pattern = LinePattern.Solid;
                                    // Every item after the first sets the same format, so the y
                                    // axis stays in percent for the whole chart.
                                    myChart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Percentage;
                                    break;
                                default:
                                    // Unknown types stack like type 0 but leave the y format
                                    // unchanged.
                                    lineseriesArray1[i].MultiLineMode = MultiLineMode.Stacked;
                                    lineseriesArray1[i].DataLabels.Mode = DataLabelsMode.None;

                                    lineseriesArray2[i].MultiLineMode = MultiLineMode.Stacked;
                                    lineseriesArray2[i].DataLabels.Mode = DataLabelsMode.None;

                                    lineseriesArray[i].MultiLineMode = MultiLineMode.Stacked;
                                    lineseriesArray[i].DataLabels.Mode = DataLabelsMode.None;
                                    break;
                            }
                        }
                        ((Series)myChart.Series[0]).GetDataSeries(DataSeriesMask.X | DataSeriesMask.Y,
                                                                  DataSeriesMask.DateTime | DataSeriesMask.Float32 | DataSeriesMask.Float64, false);

                        // The row count decides whether the used line is resampled.
                        long Rows_num;
                        // Fresh resamplers are made for each item, so one item's points never mix
                        // with another's.
                        DataResampler rmSeries1 = new DataResampler();
                        DataResampler rmSeries = new DataResampler();
                        DataResampler rmSeries2 = new DataResampler();
                        Rows_num = 0;
                        if (dsGetData != null && dsGetData.Tables.Count > 0)
                        {
                            // Rows_num stays 0 when the query returned no tables.
                            Rows_num = dsGetData.Tables[0].Rows.Count;
                        }

                        // More than 32,000 rows are fed through the resampler, which is capped at
                        // 6,400 points. Smaller sets are plotted directly.
                        if (Rows_num > 32000)
                        {
                            bResampleUsed = true;
                        }
                        else
                        {
                            bResampleUsed = false;
                            // Integer division rounds down to a multiple of 25,600. For example
                            // 30,000 becomes 25,600 and 20,000 becomes 0. This value is not read
                            // again on this path.
                            Rows_num = Rows_num / 6400 / 4 * 6400 * 4;
                        }

                        if (bResampleUsed)
                        {
                            // Reset clears any previous state before the limits are set.
                            rmSeries.Reset();
                            rmSeries1.Reset();
                            rmSeries2.Reset();
                            rmSeries.MaxAllowedDataPoints = 6400;
                            // ValuesCount is the full row count, because the rounding in the else
                            // branch runs only when resampling is off.
                            rmSeries.ValuesCount = Convert.ToInt32(Rows_num);

                            rmSeries1.MaxAllowedDataPoints = 6400;
                            rmSeries1.ValuesCount = Convert.ToInt32(Rows_num);

                            rmSeries2.MaxAllowedDataPoints = 6400;
                            rmSeries2.ValuesCount = Convert.ToInt32(Rows_num);
                        }
                        // When the query returned tables, items that reach this point have at
                        // least one usage row, so StartDate is then taken from the first row.
                        DateTime StartDate = new DateTime();
                        if (dsGetData != null && dsGetData.Tables.Count > 0 && dsGetData.Tables[0].Rows.Count > 0)
                        {
                            // For period intervals the start date is cut to midnight by a round
                            // trip through the short date string, so comparisons are by day.
                            // Rows[0][0] is read as the date column.
                            if (DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK") ||
                                DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                // The value is converted through its string form, which relies on
                                // the current culture parsing its own output.
                                StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[0][0].ToString());
                                // The short-date round trip drops the time: 14:35 on a day becomes
                                // 00:00 of that day.
                                StartDate = Convert.ToDateTime(StartDate.ToShortDateString());
                            }
                            else
                            {
                                StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[0][0].ToString());
                            }
                        }
                        #region CTID:35065 Illegal character during Stack Chart generation for the performance Report
                        bool blnval = false;
                        if (dsGetData != null && dsGetData.Tables.Count > 0)
                        {
                            // Dt1 keeps a reference to the issued table while the tables
                            // collection is rearranged.
                            DataTable Dt1 = dsGetData.Tables[1];
                            // RemoveDuplicate replaces Tables[0]. After the two remove-and-add
                            // steps, the deduplicated usage table is again at index 0 and the
                            // issued table at index 1.
                            DataTable dt2 = clsErrorLog.RemoveDuplicate(dsGetData.Tables[0]);
                            dsGetData.Tables.RemoveAt(0);
                            dsGetData.Tables.Add(dt2);
                            dsGetData.Tables.RemoveAt(0);
                            dsGetData.Tables.Add(Dt1);
                        }
                        #endregion

                        // When data starts at or before the requested start, the axis minimum
                        // moves back to the first data point so nothing is clipped.
                        if (dtpFrom >= StartDate)
                        {
                            // For example, a first row at 00:00 with dtpFrom at 08:00 on the same
                            // day moves the axis start back to 00:00.
                            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = StartDate.ToOADate();
                        }
                        // StartDate is the next expected time slot. A row at that slot is plotted.
                        // An earlier row resets the slot to itself. A later row means a gap.
                        for (int j = 0; j < dsGetData.Tables[0].Rows.Count; j++)
                        {
                            if (DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK") ||
                                DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                // For period intervals only the yyyyMMdd date part is compared, so
                                // any time of day on the expected date matches.
                                string Str1 = StartDate.ToString("yyyyMMdd").Trim();
                                string Str2 = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString()).ToString("yyyyMMdd");
                                if (Str1 == Str2)
                                {
                                    blnval = true;
                                }
                                else
                                {
                                    blnval = false;
                                    // A row earlier than the expected day pulls StartDate back to
                                    // that day and is plotted, which resynchronises the slot
                                    // sequence.
                                    if (StartDate > Convert.ToDateTime(Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString()))
                                    {
                                        StartDate = Convert.ToDateTime(Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString());
                                        blnval = true;
                                    }
                                }
                            }
                            else if (StartDate == Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString()))
                            {
                                // Minute intervals need an exact match of both date and time.
                                blnval = true;
                            }
                            else
                            {
                                // With a 10-minute interval and 10:00 expected, a row at 10:05 is
                                // later, so a zero goes to 10:00 and the slot moves to 10:10. The
                                // same row is then earlier than 10:10, so it resets the slot to
                                // 10:05 and is plotted.
                                blnval = false;
                                if (StartDate > Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString()))
                                {
                                    StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    blnval = true;
                                }
                            }

                            if (blnval)
                            {
                                // A conversion failure in one row is ignored. The slot still
                                // advances below, so the loop keeps going.
                                try
                                {
                                    DateTime dtValTemp;
                                    // dtValTemp is the row time used as the x value for every
                                    // series of this row.
                                    dtValTemp = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    if (bResampleUsed)
                                    {
                                        // On the resampling path only used values and times are
                                        // collected. They are moved into the series after the
                                        // loop.
                                        rmSeries.AddValueY(
                                            Convert.ToInt32(Convert.ToInt32(dsGetData.Tables[0].Rows[j]["UsedLic"].ToString())));
                                        rmSeries.AddValueX(dtValTemp.ToOADate());
                                    }
                                    else
                                    {
                                        // The used value and its x value are added as a pair.
                                        // Every row produces both, which keeps the two lists the
                                        // same length.
                                        lineseriesArray1[i].Values.Add(Convert.ToInt32(dsGetData.Tables[0].Rows[j]["UsedLic"].ToString()));
                                        lineseriesArray1[i].XValues.Add(dtValTemp.ToOADate());
                                        //'Drawing the Horizontal line to represent Maximum Used license

                                        if (DataObject.SelectedTabName != "Group")
                                        {
                                            // Non-Group tabs take the row's MaxLic as the issued
                                            // value unless a group maximum was found. A
                                            // CompareMaximum of 50 draws a flat line at 50.
                                            long CurrentMaxLic = CompareMaximum == 0 ? Convert.ToInt64(dsGetData.Tables[0].Rows[j]["MaxLic"].ToString()) : CompareMaximum;
                                            lineseriesArray2[i].Values.Add(CurrentMaxLic);
                                            lineseriesArray2[i].XValues.Add(dtValTemp.ToOADate());
                                        }
                                        else if (DataObject.SelectedTabName == "Group" &&
                                            dsGetData.Tables[1].Rows.Count <= 0 && DetailMaxLic > 0)
                                        {

                                            // On the Group tab with an empty Tables[1] and a
                                            // positive detailed maximum, that value is repeated at
                                            // every row time, giving a flat line.
                                            lineseriesArray2[i].Values.Add(DetailMaxLic);
                                            lineseriesArray2[i].XValues.Add(dtValTemp.ToOADate());
                                        }
                                        // Borrow values are added only when Linger is not blank,
                                        // and the matching x value is added below under the same condition.
                                        if (!dsGetData.Tables[0].Rows[j]["Linger"].ToString().Trim().Equals(string.Empty))
                                        {
                                            lineseriesArray[i].Values.Add(Convert.ToInt32(dsGetData.Tables[0].Rows[j]["Linger"].ToString()));
                                        }
                                        // The denial columns are optional. Without a Denials
                                        // column, no points are added to either point series.
                                        if (dsGetData.Tables[0].Columns.Contains("Denials"))
                                        {
                                            // Zero counts are not plotted, so the points mark only
                                            // times with at least one denial.
                                            if (Convert.ToInt32(dsGetData.Tables[0].Rows[j]["Denials"].ToString()) != 0)
                                            {
                                                ptSeries.Values.Add(Convert.ToInt32(dsGetData.Tables[0].Rows[j]["Denials"].ToString()));
                                                ptSeries.XValues.Add(dtValTemp.ToOADate());
                                            }
                                            // DeniedUsers is read only when Denials exists, so
                                            // both columns are expected to arrive together.
                                            if (Convert.ToInt32(dsGetData.Tables[0].Rows[j]["DeniedUsers"].ToString()) != 0)
                                            {
                                                ptDeniedSeries.Values.Add(Convert.ToInt32(dsGetData.Tables[0].Rows[j]["DeniedUsers"].ToString()));
                                                ptDeniedSeries.XValues.Add(dtValTemp.ToOADate());
                                            }
                                        }

                                        if (!dsGetData.Tables[0].Rows[j]["Linger"].ToString().Trim().Equals(string.Empty))
                                        {
                                            lineseriesArray[i].XValues.Add(Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString()).ToOADate());
                                        }
                                    }

                                }
                                catch (Exception)
                                {
                                    // ignored
                                }
                                // The next expected slot is the row's own time plus one interval.
                                // Day-based intervals are truncated to midnight first.
                                if (DataObject.BOneDayInterval)
                                {
                                    // The next slot is computed from the row's own time, not from
                                    // the previous slot, so irregular rows realign the sequence.
                                    StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    StartDate = Convert.ToDateTime(StartDate.ToShortDateString());
                                    // A row at 14:35 gives a next slot at 00:00 of the following
                                    // day.
                                    StartDate = StartDate.AddDays(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                {
                                    StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    StartDate = Convert.ToDateTime(StartDate.ToShortDateString());
                                    // Weekly slots fall seven days after the row's date.
                                    StartDate = StartDate.AddDays(7);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                {
                                    StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    StartDate = Convert.ToDateTime(StartDate.ToShortDateString());
                                    // AddMonths keeps the day where possible and clamps it
                                    // otherwise, so 31 Jan plus one month gives the last day of
                                    // February.
                                    StartDate = StartDate.AddMonths(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                {
                                    StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    StartDate = Convert.ToDateTime(StartDate.ToShortDateString());
                                    // AddYears turns 29 Feb into 28 Feb when the next year is not
                                    // a leap year.
                                    StartDate = StartDate.AddYears(1);
                                }
                                else
                                {
                                    StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    StartDate = StartDate.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                                }
                            }
                            else
                            {
                                // Gap filling: the same row is retried after a zero is plotted at
                                // the missing slot and the slot is advanced. For example, rows at
                                // 10:00 and 10:30 with a 10-minute interval get zeros at 10:10 and
                                // 10:20.
                                j--;
                                // The loop's j++ undoes the j--, so the same row is checked again
                                // against the advanced slot.
                                try
                                {
                                    // Only the used series receives the zero at a missing slot.
                                    lineseriesArray1[i].Values.Add(0);
                                    lineseriesArray1[i].XValues.Add(StartDate.ToOADate());
                                }
                                catch (Exception)
                                {
                                    // ignored
                                }
                                if (DataObject.BOneDayInterval)
                                {
                                    // The slot advances by one interval from the missing slot, not
                                    // from a row, so several zeros can be added in a row before
                                    // the data row matches.
                                    StartDate = StartDate.AddDays(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                {
                                    StartDate = StartDate.AddDays(7);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                {
                                    StartDate = StartDate.AddMonths(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                {
                                    StartDate = StartDate.AddYears(1);
                                }
                                else
                                {
                                    StartDate = StartDate.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                                }
                            }

                        }
                        #region tables
                        // For groups, the issued line comes from Tables[1]. Several rows give
                        // timed steps. A single row repeats its maximum with the usage timestamps
                        // as x values.
                        if (DataObject.SelectedTabName == "Group" && dsGetData.Tables[1].Rows.Count > 0)
                        {
                            // lngMax holds the issued value for each point added below.
                            long lngMax = 0;
                            // Several issued rows give values at their own times, which draws
                            // steps where the issued count changes.
                            if (dsGetData.Tables[1].Rows.Count > 1)
                            {
                                for (int k = 0; k < dsGetData.Tables[1].Rows.Count; k++)
                                {
                                    string strTime = dsGetData.Tables[1].Rows[k]["dtDateTime"].ToString();
                                    // A nonzero group maximum replaces every row's MaxLic and
                                    // flattens the line.
                                    lngMax = CompareMaximum == 0 ? Convert.ToInt64(dsGetData.Tables[1].Rows[k]["MaxLic"].ToString()) : CompareMaximum;
                                    lineseriesArray2[i].Values.Add(lngMax);
                                    if (!strTime.Equals("0"))
                                    {
                                        lineseriesArray2[i].XValues.Add(Convert.ToDateTime(dsGetData.Tables[1].Rows[k]["dtDateTime"].ToString()).ToOADate());
                                    }
                                }
                            }
                            else
                            {
                                // With one issued row, its maximum is added once per usage row,
                                // and the x values come from the usage rows, so both lists have
                                // the same length.
                                for (int k = 0; k < dsGetData.Tables[0].Rows.Count; k++)
                                {
                                    lngMax = CompareMaximum == 0 ? Convert.ToInt64(dsGetData.Tables[1].Rows[0]["MaxLic"].ToString()) : CompareMaximum;
                                    lineseriesArray2[i].Values.Add(lngMax);
                                }

                                for (int j1 = 0; j1 < dsGetData.Tables[0].Rows.Count; j1++)
                                {
                                    lineseriesArray2[i].XValues.Add(Convert.ToDateTime(dsGetData.Tables[0].Rows[j1]["dtDateTime"].ToString()).ToOADate());
                                }
                            }
                        }
                        #endregion

                        #region Common
                        // Resampled points are added after the loop, because only the used series
                        // goes through the resampler. Issued and borrow series stay empty on this
                        // path.
                        if (bResampleUsed)
                        {
                            //''Code Iterating Every Data Values
                            int k1 = rmSeries.arrValuesY.Count;
                            // The bound k <= k1 - 1 is the same as k < k1.
                            for (int k = 0; k <= k1 - 1; k++)
                            {
                                lineseriesArray1[i].Values.Add(rmSeries.arrValuesY[k]);
                            }
                            //''Code Iterating Every XValues
                            k1 = rmSeries.arrValuesX.Count;
                            // X values are copied in a second pass from the resampler's own list.
                            for (int k = 0; k <= k1 - 1; k++)
                            {
                                lineseriesArray1[i].XValues.Add(rmSeries.arrValuesX[k]);
                            }
                        }
                        #endregion

                        // The used series is named by the item title alone, so it is the item's
                        // main legend entry.
                        string StrTitle = arlTitleList[i].ToString();
                        lineseriesArray1[i].Name = StrTitle;

                        // UseXValues makes the series plot against the stored dates instead of
                        // point indexes.
                        lineseriesArray1[i].UseXValues = true;
                        lineseriesArray1[i].Visible = true;

                        lineseriesArray2[i].Name = StrTitle + "-Issued Licenses";
                        lineseriesArray2[i].UseXValues = true;
                        lineseriesArray2[i].Visible = true;
                        // The x axis is made visible once any item is plotted.
                        myChart.Axis(StandardAxis.PrimaryX).Visible = true;
                        // Hiding issued licences also stops that series from taking part in x
                        // scaling.
                        if (DataObject.BHideMaxLicChecked)
                        {
                            lineseriesArray2[i].Visible = false;
                            lineseriesArray2[i].UseXValues = false;
                        }
                        else
                        {
                            lineseriesArray2[i].Visible = true;
                            lineseriesArray2[i].UseXValues = true;
                        }

                        lineseriesArray[i].Name = StrTitle + "-Borrow";
                        // Borrow series are shown only when borrowed data is in use.
                        lineseriesArray[i].Visible = DataObject.BorrowedUsed;
                        // Hidden borrow series also ignore their x values.
                        lineseriesArray[i].UseXValues = DataObject.BorrowedUsed;

                        // Denial series stay in the chart when hidden. The flag sets only their
                        // visibility and their use of x values.
                        ptSeries.UseXValues = DataObject.BDenailsChecked;
                        ptDeniedSeries.UseXValues = DataObject.BDenailsChecked;

                        ptSeries.Visible = DataObject.BDenailsChecked;
                        ptDeniedSeries.Visible = DataObject.BDenailsChecked;
                    }

                }
            }
            #endregion
            else
            {
                // This is the same flow as the line branch, using area series: [1] issued, [2]
                // borrowed and [0] used.
                for (int i = 0; i < arlNameList.Count; i++)
                {
                    dsGetData = new DataSet();
                    dsGetData1 = null;
                    objDataContractFlex = new DataContractFlex();
                    objDataContractFlex.StartTimeFrame = strArrTimeFrame[0].ToString();
                    objDataContractFlex.EndTimeFrame = strArrTimeFrame[1].ToString();
                    objDataContractFlex.AppName = strRetAppName;
                    objDataContractFlex.ServerName = strRetServerName;
                    objDataContractFlex.UserName = strRetUserName;
                    objDataContractFlex.HostName = strRetHostName;
                    objDataContractFlex.AppGroup = strRetFeatureGroup;
                    objDataContractFlex.ServerGroup = strRetServerGroup;
                    objDataContractFlex.UserGroup = strRetUserGroup;
                    objDataContractFlex.HostGroup = strRetHostGroup;
                    objDataContractFlex.GroupName = GroupName;
                    objDataContractFlex.SelectedTabName = DataObject.SelectedTabName;
                    objDataContractFlex.MinDate = MinDate;
                    objDataContractFlex.MaxDate = MaxDate;
                    objDataContractFlex.Interval = DataObject.StrInterval;
                    objDataContractFlex.SelectedTabName = DataObject.SelectedTabName;
                    objDataContractFlex.ConcurrentUsage = DataObject.BConcurrentUsage;
                    if (strDistributonTitle == "Features")
                    {
                        objDataContractFlex.AppName = arlNameList[i].ToString();
                    }
                    else if (strDistributonTitle == "Feature Groups")
                    {
                        objDataContractFlex.AppGroup = arlNameList[i].ToString();

                    }
                    else if (strDistributonTitle == "Servers")
                    {
                        objDataContractFlex.ServerName = arlNameList[i].ToString();
                    }
                    else if (strDistributonTitle == "Server Groups")
                    {
                        objDataContractFlex.ServerGroup = arlNameList[i].ToString();
                    }
                    else if (strDistributonTitle == "Users")
                    {
                        objDataContractFlex.UserName = arlNameList[i].ToString();
                    }
                    else if (strDistributonTitle == "User Groups")
                    {
                        objDataContractFlex.UserGroup = arlNameList[i].ToString();
                    }
                    else if (strDistributonTitle == "Hosts")
                    {
                        objDataContractFlex.HostName = arlNameList[i].ToString();
                    }
                    else if (strDistributonTitle == "Host Groups")
                    {
                        objDataContractFlex.HostGroup = arlNameList[i].ToString();
                    }
                    // An item with every filter empty is skipped without a query and without a
                    // no-data entry.
                    if (objDataContractFlex.AppName != string.Empty || objDataContractFlex.ServerName != string.Empty ||
                              objDataContractFlex.UserName != string.Empty || objDataContractFlex.HostName != string.Empty ||
                              objDataContractFlex.AppGroup != string.Empty || objDataContractFlex.ServerGroup != string.Empty ||
                              objDataContractFlex.UserGroup != string.Empty || objDataContractFlex.HostGroup != string.Empty)
                    {

                        // As in the line branch, an exception from the service is not caught here.
                        dsGetData = objGetData.GetDataForContinuousChart(objDataContractFlex);
                        dsGetData1 = dsGetData;
                        #region CTID:35065 Illegal character during Stack Chart generation for the performance Report
                        // Unlike the line branch, the result is not checked for null or a missing
                        // table before Tables[1] is read.
                        if (dsGetData1.Tables[1].Rows.Count == 1)
                        {
                            // A blank single MaxLic is set to 0 before any numeric conversion.
                            if (string.IsNullOrEmpty(dsGetData1.Tables[1].Rows[0]["MaxLic"].ToString()))
                            {
                                dsGetData1.Tables[1].Rows[0]["MaxLic"] = 0;
                            }
                        }
                        else if (dsGetData1 != null && dsGetData1.Tables.Count > 0 && dsGetData1.Tables[1].Rows.Count > 1)
                        {
                            for (int a = 0; a < dsGetData1.Tables[1].Rows.Count; a++)
                            {
                                if (dsGetData1.Tables[1].Rows[a]["dtDateTime"].ToString().Equals("0"))
                                {
                                    dsGetData1.Tables[1].Rows[a].Delete();
                                    dsGetData1.AcceptChanges();
                                }
                            }
                        }
                        #endregion

                        // Same no-data handling as the line branch: the title is recorded and the
                        // item is skipped.
                        if (dsGetData.Tables[0].Rows.Count <= 0)
                        {
                            bNoDataAvailable = true;
                            if (strNoDataName.ToString() == string.Empty)
                            {
                                strNoDataName = "'" + arlTitleList[i].ToString() + "'";
                            }
                            else
                            {
                                strNoDataName = strNoDataName + ",  '" + arlTitleList[i].ToString() + "'";
                            }
                            continue;
                        }
                        // The item's usage rows join the shared export table for this slot.
                        Global.dtExportData[UniqueChartNo].Merge(dsGetData.Tables[0]);
                        if (!DataObject.BNewChartinNewtabChecked) // Added condition for consolidated report
                        {
                            // Consolidated mode keeps only the latest plotted item's request.
                            DataObject.DrillDownInfoList.Clear();
                        }
                        DataObject.DrillDownInfoList.Insert(UniqueChartNo, objDataContractFlex);
                        bAvailable = true;


                        long MaxLic = 0;
                        long DetailMaxLic = 0;
                        long CompareMaximum = 0;

                        //Finding out the Maximum Value
                        try
                        {
                            // A fresh client serves the maximum lookups here as well.
                            objGetData = new MyServiceClient();
                            if (DataObject.BHideMaxLicChecked)
                            {
                                Object objMax = dsGetData.Tables[0].Compute("max(UsedLic)", string.Empty);
                                DetailMaxLic = Convert.ToInt32(objMax);
                                MaxLic = Convert.ToInt64(objMax);

                            }
                            else if (DataObject.SelectedTabName == "Group")
                            {
                                // On the Group tab the used maximum comes first and is raised to
                                // the issued maximum if that is larger.
                                MaxLic = Convert.ToInt64(dsGetData.Tables[0].Compute("max(UsedLic)", string.Empty));
                                if (dsGetData.Tables[1].Rows.Count > 0)
                                {
                                    if (strDistributonTitle != "Feature Groups")
                                        objDataContractFlex.AppGroup = strRetFeatureGroup;
                                    if (strDistributonTitle != "Server Groups")
                                        objDataContractFlex.ServerGroup = strRetServerGroup;
                                    DetailMaxLic = Convert.ToInt32(dsGetData.Tables[1].Compute("max(MaxLic)", string.Empty));
                                }
                                else
                                {
                                    string strMaxName = string.Empty;
                                    bool bIsAppGroup = false;
                                    if (strRetAppName.Equals(string.Empty) && !strRetFeatureGroup.Equals(string.Empty))
                                    {
                                        strMaxName = strRetFeatureGroup;
                                        bIsAppGroup = true;
                                    }
                                    else
                                    {
                                        strMaxName = strRetAppName;
                                    }
                                    // Same detailed lookup as the line branch when Tables[1] is
                                    // empty.
                                    DetailMaxLic = objGetData.GetMaxLicForDetailedTable(strMaxName, bIsAppGroup);
                                }
                                if (MaxLic < DetailMaxLic)
                                {
                                    MaxLic = DetailMaxLic;
                                }
                            }
                            else if (DataObject.SelectedTabName == "FeatureServer")
                            {
                                if (strDistributonTitle != "Feature Groups")
                                    objDataContractFlex.AppGroup = strRetFeatureGroup;
                                if (strDistributonTitle != "Server Groups")
                                    objDataContractFlex.ServerGroup = strRetServerGroup;
                                Object objMax = dsGetData.Tables[0].Compute("max(MaxLic)", string.Empty);
                                DetailMaxLic = Convert.ToInt64(objMax);
                                MaxLic = Convert.ToInt64(objMax);

                            }
                            // Server groups again override feature groups when both appear in
                            // GroupName.
                            if (DataObject.GroupName.Contains("Feature Groups"))
                            {
                                CompareMaximum = objGetData.GetAppGroupMaxLic(strDistributonTitle == "Feature Groups" ? arlNameList[i].ToString() : strRetFeatureGroup);
                            }
                            if (DataObject.GroupName.Contains("Server Groups"))
                            {
                                CompareMaximum = objGetData.GetServGroupMaxLic(strDistributonTitle == "Server Groups" ? arlNameList[i].ToString() : strRetServerGroup);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A distinct error code is logged here, which tells area-branch
                            // failures apart from line-branch ones in the log.
                            CGlobalLogging.Error("Error40", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                        }

                        // Same y-step rule as the line branch, based on the axis's current Max.
                        if (MaxLic >= 10)
                        {
                            myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                        }
                        else
                        {
                            myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                        }

                        // Series for the issued licenses
                        AreaseriesArray1[i] = (AreaSeries)myChart.Series.Add(SeriesType.Area);
                        AreaseriesArray1[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                        AreaseriesArray1[i].Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.Default;
                        AreaseriesArray1[i].InflateMargins = false;

                        // Series for the borrowed licenses
                        AreaseriesArray2[i] = (AreaSeries)myChart.Series.Add(SeriesType.Area);
                        AreaseriesArray2[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                        AreaseriesArray2[i].Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.Default;
                        AreaseriesArray2[i].InflateMargins = false;

                        // Series for the used licenses
                        AreaseriesArray[i] = (AreaSeries)myChart.Series.Add(SeriesType.Area);
                        //Below Code Added for Setting Chart Data Label
                        AreaseriesArray[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                        AreaseriesArray[i].Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.Default;
                        AreaseriesArray[i].InflateMargins = false;

                        // Denial points are built the same way for area charts and are drawn as
                        // points over the filled areas.
                        PointSeries ptSeries = (PointSeries)myChart.Series.Add(SeriesType.Points);
                        ptSeries.Name = arlTitleList[i].ToString() + "_Denials";
                        ptSeries.Size = 0.8f;
                        ptSeries.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                        ptSeries.PointStyle = PointStyle.Diamond;

                        PointSeries ptdeniedSeries = (PointSeries)myChart.Series.Add(SeriesType.Points);
                        ptdeniedSeries.Name = arlTitleList[i].ToString() + "_DeniedUsers";
                        ptdeniedSeries.Size = 1.3f;
                        ptdeniedSeries.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                        ptdeniedSeries.PointStyle = PointStyle.Star;
                        // Point colours follow the same colour and monochrome rules as in the line
                        // branch.
                        if (DataObject.BColorOn)
                        {
                            ptSeries.PointBorder.Color = Color.DarkBlue;
                            ptSeries.PointFillEffect.SetSolidColor(Color.Yellow);
                            ptSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Yellow);

                            ptdeniedSeries.PointBorder.Color = Color.DarkBlue;
                            ptdeniedSeries.PointFillEffect.SetSolidColor(Color.SkyBlue);
                            ptdeniedSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.SkyBlue);
                        }
                        else
                        {
                            ptSeries.PointBorder.Color = Color.Black;
                            ptSeries.PointFillEffect.SetSolidColor(Color.Black);
                            ptSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                            ptdeniedSeries.PointBorder.Color = Color.Black;
                            ptdeniedSeries.PointFillEffect.SetSolidColor(Color.Black);
                            ptdeniedSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        }
                        // Area fills follow the same colour table as the lines, with black
                        // borders. Items from 32 on get random colours.
                        if (DataObject.BColorOn)
                        {
                            // Area colours are indexed by i like the lines, but item 0 is
                            // yellow-green here while its lines are green.
                            switch (i)
                            {
                                case (0):
                                    // In colour mode the area borders are black, which outlines
                                    // each filled area.
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.YellowGreen;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.YellowGreen;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.YellowGreen;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                                    break;
                                case (1):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Violet;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Violet;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Violet;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                    break;
                                case (2):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Tomato;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Tomato;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Tomato;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                    break;
                                case (3):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Teal;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Teal;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Teal;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                    break;
                                case (4):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.SteelBlue;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.SteelBlue;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.SteelBlue;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                    break;
                                case (5):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.SpringGreen;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.SpringGreen;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.SpringGreen;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                    break;
                                case (6):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.SlateGray;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.SlateGray;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.SlateGray;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                    break;
                                case (7):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Sienna;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Sienna;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Sienna;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                    break;
                                case (8):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.SandyBrown;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.SandyBrown;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.SandyBrown;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                    break;
                                case (9):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Purple;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Purple;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Purple;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                    break;
                                case (10):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Plum;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Plum;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Plum;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                    break;
                                case (11):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Pink;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Pink;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Pink;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                    break;
                                case (12):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.PeachPuff;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.PeachPuff;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.PeachPuff;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                    break;
                                case (13):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Tomato;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Tomato;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Tomato;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                    break;
                                case (14):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.PaleTurquoise;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.PaleTurquoise;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.PaleTurquoise;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                    break;
                                case (15):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.PaleGoldenrod;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.PaleGoldenrod;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);


                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.PaleGoldenrod;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                    break;
                                case (16):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.OrangeRed;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.OrangeRed;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.OrangeRed;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                    break;
                                case (17):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Orange;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Orange;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Orange;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                    break;
                                case (18):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.OliveDrab;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.OliveDrab;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.OliveDrab;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                    break;
                                case (19):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.OldLace;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.OldLace;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.OldLace;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                    break;
                                case (20):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Moccasin;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Moccasin;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Moccasin;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                    break;
                                case (21):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.MintCream;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.MintCream;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.MintCream;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                    break;
                                case (22):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.MidnightBlue;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.MidnightBlue;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.MidnightBlue;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                    break;
                                case (23):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.MediumTurquoise;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.MediumTurquoise;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.MediumTurquoise;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                    break;
                                case (24):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Magenta;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Magenta;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Magenta;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                    break;
                                case (25):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Lime;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Lime;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Lime;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                    break;
                                case (26):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Goldenrod;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Goldenrod;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Goldenrod;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                    break;
                                case (27):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Gainsboro;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Gainsboro;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Gainsboro;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                    break;
                                case (28):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.DarkViolet;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.DarkViolet;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.DarkViolet;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                    break;
                                case (29):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.DarkOrchid;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.DarkOrchid;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.DarkOrchid;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                    break;
                                case (30):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Chocolate;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Chocolate;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Chocolate;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                    break;
                                case (31):
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.Red;
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.Red;
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.Red;
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                    break;
                                default:
                                    // Items from 32 on get random fills, while their borders stay
                                    // black.
                                    AreaseriesArray[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray[i].AreaFillEffect.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                    AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));

                                    AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray1[i].AreaFillEffect.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                    AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));

                                    AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                                    AreaseriesArray2[i].AreaFillEffect.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                    AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                    break;
                            }
                        }
                        // Monochrome makes every area and every border black.
                        if (!DataObject.BColorOn)
                        {
                            AreaseriesArray[i].AreaBorder.Color = Color.Black;
                            AreaseriesArray[i].AreaFillEffect.Color = Color.Black;
                            AreaseriesArray[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                            AreaseriesArray1[i].AreaBorder.Color = Color.Black;
                            AreaseriesArray1[i].AreaFillEffect.Color = Color.Black;
                            AreaseriesArray1[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                            AreaseriesArray2[i].AreaBorder.Color = Color.Black;
                            AreaseriesArray2[i].AreaFillEffect.Color = Color.Black;
                            AreaseriesArray2[i].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        }
                        StandardLabelFrame a1;
                        a1 = AreaseriesArray[i].DataLabels.Text.Backplane.StandardFrame;
                        // Item 0's used area is stacked, and data labels stay off for every type.
                        if (i == 0)
                        {
                            AreaseriesArray[i].MultiAreaMode = MultiAreaMode.Stacked;
                            switch (DataObject.IChaartTypeSelected)
                            {
                                case (2):
                                    AreaseriesArray[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    AreaseriesArray1[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    AreaseriesArray2[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    break;
                                case (3):
                                    AreaseriesArray[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    AreaseriesArray1[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    AreaseriesArray2[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    break;
                                default:
                                    AreaseriesArray[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    AreaseriesArray1[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    AreaseriesArray2[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    break;
                            }
                        }
                        else
                        {
                            switch (DataObject.IChaartTypeSelected)
                            {
                                case (0):
                                    // Type 0 stacks the later items and keeps the plain number
                                    // format.
                                    AreaseriesArray[i].MultiAreaMode = MultiAreaMode.Stacked;
                                    AreaseriesArray1[i].MultiAreaMode = MultiAreaMode.Stacked;
                                    AreaseriesArray2[i].MultiAreaMode = MultiAreaMode.Stacked;
                                    myChart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Number;
                                    break;
                                case (2):
                                    // Clustered areas sit side by side.
                                    AreaseriesArray[i].MultiAreaMode = MultiAreaMode.Clustered;
                                    AreaseriesArray1[i].MultiAreaMode = MultiAreaMode.Clustered;
                                    AreaseriesArray2[i].MultiAreaMode = MultiAreaMode.Clustered;
                                    // Only the used area's border pattern is set to solid.
                                    AreaseriesArray[i].AreaBorder.Pattern = LinePattern.Solid;
                                    myChart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Number;
                                    break;
                                case (3):
                                    // Stacked100Square scales to 100 percent and uses a percentage
                                    // y axis.
                                    AreaseriesArray[i].MultiAreaMode = MultiAreaMode.Stacked100Square;
                                    AreaseriesArray1[i].MultiAreaMode = MultiAreaMode.Stacked100Square;
                                    AreaseriesArray2[i].MultiAreaMode = MultiAreaMode.Stacked100Square;
                                    AreaseriesArray[i].AreaBorder.Pattern = LinePattern.Solid;
                                    myChart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Percentage;
                                    break;
                                default:
                                    // Other types stack without touching the y format.
                                    AreaseriesArray[i].MultiAreaMode = MultiAreaMode.Stacked;
                                    AreaseriesArray[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;

                                    AreaseriesArray1[i].MultiAreaMode = MultiAreaMode.Stacked;
                                    AreaseriesArray1[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;

                                    AreaseriesArray2[i].MultiAreaMode = MultiAreaMode.Stacked;
                                    AreaseriesArray2[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    break;
                            }
                        }
                        ((Series)myChart.Series[0]).GetDataSeries(DataSeriesMask.X | DataSeriesMask.Y,
                                                                  DataSeriesMask.DateTime | DataSeriesMask.Float32 | DataSeriesMask.Float64, false);

                        DataResampler rmSeries = new DataResampler();
                        DataResampler rmSeries1 = new DataResampler();
                        DataResampler rmSeries2 = new DataResampler();
                        // Rows are counted directly from Tables[0] for the resampling decision.
                        long Rows_num = 0;
                        Rows_num = dsGetData.Tables[0].Rows.Count;
                        // Same 32,000-row threshold as the line branch.
                        if (Rows_num > 32000)
                        {
                              bResampleUsed = true;
                        }
                        else
                        {
                              bResampleUsed = false;
                              Rows_num = Rows_num / 6400 / 4 * 6400 * 4;
                        }

                        if (bResampleUsed)
                        {
                            rmSeries.Reset();
                            rmSeries1.Reset();
                            rmSeries2.Reset();
                            rmSeries.MaxAllowedDataPoints = 6400;
                            rmSeries.ValuesCount = Convert.ToInt32(Rows_num);

                            rmSeries1.MaxAllowedDataPoints = 6400;
                            rmSeries1.ValuesCount = Convert.ToInt32(Rows_num);

                            rmSeries2.MaxAllowedDataPoints = 6400;
                            rmSeries2.ValuesCount = Convert.ToInt32(Rows_num);
                        }
                        DateTime StartDate = new DateTime();
                        // StartDate comes from the first row and is cut to midnight for period
                        // intervals.
                        if (dsGetData.Tables[0].Rows.Count > 0)
                        {
                            if (DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK") ||
                                DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[0][0].ToString());
                                StartDate = Convert.ToDateTime(StartDate.ToShortDateString());
                            }
                            else
                            {
                                StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[0][0].ToString());
                            }
                        }
                        #region CTID:35065 Illegal character during Stack Chart generation for the performance Report
                        bool blnval = false;
                        // Same deduplication and table reordering as the line branch.
                        DataTable Dt1 = dsGetData.Tables[1];
                        DataTable dt2 = clsErrorLog.RemoveDuplicate(dsGetData.Tables[0]);
                        dsGetData.Tables.RemoveAt(0);
                        dsGetData.Tables.Add(dt2);
                        dsGetData.Tables.RemoveAt(0);
                        dsGetData.Tables.Add(Dt1);
                        #endregion

                        // The axis start moves back when the data begins earlier than dtpFrom.
                        if (dtpFrom >= StartDate)
                        {
                            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = StartDate.ToOADate();
                        }
                        // j is declared before the loop, but it behaves the same as the line
                        // branch's loop index.
                        int j;
                        for (j = 0; j < dsGetData.Tables[0].Rows.Count; j++)
                        {
                            // Period intervals compare dates only, as in the line branch.
                            if (DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK") ||
                                DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                string Str1 = StartDate.ToString("yyyyMMdd").Trim();
                                string Str2 = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString()).ToString("yyyyMMdd");
                                if (Str1 == Str2)
                                {
                                    blnval = true;
                                }
                                else
                                {
                                    blnval = false;
                                    if (StartDate > Convert.ToDateTime(Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString()))
                                    {
                                        StartDate = Convert.ToDateTime(Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString());
                                        blnval = true;
                                    }
                                }
                            }
                            else if (StartDate == Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString()))
                            {
                                // Minute intervals need an exact time match.
                                blnval = true;
                            }
                            else
                            {
                                blnval = false;
                                // An earlier row resets the slot to its own time and is plotted.
                                if (StartDate > Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString()))
                                {
                                    StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    blnval = true;
                                }
                            }

                            if (blnval)
                            {
                                // Unlike the line branch, a failure in one row here shows the
                                // exception message in interactive runs.
                                try
                                {
                                    DateTime dtValTemp;
                                    dtValTemp = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    if (bResampleUsed)
                                    {
                                        rmSeries.AddValueY(
                                            Convert.ToInt32(Convert.ToInt32(dsGetData.Tables[0].Rows[j]["UsedLic"].ToString())));
                                        rmSeries.AddValueX(dtValTemp.ToOADate());
                                    }
                                    else
                                    {
                                        // One used-area point for each row that matches its slot.
                                        AreaseriesArray[i].Values.Add(Convert.ToInt32(dsGetData.Tables[0].Rows[j]["UsedLic"].ToString()));
                                        AreaseriesArray[i].XValues.Add(dtValTemp.ToOADate());
                                        //'Drawing the Horizontal line to represent Maximum Used license
                                        if (DataObject.SelectedTabName != "Group")
                                        {
                                            // The issued value comes from the row, or from the
                                            // group maximum when one was found.
                                            long CurrentMaxLic = CompareMaximum == 0 ? Convert.ToInt64(dsGetData.Tables[0].Rows[j]["MaxLic"].ToString()) : CompareMaximum;
                                            AreaseriesArray1[i].Values.Add(CurrentMaxLic);
                                            AreaseriesArray1[i].XValues.Add(dtValTemp.ToOADate());
                                        }
                                        else if (DataObject.SelectedTabName == "Group" &&
                                            dsGetData.Tables[1].Rows.Count <= 0 && DetailMaxLic > 0)
                                        {

                                            // The flat detailed maximum is used when the Group tab
                                            // has no issued rows.
                                            AreaseriesArray1[i].Values.Add(DetailMaxLic);
                                            AreaseriesArray1[i].XValues.Add(dtValTemp.ToOADate());
                                        }

                                        if (!dsGetData.Tables[0].Rows[j]["Linger"].ToString().Trim().Equals(string.Empty))
                                        {
                                            // Borrow values are added only for rows with a
                                            // non-blank Linger.
                                            AreaseriesArray2[i].Values.Add(Convert.ToInt32(dsGetData.Tables[0].Rows[j]["Linger"].ToString()));
                                        }
                                        if (dsGetData.Tables[0].Columns.Contains("Denials"))
                                        {
                                            // Zero denials are not plotted.
                                            if (Convert.ToInt32(dsGetData.Tables[0].Rows[j]["Denials"].ToString()) != 0)
                                            {
                                                ptSeries.Values.Add(Convert.ToInt32(dsGetData.Tables[0].Rows[j]["Denials"].ToString()));
                                                ptSeries.XValues.Add(dtValTemp.ToOADate());
                                            }
                                            if (Convert.ToInt32(dsGetData.Tables[0].Rows[j]["DeniedUsers"].ToString()) != 0)
                                            {
                                                ptdeniedSeries.Values.Add(Convert.ToInt32(dsGetData.Tables[0].Rows[j]["DeniedUsers"].ToString()));
                                                ptdeniedSeries.XValues.Add(dtValTemp.ToOADate());
                                            }
                                        }
                                        if (!dsGetData.Tables[0].Rows[j]["Linger"].ToString().Trim().Equals(string.Empty))
                                        {
                                            AreaseriesArray2[i].XValues.Add(Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString()).ToOADate());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (objSchedule == null)
                                    {
                                        DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, ex.Message, "FENROTOR FlexReport", MessageBoxButtons.OK,
                                                                                  MessageBoxIcon.Information);
                                    }
                                }
                                // The next slot is computed from the row's time, using the same
                                // rules as the line branch.
                                if (DataObject.BOneDayInterval)
                                {
                                    StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    StartDate = Convert.ToDateTime(StartDate.ToShortDateString());
                                    StartDate = StartDate.AddDays(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                {
                                    StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    StartDate = Convert.ToDateTime(StartDate.ToShortDateString());
                                    StartDate = StartDate.AddDays(7);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                {
                                    StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    StartDate = Convert.ToDateTime(StartDate.ToShortDateString());
                                    StartDate = StartDate.AddMonths(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                {
                                    StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    StartDate = Convert.ToDateTime(StartDate.ToShortDateString());
                                    StartDate = StartDate.AddYears(1);
                                }
                                else
                                {
                                    StartDate = Convert.ToDateTime(dsGetData.Tables[0].Rows[j]["dtDateTime"].ToString());
                                    StartDate = StartDate.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                                }

                            }
                            else
                            {
                                // Gap filling works as in the line branch: the row is retried
                                // after a zero is added.
                                j--;
                                try
                                {
                                    // Only the used area receives the zero.
                                    AreaseriesArray[i].Values.Add(0);
                                    AreaseriesArray[i].XValues.Add(StartDate.ToOADate());
                                }
                                catch (Exception ex)
                                {
                                    if (objSchedule == null)
                                    {
                                        // A failure while adding the zero is reported to
                                        // interactive users.
                                        DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, ex.Message, "FENROTOR FlexReport", MessageBoxButtons.OK,
                                                                                  MessageBoxIcon.Information);
                                    }
                                }
                                // The slot advances by one interval from the missing slot.
                                if (DataObject.BOneDayInterval)
                                {
                                    StartDate = StartDate.AddDays(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                {
                                    StartDate = StartDate.AddDays(7);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                {
                                    StartDate = StartDate.AddMonths(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                {
                                    StartDate = StartDate.AddYears(1);
                                }
                                else
                                {
                                    StartDate = StartDate.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                                }
                            }

                        }

                        #region tables
                        // On the Group tab the issued values come from Tables[1], as in the line
                        // branch.
                        if (DataObject.SelectedTabName == "Group" && dsGetData.Tables[1].Rows.Count > 0)
                        {
                            long lngMax = 0;
                            if (dsGetData.Tables[1].Rows.Count > 1)
                            {
                                for (int k = 0; k < dsGetData.Tables[1].Rows.Count; k++)
                                {
                                    string strTime = dsGetData.Tables[1].Rows[k]["dtDateTime"].ToString();
                                    // A nonzero group maximum replaces each row's MaxLic.
                                    lngMax = CompareMaximum == 0 ? Convert.ToInt64(dsGetData.Tables[1].Rows[k]["MaxLic"].ToString()) : CompareMaximum;
                                    AreaseriesArray1[i].Values.Add(lngMax);
                                    if (!strTime.Equals("0"))
                                    {
                                        AreaseriesArray1[i].XValues.Add(Convert.ToDateTime(dsGetData.Tables[1].Rows[k]["dtDateTime"].ToString()).ToOADate());
                                    }
                                }

                            }
                            else
                            {
                                // With one issued row, its maximum is repeated at every usage
                                // time.
                                for (int k = 0; k < dsGetData.Tables[0].Rows.Count; k++)
                                {
                                    lngMax = CompareMaximum == 0 ? Convert.ToInt64(dsGetData.Tables[1].Rows[0]["MaxLic"].ToString()) : CompareMaximum;
                                    AreaseriesArray1[i].Values.Add(lngMax);
                                }

                                for (int j1 = 0; j1 < dsGetData.Tables[0].Rows.Count; j1++)
                                {
                                    AreaseriesArray1[i].XValues.Add(Convert.ToDateTime(dsGetData.Tables[0].Rows[j1]["dtDateTime"].ToString()).ToOADate());
                                }
                            }
                        }
                        #endregion
                        #region Common
                        // Resampled used points are copied into the used area.
                        if (bResampleUsed)
                        {
                            //''Code Iterating Every Data Values
                            int k1 = rmSeries.arrValuesY.Count;
                            for (int k = 0; k <= k1 - 1; k++)
                            {
                                AreaseriesArray[i].Values.Add(rmSeries.arrValuesY[k]);
                            }
                            //''Code Iterating Every XValues
                            k1 = rmSeries.arrValuesX.Count;
                            for (int k = 0; k <= k1 - 1; k++)
                            {
                                AreaseriesArray[i].XValues.Add(rmSeries.arrValuesX[k]);
                            }
                        }
                        #endregion
                        // The used area is named by the item title alone.
                        string StrTitle = arlTitleList[i].ToString();
                        AreaseriesArray[i].Name = StrTitle;
                        AreaseriesArray[i].UseXValues = true;
                        AreaseriesArray[i].Visible = true; ;

                        AreaseriesArray1[i].Name = StrTitle + "-Issued Licenses";
                        AreaseriesArray1[i].UseXValues = true;
                        AreaseriesArray1[i].Visible = true; ;
                        myChart.Axis(StandardAxis.PrimaryX).Visible = true;
                        // Hiding issued licences hides the issued area and stops its x values from
                        // being used.
                        if (DataObject.BHideMaxLicChecked)
                        {
                            AreaseriesArray1[i].Visible = false;
                            AreaseriesArray1[i].UseXValues = false;
                        }
                        else
                        {
                            AreaseriesArray1[i].Visible = true;
                            AreaseriesArray1[i].UseXValues = true;
                        }

                        AreaseriesArray2[i].Name = StrTitle + "-Borrow";
                        // Borrow areas appear only when borrowed data is in use.
                        AreaseriesArray2[i].Visible = DataObject.BorrowedUsed;
                        AreaseriesArray2[i].UseXValues = DataObject.BorrowedUsed;

                        // Denial series follow the denials option.
                        ptSeries.UseXValues = DataObject.BDenailsChecked;
                        ptdeniedSeries.UseXValues = DataObject.BDenailsChecked;

                        ptSeries.Visible = DataObject.BDenailsChecked;
                        ptdeniedSeries.Visible = DataObject.BDenailsChecked;
                    }
                }
                
            }
          
            // The legend, colours and success flags are applied only when at least one item
            // returned data.
            if (bAvailable)
            {
                // Legends[0] is the control's default legend, which lists the series added above.
                legend = myChartControlArray[UniqueChartNo].Legends[0];
                //Added code temporarily for maintaining chart size in all resolutions
                legend.Data.TextProps.TextType = TextType.XMLFormatted;
                // A horizontal margin of 98 sits beyond the plot's right edge at 85, with the
                // legend 15 down from the top.
                legend.HorizontalMargin = 98;
                legend.VerticalMargin = 15;
                //Code added for applying title and StackChart title color
                RegistryKey rkTitle = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\SetTitleColor");
                RegistryKey rkTitleColor = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\SetAxisColors");
                // The title colour comes from the registry as an ARGB integer. A missing key or 0
                // falls back to the default title blue.
                if (rkTitle != null)
                {
                    // A missing value reads as 0, which gives the default title blue.
                    int iTitleColor = Convert.ToInt32(rkTitle.GetValue("iTitleColor"));
                    if (iTitleColor != 0)
                    {
                        objChartLbl.TextProps.FillEffect.Color = Color.FromArgb(iTitleColor);
                    }
                    else
                    {
                        objChartLbl.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                    }
                }
                else
                {
                    objChartLbl.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                }
                //Code added for applying title and StackChart title color
                if (rkTitleColor != null)
                {

                    // One axis colour tints the x and y captions, the created-date label, the axis
                    // tick texts and the legend text together.
                    if (Convert.ToInt32(rkTitleColor.GetValue("iAxisColor")) != 0)
                    {
                        xLabel.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkTitleColor.GetValue("iAxisColor")));
                        YLabel.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkTitleColor.GetValue("iAxisColor")));
                        objCreatedDateTime.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkTitleColor.GetValue("iAxisColor")));
                        myChart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkTitleColor.GetValue("iAxisColor")));
                        myChart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkTitleColor.GetValue("iAxisColor")));
                        legend.Data.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkTitleColor.GetValue("iAxisColor")));
                    }
                    else
                    {
                        // A zero axis colour falls back to black for all six texts.
                        xLabel.TextProps.FillEffect.Color = Color.Black;
                        YLabel.TextProps.FillEffect.Color = Color.Black;
                        objCreatedDateTime.TextProps.FillEffect.Color = Color.Black;
                        myChart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                        myChart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                        legend.Data.TextProps.FillEffect.Color = Color.Black;
                    }
                }
                else
                {
                    xLabel.TextProps.FillEffect.Color = Color.Black;
                    YLabel.TextProps.FillEffect.Color = Color.Black;
                    objCreatedDateTime.TextProps.FillEffect.Color = Color.Black;
                    myChart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                    myChart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                    legend.Data.TextProps.FillEffect.Color = Color.Black;
                }
                // BSuccess is set only here, so a run in which no item was plotted leaves it
                // unchanged.
                DataObject.BSuccess = true;
                // The return flags are cleared again on success.
                DataObject.BFirstChartReturn = false;
                DataObject.BSecondChartReturn = false;
                // Scheduled runs apply the saved settings and write the image right away.
                // Interactive runs return the array to the caller instead.
                if (objSchedule != null)
                {
                    // ApplySeeting returns the chart that replaces Charts[0] before the image is
                    // written.
                    if (myChartControlArray[UniqueChartNo] != null)
                    {
                        myChartControlArray[UniqueChartNo].Charts[0] = new CommonMethosService().ApplySeeting(
                            DataObject, myChartControlArray[UniqueChartNo].Charts[0]);
                    }
                    // SaveImage receives the chart control, the preferences and the schedule,
                    // which carries the image name set earlier.
                    new CommonMethosService().SaveImage(myChartControlArray[UniqueChartNo], DataObject, objSchedule);
                }
            }
            // This check depends only on the auto-chart flag, not on objSchedule.
            if (!Global.bAutoChart)
            {
                if (bNoDataAvailable)
                {
                    // The message lists every item without data, in the order in which the items
                    // were queried.
                    DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "There is no data available based on these  " + strNoDataName.ToString() + string.Empty, "FENROTOR FlexReport",
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIcon.Information);
                }
            }
            // A scheduled run with any item lacking data also writes the text note, even if other
            // items were drawn.
            if (bNoDataAvailable && objSchedule != null)
            {
                // The text note is written even when a chart image was also saved for the same
                // run.
                new CommonMethosService().SaveText(DataObject, objSchedule);
            }

            // Settings are applied to every chart from this run's first slot up to the first empty
            // slot.
            for (int i1 = strtTab; i1 < myChartControlArray.Length; i1++)
            {
                // The first null slot ends the loop, so slots after a gap are not reached.
                if (myChartControlArray[i1] == null)
                {
                    break;
                }
                // In scheduled runs the current slot gets ApplySeeting a second time here, after
                // the image was saved.
                myChartControlArray[i1].Charts[0] = new CommonMethosService().ApplySeeting(DataObject,
                                                                                           myChartControlArray[i1].
                                                                                               Charts[0]);
            }
            // The returned array is the one from RemoveTabItem, with this run's chart at
            // UniqueChartNo.
            return myChartControlArray;
        }
        #endregion ContinuousMultipleInOne
    }
}
