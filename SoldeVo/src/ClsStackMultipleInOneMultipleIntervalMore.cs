/*
 * Builds licence-usage charts for a set of selected items and returns them in a 1001-slot
 * ChartControl array indexed by tab slot. First comes one combined chart with a series per item,
 * then one chart per item. DataObject supplies the filters, dates, interval and display options,
 * and each item is queried through GetDataForContinuousChart with its own name overriding one
 * shared filter. The combined chart goes into slot iTmp, and the per-item charts fill consecutive
 * slots from ITab; items with no filter or no rows give up their slot to the next item. Along the
 * way the method writes shared state: Global.dtExportData per slot, DataObject.DrillDownInfoList,
 * ArlCreatedDateTime, ICurrentChartType and strCreatedDateTimeInMove. Interactive runs show
 * prompts and create tabs, while scheduled runs save chart images instead.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;
using SoldeVo.localhost;
using System.Threading;
using System.Globalization;

namespace SoldeVo
{
    public partial class ClsStackMultipleInOneMultipleIntervalMore
    {
        /// <summary>
        /// Colour source for series past the 32 fixed palette entries. Only the default branches of
        /// the two palette switches in the combined-chart loops read it, and each of those branches
        /// draws three separate random components for every colour it sets.
        /// </summary>
        public Random rand;
        /// <summary>
        /// Builds a combined chart of all selected items in tab slot iTmp, then one chart per item
        /// in the following slots, and returns the 1001-slot control array. Early exits return a
        /// new empty array, so callers must not expect earlier tabs to survive those paths.
        /// </summary>
        public ChartControl[] StackMultipleInOneMultipleChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            // The field is replaced at the start of every call, before any series is built. This
            // guarantees the default palette branches in both item loops find a generator even on
            // the first call.
            rand = new Random();
            // These locals hold the shared filter values sent with every query. They start empty
            // and only the tab branch below fills them. A SelectedTabName other than FeatureServer
            // or Group therefore leaves every shared filter blank, and each item then queries with
            // its own value alone.
            string appname = string.Empty;
            string servername = string.Empty;
            string username = string.Empty;
            string hostname = string.Empty;
            string fsFeatureGroupList = string.Empty;
            string fsServerGroupList = string.Empty;
            string userGroupList = string.Empty;
            string hostGroupList = string.Empty;
            // Holds a copy of the stacking type for the values the chain below recognises. If
            // MultipleInOne matches none of them, this stays empty and lstName stays an empty
            // list. Both item loops then run zero times and the combined chart gets no series.
            string strSelectedType = string.Empty;
            // Collects the quoted descriptions of items that returned no rows, joined with a comma
            // and two spaces. It feeds the single no-data message shown after each phase and is
            // cleared between the two phases.
            string strTmpUsersNotAvailable = string.Empty;
            // Title of the combined chart. It is assigned only as the last statement of the
            // title-parsing try block. An exception anywhere in that block leaves it empty, and
            // the combined chart is then built with an empty header rather than failing.
            string head = string.Empty;
            // Stays empty during the combined-chart phase. The per-item phase sets it to the type
            // name plus a colon and a space. That prefix starts each per-item title and also marks
            // which title part repeats the stacked dimension.
            string strMultipleInOneRadio = string.Empty;
            // Descriptions of the selected features and servers, shown in titles instead of the
            // raw names. They are read from different DataObject properties depending on the tab,
            // and stay empty for any other tab name.
            string strFeatureDescGroup = string.Empty;
            string strServerDescGroup = string.Empty;

            // TimeFrame must hold "start-end" with a single dash. Without a dash, timeFrame[1]
            // throws before any chart is built.
            string[] timeFrame = DataObject.TimeFrame.Split('-');

            // Title parts built from GroupName: serverTitle holds the first dimension,
            // serverGroupTitle the second and userTitle a third. Whatever the names say,
            // serverGroupTitle can hold any dimension type and userTitle any user or host type.
            string serverTitle = string.Empty;
            string serverGroupTitle = string.Empty;
            string userTitle = string.Empty;
            // flag is set when at least one queried item returned no rows. It triggers the no-data
            // message at the end of the phase and is reset before the per-item phase, so each
            // phase reports only its own items.
            bool flag = false;
            // Set once any series is added to the combined chart. Legend and text colour styling,
            // BSuccess, and the scheduled save of the combined image all run only when it is true.
            bool flagChartType = false;
            // Chosen again for each item from its row count. When true, the rows go through a
            // DataResampler and its output is copied onto the series. When false, each row is
            // added as its own point.
            bool bResample = false;
            // Placeholders only. The stacking-type chain replaces both with references to
            // DataObject's own lists, so the loops read the caller's lists in place rather than
            // copies.
            var lstName = new ArrayList();
            var lstDesc = new ArrayList();
            // Running totals for chart type 2. It starts with no columns, so if no item ever
            // supplies a table the later max() computes throw. Those errors are logged, the Y step
            // falls back to one, and the total series is left without points.
            DataTable dt = new DataTable();
            DataContractFlex objData = new DataContractFlex();
            objData.StartTimeFrame = timeFrame[0].ToString();
            objData.EndTimeFrame = timeFrame[1].ToString();
            // Service client shared by both combined-chart loops. The per-item phase creates its
            // own client for each data query and reassigns this variable before the
            // maximum-licence calls.
            MyServiceClient us = new MyServiceClient();

            // Both lists receive one entry per chart built, in both phases, so they must exist
            // before the first Add further down.
            if (DataObject.ArlCreatedDateTime == null)
            {
                DataObject.ArlCreatedDateTime = new ArrayList();
            }
            if (DataObject.ICurrentChartType == null)
            {
                DataObject.ICurrentChartType = new ArrayList();
            }
            DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();


            // FeatureServer supplies the feature and server filters with their group lists, and
            // leaves the user and host filters empty. Group supplies all eight filters.
            // Descriptions come from matching tab-specific properties, so titles use the same
            // source as the filters.
            if (DataObject.SelectedTabName == "FeatureServer")
            {
                appname = DataObject.AppName;
                servername = DataObject.ServerName;
                fsFeatureGroupList = DataObject.FSFeatureGroupList;
                fsServerGroupList = DataObject.FSServerGroupList;
                strFeatureDescGroup = DataObject.AppNameDesc;
                strServerDescGroup = DataObject.ServerNameDesc;
            }
            else if (DataObject.SelectedTabName == "Group")
            {
                appname = DataObject.FeatureNameGroup;
                servername = DataObject.ServerNameGroup;
                username = DataObject.UserName;
                hostname = DataObject.HostName;
                fsFeatureGroupList = DataObject.AppGroup;
                fsServerGroupList = DataObject.ServerGroup;
                userGroupList = DataObject.UserGroup;
                hostGroupList = DataObject.HostGroup;
                strFeatureDescGroup = DataObject.FeatureNameDescGroup;
                strServerDescGroup = DataObject.ServerNameDescGroup;
            }

            // The selected range. fromDate and toDate are sent unchanged with every query. Only
            // the axis limits and the summing loops combine them with the time frame.
            DateTime fromDate = DataObject.FromDate;
            DateTime toDate = DataObject.ToDate;

            // GroupName lists the chart dimensions separated by a spaced dash, for example
            // "Servers - Features - Users". The check below and both title passes read it.
            string grp = DataObject.GroupName;

            // Snapshot of the trimmed interval, used by the minute arithmetic in the summing
            // loops. Other places read DataObject.StrInterval directly, which holds the same
            // trimmed text.
            string strInterval = DataObject.StrInterval;
            // GroupName must contain the item type chosen for stacking. Otherwise there is no
            // dimension to split the selection by, so the report is refused.
            if (!grp.Contains(DataObject.MultipleInOne))
            {
                // Automatic runs get no message here; they only receive the empty array.
                if (!Global.bAutoChart)
                {
                    MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                // Returns a fresh empty array rather than null, so callers can still index it.
                return new ChartControl[1001];
            }

            // lstName holds the keys sent to the service. lstDesc holds the text shown in legends
            // and messages, and must have the same length and order. Only features and servers
            // have separate descriptions.
            if (DataObject.MultipleInOne == "Features")
            {
                lstName = DataObject.AppNameList;
                lstDesc = DataObject.AppNameDescList;
                strSelectedType = "Features";
            }
            else if (DataObject.MultipleInOne == "Servers")
            {
                lstName = DataObject.ServerNameList;
                lstDesc = DataObject.ServerNameDescList;
                strSelectedType = "Servers";
            }
            else if (DataObject.MultipleInOne == "Users")
            {
                lstName = DataObject.ArlUsers;
                lstDesc = DataObject.ArlUsers;
                strSelectedType = "Users";
            }
            else if (DataObject.MultipleInOne == "Hosts")
            {
                lstName = DataObject.ArlHosts;
                lstDesc = DataObject.ArlHosts;
                strSelectedType = "Hosts";
            }
            else if (DataObject.MultipleInOne == "Feature Groups")
            {
                lstName = DataObject.AppGroupList;
                lstDesc = DataObject.AppGroupList;
                strSelectedType = "Feature Groups";
            }
            else if (DataObject.MultipleInOne == "Server Groups")
            {
                lstName = DataObject.ServerGroupList;
                lstDesc = DataObject.ServerGroupList;
                strSelectedType = "Server Groups";
            }
            else if (DataObject.MultipleInOne == "User Groups")
            {
                lstName = DataObject.UserGroupList;
                lstDesc = DataObject.UserGroupList;
                strSelectedType = "User Groups";
            }
            else if (DataObject.MultipleInOne == "Host Groups")
            {
                lstName = DataObject.HostGroupList;
                lstDesc = DataObject.HostGroupList;
                strSelectedType = "Host Groups";
            }

            // minDate starts at fromDate. Before the axis is set it is overwritten with the
            // time-frame start, and again for each accumulating item. maxDate only feeds the day
            // count below.
            DateTime minDate = fromDate;
            // dtMax holds the end of the time frame on the day being processed. It moves forward
            // one day at a time together with minDate in the summing loops.
            DateTime maxDate, dtMax; string minDateString = string.Empty, maxDateString = string.Empty;
            maxDate = toDate;
            // Counts both end days. For example, the 1st to the 31st of a month gives 31. This
            // count drives the X-axis tick step below.
            long Days = (maxDate.Subtract(minDate).Days) + 1;

            // The return flags are cleared first so values from a previous run cannot leak into
            // this one. Of the three, only BReturn is set back to true, and only when the user
            // cancels a warning.
            DataObject.BFirstChartReturn = false;
            DataObject.BSecondChartReturn = false;
            DataObject.BReturn = false;

            #region WarningCondition
            // Only interactive runs are asked. Scheduled runs (objSchedule set) and runs flagged
            // BMoreThanTenThousand skip the prompt.
            if (objSchedule == null && (!DataObject.BMoreThanTenThousand))
            {
                // Every branch that leaves isOpenConfirmWindow true also shows the dialog, so this
                // No default is always replaced by the user's answer before it is read.
                DialogResult iResultWarning = DialogResult.No;
                bool isOpenConfirmWindow = true;
                // The warning appears only for minute intervals over a whole-year preset. Any
                // other interval or preset proceeds silently.
                if (DataObject.StrInterval == "60")
                {
                    if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                    {
                        iResultWarning = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    else { isOpenConfirmWindow = false; } //Normal Chart - proceed

                }
                else if (DataObject.StrInterval == "30")
                {
                    if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                    {
                        iResultWarning = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    else { isOpenConfirmWindow = false; }
                }
                else if (DataObject.StrInterval == "20")
                {
                    if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                    {
                        iResultWarning = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    else { isOpenConfirmWindow = false; }
                }
                else if (DataObject.StrInterval == "10")
                {
                    if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                    {
                        iResultWarning = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    else { isOpenConfirmWindow = false; }
                }
                else if (DataObject.StrInterval == "6")
                {
                    if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                    {
                        iResultWarning = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    else { isOpenConfirmWindow = false; }
                }
                else { isOpenConfirmWindow = false; }

                if (isOpenConfirmWindow)
                {
                    if (iResultWarning == DialogResult.Yes)
                    {
                        // The wait cursor is set only after an explicit Yes. Runs that skip the
                        // prompt keep whatever cursor is current.
                        Cursor.Current = Cursors.WaitCursor;
                    }
                    else
                    {
                        // BReturn tells the caller that the user cancelled, as distinct from
                        // having no data.
                        DataObject.BReturn = true;
                        return new ChartControl[1001];
                    }
                }
            }

            #endregion


            // Shared scan index for both title-parsing passes, each of which restarts it from
            // zero.
            int i;
            // Everything up to and including the head assignment runs inside this try. An
            // exception leaves the title parts partly filled and head empty, and chart building
            // carries on regardless.
            try
            {
                // Finds the first dash in GroupName. The text before it, including its trailing
                // space, names the outer dimension. If there is no dash, the index runs past the
                // end and the empty catch leaves head blank.
                for (i = 0; grp[i].ToString() != "-"; i++) ;
                // The compared text keeps the space before the dash, which is why these literals
                // end in a blank. For "Servers - Features" the first part is "Servers ", with the
                // trailing space.
                if (grp.Substring(0, i) == "Servers ")
                {
                    // A comma in the description means several items were selected, so the label
                    // switches to plural.
                    if (strServerDescGroup.IndexOf(",") == -1)
                        serverTitle = "Server: " + strServerDescGroup;
                    else
                        serverTitle = "Servers: " + strServerDescGroup;
                }
                else if (grp.Substring(0, i) == "Server Groups ")
                {
                    // Group dimensions take their titles from DataObject's group title properties.
                    // Single servers and features use the description strings chosen per tab
                    // above.
                    if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        serverTitle = "Server Group: " + DataObject.ServerGroupTitle;
                    else
                        serverTitle = "Server Groups: " + DataObject.ServerGroupTitle;
                }
                else if (grp.Substring(0, i) == "Features ")
                {
                    if (strFeatureDescGroup.IndexOf(",") == -1)
                        serverTitle = "Feature: " + strFeatureDescGroup;
                    else
                        serverTitle = "Features: " + strFeatureDescGroup;
                }
                else if (grp.Substring(0, i) == "Feature Groups ")
                {
                    if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        serverTitle = "Feature Group: " + DataObject.AppGroupTitle;
                    else
                        serverTitle = "Feature Groups: " + DataObject.AppGroupTitle;
                }
                // Skips the dash and the following space. For example, "Servers - Features" leaves
                // strTitle = "Features".
                i = i + 2;
                string strTitle = grp.Substring(i, grp.Length - i);
                // A second dash means three dimensions. The middle one goes into serverGroupTitle
                // and the last one into userTitle.
                if (strTitle.Contains("-"))
                {
                    // The same scan is run on the remainder. A dash is known to exist here, so
                    // this scan stops inside the string.
                    for (i = 0; strTitle[i].ToString() != "-"; i++) ;

                    if (strTitle.Substring(0, i) == "Servers ")
                    {
                        if (strServerDescGroup.IndexOf(",") == -1)
                            serverGroupTitle = " - Server: " + strServerDescGroup;
                        else
                            serverGroupTitle = " - Servers: " + strServerDescGroup;
                    }
                    else if (strTitle.Substring(0, i) == "Server Groups ")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            serverGroupTitle = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            serverGroupTitle = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    else if (strTitle.Substring(0, i) == "Features ")
                    {
                        if (strFeatureDescGroup.IndexOf(",") == -1)
                            serverGroupTitle = " - Feature: " + strFeatureDescGroup;
                        else
                            serverGroupTitle = " - Features: " + strFeatureDescGroup;
                    }
                    else if (strTitle.Substring(0, i) == "Feature Groups ")
                    {
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            serverGroupTitle = " - Feature Group: " + DataObject.AppGroupTitle;
                        else
                            serverGroupTitle = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                    // strTitle now starts at its own dash, which is why these comparisons include
                    // the leading "- ".
                    strTitle = strTitle.Substring(i, strTitle.Length - i);
                    if (strTitle == "- Users")
                    {
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            userTitle = " - User: " + DataObject.UserNameTitle;
                        else
                            userTitle = " - Users: " + DataObject.UserNameTitle;
                    }
                    else if (strTitle == "- User Groups")
                    {
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            userTitle = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            userTitle = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (strTitle == "- Hosts")
                    {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            userTitle = " - Host: " + DataObject.HostNameTitle;
                        else
                            userTitle = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (strTitle == "- Host Groups")
                    {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            userTitle = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            userTitle = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                }
                else if (strTitle == "Servers")
                {
                    // Two-dimension case: after the first dash the remainder names the second
                    // dimension directly. For example "Features - Servers" gives strTitle
                    // "Servers", which is compared without the trailing space or leading dash
                    // needed in the three-dimension case.
                    if (strServerDescGroup.IndexOf(",") == -1)
                        serverGroupTitle = " - Server: " + strServerDescGroup;
                    else
                        serverGroupTitle = " - Servers: " + strServerDescGroup;
                }
                else if (strTitle == "Server Groups")
                {
                    if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        serverGroupTitle = " - Server Group: " + DataObject.ServerGroupTitle;
                    else
                        serverGroupTitle = " - Server Groups: " + DataObject.ServerGroupTitle;
                }
                else if (strTitle == "Features")
                {
                    if (strFeatureDescGroup.IndexOf(",") == -1)
                        serverGroupTitle = " - Feature: " + strFeatureDescGroup;
                    else
                        serverGroupTitle = " - Features: " + strFeatureDescGroup;
                }
                else if (strTitle == "Feature Groups")
                {
                    if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        serverGroupTitle = " - Feature Group: " + DataObject.AppGroupTitle;
                    else
                        serverGroupTitle = " - Feature Groups: " + DataObject.AppGroupTitle;
                }
                else if (strTitle == "Users")
                {
                    // User and host dimensions land in serverGroupTitle only in this two-dimension
                    // case. With three dimensions they go into userTitle instead.
                    if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        serverGroupTitle = " - User: " + DataObject.UserNameTitle;
                    else
                        serverGroupTitle = " - Users: " + DataObject.UserNameTitle;
                }
                else if (strTitle == "User Groups")
                {
                    if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        serverGroupTitle = " - User Group: " + DataObject.UserGroupTitle;
                    else
                        serverGroupTitle = " - User Groups: " + DataObject.UserGroupTitle;
                }
                else if (strTitle == "Hosts")
                {
                    if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        serverGroupTitle = " - Host: " + DataObject.HostNameTitle;
                    else
                        serverGroupTitle = " - Hosts: " + DataObject.HostNameTitle;
                }
                else if (strTitle == "Host Groups")
                {
                    if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        serverGroupTitle = " - Host Group: " + DataObject.HostGroupTitle;
                    else
                        serverGroupTitle = " - Host Groups: " + DataObject.HostGroupTitle;
                }

                // Both dates use the current culture's short date pattern. The time frame is
                // appended separately in the title, so the dates carry no time of day.
                minDateString = DataObject.FromDate.ToShortDateString();
                // Both branches format the end date the same way. The preset list does not change
                // the output.
                if (DataObject.BFromToChecked == true || DataObject.StrPresetValue == "Last 30 days" || DataObject.StrPresetValue == "Last 7 days" || DataObject.StrPresetValue == "Last 24 hours" || DataObject.StrPresetValue == "Last 14 days" || DataObject.StrPresetValue == "Last 21 days" || DataObject.StrPresetValue == "Last 2 month" || DataObject.StrPresetValue == "Last 3 month" || DataObject.StrPresetValue == "Last 4 month" || DataObject.StrPresetValue == "Last 5 month" || DataObject.StrPresetValue == "Last 6 month" || DataObject.StrPresetValue == "Last 12 month")
                {
                    maxDateString = DataObject.ToDate.ToShortDateString();
                }
                else
                {
                    maxDateString = DataObject.ToDate.ToShortDateString();
                }
                // The angle brackets are removed here because the title is markup-escaped below
                // and would otherwise show as entities.
                if (serverTitle.Contains("<Unassigned>"))
                {
                    serverTitle = serverTitle.Replace("<Unassigned>", "Unassigned");
                }

                if (serverGroupTitle.Contains("<Unassigned>"))
                {
                    serverGroupTitle = serverGroupTitle.Replace("<Unassigned>", "Unassigned");
                }
                if (userTitle.Contains("<Unassigned>"))
                {
                    userTitle = userTitle.Replace("<Unassigned>", "Unassigned");
                }
                // "<br/>" splits the title into two lines. The escaping below keeps it as a real
                // line break.
                head = "Used licenses - " + serverTitle + serverGroupTitle + userTitle + ";<br/>Date range: " + minDateString + " to " + maxDateString + "; Time Frame: " + DataObject.TimeFrame;
            }
            catch
            {
            }

            // The axis starts at the time-of-day of the frame start on the first day, not at
            // midnight. For example, a 08:00-18:00 frame starts the axis at 08:00 on fromDate.
            minDate = Convert.ToDateTime(fromDate.ToShortDateString() + " " + timeFrame[0].ToString());
            // End of the time frame on the first day. For a 08:00-18:00 frame this is 18:00 on
            // fromDate. It bounds the inner slot loops, while the axis maximum set further down is
            // toDate itself.
            dtMax = Convert.ToDateTime(fromDate.ToShortDateString() + " " + timeFrame[1].ToString());

            int iTmp = 0;
            // In new-tab mode the combined chart goes into the current tab, converted from its
            // 1-based number to a 0-based slot. Otherwise it uses slot 0.
            if (DataObject.BNewChartinNewtabChecked)
            {
                iTmp = DataObject.ITab;
                // In new-tab mode the per-item charts later start at slot ITab, one past this
                // slot, so the combined chart sits directly before them. For example ITab 3 puts
                // the combined chart in slot 2 and the first item chart in slot 3.
                iTmp -= 1;
            }
            // Fixed capacity of 1001 slots. The per-item phase refuses any selection whose last
            // slot index would pass 1000.
            ChartControl[] chartControl = new ChartControl[1001];
            // RemoveTabItem prepares the array, and the code relies on slot iTmp holding a usable
            // control afterwards.
            chartControl = new CommonMethosService().RemoveTabItem(chartControl, DataObject);

            // A blank image name is filled in for scheduled runs. The saved combined chart is then
            // named after the stacking type, for example MultiFeaturesInOne.
            if (objSchedule != null && (objSchedule.ImageName.Trim().Equals(string.Empty)))
            {
                objSchedule.ImageName = "Multi" + DataObject.MultipleInOne + "InOne";
            }
            // Tabs[iTmp] must already exist here. Only interactive runs that have a tab control
            // rename it.
            if ((objSchedule == null) && (DataObject.tabControl != null))
            {
                DataObject.tabControl.Tabs[iTmp].Text = "Multi" + DataObject.MultipleInOne + "InOne";
            }

            chartControl[iTmp].Clear();
            chartControl[iTmp].Settings.RenderDevice = Xceed.Chart.GraphicsCore.RenderDevice.GDIPlus;

            //Title for Chart:
            ChartLabel chartLabelTitle = new ChartLabel();
            // Tidies stray spaces and separators, then escapes markup for the Formatted text type.
            // "&" is escaped first so that the later entities are not escaped twice. "<br/>" is
            // restored last so that only the intended line break stays markup.
            head = head.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;").Replace("&lt;br/&gt;", "<br/>");
            // AddHeader returns the label it creates. The label is kept so its colour can be
            // replaced from the saved settings once series exist.
            chartLabelTitle = chartControl[iTmp].Labels.AddHeader(head);
            chartLabelTitle.TextProps.HorzAlign = HorzAlign.Center;
            chartLabelTitle.TextProps.VertAlign = VertAlign.Center;
            chartLabelTitle.TextProps.Backplane.Visible = false;
            chartLabelTitle.TextProps.TextType = TextType.Formatted;
            // Default title colour. It stays unless at least one series is added and a non-zero
            // title colour is saved.
            chartLabelTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
            // Titles over 120 characters are likely to wrap, so they get less top margin.
            if (head.Length > 120)
            {
                chartLabelTitle.HorizontalMargin = 10;
                chartLabelTitle.VerticalMargin = 1;
            }
            else
            {
                chartLabelTitle.HorizontalMargin = 10;
                chartLabelTitle.VerticalMargin = 3;
            }


            // Charts[0] is the only chart used on the control. Every axis, wall and series below
            // is set on it.
            Chart chart = chartControl[iTmp].Charts[0];

            chart.MarginMode = MarginMode.Auto;
            chart.Margins = new System.Drawing.RectangleF(15, 12, 70, 70);
            chart.Axis(StandardAxis.Depth).Visible = false;


            // Grid colours and patterns come from DataObject here. The per-item charts instead
            // hard-code white smoke dashed grid lines.
            chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = DataObject.strYAxisColor;
            chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = DataObject.strXAxisColor;

            chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = DataObject.strYAxisPattern;
            chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = DataObject.strXAxisPattern;

            chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Left, true);
            // With the DateTime scale mode, every X value added later is a DateTime converted with
            // ToOADate, and the axis limits below use the same unit.
            chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.DateTime;


            chart.Axis(StandardAxis.PrimaryX).OuterTickLength = 1.5f;
            chart.Axis(StandardAxis.PrimaryX).MinorTickLength = 1f;
            chart.Axis(StandardAxis.PrimaryY).NumericScale.MinorTickCount = 1;
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 1;
            // Automatic limits are off so the axis spans the requested range even where an item
            // has no rows. The minimum may still move back to an item's first row when the data
            // starts at or before fromDate.
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMax = false;
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = minDate.ToOADate();
            // The axis ends at toDate itself, not at the end of the time frame.
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Max = toDate.ToOADate();
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.CustomStep;
            // This default step is replaced below whenever one of the interval or day-count rules
            // matches.
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(4, 4, 0, 0)).ToString());
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.RoundToTickMax = false;
            // CustomDateTime formatting makes the axis labels use the CustomFormat string, which
            // the interval and day-count rules below may replace.
            chart.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.CustomDateTime;
            // Read from the running thread, so the axis date and time patterns follow that
            // thread's culture.
            CultureInfo currentCult = System.Threading.Thread.CurrentThread.CurrentCulture;
            string strShortDate = currentCult.DateTimeFormat.ShortDatePattern;
            string strShortTime = currentCult.DateTimeFormat.ShortTimePattern;
            // Tick labels follow the user's short date pattern unless a rule below switches to a
            // month, year or time format.
            chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strShortDate;

            // Walls and background start as white-to-white gradients. The saved settings below
            // replace only their begin and end colours, so the gradient style and variant stay as
            // set here.
            chartControl[iTmp].Background.FillEffect.SetGradient(GradientStyle.DiagonalUp, GradientVariant.Variant3, Color.White, Color.White);
            chart.Wall(ChartWallType.Left).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
            chart.Wall(ChartWallType.Back).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
            chart.Wall(ChartWallType.Right).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);

            // OpenSubKey returns null when a key is missing, and each null falls back to white
            // below. The same four keys are opened again for the per-item charts.
            RegistryKey regkChartWallBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
            RegistryKey regkChartWallEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
            RegistryKey regkChartSurroundingsBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
            RegistryKey regkChartSurroundingsEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");
            if (regkChartWallBegin != null)
            {
                // The registry stores colours as ARGB integers. A value of 0, or a missing key,
                // means no saved colour, and white is used.
                int a = Convert.ToInt32(regkChartWallBegin.GetValue("iChartBegin"));
                if (a != 0)
                {
                    Color fc = Color.FromArgb(a);
                    chart.Wall(ChartWallType.Left).FillEffect.BeginColor = fc;
                    chart.Wall(ChartWallType.Back).FillEffect.BeginColor = fc;
                    chart.Wall(ChartWallType.Right).FillEffect.BeginColor = fc;
                }
                else
                {
                    chart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                    chart.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                    chart.Wall(ChartWallType.Right).FillEffect.BeginColor = Color.White;
                }
            }
            else
            {
                chart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                chart.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                chart.Wall(ChartWallType.Right).FillEffect.BeginColor = Color.White;
            }
            if (regkChartWallEnd != null)
            {
                // The end colour follows the same rule as the begin colour: zero, or a missing
                // key, means white.
                int a = Convert.ToInt32(regkChartWallEnd.GetValue("iChartEnd"));
                if (a != 0)
                {
                    Color fc = Color.FromArgb(a);
                    chart.Wall(ChartWallType.Left).FillEffect.EndColor = fc;
                    chart.Wall(ChartWallType.Back).FillEffect.EndColor = fc;
                    chart.Wall(ChartWallType.Right).FillEffect.EndColor = fc;
                }
                else
                {
                    chart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                    chart.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                    chart.Wall(ChartWallType.Right).FillEffect.EndColor = Color.White;
                }
            }
            else
            {
                chart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                chart.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                chart.Wall(ChartWallType.Right).FillEffect.EndColor = Color.White;
            }
            // The surroundings colours apply to the control background rather than to the chart
            // walls.
            if (regkChartSurroundingsBegin != null)
            {
                int a = Convert.ToInt32(regkChartSurroundingsBegin.GetValue("iChartSurrBegin"));
                if (a != 0)
                {
                    Color fc = Color.FromArgb(a);
                    chartControl[iTmp].Background.FillEffect.BeginColor = fc;
                }
                else
                {
                    chartControl[iTmp].Background.FillEffect.BeginColor = Color.White;
                }
            }
            else
            {
                chartControl[iTmp].Background.FillEffect.BeginColor = Color.White;
            }
            if (regkChartSurroundingsEnd != null)
            {
                int a = Convert.ToInt32(regkChartSurroundingsEnd.GetValue("iChartSurrEnd"));
                if (a != 0)
                {
                    Color fc = Color.FromArgb(a);
                    chartControl[iTmp].Background.FillEffect.EndColor = fc;
                }
                else
                {
                    chartControl[iTmp].Background.FillEffect.EndColor = Color.White;
                }
            }
            else
            {
                chartControl[iTmp].Background.FillEffect.EndColor = Color.White;
            }
            // The rules are checked in order. The interval-specific rules come before the
            // day-count ranges, so a 1-week interval over 200 days falls through to the day-count
            // rules.
            if (DataObject.BOneDayInterval && Days <= 32)
            {
                // One-day intervals over up to 32 counted days get a tick for every day. Longer
                // one-day spans skip this rule and fall through to the day-count ranges.
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(1, 0, 0, 0)).ToString());
            }
            else if (DataObject.StrInterval == "1 week" && Days <= 180)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(7, 0, 0, 0)).ToString());
            }
            else if (DataObject.StrInterval == "1 month")
            {
                // Monthly intervals use a 30-day step with month-and-year labels whatever the
                // span. Yearly intervals likewise use 365 days with year-only labels.
                chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(30, 0, 0, 0)).ToString());
            }
            else if (DataObject.StrInterval == "1 year")
            {
                chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(365, 0, 0, 0)).ToString());
            }
            else if (Days > 300)
            {
                // For example a full year counts 365 or 366 days and gets a 31-day step.
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(31, 0, 0, 0)).ToString());
            }
            else if (Days <= 300 && Days >= 150)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(30, 0, 0, 0)).ToString());
            }
            else if (Days >= 100 && Days < 150)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(15, 0, 0, 0)).ToString());
            }
            else if (Days < 100 && Days >= 50)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(10, 0, 0, 0)).ToString());
            }
            else if (Days < 50 && Days > 31)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(5, 0, 0, 0)).ToString());
            }
            else if (Days <= 31 && Days > 15)
            {
                // The step carries three extra hours, so successive ticks fall three hours later
                // in the day each time instead of all at the same hour. For example the 1st to the
                // 31st gives Days 31 and this step.
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(3, 3, 0, 0)).ToString());
            }
            else if (Days <= 15 && Days >= 9)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(2, 0, 0, 0)).ToString());
            }
            else if (Days < 9 && Days > 2)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(1, 0, 0, 0)).ToString());
            }
            else if (Days <= 2)
            {
                // Two counted days or fewer show times instead of dates, with a two-hour step. For
                // example the 5th to the 5th counts one day.
                chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strShortTime;
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(2, 0, 0)).ToString());
            }
            // Labels are rotated 45 degrees and right-aligned instead of being staggered.
            chart.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
            chart.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
            chart.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;
            chart.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);

            chart.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.Formatted;
            chart.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);

            chart.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.Formatted;
            ChartLabel chartLabelXAxis = new ChartLabel();
            // The axis captions are separate chart labels placed by their margins, not titles
            // attached to the axes.
            chartLabelXAxis.Text = "Date Time";
            chartLabelXAxis.HorizontalMargin = 50;
            chartLabelXAxis.VerticalMargin = 97;
            chartLabelXAxis.TextProps.HorzAlign = HorzAlign.Left;
            chartLabelXAxis.TextProps.VertAlign = VertAlign.Top;
            chartLabelXAxis.TextProps.Backplane.Visible = false;
            chartLabelXAxis.TextProps.Font = new Font("Arial", 10);
            chartLabelXAxis.TextProps.TextType = TextType.Formatted;
            chartControl[iTmp].Labels.Add(chartLabelXAxis);

            ChartLabel chartLabelYAxis = new ChartLabel();
            // Only chart types 2 (stacked) and 3 (stacked percent) get a Y-axis caption. Other
            // types leave it empty.
            if (DataObject.IChaartTypeSelected == 2)
            {
                chartLabelYAxis.Text = "No of Licenses (stacked)";
            }
            else if (DataObject.IChaartTypeSelected == 3)
            {
                chartLabelYAxis.Text = "No of Licenses (stacked percent)";
            }
            chartLabelYAxis.HorizontalMargin = 10;
            chartLabelYAxis.VerticalMargin = 50;
            chartLabelYAxis.TextProps.Orientation = 90;

            chartLabelYAxis.TextProps.HorzAlign = HorzAlign.Left;
            chartLabelYAxis.TextProps.VertAlign = VertAlign.Center;
            chartLabelYAxis.TextProps.Backplane.Visible = false;
            chartLabelYAxis.TextProps.Font = new Font("Arial", 10);

            chartLabelYAxis.TextProps.TextType = TextType.Formatted;
            chartControl[iTmp].Labels.Add(chartLabelYAxis);

            ChartLabel chartLabelCreatedDateTime = new ChartLabel();
            // The timestamp is taken when the chart is built and formatted with the current
            // culture.
            chartLabelCreatedDateTime.Text = "Created On: " + DateTime.Now.ToString();
            chartLabelCreatedDateTime.HorizontalMargin = 10;
            chartLabelCreatedDateTime.VerticalMargin = 100;
            chartLabelCreatedDateTime.TextProps.HorzAlign = HorzAlign.Center;
            chartLabelCreatedDateTime.TextProps.VertAlign = VertAlign.Bottom;
            chartLabelCreatedDateTime.TextProps.FillEffect.Color = Color.Black;
            chartLabelCreatedDateTime.TextProps.Backplane.Visible = false;
            chartLabelCreatedDateTime.TextProps.Font = new Font("Arial", 10);

            chartLabelCreatedDateTime.TextProps.TextType = TextType.Formatted;
            if (DataObject.BShowDateTime)
            {
                chartControl[iTmp].Labels.Add(chartLabelCreatedDateTime);
                // strCreatedDateTimeInMove is indexed by tab slot, so it must be at least as long
                // as the highest slot used.
                DataObject.strCreatedDateTimeInMove[iTmp] = "true";
            }
            else
            {
                DataObject.strCreatedDateTimeInMove[iTmp] = null;
            }
            // The label is recorded even when hidden, so the list gets one entry per chart built.
            DataObject.ArlCreatedDateTime.Add(chartLabelCreatedDateTime);
            // One entry per chart built, recorded next to the created-on label so both lists grow
            // in step.
            DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);

            // The arrays are sized to the item list. Items without data leave null entries.
            LineSeries[] lineSerieses = new LineSeries[lstName.Count];
            AreaSeries[] areaSerieses = new AreaSeries[lstName.Count];
            DataSet dsTmpOne = new DataSet();
            DataSet ds = new DataSet();
            // Export table for the combined chart, named after the stacking type. Each charted
            // item's rows are merged into it below.
            Global.dtExportData[iTmp] = new DataTable();
            Global.dtExportData[iTmp].TableName = "Multi" + DataObject.MultipleInOne + "InOne";

            // With fill effect off, line series are used. The else branch builds the same chart
            // from area series.
            if (!DataObject.BFillEffectChecked)
            {
                // i1 is the item's position in lstName and lstDesc. It is also the index into the
                // series arrays and the palette switch.
                for (int i1 = 0; i1 < lstName.Count; i1++)
                {
                    // A new objData is made for every item. Each pass sets all filters, then
                    // overrides only the one for the current item.
                    dsTmpOne.Tables.Clear();
                    // After the first pass, ds and dsTmpOne are the same DataSet, so this clears
                    // it again. dt keeps its own reference to a table taken from it, so the
                    // running totals are not lost.
                    ds.Tables.Clear();
                    objData = new DataContractFlex();
                    objData.StartTimeFrame = timeFrame[0].ToString();
                    objData.EndTimeFrame = timeFrame[1].ToString();
                    // Shared filters are set first. The chain below then overwrites exactly one
                    // field with the current item's name.
                    objData.AppName = appname;
                    objData.ServerName = servername;
                    objData.UserName = username;
                    objData.HostName = hostname;
                    objData.AppGroup = fsFeatureGroupList;
                    objData.ServerGroup = fsServerGroupList;
                    objData.UserGroup = userGroupList;
                    objData.HostGroup = hostGroupList;
                    // GroupName, the dates, the interval and the concurrency flag go with every
                    // request unchanged.
                    objData.GroupName = grp;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    objData.MinDate = fromDate;
                    objData.MaxDate = toDate;
                    objData.Interval = DataObject.StrInterval;
                    objData.SelectedTabName = DataObject.SelectedTabName;

                    objData.ConcurrentUsage = DataObject.BConcurrentUsage;
                    if (strSelectedType == "Features")
                    {
                        objData.AppName = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "Feature Groups")
                    {
                        objData.AppGroup = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "Servers")
                    {
                        objData.ServerName = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "Server Groups")
                    {
                        objData.ServerGroup = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "Users")
                    {
                        objData.UserName = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "User Groups")
                    {
                        objData.UserGroup = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "Hosts")
                    {
                        objData.HostName = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "Host Groups")
                    {
                        objData.HostGroup = lstName[i1].ToString();
                    }

                    // An item whose filters are all empty is skipped without a query and without
                    // being reported.
                    if (objData.AppName != string.Empty || objData.ServerName != string.Empty || objData.UserName != string.Empty || objData.HostName != string.Empty || objData.AppGroup != string.Empty || objData.ServerGroup != string.Empty || objData.UserGroup != string.Empty || objData.HostGroup != string.Empty)
                    {
                        // The query runs once per item over the full date range. No try surrounds
                        // this loop, so a service failure here ends the method with the exception.
                        ds = us.GetDataForContinuousChart(objData);
                        // dsTmpOne refers to the same DataSet as ds rather than a copy, so the two
                        // names are used interchangeably below.
                        dsTmpOne = ds;
                        // Items with no rows are collected for the single "no data" message shown
                        // at the end.
                        if (ds == null || ds.Tables[0].Rows.Count <= 0 || dsTmpOne.Tables.Count == 0 || dsTmpOne.Tables[0].Rows.Count <= 0)
                        {
                            flag = true;
                            if (strTmpUsersNotAvailable.ToString() == string.Empty)
                            {
                                // Example: items A and B without rows produce 'A',  'B' in the
                                // message.
                                strTmpUsersNotAvailable = "'" + lstDesc[i1].ToString() + "'";
                            }
                            else
                            {
                                strTmpUsersNotAvailable = strTmpUsersNotAvailable + ",  '" + lstDesc[i1].ToString() + "'";
                            }
                        }
                        else
                        {
                            #region FeatureUsageBlock

                            if (DataObject.IChaartTypeSelected == 2)
                            {
                                // For chart type 2, the first table with data becomes dt. Each later
                                // item's values are added into dt slot by slot, so dt ends up
                                // holding the totals drawn as "Total Issued Licenses".
                                if (i1 == 0 || dt.Rows.Count == 0)
                                {
                                    // dt refers to the item's own table, not a copy, so later sums
                                    // are written straight into it. The first item with data
                                    // becomes the base even when its usage never rises above zero
                                    // and it gets no series of its own.
                                    dt = dsTmpOne.Tables[0];
                                }
                                else
                                {
                                    // Each accumulating item restarts from the first day's frame,
                                    // because the previous item's pass left both bounds at the end
                                    // of the range.
                                    minDate = Convert.ToDateTime(fromDate.ToShortDateString() + " " + timeFrame[0].ToString());
                                    dtMax = Convert.ToDateTime(fromDate.ToShortDateString() + " " + timeFrame[1].ToString());
                                    // The outer loop steps one day at a time. The inner loop walks
                                    // the interval slots inside that day's time frame.
                                    while (minDate < toDate)
                                    {
                                        DataTable dTable = new DataTable();
                                        DataTable dTblSecond = new DataTable();
                                        DataView dv = new DataView();
                                        // DefaultView is a single shared view per table, so
                                        // setting RowFilter for each slot replaces the previous
                                        // slot's filter on the same view.
                                        dv = dt.DefaultView;

                                        DataView dvTmp = new DataView();
                                        dvTmp = dsTmpOne.Tables[0].DefaultView;
                                        DateTime currentDate = minDate;
                                        // The filters compare text in yyyy-MM-dd HH:mm:ss form,
                                        // whose order matches time order.
                                        string currentDateString = currentDate.ToString("yyyy-MM-dd HH:mm:ss");

                                        string currentDateStringNext = string.Empty;
                                        // The end of each slot follows the interval kind. For
                                        // example, at 30 minutes the slot starting 10:00 ends
                                        // before 10:30.
                                        if (DataObject.BOneDayInterval)
                                        {
                                            currentDateStringNext = currentDate.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                        else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                        {
                                            currentDateStringNext = currentDate.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                        else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                        {
                                            currentDateStringNext = currentDate.AddMonths(1).ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                        else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                        {
                                            currentDateStringNext = currentDate.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                        else if (DataObject.StrInterval.ToUpper().Contains("DAY"))
                                        {
                                            currentDateStringNext = currentDate.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                        else
                                        {
                                            currentDateStringNext = currentDate.AddMinutes(Convert.ToDouble(strInterval)).ToString("yyyy-MM-dd HH:mm:ss");
                                        }

                                        // The bound is inclusive, so the slot that starts exactly
                                        // at the frame end is processed too. For 08:00-18:00 at 60
                                        // minutes that is eleven slots, 08:00 through 18:00.
                                        while (currentDate <= dtMax)
                                        {
                                            dv.RowFilter = "dtDateTime >= '" + currentDateString + "' and dtDateTime <'" + currentDateStringNext + " '";
                                            dTable = dv.ToTable();

                                            dvTmp.RowFilter = "dtDateTime >= '" + currentDateString + "' and dtDateTime <'" + currentDateStringNext + " '";
                                            dTblSecond = dvTmp.ToTable();


                                            // Only slots where both tables have a row are summed.
                                            // Slots present only in dt keep their earlier total.
                                            if (dTable.Rows.Count > 0 && dTblSecond.Rows.Count > 0)
                                            {
                                                // The Group tab sums UsedLic, while FeatureServer
                                                // sums MaxLic. The max-licence plot below reads the
                                                // same column per tab.
                                                if (DataObject.SelectedTabName == "Group")
                                                {
                                                    int iUsed = 0;

                                                    // Only the first row in each slot is counted.
                                                    iUsed = Convert.ToInt32(dTable.Rows[0]["UsedLic"].ToString());
                                                    iUsed += Convert.ToInt32(dTblSecond.Rows[0]["UsedLic"].ToString());
                                                    foreach (DataRow dr in dt.Rows)
                                                    {
                                                        // The sum is written only to the dt row stamped
                                                        // exactly at the slot start. Rows of dt elsewhere in
                                                        // the slot keep their values, and a slot whose dt
                                                        // row starts later than the slot start gets no
                                                        // update.
                                                        if (Convert.ToDateTime(currentDateString) == Convert.ToDateTime(dr["dtDateTime"]))
                                                        {
                                                            // AcceptChanges keeps the edited value as the
                                                            // current row version before the next slot is
                                                            // filtered.
                                                            dr["UsedLic"] = iUsed;
                                                            dr.AcceptChanges();
                                                            dt.AcceptChanges();
                                                            break;
                                                        }
                                                    }
                                                }
                                                else if (DataObject.SelectedTabName == "FeatureServer")
                                                {
                                                    int iUsed = 0;

                                                    iUsed = Convert.ToInt32(dTable.Rows[0]["MaxLic"].ToString());
                                                    iUsed += Convert.ToInt32(dTblSecond.Rows[0]["MaxLic"].ToString());
                                                    foreach (DataRow dr in dt.Rows)
                                                    {
                                                        if (Convert.ToDateTime(currentDateString) == Convert.ToDateTime(dr["dtDateTime"]))
                                                        {
                                                            dr["MaxLic"] = iUsed;
                                                            dr.AcceptChanges();
                                                            dt.AcceptChanges();
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            // The next slot start follows the same rules, in the
                                            // same order, as the slot end above. The one-day flag
                                            // therefore takes precedence over any interval text.
                                            if (DataObject.BOneDayInterval)
                                            {
                                                currentDate = currentDate.AddDays(1);
                                            }
                                            else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                            {
                                                currentDate = currentDate.AddDays(7);
                                            }
                                            else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                            {
                                                currentDate = currentDate.AddMonths(1);
                                            }
                                            else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                            {
                                                currentDate = currentDate.AddYears(1);
                                            }
                                            else if (DataObject.StrInterval.ToUpper().Contains("DAY"))
                                            {
                                                currentDate = currentDate.AddDays(1);
                                            }
                                            else
                                            {
                                                currentDate = currentDate.AddMinutes(Convert.ToDouble(strInterval));
                                            }
                                            // Both bounds of the next slot are recomputed from the
                                            // new start before the inner loop tests it again.
                                            currentDateString = currentDate.ToString("yyyy-MM-dd HH:mm:ss");
                                            if (DataObject.BOneDayInterval)
                                            {
                                                currentDateStringNext = currentDate.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                            else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                            {
                                                currentDateStringNext = currentDate.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                            else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                            {
                                                currentDateStringNext = currentDate.AddMonths(1).ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                            else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                            {
                                                currentDateStringNext = currentDate.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                            else if (DataObject.StrInterval.ToUpper().Contains("DAY"))
                                            {
                                                currentDateStringNext = currentDate.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                            else
                                            {
                                                currentDateStringNext = currentDate.AddMinutes(Convert.ToDouble(strInterval)).ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                        }

                                        // Both frame bounds move forward together, so each day
                                        // covers the same time-of-day window.
                                        minDate = minDate.AddDays(1);
                                        dtMax = dtMax.AddDays(1);
                                    }
                                }
                            }
                            // Items whose UsedLic never goes above zero get no series and are not
                            // exported.
                            if (dsTmpOne.Tables[0].Rows.Count > 0 && Convert.ToInt32(dsTmpOne.Tables[0].Compute("max(UsedLic)", string.Empty)) > 0)
                            {
                                // Merge adds this item's rows to the slot's export table, so the
                                // export holds every charted item's rows one after another.
                                Global.dtExportData[iTmp].Merge(dsTmpOne.Tables[0]);

                                // Outside new-tab mode, only the latest item's drill-down info is
                                // kept.
                                if (!DataObject.BNewChartinNewtabChecked)
                                {
                                    DataObject.DrillDownInfoList.Clear();
                                }
                                // Insert shifts later entries, so repeated inserts at iTmp keep
                                // the newest item first.
                                DataObject.DrillDownInfoList.Insert(iTmp, objData);
                                // Marks that the combined chart now has a series. This enables
                                // legend styling, BSuccess and the scheduled save further down.
                                flagChartType = true;

                                // If the max() compute fails, the error is logged and iActMaxLic
                                // stays zero, which selects the one-unit step.
                                long iActMaxLic = 0;
                                try
                                {
                                    if (DataObject.SelectedTabName == "Group")
                                    {
                                        iActMaxLic = Convert.ToInt64(dsTmpOne.Tables[0].Compute("max(UsedLic)", string.Empty));
                                    }
                                    else if (DataObject.SelectedTabName == "FeatureServer")
                                    {
                                        iActMaxLic = Convert.ToInt64(dsTmpOne.Tables[0].Compute("max(MaxLic)", string.Empty));
                                    }
                                }
                                catch (Exception exc)
                                {
                                    CGlobalLogging.Error("Error17", exc.Source + " " + exc.StackTrace + " " + exc.Message);
                                }
                                // Below 10 licences the Y step is 1. Otherwise it is a tenth of
                                // the axis maximum, so 250 gives 25.
                                if (iActMaxLic >= 10)
                                {
                                    chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(chart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                                }
                                else
                                {
                                    chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                                }

                                // Series are added in item order. Later stacking modes build on
                                // the ones added before them.
                                lineSerieses[i1] = (LineSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Line);
                                lineSerieses[i1].DataLabels.Mode = DataLabelsMode.None;
                                lineSerieses[i1].Legend.Mode = SeriesLegendMode.UseSeriesName;
                                lineSerieses[i1].InflateMargins = false;
                                if (DataObject.BColorOn)
                                {
                                    // Items 0 to 31 get fixed colours. Beyond that, colours are
                                    // random and differ from run to run. Item 13 repeats item 2's
                                    // Tomato.
                                    switch (i1)
                                    {
                                        case 0:
                                            lineSerieses[i1].LineBorder.Color = Color.YellowGreen;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.YellowGreen);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                                            break;
                                        case 1:
                                            lineSerieses[i1].LineBorder.Color = Color.Violet;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Violet);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                            break;
                                        case 2:
                                            lineSerieses[i1].LineBorder.Color = Color.Tomato;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Tomato);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                            break;
                                        case 3:
                                            lineSerieses[i1].LineBorder.Color = Color.Teal;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Teal);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                            break;
                                        case 4:
                                            lineSerieses[i1].LineBorder.Color = Color.SteelBlue;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.SteelBlue);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                            break;
                                        case 5:
                                            lineSerieses[i1].LineBorder.Color = Color.SpringGreen;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.SpringGreen);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                            break;
                                        case 6:
                                            lineSerieses[i1].LineBorder.Color = Color.SlateGray;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.SlateGray);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                            break;
                                        case 7:
                                            lineSerieses[i1].LineBorder.Color = Color.Sienna;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Sienna);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                            break;
                                        case 8:
                                            lineSerieses[i1].LineBorder.Color = Color.SandyBrown;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.SandyBrown);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                            break;
                                        case 9:
                                            lineSerieses[i1].LineBorder.Color = Color.Purple;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Purple);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                            break;
                                        case 10:
                                            lineSerieses[i1].LineBorder.Color = Color.Plum;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Plum);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                            break;
                                        case 11:
                                            lineSerieses[i1].LineBorder.Color = Color.Pink;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Pink);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                            break;
                                        case 12:
                                            lineSerieses[i1].LineBorder.Color = Color.PeachPuff;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.PeachPuff);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                            break;
                                        case 13:
                                            lineSerieses[i1].LineBorder.Color = Color.Tomato;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Tomato);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                            break;
                                        case 14:
                                            lineSerieses[i1].LineBorder.Color = Color.PaleTurquoise;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.PaleTurquoise);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                            break;
                                        case 15:
                                            lineSerieses[i1].LineBorder.Color = Color.PaleGoldenrod;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                            break;
                                        case 16:
                                            lineSerieses[i1].LineBorder.Color = Color.OrangeRed;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.OrangeRed);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                            break;
                                        case 17:
                                            lineSerieses[i1].LineBorder.Color = Color.Orange;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Orange);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                            break;
                                        case 18:
                                            lineSerieses[i1].LineBorder.Color = Color.OliveDrab;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.OliveDrab);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                            break;
                                        case 19:
                                            lineSerieses[i1].LineBorder.Color = Color.OldLace;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.OldLace);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                            break;
                                        case 20:
                                            lineSerieses[i1].LineBorder.Color = Color.Moccasin;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Moccasin);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                            break;
                                        case 21:
                                            lineSerieses[i1].LineBorder.Color = Color.MintCream;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.MintCream);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                            break;
                                        case 22:
                                            lineSerieses[i1].LineBorder.Color = Color.MidnightBlue;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.MidnightBlue);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                            break;
                                        case 23:
                                            lineSerieses[i1].LineBorder.Color = Color.MediumTurquoise;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.MediumTurquoise);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                            break;
                                        case 24:
                                            lineSerieses[i1].LineBorder.Color = Color.Magenta;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Magenta);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                            break;
                                        case 25:
                                            lineSerieses[i1].LineBorder.Color = Color.Lime;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Lime);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                            break;
                                        case 26:
                                            lineSerieses[i1].LineBorder.Color = Color.Goldenrod;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Goldenrod);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                            break;
                                        case 27:
                                            lineSerieses[i1].LineBorder.Color = Color.Gainsboro;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Gainsboro);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                            break;
                                        case 28:
                                            lineSerieses[i1].LineBorder.Color = Color.DarkViolet;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.DarkViolet);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                            break;
                                        case 29:
                                            lineSerieses[i1].LineBorder.Color = Color.DarkOrchid;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.DarkOrchid);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                            break;
                                        case 30:
                                            lineSerieses[i1].LineBorder.Color = Color.Chocolate;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Chocolate);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                            break;
                                        case 31:
                                            lineSerieses[i1].LineBorder.Color = Color.Red;
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Red);
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                            break;
                                        default:
                                            // Border, line fill and appearance each draw their own
                                            // three random components, so these three colours
                                            // usually differ from one another. Next(255) yields
                                            // values from 0 to 254.
                                            lineSerieses[i1].LineBorder.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                            lineSerieses[i1].LineFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                            lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                            break;
                                    }
                                }
                                // Without colour every series is black, so items can be told apart
                                // only through the legend.
                                if (!DataObject.BColorOn)
                                {
                                    lineSerieses[i1].LineBorder.Color = Color.Black;
                                    lineSerieses[i1].LineFillEffect.SetSolidColor(Color.Black);
                                    lineSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                                }
                                // The first series is the stacking base and always draws as a
                                // single line.
                                if (i1 == 0)
                                {
                                    lineSerieses[i1].MultiLineMode = MultiLineMode.SingleLine;
                                    lineSerieses[i1].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineSerieses[i1].DataLabels.ArrowLength = 0;
                                    lineSerieses[i1].DataLabels.ArrowLine.Width = 0;
                                    lineSerieses[i1].DataLabels.Text.Backplane.Style = Xceed.Chart.GraphicsCore.BackplaneStyle.Round;
                                    // The label backplane takes the series' own border colour,
                                    // which was set just above.
                                    lineSerieses[i1].DataLabels.Text.Backplane.FillEffect.SetSolidColor(lineSerieses[i1].LineBorder.Color);
                                    lineSerieses[i1].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineSerieses[i1].DataLabels.Text.Font = new Font("Arial", 8);
                                }
                                else
                                {
                                    // Later series stack on earlier ones: type 2 stacks absolute
                                    // values and type 3 stacks percentages. Any other type draws
                                    // separate lines.
                                    switch (DataObject.IChaartTypeSelected)
                                    {
                                        // Type 2 stacks absolute values. If setting the Stacked
                                        // mode throws, the series falls back to a single line
                                        // instead of aborting the chart.
                                        case 2:
                                            try
                                            {
                                                lineSerieses[i1].MultiLineMode = Xceed.Chart.Core.MultiLineMode.Stacked;
                                            }
                                            catch
                                            {
                                                lineSerieses[i1].MultiLineMode = MultiLineMode.SingleLine;
                                            }
                                            // Each stacked series sets the Y format again: numbers
                                            // for type 2, percentages for type 3. For type 2 the
                                            // total series later sets numbers once more.
                                            chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Number;
                                            break;
                                        case 3:
                                            lineSerieses[i1].MultiLineMode = MultiLineMode.StackedPercent;
                                            chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Percent;
                                            break;
                                        default:
                                            lineSerieses[i1].MultiLineMode = MultiLineMode.SingleLine;
                                            break;
                                    }
                                    lineSerieses[i1].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                    lineSerieses[i1].DataLabels.ArrowLength = 0;
                                    lineSerieses[i1].DataLabels.ArrowLine.Width = 0;
                                    lineSerieses[i1].DataLabels.Text.Backplane.Style = Xceed.Chart.GraphicsCore.BackplaneStyle.Round;
                                    lineSerieses[i1].DataLabels.Text.Backplane.FillEffect.SetSolidColor(lineSerieses[i1].LineBorder.Color);
                                    lineSerieses[i1].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                                    lineSerieses[i1].DataLabels.Text.Font = new Font("Arial", 8);
                                    lineSerieses[i1].LineBorder.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Solid;
                                }
                                ((Xceed.Chart.Core.Series)chart.Series[0]).GetDataSeries(DataSeriesMask.XY, DataSeriesMask.Misc, false);
                                long iTotalRecord = 0;
                                DataResampler Resamper = new DataResampler();
                                DataResampler ResampperLinger = new DataResampler();
                                DataResampler ResampperDenials = new DataResampler();
                                // The item's row count decides below whether its rows are
                                // resampled.
                                iTotalRecord = dsTmpOne.Tables[0].Rows.Count;
                                // More than 32000 rows are passed through the resampler, capped at
                                // 6400 points (32000 / 5). Smaller tables are plotted point by
                                // point.
                                if (iTotalRecord > 32000)
                                {
                                    // bResample is declared at method level, so it is reassigned
                                    // for every item rather than carried over from the previous
                                    // one.
                                    bResample = true;
                                }
                                else
                                {
                                    bResample = false;
                                    iTotalRecord = (iTotalRecord / (32000 / 5) / 4) * (32000 / 5) * 4;
                                }
                                // Each resampler is reset and given the point cap and the expected
                                // row count before any value is fed in.
                                if (bResample)
                                {
                                    Resamper.Reset();
                                    ResampperLinger.Reset();
                                    ResampperDenials.Reset();

                                    Resamper.MaxAllowedDataPoints = (32000 / 5);
                                    Resamper.ValuesCount = Convert.ToInt32(iTotalRecord);


                                    ResampperLinger.MaxAllowedDataPoints = (32000 / 5);
                                    ResampperLinger.ValuesCount = Convert.ToInt32(iTotalRecord);

                                    ResampperDenials.MaxAllowedDataPoints = (32000 / 5);
                                    ResampperDenials.ValuesCount = Convert.ToInt32(iTotalRecord);
                                }
                                int i2;
                                if ((dsTmpOne.Tables[0] != null) && (dsTmpOne.Tables[0].Rows.Count > 0))
                                {
                                    // If the data starts at or before fromDate, the axis minimum
                                    // is moved back to the first row, so that row is not cut off.
                                    if (fromDate >= Convert.ToDateTime(dsTmpOne.Tables[0].Rows[0]["dtDateTime"]))
                                    {
                                        chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = (Convert.ToDateTime(dsTmpOne.Tables[0].Rows[0]["dtDateTime"])).ToOADate();
                                    }
                                }
                                // Every row is read once. With resampling the values go to the
                                // resampler; otherwise they go straight onto the series.
                                for (i2 = 0; i2 < dsTmpOne.Tables[0].Rows.Count; i2++)
                                {

                                    DateTime dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());

                                    // Kept boxed so it can be swapped for a double below. Equals
                                    // then compares the boxed value with zero.
                                    object iUsedLic = Convert.ToInt32(dsTmpOne.Tables[0].Rows[i2]["UsedLic"].ToString());
                                    if (bResample)
                                    {
                                        Convert.ToInt32(Convert.ToInt32(dsTmpOne.Tables[0].Rows[i2]["UsedLic"].ToString()));
                                        // X and Y are fed as separate arrays in row order, so
                                        // their counts stay equal.
                                        Resamper.AddValueY(Convert.ToInt32(Convert.ToInt32(dsTmpOne.Tables[0].Rows[i2]["UsedLic"].ToString())));
                                        Resamper.AddValueX(dtTime.ToOADate());
                                    }
                                    else
                                    {
                                        dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());

                                        // An exact zero on the base series is replaced with a
                                        // near-zero value. The plotted height stays effectively
                                        // zero.
                                        if (Equals(iUsedLic, 0) && i1 == 0)
                                        {
                                            iUsedLic = 1E-12;
                                        }
                                        // Values and XValues are added in pairs, which keeps each
                                        // point's height aligned with its time.
                                        lineSerieses[i1].Values.Add(iUsedLic);
                                        lineSerieses[i1].XValues.Add(dtTime.ToOADate());
                                    }
                                    if (DataObject.BOneDayInterval == true)
                                    {
                                        dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                        dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                        dtTime.AddDays(1);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                    {
                                        dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                        dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                        dtTime.AddDays(7);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                    {
                                        dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                        dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                        dtTime.AddMonths(1);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                    {
                                        dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                        dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                        dtTime.AddYears(1);
                                    }
                                    else
                                    {
                                        dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                        dtTime.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                                    }
                                }
                                // The resampled points are copied back in two passes, Y values and
                                // then X values. This relies on both arrays having the same count.
                                if (bResample)
                                {
                                    int iYCount;
                                    iYCount = Resamper.arrValuesY.Count;
                                    for (int iValue = 0; iValue <= iYCount - 1; iValue++)
                                    {
                                        lineSerieses[i1].Values.Add(Resamper.arrValuesY[iValue]);
                                    }
                                    iYCount = Resamper.arrValuesX.Count;
                                    for (int iValue = 0; iValue <= iYCount - 1; iValue++)
                                    {
                                        lineSerieses[i1].XValues.Add(Resamper.arrValuesX[iValue]);
                                    }
                                }

                                // The legend shows the description, not the key sent to the
                                // service.
                                string seriesName = lstDesc[i1].ToString();
                                lineSerieses[i1].Name = seriesName;
                                // With UseXValues set, points are placed at their OADate times
                                // instead of at their index.
                                lineSerieses[i1].UseXValues = true;
                                lineSerieses[i1].Visible = true;
                                chart.Axis(StandardAxis.PrimaryX).Visible = true;
                            }
                            #endregion
                        }
                    }
                }
            }
            else
            {
                // Area version of the loop above. It uses a fresh DataSet for each item instead of
                // clearing a shared one.
                for (int i1 = 0; i1 < lstName.Count; i1++)
                {
                    // New DataSet objects are created for every item here, so no earlier set is
                    // cleared in place.
                    ds = new DataSet();
                    dsTmpOne = new DataSet();
                    objData = new DataContractFlex();
                    objData.StartTimeFrame = timeFrame[0].ToString();
                    objData.EndTimeFrame = timeFrame[1].ToString();
                    objData.AppName = appname;
                    objData.ServerName = servername;
                    objData.UserName = username;
                    objData.HostName = hostname;
                    objData.AppGroup = fsFeatureGroupList;
                    objData.ServerGroup = fsServerGroupList;
                    objData.UserGroup = userGroupList;
                    objData.HostGroup = hostGroupList;
                    objData.GroupName = grp;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    objData.MinDate = fromDate;
                    objData.MaxDate = toDate;
                    objData.Interval = DataObject.StrInterval;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    // These are the same request fields as the line loop, including the
                    // concurrency flag.
                    objData.ConcurrentUsage = DataObject.BConcurrentUsage;
                    if (strSelectedType == "Features")
                    {
                        objData.AppName = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "Feature Groups")
                    {
                        objData.AppGroup = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "Servers")
                    {
                        objData.ServerName = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "Server Groups")
                    {
                        objData.ServerGroup = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "Users")
                    {
                        objData.UserName = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "User Groups")
                    {
                        objData.UserGroup = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "Hosts")
                    {
                        objData.HostName = lstName[i1].ToString();
                    }
                    else if (strSelectedType == "Host Groups")
                    {
                        objData.HostGroup = lstName[i1].ToString();
                    }
                    // An item whose filters are all empty is skipped silently, exactly as in the
                    // line loop.
                    if (objData.AppName != string.Empty || objData.ServerName != string.Empty || objData.UserName != string.Empty || objData.HostName != string.Empty || objData.AppGroup != string.Empty || objData.ServerGroup != string.Empty || objData.UserGroup != string.Empty || objData.HostGroup != string.Empty)
                    {
                        // As in the line loop, no try surrounds this call, so a service failure
                        // ends the method.
                        ds = us.GetDataForContinuousChart(objData);
                        dsTmpOne = ds;
                        if (ds == null || ds.Tables[0].Rows.Count <= 0 || dsTmpOne.Tables.Count == 0 || dsTmpOne.Tables[0].Rows.Count <= 0)
                        {
                            flag = true;
                            if (strTmpUsersNotAvailable.ToString() == string.Empty)
                            {
                                strTmpUsersNotAvailable = "'" + lstDesc[i1].ToString() + "'";
                            }
                            else
                            {
                                strTmpUsersNotAvailable = strTmpUsersNotAvailable + ",  '" + lstDesc[i1].ToString() + "'";
                            }
                        }
                        else
                        {
                            #region FeatureUsageBlock

                            if (DataObject.IChaartTypeSelected == 2)
                            {
                                // In area mode, day, week, month and year intervals take dt
                                // straight from the current item instead of summing. Only minute
                                // intervals are accumulated into a total.
                                if (i1 == 0 || dt.Rows.Count == 0 || (DataObject.BOneDayInterval) || (DataObject.StrInterval.ToUpper().Contains("WEEK")) || (DataObject.StrInterval.ToUpper().Contains("MONTH")) || (DataObject.StrInterval.ToUpper().Contains("YEAR")) || (DataObject.StrInterval.ToUpper().Contains("DAY")))
                                {
                                    // For these intervals dt ends up as the table of the last item
                                    // with data. The total series drawn later therefore shows that
                                    // item's values.
                                    dt = dsTmpOne.Tables[0];
                                }
                                else
                                {
                                    minDate = Convert.ToDateTime(fromDate.ToShortDateString() + " " + timeFrame[0].ToString());
                                    dtMax = Convert.ToDateTime(fromDate.ToShortDateString() + " " + timeFrame[1].ToString());

                                    while (minDate < toDate)
                                    {
                                        DataTable dTable = new DataTable();
                                        DataTable dTblSecond = new DataTable();
                                        DataView dv = new DataView();
                                        dv = dt.DefaultView;

                                        DataView dvTmp = new DataView();
                                        dvTmp = dsTmpOne.Tables[0].DefaultView;
                                        DateTime currentDate = minDate;
                                        string currentDateString = currentDate.ToString("yyyy-MM-dd HH:mm:ss");
                                        // Only minute steps are used here, since day, week, month
                                        // and year intervals never reach this branch.
                                        string currentDateStringNext = currentDate.AddMinutes(Convert.ToDouble(strInterval)).ToString("yyyy-MM-dd HH:mm:ss");

                                        while (currentDate <= dtMax)
                                        {
                                            dv.RowFilter = "dtDateTime >= '" + currentDateString + "' and dtDateTime <'" + currentDateStringNext + " '";
                                            dTable = dv.ToTable();

                                            dvTmp.RowFilter = "dtDateTime >= '" + currentDateString + "' and dtDateTime <'" + currentDateStringNext + " '";
                                            dTblSecond = dvTmp.ToTable();


                                            if (dTable.Rows.Count > 0 && dTblSecond.Rows.Count > 0)
                                            {
                                                if (DataObject.SelectedTabName == "Group")
                                                {
                                                    int iUsed = 0;

                                                    iUsed = Convert.ToInt32(dTable.Rows[0]["UsedLic"].ToString());
                                                    iUsed += Convert.ToInt32(dTblSecond.Rows[0]["UsedLic"].ToString());
                                                    foreach (DataRow dr in dt.Rows)
                                                    {
                                                        if (Convert.ToDateTime(currentDateString) == Convert.ToDateTime(dr["dtDateTime"]))
                                                        {
                                                            dr["UsedLic"] = iUsed;
                                                            dr.AcceptChanges();
                                                            dt.AcceptChanges();
                                                            break;
                                                        }
                                                    }
                                                }
                                                else if (DataObject.SelectedTabName == "FeatureServer")
                                                {
                                                    // MaxLic is summed as long here, where the line loop
                                                    // uses int.
                                                    long iUsed = 0;

                                                    iUsed = Convert.ToInt64(dTable.Rows[0]["MaxLic"].ToString());
                                                    iUsed += Convert.ToInt64(dTblSecond.Rows[0]["MaxLic"].ToString());
                                                    foreach (DataRow dr in dt.Rows)
                                                    {
                                                        if (Convert.ToDateTime(currentDateString) == Convert.ToDateTime(dr["dtDateTime"]))
                                                        {
                                                            dr["MaxLic"] = iUsed;
                                                            dr.AcceptChanges();
                                                            dt.AcceptChanges();
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            currentDate = currentDate.AddMinutes(Convert.ToDouble(strInterval));
                                            currentDateString = currentDate.ToString("yyyy-MM-dd HH:mm:ss");

                                            currentDateStringNext = currentDate.AddMinutes(Convert.ToDouble(strInterval)).ToString("yyyy-MM-dd HH:mm:ss");

                                        }

                                        minDate = minDate.AddDays(1);
                                        dtMax = dtMax.AddDays(1);
                                    }
                                }

                            }

                            // Unlike line mode, every item with rows is exported and charted here,
                            // even when its usage is all zero.
                            Global.dtExportData[iTmp].Merge(dsTmpOne.Tables[0]);
                            if (!DataObject.BNewChartinNewtabChecked)
                            {
                                DataObject.DrillDownInfoList.Clear();
                            }
                            DataObject.DrillDownInfoList.Insert(iTmp, objData);
                            flagChartType = true;

                            long iActMaxLic = 0;
                            try
                            {
                                if (DataObject.SelectedTabName == "Group")
                                {
                                    iActMaxLic = Convert.ToInt64(dsTmpOne.Tables[0].Compute("max(UsedLic)", string.Empty));
                                }
                                else if (DataObject.SelectedTabName == "FeatureServer")
                                {
                                    iActMaxLic = Convert.ToInt64(dsTmpOne.Tables[0].Compute("max(MaxLic)", string.Empty));
                                }
                            }
                            catch (Exception exc)
                            {
                                CGlobalLogging.Error("Error18", exc.Source + " " + exc.StackTrace + " " + exc.Message);
                            }
                            if (iActMaxLic >= 10)
                            {
                                chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(chart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                            }
                            else
                            {
                                chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                            }

                            // Area mode adds a series even when the item's usage is all zero, so
                            // flat items that line mode drops are charted here.
                            areaSerieses[i1] = (AreaSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Area);
                            areaSerieses[i1].DataLabels.Mode = DataLabelsMode.None;
                            areaSerieses[i1].Legend.Mode = SeriesLegendMode.UseSeriesName;
                            areaSerieses[i1].InflateMargins = false;
                            if (DataObject.BColorOn)
                            {
                                // The same palette as the line series. Area borders stay black so
                                // neighbouring fills remain distinct.
                                switch (i1)
                                {
                                    case 0:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.YellowGreen;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                                        break;
                                    case 1:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Violet;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                        break;
                                    case 2:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Tomato;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                        break;
                                    case 3:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Teal;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                        break;
                                    case 4:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.SteelBlue;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                        break;
                                    case 5:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.SpringGreen;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                        break;
                                    case 6:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.SlateGray;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                        break;
                                    case 7:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Sienna;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                        break;
                                    case 8:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.SandyBrown;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                        break;
                                    case 9:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Purple;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                        break;
                                    case 10:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Plum;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                        break;
                                    case 11:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Pink;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                        break;
                                    case 12:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.PeachPuff;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                        break;
                                    case 13:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Tomato;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                        break;
                                    case 14:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.PaleTurquoise;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                        break;
                                    case 15:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.PaleGoldenrod;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                        break;
                                    case 16:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.OrangeRed;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                        break;
                                    case 17:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Orange;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                        break;
                                    case 18:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.OliveDrab;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                        break;
                                    case 19:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.OldLace;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                        break;
                                    case 20:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Moccasin;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                        break;
                                    case 21:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.MintCream;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                        break;
                                    case 22:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.MidnightBlue;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                        break;
                                    case 23:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.MediumTurquoise;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                        break;
                                    case 24:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Magenta;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                        break;
                                    case 25:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Lime;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                        break;
                                    case 26:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Goldenrod;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                        break;
                                    case 27:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Gainsboro;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                        break;
                                    case 28:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.DarkViolet;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                        break;
                                    case 29:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.DarkOrchid;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                        break;
                                    case 30:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Chocolate;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                        break;
                                    case 31:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        areaSerieses[i1].AreaFillEffect.Color = Color.Red;
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                        break;
                                    default:
                                        areaSerieses[i1].AreaBorder.Color = Color.Black;
                                        // Fill and appearance draw separate random colours, while
                                        // the border stays black.
                                        areaSerieses[i1].AreaFillEffect.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                        areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                        break;
                                }
                            }
                            if (!DataObject.BColorOn)
                            {
                                areaSerieses[i1].AreaBorder.Color = Color.Black;
                                areaSerieses[i1].AreaFillEffect.Color = Color.Black;
                                areaSerieses[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                            }
                            // The first area is the stacked base. Later ones overlap for type 2
                            // and stack as a percentage of the total for type 3.
                            if (i1 == 0)
                            {
                                // The base area uses Stacked mode in every chart type.
                                areaSerieses[i1].MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.Stacked;
                                areaSerieses[i1].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                            }
                            else
                            {
                                switch (DataObject.IChaartTypeSelected)
                                {
                                    case 2:
                                        try
                                        {
                                            // If setting the overlapped mode throws, the area
                                            // falls back to Stacked, and the border pattern and Y
                                            // format are still set.
                                            areaSerieses[i1].MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.OverlappedSeries;
                                        }
                                        catch
                                        {
                                            areaSerieses[i1].MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.Stacked;
                                        }
                                        areaSerieses[i1].AreaBorder.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Solid;
                                        chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Number;
                                        break;
                                    case 3:
                                        areaSerieses[i1].MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.StackedPercentOfTotal;
                                        areaSerieses[i1].AreaBorder.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Solid;
                                        chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Percent;
                                        break;
                                    default:
                                        // For chart types other than 2 and 3, every later area
                                        // stacks on the ones before it.
                                        areaSerieses[i1].MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.Stacked;
                                        areaSerieses[i1].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                                        break;
                                }
                            }

                            ((Xceed.Chart.Core.Series)chart.Series[0]).GetDataSeries(DataSeriesMask.XY, DataSeriesMask.Misc, false);

                            {
                                long iTotalRecord = 0;
                                DataResampler Resamper = new DataResampler();
                                DataResampler ResampperLinger = new DataResampler();
                                DataResampler ResampperDenials = new DataResampler();
                                iTotalRecord = dsTmpOne.Tables[0].Rows.Count;
                                // Same 32000-row threshold as the line loop.
                                if (iTotalRecord > 32000)
                                {
                                    bResample = true;
                                }
                                else
                                {
                                    bResample = false;
                                    iTotalRecord = (iTotalRecord / (32000 / 5) / 4) * (32000 / 5) * 4;
                                }
                                if (bResample)
                                {
                                    Resamper.Reset();
                                    ResampperLinger.Reset();
                                    ResampperDenials.Reset();

                                    Resamper.MaxAllowedDataPoints = (32000 / 5);
                                    Resamper.ValuesCount = Convert.ToInt32(iTotalRecord);


                                    ResampperLinger.MaxAllowedDataPoints = (32000 / 5);
                                    ResampperLinger.ValuesCount = Convert.ToInt32(iTotalRecord);

                                    ResampperDenials.MaxAllowedDataPoints = (32000 / 5);
                                    ResampperDenials.ValuesCount = Convert.ToInt32(iTotalRecord);
                                }
                                int i2;
                                if ((dsTmpOne.Tables[0] != null) && (dsTmpOne.Tables[0].Rows.Count > 0))
                                {
                                    if (fromDate >= Convert.ToDateTime(dsTmpOne.Tables[0].Rows[0]["dtDateTime"]))
                                    {
                                        chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = (Convert.ToDateTime(dsTmpOne.Tables[0].Rows[0]["dtDateTime"])).ToOADate();
                                    }
                                }
                                for (i2 = 0; i2 < dsTmpOne.Tables[0].Rows.Count; i2++)
                                {

                                    DateTime dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());

                                    object iUsedLic = Convert.ToInt32(dsTmpOne.Tables[0].Rows[i2]["UsedLic"].ToString());
                                    if (bResample)
                                    {
                                        Convert.ToInt32(Convert.ToInt32(dsTmpOne.Tables[0].Rows[i2]["UsedLic"].ToString()));
                                        Resamper.AddValueY(Convert.ToInt32(Convert.ToInt32(dsTmpOne.Tables[0].Rows[i2]["UsedLic"].ToString())));
                                        Resamper.AddValueX(dtTime.ToOADate());
                                    }
                                    else
                                    {
                                        dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                        if (Equals(iUsedLic, 0) && i1 == 0)
                                        {
                                            iUsedLic = 1E-12;
                                        }
                                        areaSerieses[i1].Values.Add(iUsedLic);
                                        areaSerieses[i1].XValues.Add(dtTime.ToOADate());
                                    }
                                    if (DataObject.BOneDayInterval == true)
                                    {
                                        dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                        dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                        dtTime.AddDays(1);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                    {
                                        dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                        dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                        dtTime.AddDays(7);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                    {
                                        dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                        dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                        dtTime.AddMonths(1);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                    {
                                        dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                        dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                        dtTime.AddYears(1);
                                    }
                                    else
                                    {
                                        dtTime = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                        dtTime.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                                    }
                                }
                                if (bResample)
                                {
                                    int iYCount;
                                    iYCount = Resamper.arrValuesY.Count;
                                    for (int iValue = 0; iValue <= iYCount - 1; iValue++)
                                    {
                                        areaSerieses[i1].Values.Add(Resamper.arrValuesY[iValue]);
                                    }
                                    iYCount = Resamper.arrValuesX.Count;
                                    for (int iValue = 0; iValue <= iYCount - 1; iValue++)
                                    {
                                        areaSerieses[i1].XValues.Add(Resamper.arrValuesX[iValue]);
                                    }
                                }

                                string seriesName = lstDesc[i1].ToString();
                                areaSerieses[i1].Name = seriesName;
                                areaSerieses[i1].UseXValues = true;
                                areaSerieses[i1].Visible = true;
                                chart.Axis(StandardAxis.PrimaryX).Visible = true;
                            }
                            #endregion
                        }
                    }
                }
            }

            // Only chart type 2 gets the total line, built from the accumulated dt.
            if (DataObject.IChaartTypeSelected == 2)
            {
                // Stays zero if the max() compute below fails, which selects the one-unit step.
                long iMaxLic = 0;
                #region PlotMaxLic
                if (!DataObject.BFillEffectChecked)
                {
                    LineSeries lineSeriesMaxLic = new LineSeries();
                    // Added after every item series, so it comes last in the chart's series
                    // collection.
                    lineSeriesMaxLic = (LineSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Line);
                    lineSeriesMaxLic.LineStyle = LineSeriesStyle.Normal;
                    lineSeriesMaxLic.Legend.Mode = SeriesLegendMode.UseSeriesName;
                    lineSeriesMaxLic.InflateMargins = false;
                    if (DataObject.BColorOn)
                    {
                        lineSeriesMaxLic.LineBorder.Color = Color.Purple;
                        lineSeriesMaxLic.LineFillEffect.SetSolidColor(Color.Purple);
                        lineSeriesMaxLic.Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                    }
                    else if (!DataObject.BColorOn)
                    {
                        lineSeriesMaxLic.LineBorder.Color = Color.Black;
                        lineSeriesMaxLic.LineFillEffect.SetSolidColor(Color.Black);
                        lineSeriesMaxLic.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                    }
                    // Single-line mode keeps the total from stacking on the item lines, so it is
                    // plotted at its own summed values.
                    lineSeriesMaxLic.MultiLineMode = MultiLineMode.SingleLine;
                    lineSeriesMaxLic.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;

                    // The total is drawn with a solid border of width 2.
                    lineSeriesMaxLic.LineBorder.Width = 2;
                    lineSeriesMaxLic.LineBorder.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Solid;
                    chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Number;
                    // The Group tab plots the summed UsedLic, while FeatureServer plots the summed
                    // MaxLic, matching the columns added up above.
                    if (DataObject.SelectedTabName == "Group")
                    {
                        // One point per dt row. On the Group tab, dt's UsedLic column holds the
                        // sums written by the summing loop.
                        for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                        {
                            DateTime dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                            lineSeriesMaxLic.Values.Add(Convert.ToInt32(dt.Rows[i1]["UsedLic"].ToString()));
                            lineSeriesMaxLic.XValues.Add(dtTime.ToOADate());
                            if (DataObject.BOneDayInterval == true)
                            {
                                dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                                dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                dtTime.AddDays(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                            {
                                dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                                dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                dtTime.AddDays(7);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                            {
                                dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                                dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                dtTime.AddMonths(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                                dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                dtTime.AddYears(1);
                            }
                            else
                            {
                                dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                                dtTime.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                            }
                        }
                    }
                    else if (DataObject.SelectedTabName == "FeatureServer")
                    {
                        // FeatureServer plots MaxLic as long values.
                        for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                        {
                            DateTime dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());

                            lineSeriesMaxLic.Values.Add(Convert.ToInt64(dt.Rows[i1]["MaxLic"].ToString()));
                            lineSeriesMaxLic.XValues.Add(dtTime.ToOADate());
                        }
                    }

                    lineSeriesMaxLic.Name = "Total Issued Licenses";
                    // When hidden, the series stays in the chart but is invisible and no longer
                    // uses its X values.
                    if (DataObject.BHideMaxLicChecked == true)
                    {
                        lineSeriesMaxLic.Visible = false;
                        lineSeriesMaxLic.UseXValues = false;
                    }
                    else
                    {
                        lineSeriesMaxLic.UseXValues = true;
                        lineSeriesMaxLic.Visible = true;
                    }
                }
                else
                {
                    AreaSeries areaSeriesMaxLic = new AreaSeries();
                    areaSeriesMaxLic = (AreaSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Area);
                    areaSeriesMaxLic.Legend.Mode = SeriesLegendMode.UseSeriesName;
                    areaSeriesMaxLic.InflateMargins = false;
                    if (DataObject.BColorOn)
                    {
                        areaSeriesMaxLic.AreaBorder.Color = Color.Purple;
                        areaSeriesMaxLic.AreaFillEffect.SetSolidColor(Color.Purple);
                        areaSeriesMaxLic.Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                    }
                    else if (!DataObject.BColorOn)
                    {
                        areaSeriesMaxLic.AreaBorder.Color = Color.Black;
                        areaSeriesMaxLic.AreaFillEffect.SetSolidColor(Color.Black);
                        areaSeriesMaxLic.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                    }
                    // Same Stacked mode as the base area series.
                    areaSeriesMaxLic.MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.Stacked;
                    areaSeriesMaxLic.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;

                    areaSeriesMaxLic.AreaBorder.Width = 2;
                    areaSeriesMaxLic.AreaBorder.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Solid;
                    chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Number;
                    if (DataObject.SelectedTabName == "Group")
                    {
                        for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                        {
                            DateTime dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                            areaSeriesMaxLic.Values.Add(Convert.ToInt32(dt.Rows[i1]["UsedLic"].ToString()));
                            areaSeriesMaxLic.XValues.Add(dtTime.ToOADate());
                            if (DataObject.BOneDayInterval == true)
                            {
                                dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                                dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                dtTime.AddDays(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                            {
                                dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                                dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                dtTime.AddDays(7);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                            {
                                dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                                dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                dtTime.AddMonths(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                                dtTime = Convert.ToDateTime(dtTime.ToShortDateString());
                                dtTime.AddYears(1);
                            }
                            else
                            {
                                dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                                dtTime.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                            }
                        }
                    }
                    else if (DataObject.SelectedTabName == "FeatureServer")
                    {
                        for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                        {
                            DateTime dtTime = Convert.ToDateTime(dt.Rows[i1]["dtDateTime"].ToString());
                            areaSeriesMaxLic.Values.Add(Convert.ToInt32(dt.Rows[i1]["MaxLic"].ToString()));
                            areaSeriesMaxLic.XValues.Add(dtTime.ToOADate());
                        }
                    }

                    areaSeriesMaxLic.Name = "Total Issued Licenses";
                    if (DataObject.BHideMaxLicChecked == true)
                    {
                        areaSeriesMaxLic.Visible = false;
                        areaSeriesMaxLic.UseXValues = false;
                    }
                    else
                    {
                        areaSeriesMaxLic.UseXValues = true;
                        areaSeriesMaxLic.Visible = true;
                    }
                }
                // If dt is still the column-less initial table, these computes throw. The error is
                // logged and the step falls back to one.
                try
                {
                    if (DataObject.SelectedTabName == "Group")
                    {
                        // The Y step is taken from the totals, so the larger stacked values set
                        // the tick spacing.
                        iMaxLic = Convert.ToInt64(dt.Compute("max(UsedLic)", string.Empty));
                    }
                    else if (DataObject.SelectedTabName == "FeatureServer")
                    {
                        iMaxLic = Convert.ToInt64(dt.Compute("max(MaxLic)", string.Empty));
                    }
                }
                catch (Exception exc)
                {
                    CGlobalLogging.Error("Error19", exc.Source + " " + exc.StackTrace + " " + exc.Message);
                }

                if (iMaxLic >= 10)
                {
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(chart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                }
                else
                {
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                }
                #endregion
            }
            // Legend and colour styling apply only if at least one series was added to the
            // combined chart.
            if (flagChartType)
            {
                // Legends[0] is the control's legend. The combined chart uses a horizontal margin
                // of 98, while the per-item charts use 96.
                Legend useLegend = chartControl[iTmp].Legends[0];
                useLegend.Data.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Formatted;
                useLegend.HorizontalMargin = 98;
                useLegend.VerticalMargin = 15;

                // Title and axis colours are stored as ARGB integers under the current user's
                // settings. Zero, or a missing key, means the defaults set below.
                RegistryKey regHeaderKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                RegistryKey regAxixKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");
                if (regHeaderKey != null)
                {
                    int a = Convert.ToInt32(regHeaderKey.GetValue("iTitleColor"));
                    if (a != 0)
                    {
                        chartLabelTitle.TextProps.FillEffect.Color = Color.FromArgb(a);
                    }
                    else
                    {
                        chartLabelTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                    }
                }
                else
                {
                    chartLabelTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                }

                if (regAxixKey != null)
                {
                    // The value is read again for each element. All six text elements share the
                    // one axis colour.
                    if (Convert.ToInt32(regAxixKey.GetValue("iAxisColor")) != 0)
                    {
                        chartLabelXAxis.TextProps.FillEffect.Color =
                            Color.FromArgb(Convert.ToInt32(regAxixKey.GetValue("iAxisColor")));
                        chartLabelYAxis.TextProps.FillEffect.Color =
                            Color.FromArgb(Convert.ToInt32(regAxixKey.GetValue("iAxisColor")));
                        chartLabelCreatedDateTime.TextProps.FillEffect.Color =
                            Color.FromArgb(Convert.ToInt32(regAxixKey.GetValue("iAxisColor")));
                        chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color =
                            Color.FromArgb(Convert.ToInt32(regAxixKey.GetValue("iAxisColor")));
                        chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color =
                            Color.FromArgb(Convert.ToInt32(regAxixKey.GetValue("iAxisColor")));
                        useLegend.Data.TextProps.FillEffect.Color =
                            Color.FromArgb(Convert.ToInt32(regAxixKey.GetValue("iAxisColor")));
                    }
                    else
                    {
                        chartLabelXAxis.TextProps.FillEffect.Color = Color.Black;
                        chartLabelYAxis.TextProps.FillEffect.Color = Color.Black;
                        chartLabelCreatedDateTime.TextProps.FillEffect.Color = Color.Black;
                        chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                        chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                        useLegend.Data.TextProps.FillEffect.Color = Color.Black;
                    }
                }
                else
                {
                    chartLabelXAxis.TextProps.FillEffect.Color = Color.Black;
                    chartLabelYAxis.TextProps.FillEffect.Color = Color.Black;
                    chartLabelCreatedDateTime.TextProps.FillEffect.Color = Color.Black;
                    chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                    chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                    useLegend.Data.TextProps.FillEffect.Color = Color.Black;
                }

                // BSuccess is set here only when a series exists. The per-item phase sets it again
                // for each chart it builds.
                DataObject.BSuccess = true;
                DataObject.BFirstChartReturn = false;
                DataObject.BSecondChartReturn = false;
                // Scheduled runs save the combined chart image before the per-item charts are
                // built.
                if (Global.bAutoChart)
                {
                    if (chartControl[iTmp] != null)
                    {
                        chartControl[iTmp].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, chartControl[iTmp].Charts[0]);
                    }
                    // The combined image is saved only when a series exists, so an empty combined
                    // chart is never saved.
                    new CommonMethosService().SaveImage(chartControl[iTmp], DataObject, objSchedule);
                }
            }
            // This call runs whether or not a series was added, so slot iTmp always gets the
            // settings pass.
            if (chartControl[iTmp] != null)
            {
                chartControl[iTmp].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, chartControl[iTmp].Charts[0]);
            }

            if (!Global.bAutoChart)
            {
                // This message covers only the combined chart. The per-item phase collects and
                // reports its own missing items separately.
                if (flag)
                {
                    MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on these  " + strTmpUsersNotAvailable.ToString() + string.Empty, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }

            // Resets and reloads the inputs for the per-item charts that follow the combined one.
            appname = string.Empty;
            servername = string.Empty;
            username = string.Empty;
            hostname = string.Empty;
            fsFeatureGroupList = string.Empty;
            fsServerGroupList = string.Empty;
            userGroupList = string.Empty;
            hostGroupList = string.Empty;
            strSelectedType = string.Empty;
            strFeatureDescGroup = string.Empty;
            strServerDescGroup = string.Empty;
            strMultipleInOneRadio = string.Empty;
            // serverGroupTitle and userTitle are cleared because the second title pass sets them
            // only for the parts it keeps.
            serverGroupTitle = string.Empty;
            userTitle = string.Empty;
            lstName = new ArrayList();
            lstDesc = new ArrayList();

            // Filters are read again from DataObject, so the per-item queries use the same shared
            // values as the combined chart.
            if (DataObject.SelectedTabName == "FeatureServer")
            {
                appname = DataObject.AppName;
                servername = DataObject.ServerName;
                fsFeatureGroupList = DataObject.FSFeatureGroupList;
                fsServerGroupList = DataObject.FSServerGroupList;
                strFeatureDescGroup = DataObject.AppNameDesc;
                strServerDescGroup = DataObject.ServerNameDesc;
            }
            else if (DataObject.SelectedTabName == "Group")
            {
                appname = DataObject.FeatureNameGroup;
                servername = DataObject.ServerNameGroup;
                username = DataObject.UserName;
                hostname = DataObject.HostName;
                fsFeatureGroupList = DataObject.AppGroup;
                fsServerGroupList = DataObject.ServerGroup;
                userGroupList = DataObject.UserGroup;
                hostGroupList = DataObject.HostGroup;
                strFeatureDescGroup = DataObject.FeatureNameDescGroup;
                strServerDescGroup = DataObject.ServerNameDescGroup;
            }
            fromDate = DataObject.FromDate;
            toDate = DataObject.ToDate;
            grp = DataObject.GroupName;
            // On failure the combined chart in slot iTmp is cleared and the same array is
            // returned, unlike the early exit, which returns a fresh array. Whether the message
            // appears here depends on objSchedule rather than Global.bAutoChart.
            if (!grp.Contains(DataObject.MultipleInOne))
            {
                (chartControl[iTmp]).Clear();
                if (objSchedule == null)
                {
                    MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                return chartControl;
            }
            if (DataObject.MultipleInOne == "Features")
            {
                lstName = DataObject.AppNameList;
                lstDesc = DataObject.AppNameDescList;
                strSelectedType = "Features";
                // Becomes the title prefix for each per-item chart, for example "Features: "
                // followed by the item name.
                strMultipleInOneRadio = "Features: ";
            }
            else if (DataObject.MultipleInOne == "Servers")
            {
                lstName = DataObject.ServerNameList;
                lstDesc = DataObject.ServerNameDescList;
                strSelectedType = "Servers";
                strMultipleInOneRadio = "Servers: ";
            }
            else if (DataObject.MultipleInOne == "Users")
            {
                lstName = DataObject.ArlUsers;
                lstDesc = DataObject.ArlUsers;
                strSelectedType = "Users";
                strMultipleInOneRadio = "Users: ";
            }
            else if (DataObject.MultipleInOne == "Hosts")
            {
                lstName = DataObject.ArlHosts;
                lstDesc = DataObject.ArlHosts;
                strSelectedType = "Hosts";
                strMultipleInOneRadio = "Hosts: ";
            }
            else if (DataObject.MultipleInOne == "Feature Groups")
            {
                lstName = DataObject.AppGroupList;
                lstDesc = DataObject.AppGroupList;
                strSelectedType = "Feature Groups";
                strMultipleInOneRadio = "Feature Groups: ";
            }
            else if (DataObject.MultipleInOne == "Server Groups")
            {
                lstName = DataObject.ServerGroupList;
                lstDesc = DataObject.ServerGroupList;
                strSelectedType = "Server Groups";
                strMultipleInOneRadio = "Server Groups: ";
            }
            else if (DataObject.MultipleInOne == "User Groups")
            {
                lstName = DataObject.UserGroupList;
                lstDesc = DataObject.UserGroupList;
                strSelectedType = "User Groups";
                strMultipleInOneRadio = "User Groups: ";
            }
            else if (DataObject.MultipleInOne == "Host Groups")
            {
                lstName = DataObject.HostGroupList;
                lstDesc = DataObject.HostGroupList;
                strSelectedType = "Host Groups";
                strMultipleInOneRadio = "Host Groups: ";
            }

            // The second title pass rebuilds only the second and third parts. The first
            // dimension's title is not part of the per-item titles.
            try
            {
                for (i = 0; grp[i].ToString() != "-"; i++) ;
                // Skips the dash and the following space, as in the first pass.
                i = i + 2;
                string strTitle = grp.Substring(i, grp.Length - i);
                if (strTitle.Contains("-"))
                {
                    for (i = 0; strTitle[i].ToString() != "-"; i++) ;

                    // Leaves out a title part that repeats the stacked dimension, since each
                    // per-item title already names the item. User and host types never add a
                    // server part here.
                    if (strTitle.Substring(0, i) + ": " != strMultipleInOneRadio && strMultipleInOneRadio != "Users: " && strMultipleInOneRadio != "Hosts: " && strMultipleInOneRadio != "User Groups: " && strMultipleInOneRadio != "Host Groups: ")
                    {
                        if (strTitle.Substring(0, i) == "Servers ")
                        {
                            if (strServerDescGroup.IndexOf(",") == -1)
                                serverGroupTitle = " - Server: " + strServerDescGroup;
                            else
                                serverGroupTitle = " - Servers: " + strServerDescGroup;
                        }
                        else if (strTitle.Substring(0, i) == "Server Groups ")
                        {
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                serverGroupTitle = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                serverGroupTitle = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    // The remainder now starts at its dash, for example "- Users". When stacking
                    // Users, "- Users: " equals "- " plus "Users: ", so no user part is added to
                    // the per-item titles.
                    strTitle = strTitle.Substring(i, strTitle.Length - i);
                    // Leaves out the last dimension when it is the stacked one.
                    if (strTitle + ": " != "- " + strMultipleInOneRadio)
                    {
                        if (strTitle == "- Users")
                        {
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                                userTitle = " - User: " + DataObject.UserNameTitle;
                            else
                                userTitle = " - Users: " + DataObject.UserNameTitle;
                        }
                        else if (strTitle == "- Hosts")
                        {
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                                userTitle = " - Host: " + DataObject.HostNameTitle;
                            else
                                userTitle = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        else if (strTitle == "- User Groups")
                        {
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                                userTitle = " - User Group: " + DataObject.UserGroupTitle;
                            else
                                userTitle = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                        else if (strTitle == "- Host Groups")
                        {
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                                userTitle = " - Host Group: " + DataObject.HostGroupTitle;
                            else
                                userTitle = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                }
                else if (strTitle + ": " != strMultipleInOneRadio)
                {
                    // For example, GroupName "Servers - Features" stacked on Features gives
                    // strTitle "Features". "Features: " matches the prefix, so no second part is
                    // added, since each tab title already names its feature.
                    if (strTitle == "Features")
                    {
                        if (strFeatureDescGroup.IndexOf(",") == -1)
                            serverGroupTitle = " - Feature: " + strFeatureDescGroup;
                        else
                            serverGroupTitle = " - Features: " + strFeatureDescGroup;
                    }
                    else if (strTitle == "Servers")
                    {
                        if (strServerDescGroup.IndexOf(",") == -1)
                            serverGroupTitle = " - Server: " + strServerDescGroup;
                        else
                            serverGroupTitle = " - Servers: " + strServerDescGroup;
                    }
                    else if (strTitle == "Users")
                    {
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            serverGroupTitle = " - User: " + DataObject.UserNameTitle;
                        else
                            serverGroupTitle = " - Users: " + DataObject.UserNameTitle;
                    }
                    else if (strTitle == "Hosts")
                    {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            serverGroupTitle = " - Host: " + DataObject.HostNameTitle;
                        else
                            serverGroupTitle = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (strTitle == "Server Groups")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            serverGroupTitle = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            serverGroupTitle = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    else if (strTitle == "User Groups")
                    {
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            serverGroupTitle = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            serverGroupTitle = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (strTitle == "Host Groups")
                    {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            serverGroupTitle = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            serverGroupTitle = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                }
            }
            catch
            {
            }
            // The "no data" state is reset so the message for the per-item tabs lists only their
            // own missing items.
            flag = false;
            strTmpUsersNotAvailable = string.Empty;
            // BReturn is cleared so that only a cancel of the second prompt marks this phase as
            // cancelled.
            DataObject.BReturn = false;

            // The same year-range prompt is shown again for the per-item phase. Answering No
            // returns a new empty array, so the combined chart built above is not returned to the
            // caller.
            if (objSchedule == null && !DataObject.BMoreThanTenThousand)
            {
                DialogResult iResultWarning = DialogResult.No;
                bool isOpenConfirmWindow = true;
                if (DataObject.StrInterval == "60")
                {
                    if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                    {
                        iResultWarning = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    else { isOpenConfirmWindow = false; }

                }
                else if (DataObject.StrInterval == "30")
                {
                    if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                    {
                        iResultWarning = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    else { isOpenConfirmWindow = false; }
                }
                else if (DataObject.StrInterval == "20")
                {
                    if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                    {
                        iResultWarning = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    else { isOpenConfirmWindow = false; }
                }
                else if (DataObject.StrInterval == "10")
                {
                    if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                    {
                        iResultWarning = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    else { isOpenConfirmWindow = false; }
                }
                else if (DataObject.StrInterval == "6")
                {
                    if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                    {
                        iResultWarning = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    else { isOpenConfirmWindow = false; }
                }
                else { isOpenConfirmWindow = false; }

                if (isOpenConfirmWindow)
                {
                    if (iResultWarning == DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                    }
                    else
                    {
                        DataObject.BReturn = true;
                        return new ChartControl[1001];
                    }
                }
            }

            // Recomputed from the reloaded dates and used for the per-item tick steps.
            Days = toDate.Subtract(fromDate).Days + 1;

            // The keys are opened again for the per-item loop. Missing keys still mean white.
            regkChartWallBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
            regkChartWallEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
            regkChartSurroundingsBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
            regkChartSurroundingsEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");
            // The labels are recreated here and then reused for every tab in the loop below.
            chartLabelXAxis = new ChartLabel();
            chartLabelYAxis = new ChartLabel();
            chartLabelCreatedDateTime = new ChartLabel();
            // ds is cleared so that no earlier DataSet can be read before the first per-item query
            // assigns it.
            ds = null;
            if (objSchedule != null && (objSchedule.ImageName.Trim().Equals(string.Empty)))
            {
                // A scheduled run reaches this assignment only if ImageName is blank at this
                // point.
                objSchedule.ImageName = "Continuous Multiple Chart";
            }
            // Per-item charts go into the slots from ITab onward. For example, ITab 2 with 5 items
            // uses slots 1 to 5, and iLastTab is 6.
            int iTab = DataObject.ITab;
            // iTabNo starts one below ITab and runs up to iLastTab, so the loop makes exactly one
            // pass per list entry whatever ITab is.
            int iTabNo = DataObject.ITab - 1;
            int iLastTab = lstName.Count + iTabNo;
            // First per-item slot, kept for the settings pass at the end of the method.
            int iFirstTab = iTab;
            // The array has 1001 slots, so the last usable index is 1000.
            if (iLastTab > 1000)
            {
                (chartControl[iTmp]).Clear();
                if (objSchedule == null)
                {
                    MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Maximum tab limit is 1000, but you are selected too many items. Please select less than 1000 items.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                return chartControl;
            }
            // Interactive runs ask for confirmation before creating more than 10 tabs.
            if (!Global.bAutoChart && iLastTab > 10 && MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, iLastTab.ToString() + " tabs will be created. Do you want to proceed?", "FENROTOR FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                return chartControl;
            }

            // Index into lstName and lstDesc. It starts at the first entry whatever ITab is.
            int iItem = 0;
            // iItem indexes the lists, iTab the control slot, and iTabNo bounds the loop. All
            // three advance together.
            for (; iTabNo < iLastTab; iTabNo++, iTab++, iItem++)
            {
                // A fresh request object is made for every tab, so the objects already stored for
                // earlier charts are not modified.
                objData = new DataContractFlex();
                objData.StartTimeFrame = timeFrame[0].ToString();
                objData.EndTimeFrame = timeFrame[1].ToString();
                #region Specific Setting For Chart

                // Each slot gets a new control, replacing whatever RemoveTabItem left at this
                // index.
                chartControl[iTab] = new ChartControl();
                // Dock Fill takes over the size once the control sits on a tab page. The fixed
                // size remains in effect for controls that are never attached, as in scheduled
                // runs.
                chartControl[iTab].Size = new Size(980, 304);
                chartControl[iTab].Dock = DockStyle.Fill;
                chartControl[iTab].Settings.RenderDevice = Xceed.Chart.GraphicsCore.RenderDevice.GDIPlus;
                chart = chartControl[iTab].Charts[0];

                chart.Margins = new System.Drawing.RectangleF(15, 12, 70, 70);
                chart.MarginMode = MarginMode.Auto;
                chart.Axis(StandardAxis.Depth).Visible = false;

                chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = Color.WhiteSmoke;
                chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = Color.WhiteSmoke;

                chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Dash;
                chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Left, true);
                chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Dash;

                chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.DateTime;
                chart.Axis(StandardAxis.PrimaryX).OuterTickLength = 1f;
                chart.Axis(StandardAxis.PrimaryX).MinorTickLength = 0.5f;
                // The Y axis always starts at zero on the per-item charts.
                chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                chart.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0;
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 1;
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMax = false;
                // Per-item axes start at fromDate itself, not at the time-frame start used on the
                // combined chart.
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = fromDate.ToOADate();
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Max = toDate.ToOADate();
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.RoundToTickMax = false;
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.CustomStep;
                // Default step, replaced by the rules below whenever one of them matches.
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(3, 3, 0, 0)).ToString());
                chart.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
                chart.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;
                chart.Axis(StandardAxis.PrimaryX).StaggerTexts = false;

                chart.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);

                chart.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.Formatted;
                chart.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);

                chart.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.Formatted;
                chart.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.CustomDateTime;
                currentCult = System.Threading.Thread.CurrentThread.CurrentCulture;
                strShortDate = currentCult.DateTimeFormat.ShortDatePattern;
                strShortTime = currentCult.DateTimeFormat.ShortTimePattern;
                chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strShortDate;


                chartControl[iTab].Background.FillEffect.SetGradient(GradientStyle.DiagonalUp, GradientVariant.Variant3, Color.White, Color.White);
                chart.Wall(ChartWallType.Left).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
                chart.Wall(ChartWallType.Back).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
                chart.Wall(ChartWallType.Right).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);

                if (regkChartWallBegin != null)
                {
                    int a = Convert.ToInt32(regkChartWallBegin.GetValue("iChartBegin"));
                    if (a != 0)
                    {
                        Color fc = Color.FromArgb(a);
                        chart.Wall(ChartWallType.Left).FillEffect.BeginColor = fc;
                        chart.Wall(ChartWallType.Back).FillEffect.BeginColor = fc;
                        chart.Wall(ChartWallType.Right).FillEffect.BeginColor = fc;
                    }
                    else
                    {
                        chart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                        chart.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                        chart.Wall(ChartWallType.Right).FillEffect.BeginColor = Color.White;
                    }
                }
                else
                {
                    chart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                    chart.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                    chart.Wall(ChartWallType.Right).FillEffect.BeginColor = Color.White;
                }
                if (regkChartWallEnd != null)
                {
                    int a = Convert.ToInt32(regkChartWallEnd.GetValue("iChartEnd"));
                    if (a != 0)
                    {
                        Color fc = Color.FromArgb(a);
                        chart.Wall(ChartWallType.Left).FillEffect.EndColor = fc;
                        chart.Wall(ChartWallType.Back).FillEffect.EndColor = fc;
                        chart.Wall(ChartWallType.Right).FillEffect.EndColor = fc;
                    }
                    else
                    {
                        chart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                        chart.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                        chart.Wall(ChartWallType.Right).FillEffect.EndColor = Color.White;
                    }
                }
                else
                {
                    chart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                    chart.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                    chart.Wall(ChartWallType.Right).FillEffect.EndColor = Color.White;
                }
                if (regkChartSurroundingsBegin != null)
                {
                    int a = Convert.ToInt32(regkChartSurroundingsBegin.GetValue("iChartSurrBegin"));
                    if (a != 0)
                    {
                        Color fc = Color.FromArgb(a);
                        chartControl[iTab].Background.FillEffect.BeginColor = fc;
                    }
                    else
                    {
                        chartControl[iTab].Background.FillEffect.BeginColor = Color.White;
                    }
                }
                else
                {
                    chartControl[iTab].Background.FillEffect.BeginColor = Color.White;
                }
                if (regkChartSurroundingsEnd != null)
                {
                    int a = Convert.ToInt32(regkChartSurroundingsEnd.GetValue("iChartSurrEnd"));
                    if (a != 0)
                    {
                        Color fc = Color.FromArgb(a);
                        chartControl[iTab].Background.FillEffect.EndColor = fc;
                    }
                    else
                    {
                        chartControl[iTab].Background.FillEffect.EndColor = Color.White;
                    }
                }
                else
                {
                    chartControl[iTab].Background.FillEffect.EndColor = Color.White;
                }
                // The format is reset before the rules, since a month, year or short-span rule may
                // switch it.
                chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strShortDate;
                // Same rule order as the combined chart, with different day-count bounds. Here 16
                // to 31 days step exactly three days, 2 to 8 days step one day, and only a single
                // counted day shows times. For example Days 2 shows dates here but times on the
                // combined chart.
                if (DataObject.BOneDayInterval && Days <= 32)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(1, 0, 0, 0)).ToString());
                }
                else if (DataObject.StrInterval == "1 week" && Days <= 180)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(7, 0, 0, 0)).ToString());
                }
                else if (DataObject.StrInterval == "1 month")
                {
                    chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(30, 0, 0, 0)).ToString());
                }
                else if (DataObject.StrInterval == "1 year")
                {
                    chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(365, 0, 0, 0)).ToString());
                }
                else if (Days > 300)
                {
                    // Per-item charts tick every 60 days beyond 300 days, twice the combined
                    // chart's spacing.
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(60, 0, 0, 0)).ToString());
                }
                else if (Days >= 150 && Days <= 300)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(30, 0, 0, 0)).ToString());
                }
                else if (Days >= 100 && Days < 150)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(15, 0, 0, 0)).ToString());
                }
                else if (Days < 100 && Days >= 50)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(10, 0, 0, 0)).ToString());
                }
                else if (Days < 50 && Days > 31)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(5, 0, 0, 0)).ToString());
                }
                else if (Days <= 31 && Days > 15)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(3, 0, 0, 0)).ToString());
                }
                else if (Days <= 15 && Days >= 9)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(2, 0, 0, 0)).ToString());
                }
                else if (Days < 9 && Days >= 2)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(1, 0, 0, 0)).ToString());
                }
                else if (Days < 2)
                {
                    chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strShortTime;
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(2, 0, 0)).ToString());
                }


                ////Header title for the chart
                if (lstDesc[iItem].ToString().Contains("<Unassigned>"))
                {
                    // lstDesc first refers to DataObject's list. Copying it before the replacement
                    // keeps the cleaned description out of the caller's list, and later items
                    // write into the copy.
                    lstDesc = new ArrayList(lstDesc);
                    lstDesc[iItem] = lstDesc[iItem].ToString().Replace("<Unassigned>", "Unassigned");
                }

                if (serverGroupTitle.Contains("<Unassigned>"))
                {
                    serverGroupTitle = serverGroupTitle.Replace("<Unassigned>", "Unassigned");
                }
                if (userTitle.Contains("<Unassigned>"))
                {
                    userTitle = userTitle.Replace("<Unassigned>", "Unassigned");
                }
                // The title is the type prefix, the item description, then any other dimensions.
                head = "Used licenses - " + strMultipleInOneRadio + lstDesc[iItem].ToString() + serverGroupTitle + userTitle;
                //Title for Chart:
                head = head.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;").Replace("&lt;br/&gt;", "<br/>");
                chartLabelTitle = chartControl[iTab].Labels.AddHeader(head);
                chartLabelTitle.TextProps.HorzAlign = HorzAlign.Center;
                chartLabelTitle.TextProps.VertAlign = VertAlign.Center;
                chartLabelTitle.TextProps.Backplane.Visible = false;
                chartLabelTitle.TextProps.TextType = TextType.Formatted;
                chartLabelTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                // The length is measured on the escaped text, so entities such as &amp; count
                // toward the 120 characters.
                if (chartLabelTitle.Text.Length > 120)
                {
                    chartLabelTitle.HorizontalMargin = 10;
                    chartLabelTitle.VerticalMargin = 1;
                }
                else
                {
                    chartLabelTitle.HorizontalMargin = 10;
                    chartLabelTitle.VerticalMargin = 3;
                }
                // The same three label objects are configured again and added to every tab's
                // control.
                chartLabelXAxis.Text = "Date Time";
                chartLabelXAxis.HorizontalMargin = 50;
                chartLabelXAxis.VerticalMargin = 97;
                chartLabelXAxis.TextProps.HorzAlign = HorzAlign.Left;
                chartLabelXAxis.TextProps.VertAlign = VertAlign.Top;
                chartLabelXAxis.TextProps.Backplane.Visible = false;
                chartLabelXAxis.TextProps.Font = new Font("Arial", 10);
                chartLabelXAxis.TextProps.TextType = TextType.Formatted;
                chartControl[iTab].Labels.Add(chartLabelXAxis);

                // Per-item charts use a fixed Y caption, unlike the combined chart, whose caption
                // depends on the chart type.
                chartLabelYAxis.Text = "No of Licenses";
                chartLabelYAxis.HorizontalMargin = 10;
                chartLabelYAxis.VerticalMargin = 50;
                chartLabelYAxis.TextProps.Orientation = 90;

                chartLabelYAxis.TextProps.HorzAlign = HorzAlign.Left;
                chartLabelYAxis.TextProps.VertAlign = VertAlign.Center;
                chartLabelYAxis.TextProps.Backplane.Visible = false;
                chartLabelYAxis.TextProps.Font = new Font("Arial", 10);

                chartLabelYAxis.TextProps.TextType = TextType.Formatted;
                chartControl[iTab].Labels.Add(chartLabelYAxis);

                chartLabelCreatedDateTime.Text = "Created On: " + DateTime.Now.ToString();
                chartLabelCreatedDateTime.HorizontalMargin = 10;
                chartLabelCreatedDateTime.VerticalMargin = 100;
                chartLabelCreatedDateTime.TextProps.HorzAlign = HorzAlign.Center;
                chartLabelCreatedDateTime.TextProps.VertAlign = VertAlign.Bottom;
                chartLabelCreatedDateTime.TextProps.FillEffect.Color = Color.Black;
                chartLabelCreatedDateTime.TextProps.Backplane.Visible = false;
                chartLabelCreatedDateTime.TextProps.Font = new Font("Arial", 10);

                chartLabelCreatedDateTime.TextProps.TextType = TextType.Formatted;
                if (DataObject.BShowDateTime)
                {
                    chartControl[iTab].Labels.Add(chartLabelCreatedDateTime);
                    DataObject.strCreatedDateTimeInMove[iTab] = "true";
                }
                else
                {
                    DataObject.strCreatedDateTimeInMove[iTab] = null;
                }
                DataObject.ArlCreatedDateTime.Add(chartLabelCreatedDateTime);
                DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);
                #endregion
                if (!DataObject.BFillEffectChecked)
                {
                    // Five series per tab: issued (lineSeries), used (lineSeriesSecond), borrowed
                    // (lineSeriesMaxLic), denials and denied users.
                    LineSeries lineSeries = (LineSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Line);
                    lineSeries.MultiLineMode = MultiLineMode.SingleLine;
                    lineSeries.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                    lineSeries.LineWidth = 1;
                    LineSeries lineSeriesSecond = (LineSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Line);
                    lineSeriesSecond.MultiLineMode = MultiLineMode.SingleLine;
                    lineSeriesSecond.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                    LineSeries lineSeriesMaxLic = (LineSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Line);
                    lineSeriesMaxLic.Legend.Mode = SeriesLegendMode.UseSeriesName;
                    lineSeriesMaxLic.InflateMargins = false;
                    lineSeriesMaxLic.LineWidth = 1;
                    lineSeriesMaxLic.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;

                    PointSeries denials = (PointSeries)chart.Series.Add(SeriesType.Point);
                    // Point series names start with the item description, so the denial series of
                    // different items never share a name.
                    denials.Name = lstDesc[iItem].ToString() + "_Denials";
                    denials.Size = 0.8f;
                    denials.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                    denials.PointStyle = PointStyle.Triangle;

                    PointSeries deniedUsers = (PointSeries)chart.Series.Add(SeriesType.Point);
                    deniedUsers.Name = lstDesc[iItem].ToString() + "_DeniedUsers";
                    deniedUsers.Size = 1.3f;
                    deniedUsers.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                    deniedUsers.PointStyle = PointStyle.Diamond;

                    if (DataObject.BColorOn)
                    {
                        lineSeries.LineBorder.Color = Color.Red;
                        lineSeries.LineFillEffect.SetSolidColor(Color.Red);
                        lineSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                        lineSeriesSecond.LineBorder.Color = Color.Green;
                        lineSeriesSecond.LineFillEffect.SetSolidColor(Color.Green);
                        lineSeriesSecond.Appearance.DefaultFillEffect.SetSolidColor(Color.Green);
                        lineSeriesMaxLic.LineBorder.Color = Color.Blue;
                        lineSeriesMaxLic.LineFillEffect.SetSolidColor(Color.Blue);
                        lineSeriesMaxLic.Appearance.DefaultFillEffect.SetSolidColor(Color.Blue);

                        denials.PointBorder.Color = Color.DarkBlue;
                        denials.PointFillEffect.SetSolidColor(Color.Yellow);
                        denials.Appearance.DefaultFillEffect.SetSolidColor(Color.Yellow);
                        deniedUsers.PointBorder.Color = Color.DarkBlue;
                        deniedUsers.PointFillEffect.SetSolidColor(Color.SkyBlue);
                        deniedUsers.Appearance.DefaultFillEffect.SetSolidColor(Color.SkyBlue);
                    }
                    else if (!DataObject.BColorOn)
                    {
                        lineSeries.LineBorder.Color = Color.Black;
                        lineSeries.LineFillEffect.SetSolidColor(Color.Black);
                        lineSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        lineSeriesSecond.LineBorder.Color = Color.Black;
                        lineSeriesSecond.LineFillEffect.SetSolidColor(Color.Black);
                        lineSeriesSecond.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        lineSeriesMaxLic.LineBorder.Color = Color.Black;
                        lineSeriesMaxLic.LineFillEffect.SetSolidColor(Color.Black);
                        lineSeriesMaxLic.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                        denials.PointBorder.Color = Color.Black;
                        denials.PointFillEffect.SetSolidColor(Color.Black);
                        denials.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        deniedUsers.PointBorder.Color = Color.Black;
                        deniedUsers.PointFillEffect.SetSolidColor(Color.Black);
                        deniedUsers.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                    }
                    // Shared filters are set after the series are created. The item's own value
                    // then overrides one field.
                    objData.AppName = appname;
                    objData.ServerName = servername;
                    objData.UserName = username;
                    objData.HostName = hostname;
                    objData.AppGroup = fsFeatureGroupList;
                    objData.ServerGroup = fsServerGroupList;
                    objData.UserGroup = userGroupList;
                    objData.HostGroup = hostGroupList;
                    objData.GroupName = grp;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    objData.MinDate = fromDate;
                    objData.MaxDate = toDate;
                    objData.Interval = DataObject.StrInterval;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    objData.ConcurrentUsage = DataObject.BConcurrentUsage;

                    if (strSelectedType == "Features")
                    {
                        objData.AppName = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "Feature Groups")
                    {
                        objData.AppGroup = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "Servers")
                    {
                        objData.ServerName = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "Server Groups")
                    {
                        objData.ServerGroup = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "Users")
                    {
                        objData.UserName = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "User Groups")
                    {
                        objData.UserGroup = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "Hosts")
                    {
                        objData.HostName = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "Host Groups")
                    {
                        objData.HostGroup = lstName[iItem].ToString();
                    }

                    // All eight fields are checked after the item override. An item is therefore
                    // skipped only when its own value and every shared filter are empty.
                    if (objData.AppName == string.Empty && objData.ServerName == string.Empty && objData.UserName == string.Empty && objData.HostName == string.Empty && objData.AppGroup == string.Empty && objData.ServerGroup == string.Empty && objData.UserGroup == string.Empty && objData.HostGroup == string.Empty)
                    {
                        // Moving iTab back lets the next item reuse this slot once the loop
                        // increments it, so no empty tab is left behind.
                        iTab--;
                        continue;
                    }
                    ds = null;
                    try
                    {
                        // A new client is created for each item.
                        MyServiceClient client = new MyServiceClient();
                        ds = client.GetDataForContinuousChart(objData);
                        dsTmpOne = ds;

                        // A null result makes this line throw, and the catch below then ends the
                        // whole run.
                        if (ds.Tables[0].Rows.Count <= 0)
                        {
                            flag = true;
                            if (strTmpUsersNotAvailable.ToString() == string.Empty)
                            {
                                strTmpUsersNotAvailable = "'" + lstDesc[iItem].ToString() + "'";
                            }
                            else
                            {
                                strTmpUsersNotAvailable = strTmpUsersNotAvailable + ",  '" + lstDesc[iItem].ToString() + "'";
                            }
                            // Items with no rows are recorded for the final message, and their
                            // slot is reused.
                            iTab--;
                            continue;
                        }

                        // Each tab exports its own rows under the item's description.
                        Global.dtExportData[iTab] = new DataTable();
                        // The service's table is stored directly, so renaming it below also
                        // renames ds.Tables[0].
                        Global.dtExportData[iTab] = ds.Tables[0];
                        Global.dtExportData[iTab].TableName = lstDesc[iItem].ToString();
                        DataObject.DrillDownInfoList.Insert(iTab, objData);

                    }
                    catch (Exception exc)
                    {
                        if (objSchedule != null)
                        {
                            CGlobalLogging.Error("Error47", exc.Source + " " + exc.StackTrace + " " + exc.Message);
                        }
                        else
                        {
                            MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, exc.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                        // A failed query stops all remaining tabs. Scheduled runs log the error,
                        // while interactive runs show it.
                        return chartControl;
                    }


                    // iMaxLic sets the Y axis maximum and iChartMaxLic holds the issued-licence
                    // maximum. iGroupMaxLic, when non-zero, replaces every per-row issued value.
                    long iMaxLic = 0, iChartMaxLic = 0, iGroupMaxLic = 0;
                    try
                    {
                        // A fresh client is used for the maximum-licence calls. An error in any of
                        // them is logged, and the values computed before the failure are kept.
                        us = new MyServiceClient();
                        // With issued licences hidden, the Y maximum comes from usage alone.
                        if (DataObject.BHideMaxLicChecked)
                        {
                            // With issued licences hidden, usage alone sets the axis maximum.
                            object iMLic = ds.Tables[0].Compute("max(UsedLic)", string.Empty);
                            iChartMaxLic = Convert.ToInt32(iMLic);
                            iMaxLic = Convert.ToInt64(iMLic);
                        }
                        else if (DataObject.SelectedTabName == "Group")
                        {
                            iMaxLic = Convert.ToInt64(ds.Tables[0].Compute("max(UsedLic)", string.Empty));
                            // The Group tab uses issued counts from table 1 when the service
                            // returns them. Otherwise it asks the service for a maximum by name.
                            if (ds.Tables[1].Rows.Count > 0)
                            {
                                if (strSelectedType != "Feature Groups")
                                    objData.AppGroup = fsFeatureGroupList;
                                if (strSelectedType != "Server Groups")
                                    objData.ServerGroup = fsServerGroupList;
                                iChartMaxLic = Convert.ToInt32(ds.Tables[1].Compute("max(MaxLic)", string.Empty));
                            }
                            else
                            {
                                string strGrpName = string.Empty;
                                bool colon = false;
                                // When no feature is named but a feature group list is, the group
                                // list is sent and colon is set to true.
                                if (appname.Equals(string.Empty) && !(fsFeatureGroupList.Equals(string.Empty)))
                                {
                                    strGrpName = fsFeatureGroupList;
                                    colon = true;
                                }
                                else
                                {
                                    strGrpName = appname;
                                }
                                // Without issued rows, the service's answer becomes the issued
                                // maximum. Below, it is also drawn as a flat issued line when it
                                // is above zero.
                                iChartMaxLic = us.GetMaxLicForDetailedTable(strGrpName, colon);
                            }
                            // The axis maximum covers whichever is higher, usage or issued
                            // licences.
                            if (iMaxLic < iChartMaxLic)
                            {
                                iMaxLic = iChartMaxLic;
                            }
                        }
                        else if (DataObject.SelectedTabName == "FeatureServer")
                        {
                            if (strSelectedType != "Feature Groups")
                                objData.AppGroup = fsFeatureGroupList;
                            object iMLic = dsTmpOne.Tables[0].Compute("max(MaxLic)", string.Empty);
                            iChartMaxLic = Convert.ToInt64(iMLic);
                            iMaxLic = Convert.ToInt64(iMLic);
                        }

                        // Group totals, when requested, replace the per-row issued values below.
                        // If both kinds of group are named, the server group takes precedence.
                        if (DataObject.GroupName.Contains("Feature Groups"))
                        {
                            iGroupMaxLic = us.GetAppGroupMaxLic(strSelectedType == "Feature Groups" ? lstName[iItem].ToString() : fsFeatureGroupList);
                        }
                        if (DataObject.GroupName.Contains("Server Groups"))
                        {
                            iGroupMaxLic = us.GetServGroupMaxLic(strSelectedType == "Server Groups" ? lstName[iItem].ToString() : fsServerGroupList);
                        }
                        // After the loop, DataObject.IMaxLic holds the value from the latest tab
                        // that reached this line.
                        DataObject.IMaxLic = iMaxLic;
                    }
                    catch (Exception exc)
                    {
                        // If a failure comes before iMaxLic is set, it stays zero and the axis
                        // spans zero to zero with a step of one.
                        CGlobalLogging.Error("Error48", exc.Source + " " + exc.StackTrace + " " + exc.Message);
                    }


                    // Manual scale with an explicit maximum. For example, iMaxLic 250 gives 0 to
                    // 250 in steps of 25.
                    chart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Manual;
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0;
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(iMaxLic);
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.CustomStep;
                    if (iMaxLic >= 10)
                    {
                        chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(chart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                    }
                    else
                    {
                        chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                    }
                    // dtEnd is the next expected slot. Gaps in the data are filled with zero
                    // points so the used line drops to zero instead of joining across the gap.
                    DateTime dtEnd = new DateTime();
                    // The first row's time seeds the expected slot. Day-based intervals drop the
                    // time of day so that later comparisons work by date.
                    if ((ds.Tables[0].Rows.Count) > 0)
                    {
                        if (DataObject.BOneDayInterval == true || DataObject.StrInterval.ToUpper().Contains("WEEK") || DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
                        {
                            dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"].ToString());
                            dtEnd = Convert.ToDateTime(dtEnd.ToShortDateString());
                        }
                        else
                        {
                            dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"].ToString());
                        }
                    }

                    // True when the current row matches the expected slot, or lies before it, in
                    // which case it is plotted. False inserts a zero point instead.
                    bool flagAddCounter = false;
                    if (dsTmpOne.Tables[0] != null && dsTmpOne.Tables[0].Rows.Count > 0 && fromDate >= Convert.ToDateTime(dsTmpOne.Tables[0].Rows[0]["dtDateTime"]))
                    {
                        chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = (Convert.ToDateTime(dsTmpOne.Tables[0].Rows[0]["dtDateTime"])).ToOADate();
                    }
                    // i2 is decremented in the gap branch, so one row can be visited several times
                    // until the expected slot catches up with it.
                    for (int i2 = 0; i2 < (ds.Tables[0].Rows.Count); i2++)
                    {
                        // Day, week, month and year intervals compare by calendar day only.
                        if (DataObject.BOneDayInterval == true || DataObject.StrInterval.ToUpper().Contains("WEEK") || DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
                        {
                            try
                            {
                                // Dates are compared as yyyyMMdd text, so only the calendar day
                                // matters.
                                string mm = dtEnd.ToString("yyyyMMdd").Trim();
                                string nn = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString()).ToString("yyyyMMdd");
                                if (mm == nn)
                                {
                                    flagAddCounter = true;
                                }
                                else
                                {
                                    flagAddCounter = false;
                                    // A row earlier than expected moves the expectation back to
                                    // that row, and the row is plotted.
                                    if (dtEnd > Convert.ToDateTime((Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString())).ToShortDateString()))
                                    {
                                        dtEnd = Convert.ToDateTime((Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString())).ToShortDateString());
                                        flagAddCounter = true;
                                    }
                                }
                            }
                            catch
                            {
                                // If the conversion fails, the row is plotted anyway.
                                flagAddCounter = true;
                            }
                        }
                        else if (dtEnd == Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString()))
                        {
                            // Minute intervals need an exact time match.
                            flagAddCounter = true;
                        }
                        else
                        {
                            flagAddCounter = false;
                            // As with day intervals, a row earlier than expected resets the
                            // expectation to that row and is plotted.
                            if (dtEnd > Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString()))
                            {
                                dtEnd = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                flagAddCounter = true;
                            }
                        }
                        if (flagAddCounter)
                        {
                            try
                            {
                                DateTime dtTime = Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                lineSeriesSecond.Values.Add(Convert.ToInt32(ds.Tables[0].Rows[i2]["UsedLic"].ToString()));
                                lineSeriesSecond.XValues.Add(dtTime.ToOADate());

                                if (DataObject.SelectedTabName != "Group")
                                {
                                    // With a group total, every point shows that total. Otherwise
                                    // each point uses MaxLic from table 1.
                                    long iMaxValue = iGroupMaxLic == 0 ? Convert.ToInt64(ds.Tables[1].Rows[0]["MaxLic"].ToString()) : iGroupMaxLic;
                                    lineSeries.Values.Add(iMaxValue);
                                    lineSeries.XValues.Add(dtTime.ToOADate());
                                }
                                else if (DataObject.SelectedTabName == "Group" && ds.Tables[1].Rows.Count <= 0)
                                {
                                    // Without per-row issued values on the Group tab, the issued
                                    // line is flat at the service's maximum. It is left out if
                                    // that maximum is zero.
                                    if (iChartMaxLic > 0)
                                    {
                                        lineSeries.Values.Add(iChartMaxLic);
                                        lineSeries.XValues.Add(dtTime.ToOADate());
                                    }
                                }
                                // Linger feeds the series labelled "Borrow". Blank values add no
                                // Y or X value.
                                if (!(ds.Tables[0].Rows[i2]["Linger"].ToString().Trim().Equals(string.Empty)))
                                {
                                    lineSeriesMaxLic.Values.Add(Convert.ToInt32(ds.Tables[0].Rows[i2]["Linger"].ToString()));
                                    lineSeriesMaxLic.XValues.Add((Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString())).ToOADate());
                                }
                                // Denial columns are optional in the result. Only non-zero counts
                                // are plotted as markers.
                                if (ds.Tables[0].Columns.Contains("Denials"))
                                {
                                    if (Convert.ToInt32(ds.Tables[0].Rows[i2]["Denials"].ToString()) != 0)
                                    {
                                        denials.Values.Add(Convert.ToInt32(ds.Tables[0].Rows[i2]["Denials"].ToString()));
                                        denials.XValues.Add(dtTime.ToOADate());
                                    }
                                    // DeniedUsers is read whenever Denials exists, so the two
                                    // columns are expected together.
                                    if (Convert.ToInt32(ds.Tables[0].Rows[i2]["DeniedUsers"].ToString()) != 0)
                                    {
                                        deniedUsers.Values.Add(Convert.ToInt32(ds.Tables[0].Rows[i2]["DeniedUsers"].ToString()));
                                        deniedUsers.XValues.Add(dtTime.ToOADate());
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                // Errors show a message only in interactive runs. The expected
                                // slot still advances from this row.
                                if (objSchedule == null)
                                {
                                    MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, exc.Message, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                }
                            }
                            // The next expected slot is computed from this row's own time.
                            if (DataObject.BOneDayInterval == true)
                            {
                                // Example: a row at 10:00 with a 30-minute interval expects the
                                // next row at 10:30, and a daily row on the 4th expects the 5th.
                                dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                dtEnd = Convert.ToDateTime(dtEnd.ToShortDateString());
                                dtEnd = dtEnd.AddDays(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                            {
                                dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                dtEnd = Convert.ToDateTime(dtEnd.ToShortDateString());
                                dtEnd = dtEnd.AddDays(7);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                            {
                                dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                dtEnd = Convert.ToDateTime(dtEnd.ToShortDateString());
                                dtEnd = dtEnd.AddMonths(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                dtEnd = Convert.ToDateTime(dtEnd.ToShortDateString());
                                dtEnd = dtEnd.AddYears(1);
                            }
                            else
                            {
                                dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                dtEnd = dtEnd.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                            }
                        }
                        else
                        {
                            // Stays on the same row after inserting a zero, so the row is checked
                            // again against the advanced expectation. For example, at 30 minutes,
                            // rows at 10:00 and 11:00 get a zero inserted at 10:30.
                            i2--;
                            try
                            {
                                // The zero is placed at the expected slot's time, not at the row's
                                // time.
                                lineSeriesSecond.Values.Add(0);
                                lineSeriesSecond.XValues.Add(dtEnd.ToOADate());
                            }
                            catch (Exception exc)
                            {
                                if (objSchedule == null)
                                {
                                    MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, exc.Message, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                }
                            }
                            // Advancing from the expected slot always makes progress. It either
                            // reaches the row's time or passes it, and once past, the row counts
                            // as earlier and is plotted.
                            if (DataObject.BOneDayInterval == true)
                            {
                                dtEnd = dtEnd.AddDays(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                            {
                                dtEnd = dtEnd.AddDays(7);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                            {
                                dtEnd = dtEnd.AddMonths(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                dtEnd = dtEnd.AddYears(1);
                            }
                            else
                            {
                                dtEnd = dtEnd.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                            }
                        }
                    }
                    // On the Group tab, table 1 supplies issued values by row position, paired
                    // with table 0's times.
                    if ((DataObject.SelectedTabName == "Group") && ds.Tables[1].Rows.Count > 0)
                    {
                        // Table 0 must have at least as many rows as table 1 here, since its times
                        // are read at the same index.
                        for (int i2 = 0; i2 < (ds.Tables[1].Rows.Count); i2++)
                        {
                            long iMaxValue = iGroupMaxLic == 0 ? Convert.ToInt64(ds.Tables[1].Rows[i2]["MaxLic"].ToString()) : iGroupMaxLic;
                            lineSeries.Values.Add(iMaxValue);
                            lineSeries.XValues.Add(Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString()).ToOADate());
                        }
                    }
                    lineSeriesSecond.Name = "Used Licenses";
                    lineSeriesSecond.UseXValues = true;
                    lineSeries.Name = "Issued Licenses";
                    lineSeries.UseXValues = true;
                    chart.Axis(StandardAxis.PrimaryX).Visible = true;
                    // The series is hidden first, then shown only if borrowing is enabled.
                    lineSeriesMaxLic.Visible = false;
                    lineSeriesMaxLic.Name = "Borrow";
                    lineSeriesMaxLic.UseXValues = DataObject.BorrowedUsed;
                    lineSeriesMaxLic.Visible = DataObject.BorrowedUsed;
                    // Issued, borrow and denial series stay in the chart. Visibility and use of X
                    // values follow the user's toggles.
                    lineSeries.Visible = !DataObject.BHideMaxLicChecked;
                    lineSeries.UseXValues = !DataObject.BHideMaxLicChecked;
                    denials.UseXValues = DataObject.BDenailsChecked;
                    deniedUsers.UseXValues = DataObject.BDenailsChecked;
                    denials.Visible = DataObject.BDenailsChecked;
                    deniedUsers.Visible = DataObject.BDenailsChecked;
                }
                else
                {
                    // Area version of the per-item chart, with the same five series and gap
                    // handling.
                    Xceed.Chart.Core.AreaSeries areaSeriesTicket = (AreaSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Area);
                    // The issued and used areas both use Stacked mode in this branch.
                    areaSeriesTicket.MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.Stacked;
                    areaSeriesTicket.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                    areaSeriesTicket.AreaBorder.Width = 2;
                    Xceed.Chart.Core.AreaSeries areaSeriesSecond = (AreaSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Area);
                    areaSeriesSecond.MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.Stacked;
                    areaSeriesSecond.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                    Xceed.Chart.Core.AreaSeries areaSeriesMaxLic = (AreaSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Area);
                    areaSeriesMaxLic.Legend.Mode = SeriesLegendMode.UseSeriesName;
                    areaSeriesMaxLic.InflateMargins = false;
                    areaSeriesMaxLic.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;

                    PointSeries denials = (PointSeries)chart.Series.Add(SeriesType.Point);
                    denials.Name = lstDesc[iItem].ToString() + "_Denials";
                    denials.Size = 0.8f;
                    denials.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                    denials.PointStyle = PointStyle.Triangle;

                    PointSeries deniedUsers = (PointSeries)chart.Series.Add(SeriesType.Point);
                    deniedUsers.Name = lstDesc[iItem].ToString() + "_DeniedUsers";
                    deniedUsers.Size = 1.3f;
                    deniedUsers.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                    deniedUsers.PointStyle = PointStyle.Diamond;

                    if (DataObject.BColorOn)
                    {
                        areaSeriesTicket.AreaBorder.Color = Color.Red;
                        areaSeriesTicket.AreaFillEffect.SetSolidColor(Color.Red);
                        areaSeriesTicket.Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                        areaSeriesSecond.AreaBorder.Color = Color.Green;
                        areaSeriesSecond.AreaFillEffect.SetSolidColor(Color.Green);
                        areaSeriesSecond.Appearance.DefaultFillEffect.SetSolidColor(Color.Green);
                        // The borrow area sets its fill through Color and keeps a black border.
                        areaSeriesMaxLic.AreaFillEffect.Color = Color.Blue;
                        areaSeriesMaxLic.Appearance.DefaultFillEffect.SetSolidColor(Color.Blue);
                        areaSeriesMaxLic.AreaBorder.Color = Color.Black;

                        denials.PointBorder.Color = Color.DarkBlue;
                        denials.PointFillEffect.SetSolidColor(Color.Yellow);
                        denials.Appearance.DefaultFillEffect.SetSolidColor(Color.Yellow);
                        deniedUsers.PointBorder.Color = Color.DarkBlue;
                        deniedUsers.PointFillEffect.SetSolidColor(Color.SkyBlue);
                        deniedUsers.Appearance.DefaultFillEffect.SetSolidColor(Color.SkyBlue);
                    }
                    else if (!DataObject.BColorOn)
                    {
                        areaSeriesTicket.AreaBorder.Color = Color.Black;
                        areaSeriesTicket.AreaFillEffect.SetSolidColor(Color.Black);
                        areaSeriesTicket.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        areaSeriesSecond.AreaBorder.Color = Color.Black;
                        areaSeriesSecond.AreaFillEffect.SetSolidColor(Color.Black);
                        areaSeriesSecond.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        areaSeriesMaxLic.AreaBorder.Color = Color.Black;
                        areaSeriesMaxLic.AreaFillEffect.Color = Color.Black;
                        areaSeriesMaxLic.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                        denials.PointBorder.Color = Color.Black;
                        denials.PointFillEffect.SetSolidColor(Color.Black);
                        denials.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        deniedUsers.PointBorder.Color = Color.Black;
                        deniedUsers.PointFillEffect.SetSolidColor(Color.Black);
                        deniedUsers.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                    }



                    objData.AppName = appname;
                    objData.ServerName = servername;
                    objData.UserName = username;
                    objData.HostName = hostname;
                    objData.AppGroup = fsFeatureGroupList;
                    objData.ServerGroup = fsServerGroupList;
                    objData.UserGroup = userGroupList;
                    objData.HostGroup = hostGroupList;
                    objData.GroupName = grp;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    objData.MinDate = fromDate;
                    objData.MaxDate = toDate;
                    objData.Interval = DataObject.StrInterval;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    objData.ConcurrentUsage = DataObject.BConcurrentUsage;

                    if (strSelectedType == "Features")
                    {
                        objData.AppName = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "Feature Groups")
                    {
                        objData.AppGroup = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "Servers")
                    {
                        objData.ServerName = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "Server Groups")
                    {
                        objData.ServerGroup = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "Users")
                    {
                        objData.UserName = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "User Groups")
                    {
                        objData.UserGroup = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "Hosts")
                    {
                        objData.HostName = lstName[iItem].ToString();
                    }
                    else if (strSelectedType == "Host Groups")
                    {
                        objData.HostGroup = lstName[iItem].ToString();
                    }

                    // An item with no filters gives up its slot to the next item, as in the line
                    // branch.
                    if (objData.AppName == string.Empty && objData.ServerName == string.Empty && objData.UserName == string.Empty && objData.HostName == string.Empty && objData.AppGroup == string.Empty && objData.ServerGroup == string.Empty && objData.UserGroup == string.Empty && objData.HostGroup == string.Empty)
                    {
                        iTab--;
                        continue;
                    }
                    ds = null;
                    try
                    {
                        MyServiceClient client = new MyServiceClient();
                        ds = client.GetDataForContinuousChart(objData);
                        dsTmpOne = ds;

                        if (ds.Tables[0].Rows.Count <= 0)
                        {
                            flag = true;
                            if (strTmpUsersNotAvailable.ToString() == string.Empty)
                            {
                                strTmpUsersNotAvailable = "'" + lstDesc[iItem].ToString() + "'";
                            }
                            else
                            {
                                strTmpUsersNotAvailable = strTmpUsersNotAvailable + ",  '" + lstDesc[iItem].ToString() + "'";
                            }
                            iTab--;
                            continue;
                        }
                        Global.dtExportData[iTab] = new DataTable();
                        Global.dtExportData[iTab] = ds.Tables[0];
                        Global.dtExportData[iTab].TableName = lstDesc[iItem].ToString();
                        DataObject.DrillDownInfoList.Insert(iTab, objData);
                    }
                    catch (Exception exc)
                    {
                        CGlobalLogging.Error("Error49", exc.Source + " " + exc.StackTrace + " " + exc.Message);
                        // Here query failures are only logged, and all remaining tabs are
                        // abandoned.
                        return chartControl;
                    }


                    long iMaxLic = 0, iChartMaxLic = 0, iGroupMaxLic = 0;
                    try
                    {
                        us = new MyServiceClient();
                        if (DataObject.BHideMaxLicChecked)
                        {
                            object iMLic = ds.Tables[0].Compute("max(UsedLic)", string.Empty);
                            iChartMaxLic = Convert.ToInt32(iMLic);
                            iMaxLic = Convert.ToInt64(iMLic);
                        }
                        else if (DataObject.SelectedTabName == "Group")
                        {
                            iMaxLic = Convert.ToInt64(ds.Tables[0].Compute("max(UsedLic)", string.Empty));
                            if (ds.Tables[1].Rows.Count > 0)
                            {
                                if (strSelectedType != "Feature Groups")
                                    objData.AppGroup = fsFeatureGroupList;
                                if (strSelectedType != "Server Groups")
                                    objData.ServerGroup = fsServerGroupList;
                                iChartMaxLic = Convert.ToInt32(ds.Tables[1].Compute("max(MaxLic)", string.Empty));
                            }
                            else
                            {
                                string strGrpName = string.Empty;
                                bool colon = false;
                                if (appname.Equals(string.Empty) && !(fsFeatureGroupList.Equals(string.Empty)))
                                {
                                    strGrpName = fsFeatureGroupList;
                                    colon = true;
                                }
                                else
                                {
                                    strGrpName = appname;
                                }
                                iChartMaxLic = us.GetMaxLicForDetailedTable(strGrpName, colon);
                            }

                            if (iMaxLic < iChartMaxLic)
                            {
                                iMaxLic = iChartMaxLic;
                            }
                        }
                        else if (DataObject.SelectedTabName == "FeatureServer")
                        {
                            if (strSelectedType != "Feature Groups")
                                objData.AppGroup = fsFeatureGroupList;
                            object iMLic = ds.Tables[0].Compute("max(MaxLic)", string.Empty);
                            iChartMaxLic = Convert.ToInt64(iMLic);
                            iMaxLic = Convert.ToInt64(iMLic);
                        }

                        if (DataObject.GroupName.Contains("Feature Groups"))
                        {
                            iGroupMaxLic = us.GetAppGroupMaxLic(strSelectedType == "Feature Groups" ? lstName[iItem].ToString() : fsFeatureGroupList);
                        }
                        if (DataObject.GroupName.Contains("Server Groups"))
                        {
                            iGroupMaxLic = us.GetServGroupMaxLic(strSelectedType == "Server Groups" ? lstName[iItem].ToString() : fsServerGroupList);
                        }
                    }
                    catch (Exception exc)
                    {
                        CGlobalLogging.Error("Error50", exc.Source + " " + exc.StackTrace + " " + exc.Message);
                    }


                    chart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Manual;
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0;
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(iMaxLic);
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.CustomStep;
                    if (iMaxLic >= 10)
                    {
                        chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(chart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                    }
                    else
                    {
                        chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                    }
                    DateTime dtEnd = new DateTime();
                    if ((ds.Tables[0].Rows.Count) > 0)
                    {
                        if (DataObject.BOneDayInterval == true || DataObject.StrInterval.ToUpper().Contains("WEEK") || DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
                        {
                            dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"].ToString());
                            dtEnd = Convert.ToDateTime(dtEnd.ToShortDateString());
                        }
                        else
                        {
                            dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"].ToString());
                        }
                    }

                    bool flagAddCounter = false;
                    if (dsTmpOne.Tables[0] != null && dsTmpOne.Tables[0].Rows.Count > 0 && fromDate >= Convert.ToDateTime(dsTmpOne.Tables[0].Rows[0]["dtDateTime"]))
                    {
                        chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = (Convert.ToDateTime(dsTmpOne.Tables[0].Rows[0]["dtDateTime"])).ToOADate();
                    }
                    for (int i2 = 0; i2 < (ds.Tables[0].Rows.Count); i2++)
                    {
                        if (DataObject.BOneDayInterval == true || DataObject.StrInterval.ToUpper().Contains("WEEK") || DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
                        {
                            string mm = dtEnd.ToString("yyyyMMdd").Trim();
                            string nn = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString()).ToString("yyyyMMdd");
                            if (mm == nn)
                            {
                                flagAddCounter = true;
                            }
                            else
                            {
                                flagAddCounter = false;
                                if (dtEnd > Convert.ToDateTime((Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString())).ToShortDateString()))
                                {
                                    dtEnd = Convert.ToDateTime((Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString())).ToShortDateString());
                                    flagAddCounter = true;
                                }
                            }
                        }
                        else if (dtEnd == Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString()))
                        {
                            flagAddCounter = true;
                        }
                        else
                        {
                            flagAddCounter = false;
                            if (dtEnd > Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString()))
                            {
                                dtEnd = Convert.ToDateTime(dsTmpOne.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                flagAddCounter = true;
                            }
                        }
                        if (flagAddCounter)
                        {
                            try
                            {
                                DateTime dtTime = Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                areaSeriesSecond.Values.Add(Convert.ToInt32(ds.Tables[0].Rows[i2]["UsedLic"].ToString()));
                                areaSeriesSecond.XValues.Add(dtTime.ToOADate());
                                if (DataObject.SelectedTabName != "Group")
                                {
                                    // Area mode reads table 1 by the same row index as table 0,
                                    // or its last row past the end.
                                    long iMaxValue = iGroupMaxLic == 0 ? Convert.ToInt64(ds.Tables[1].Rows[Math.Min(i2, ds.Tables[1].Rows.Count - 1)]["MaxLic"].ToString()) : iGroupMaxLic;
                                    areaSeriesTicket.Values.Add(iMaxValue);
                                    areaSeriesTicket.XValues.Add(dtTime.ToOADate());
                                }
                                else if (DataObject.SelectedTabName == "Group" && ds.Tables[1].Rows.Count <= 0)
                                {
                                    if (iChartMaxLic > 0)
                                    {
                                        areaSeriesTicket.Values.Add(iChartMaxLic);
                                        areaSeriesTicket.XValues.Add(dtTime.ToOADate());
                                    }
                                }
                                if (!(ds.Tables[0].Rows[i2]["Linger"].ToString().Trim().Equals(string.Empty)))
                                {
                                    areaSeriesMaxLic.Values.Add(Convert.ToInt32(ds.Tables[0].Rows[i2]["Linger"].ToString()));
                                    areaSeriesMaxLic.XValues.Add((Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString())).ToOADate());
                                }
                                if (ds.Tables[0].Columns.Contains("Denials"))
                                {
                                    if (Convert.ToInt32(ds.Tables[0].Rows[i2]["Denials"].ToString()) != 0)
                                    {
                                        denials.Values.Add(Convert.ToInt32(ds.Tables[0].Rows[i2]["Denials"].ToString()));
                                        denials.XValues.Add(dtTime.ToOADate());
                                    }
                                    if (Convert.ToInt32(ds.Tables[0].Rows[i2]["DeniedUsers"].ToString()) != 0)
                                    {
                                        deniedUsers.Values.Add(Convert.ToInt32(ds.Tables[0].Rows[i2]["DeniedUsers"].ToString()));
                                        deniedUsers.XValues.Add(dtTime.ToOADate());
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }

                            // Row errors above are swallowed without a message in area mode. The
                            // expected slot still advances from this row.
                            if (DataObject.BOneDayInterval == true)
                            {
                                dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                dtEnd = Convert.ToDateTime(dtEnd.ToShortDateString());
                                dtEnd = dtEnd.AddDays(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                            {
                                dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                dtEnd = Convert.ToDateTime(dtEnd.ToShortDateString());
                                dtEnd = dtEnd.AddDays(7);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                            {
                                dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                dtEnd = Convert.ToDateTime(dtEnd.ToShortDateString());
                                dtEnd = dtEnd.AddMonths(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                dtEnd = Convert.ToDateTime(dtEnd.ToShortDateString());
                                dtEnd = dtEnd.AddYears(1);
                            }
                            else
                            {
                                dtEnd = Convert.ToDateTime(ds.Tables[0].Rows[i2]["dtDateTime"].ToString());
                                dtEnd = dtEnd.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                            }
                        }
                        else
                        {
                            i2--;
                            try
                            {
                                areaSeriesSecond.Values.Add(0);
                                areaSeriesSecond.XValues.Add(dtEnd.ToOADate());
                            }
                            catch (Exception)
                            {
                            }
                            if (DataObject.BOneDayInterval == true)
                            {
                                dtEnd = dtEnd.AddDays(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                            {
                                dtEnd = dtEnd.AddDays(7);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                            {
                                dtEnd = dtEnd.AddMonths(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                dtEnd = dtEnd.AddYears(1);
                            }
                            else
                            {
                                dtEnd = dtEnd.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                            }
                        }
                    }
                    if ((DataObject.SelectedTabName == "Group") && ds.Tables[1].Rows.Count > 0)
                    {
                        for (int i2 = 0; i2 < (ds.Tables[1].Rows.Count); i2++)
                        {
                            long iMaxValue = iGroupMaxLic == 0 ? Convert.ToInt64(ds.Tables[1].Rows[i2]["MaxLic"].ToString()) : iGroupMaxLic;
                            areaSeriesTicket.Values.Add(iMaxValue);
                            // Area mode takes issued times from table 1 itself.
                            areaSeriesTicket.XValues.Add(Convert.ToDateTime(ds.Tables[1].Rows[i2]["dtDateTime"].ToString()).ToOADate());
                        }
                    }
                    areaSeriesSecond.Name = "Used Licenses";
                    areaSeriesSecond.UseXValues = true;
                    areaSeriesTicket.Name = "Issued Licenses";
                    areaSeriesTicket.UseXValues = true;
                    chart.Axis(StandardAxis.PrimaryX).Visible = true;
                    areaSeriesMaxLic.Visible = false;
                    areaSeriesMaxLic.Name = "Borrow";
                    areaSeriesMaxLic.UseXValues = DataObject.BorrowedUsed;
                    areaSeriesMaxLic.Visible = DataObject.BorrowedUsed;
                    areaSeriesTicket.Visible = !DataObject.BHideMaxLicChecked;
                    areaSeriesTicket.UseXValues = !DataObject.BHideMaxLicChecked;
                    denials.UseXValues = DataObject.BDenailsChecked;
                    deniedUsers.UseXValues = DataObject.BDenailsChecked;
                    denials.Visible = DataObject.BDenailsChecked;
                    deniedUsers.Visible = DataObject.BDenailsChecked;
                }
                // Tabs are created only in interactive runs. CreateTab must append at slot iTab
                // for the attached control to land on the right tab.
                if (objSchedule == null)
                {
                    // CreateTab is given the item description as the tab name.
                    DataObject.tabControl.CreateTab(lstDesc[iItem].ToString());
                    DataObject.tabControl.Tabs[iTab].ImageIndex = 0;
                    // The chart control is attached to the tab page only in interactive runs.
                    // Scheduled runs keep it only in the array.
                    DataObject.tabControl.Tabs[iTab].AttachedControl.Controls.Add(chartControl[iTab]);
                }
                // Per-item legends use a horizontal margin of 96 instead of the combined chart's
                // 98.
                Legend uselegend = chartControl[iTab].Legends[0];
                uselegend.Data.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Formatted;
                uselegend.HorizontalMargin = 96;
                uselegend.VerticalMargin = 15;

                // Title and axis colours are read again for each tab, with the same rule that zero
                // means the default.
                RegistryKey regHeaderKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                RegistryKey regAxixKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");
                if (regHeaderKey != null)
                {
                    if (Convert.ToInt32(regHeaderKey.GetValue("iTitleColor")) != 0)
                    {
                        chartLabelTitle.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(regHeaderKey.GetValue("iTitleColor")));
                    }
                    else
                    {
                        chartLabelTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                    }
                }
                else
                {
                    chartLabelTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                }

                if (regAxixKey != null)
                {
                    if (Convert.ToInt32(regAxixKey.GetValue("iAxisColor")) != 0)
                    {
                        chartLabelXAxis.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(regAxixKey.GetValue("iAxisColor")));
                        chartLabelYAxis.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(regAxixKey.GetValue("iAxisColor")));
                        chartLabelCreatedDateTime.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(regAxixKey.GetValue("iAxisColor")));
                        chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(regAxixKey.GetValue("iAxisColor")));
                        chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(regAxixKey.GetValue("iAxisColor")));
                        uselegend.Data.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(regAxixKey.GetValue("iAxisColor")));
                    }
                    else
                    {
                        chartLabelXAxis.TextProps.FillEffect.Color = Color.Black;
                        chartLabelYAxis.TextProps.FillEffect.Color = Color.Black;
                        chartLabelCreatedDateTime.TextProps.FillEffect.Color = Color.Black;
                        chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                        chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                        uselegend.Data.TextProps.FillEffect.Color = Color.Black;
                    }
                }
                else
                {
                    chartLabelXAxis.TextProps.FillEffect.Color = Color.Black;
                    chartLabelYAxis.TextProps.FillEffect.Color = Color.Black;
                    chartLabelCreatedDateTime.TextProps.FillEffect.Color = Color.Black;
                    chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                    chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                    uselegend.Data.TextProps.FillEffect.Color = Color.Black;
                }

                DataObject.BSuccess = true;
                // Scheduled runs apply settings and save an image for each item.
                if (objSchedule != null)
                {
                    // Each per-item chart gets its settings applied before its image is saved.
                    if (chartControl[iTab] != null)
                    {
                        chartControl[iTab].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, chartControl[iTab].Charts[0]);
                    }
                    new CommonMethosService().SaveImage(chartControl[iTab], DataObject, objSchedule);
                }
            }
            // Lists only the per-item phase's items, since flag and the list were reset before
            // that phase.
            if (flag != false && objSchedule == null)
            {
                MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on these  " + strTmpUsersNotAvailable.ToString() + string.Empty, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            // Settings are applied from the first per-item slot up to the first empty one. Slots
            // reused after skipped items stay contiguous, so this covers every built chart.
            for (int j = iFirstTab; j < chartControl.Length; j++)
            {
                if (chartControl[j] == null)
                {
                    break;
                }
                // Scheduled runs already applied settings to these charts before saving, so they
                // receive them a second time here.
                chartControl[j].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, chartControl[j].Charts[0]);

            }
            // The returned array holds the combined chart in slot iTmp and the per-item charts
            // from iFirstTab onward. Other slots hold whatever RemoveTabItem left.
            return chartControl;
        }
    }
}
