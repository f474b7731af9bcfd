/*
 * Builds one unique-users-over-time chart from a DataObject of search filters, either for display
 * in a tab or, in auto-chart mode, for saving as an image against a schedule. The one-argument
 * entry point does no drawing in auto mode; it records this class name on the DataObject.
 * Otherwise it calls the two-argument overload, which does all the work. That overload picks
 * filter fields by selected tab, derives a header title from the hyphen-separated GroupName, and
 * styles axes and colours from DataObject and per-user registry values. It then fetches rows from
 * the web service and plots them as a line or area series. Results reach the caller through the
 * returned array and through flags and lists written on DataObject and Global.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using DevComponents.DotNetBar;
using Xceed.Chart.Utilities;
using Xceed.Chart.GraphicsCore;
using Microsoft.Win32;
using System.Threading;
using System.Globalization;
using SoldeVo.localhost;
using System.ServiceModel;
using DevComponents.DotNetBar.Metro;
namespace SoldeVo
{
    /// <summary>
    /// Keeps no fields of its own; each call works only on the DataObject, the optional schedule
    /// and the global state it reads and writes.
    /// </summary>
    public class ClsUniqueUserChart
    {
        /// <summary>
        /// Assigns the chart library's static license key each time an instance is created, before
        /// any chart is built through it.
        /// </summary>
        public ClsUniqueUserChart()
        {
            Xceed.Chart.Licenser.LicenseKey = "YOUR-XCEED-CHART-LICENSE-KEY";
        }
        /// <summary>
        /// In auto-chart mode nothing is drawn here: the DataObject is tagged with this class's
        /// name and a one-element array holding null is returned. Interactive callers go to the
        /// full overload with a null schedule, and that overload checks objSchedule == null to
        /// choose interactive behaviour such as message boxes and tab captions.
        /// </summary>
        public Xceed.Chart.ChartControl[] UniqueUserChart(DataObject DataObject)
        {
            if (Global.bAutoChart)
            {
                DataObject.ChartClsToCall = "ClsUniqueUserChart";
                return new ChartControl[1];
            }
            else
                return UniqueUserChart(DataObject,null);
        }
        /// <summary>
        /// Builds the chart in the slot chosen by iTab and returns the whole chart array. Early
        /// exits return a fresh 1001-element array of nulls instead: when the user declines the
        /// long-run prompt, when every filter is empty, when the service returns no rows, or when
        /// the service call throws. Any other exception is logged by the outer catch, and the array
        /// is returned as far as it was configured. A non-null objSchedule suppresses the no-data
        /// message and triggers SaveText; image saving depends on Global.bAutoChart instead.
        /// </summary>
        public Xceed.Chart.ChartControl[] UniqueUserChart(DataObject DataObject,AutoChartScheduleInfo objSchedule)
        {
            string AppName = string.Empty;
            string ServerName = string.Empty;
            string UserName = string.Empty;
            string HostName = string.Empty;
            string AppGroup = string.Empty;
            string ServerGroup = string.Empty;
            string UserGroup = string.Empty;
            string HostGroup = string.Empty;
            string AppNameDesc = string.Empty;
            string ServerNameDesc = string.Empty;
            string ServerChart1 = string.Empty;
            string UserChart1 = string.Empty;
            // This initial array is replaced by RemoveTabItem's result before any slot is touched;
            // if an exception fires before that, this array of nulls is what the outer catch lets
            // the method return.
            Xceed.Chart.ChartControl[] chartControl = new ChartControl[1001];
            try
            {
                #region
                // These two lists gain entries on every styling pass, so they are created on first
                // use and later calls with the same DataObject keep adding to them.
                if (DataObject.ArlCreatedDateTime == null)
                    DataObject.ArlCreatedDateTime = new System.Collections.ArrayList();
                if (DataObject.ICurrentChartType == null)
                    DataObject.ICurrentChartType = new System.Collections.ArrayList();

                // Strips the unit so minute intervals become bare numbers, e.g. "30 minutes"
                // becomes "30", while named intervals such as "1 week" pass through unchanged. The
                // result is written back to the DataObject, so later code and repeat calls see the
                // stripped form, and the bare number is parsed later as the step in minutes.
                DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();

                // Only the "FeatureServer" and "Group" tabs fill the filter strings. On any other
                // tab all eight stay empty, which later makes the empty-filter check return before
                // the service is called. The FeatureServer branch never sets user or host filters.
                if (DataObject.SelectedTabName == "FeatureServer")
                {
                    AppName = DataObject.AppName;
                    ServerName = DataObject.ServerName;
                    AppGroup = DataObject.FSFeatureGroupList;
                    ServerGroup = DataObject.FSServerGroupList;
                    AppNameDesc = DataObject.AppNameDesc;
                    ServerNameDesc = DataObject.ServerNameDesc;
                }
                else if (DataObject.SelectedTabName == "Group")
                {
                    AppName = DataObject.FeatureNameGroup;
                    ServerName = DataObject.ServerNameGroup;
                    UserName = DataObject.UserName;
                    HostName = DataObject.HostName;
                    AppGroup = DataObject.AppGroup;
                    ServerGroup = DataObject.ServerGroup;
                    UserGroup = DataObject.UserGroup;
                    HostGroup = DataObject.HostGroup;
                    AppNameDesc = DataObject.FeatureNameDescGroup;
                    ServerNameDesc = DataObject.ServerNameDescGroup;
                }
                // GroupName is parsed below for the header title and is also sent to the service
                // unchanged.
                string GroupName = DataObject.GroupName;
                string GroupNameList = DataObject.GroupNameList;

                // FromDate and ToDate fix the date-axis range and totalDays; TimeFrame must hold a
                // hyphen because its two halves become the service's start and end time frame.
                DateTime MinDate = DataObject.FromDate;
                DateTime MaxDate = DataObject.ToDate;
                string sTimeFrame = DataObject.TimeFrame;
                string sTimeInterval = DataObject.StrInterval;
                string sTitle = string.Empty;
                // The return flags are reset first, so a caller never sees values from an earlier
                // call; the exit paths below set them again as needed.
                DataObject.BFirstChartReturn = false;
                DataObject.BSecondChartReturn = false;
                DataObject.BReturn = false;
                #endregion
                #region showmessagebox
                // The confirmation prompt appears only for interactive runs with
                // BMoreThanTenThousand false, and only when a whole-year preset is paired with one
                // of five minute intervals. For a 60-minute interval over a year the point count
                // is about 365 × 24 = 8760, which is what the first message rounds to; halving the
                // interval roughly doubles the count.
                if (!Global.bAutoChart&&! DataObject.BMoreThanTenThousand)
                {
                    // The No default matters only when bPreset is set, and by then a dialog result
                    // has already replaced it.
                    DialogResult dlgresult = DialogResult.No;
                    bool bPreset = false;
                    // The interval checks are independent ifs, but sTimeInterval holds a single
                    // value, so at most one dialog is shown.
                    if (sTimeInterval == "60")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dlgresult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                            bPreset = true;
                        }
                    }
                    if (sTimeInterval == "30")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dlgresult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                            bPreset = true;
                        }
                    }
                    if (sTimeInterval == "20")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dlgresult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                            bPreset = true;
                        }
                    }
                    if (sTimeInterval == "10")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dlgresult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                            bPreset = true;
                        }
                    }
                    if (sTimeInterval == "6")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dlgresult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                            bPreset = true;
                        }
                    }
                    // Yes shows the wait cursor and carries on. No, or closing the dialog, sets
                    // BReturn and returns an empty array before any chart or tab is touched.
                    if (bPreset)
                    {
                        if (dlgresult == DialogResult.Yes)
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
                #endregion
                #region groupName
                // Splitting on '-' gives the start and end parts used at the service call; a
                // TimeFrame without a hyphen leaves one part, and reading timeFrame[1] there
                // throws into the outer catch.
                string[] timeFrame = sTimeFrame.Split('-');
                DateTime StartDate = MinDate;
                DateTime EndDate = MaxDate;
                // Days drops any partial day and the + 1 counts both ends. For example, 1 March
                // 00:00 to 10 March 23:00 is 9 whole days, so totalDays is 10. totalDays drives
                // the date-range line in the header and the tick step on the date axis.
                TimeSpan ts = MaxDate.Subtract(MinDate);
                long totalDays = ts.Days + 1;

                // Parses GroupName as up to three parts separated by " - ": the first chooses
                // sTitle, the second fills ServerChart1, and a third fills UserChart1. For
                // "Features - Servers - Users" the scan stops at index 9, "Features " gives a
                // Feature title, i becomes 11, "Servers - Users" still has a hyphen, "Servers "
                // fills ServerChart1 and "- Users" fills UserChart1. A GroupName with no hyphen
                // runs the scan past its end, and the empty catch leaves all three strings empty.
                try
                {

                    int i = 0;
                    // i ends at the first hyphen, so Substring(0, i) keeps the space before it;
                    // that is why each first-part name compared below ends in a space.
                    while (GroupName[i].ToString() != "-")
                        i++;
                    if (GroupName.Substring(0, i) == "Servers ")
                    {
                        // Each title uses the singular label when the description has no comma and
                        // the plural when it lists several, e.g. "a" gives "Server: a" and "a, b"
                        // gives "Servers: a, b". The same rule repeats in every branch below.
                        if (ServerNameDesc.IndexOf(",") == -1)
                            sTitle = "Server: " + ServerNameDesc;
                        else
                            sTitle = "Servers: " + ServerNameDesc;

                    }
                    else if (GroupName.Substring(0, i) == "Server Groups ")
                    {
                        // Group titles come from DataObject's title properties rather than from
                        // the tab-dependent locals, so they read the same whichever tab is
                        // selected.
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            sTitle = "Server Group: " + DataObject.ServerGroupTitle;
                        else
                            sTitle = "Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    else if (GroupName.Substring(0, i) == "Features ")
                    {
                        if (AppNameDesc.IndexOf(",") == -1)
                            sTitle = "Feature: " + AppNameDesc;
                        else
                            sTitle = "Features: " + AppNameDesc;
                    }
                    else if (GroupName.Substring(0, i) == "Feature Groups ")
                    {
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            sTitle ="Feature Group: " +  DataObject.AppGroupTitle;
                        else
                            sTitle ="Feature Groups: " +  DataObject.AppGroupTitle;
                    }
                    // Skips the hyphen and the space after it, so for "Servers - Users" i moves
                    // from 8 to 10 and the remainder is "Users".
                    i = i + 2;
                    string sGroupNameRemain = GroupName.Substring(i, GroupName.Length - i);
                    // A remaining hyphen means three parts. Otherwise the remainder is one name
                    // and is matched whole, with no trailing space.
                    if (sGroupNameRemain.Contains("-"))
                    {

                        i = 0;
                        while (sGroupNameRemain[i].ToString() != "-")
                            i++;
                        if (sGroupNameRemain.Substring(0, i) == "Servers ")
                        {
                            if (ServerNameDesc.IndexOf(",") == -1)
                                 ServerChart1 = " - Server: " + ServerNameDesc;
                            else
                                ServerChart1 = " - Servers: " + ServerNameDesc;
                        }
                        else if (sGroupNameRemain.Substring(0, i) == "Server Groups ")
                        {
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                ServerChart1 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                ServerChart1 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                        else if (sGroupNameRemain.Substring(0, i) == "Features ")
                        {
                            if (AppNameDesc.IndexOf(",") == -1)
                                ServerChart1 = " - Feature: " + AppNameDesc;
                            else
                                ServerChart1 = " - Features: " + AppNameDesc;

                        }
                        else if (sGroupNameRemain.Substring(0, i) == "Feature Groups ")
                        {

                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                ServerChart1 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                ServerChart1 = " - Feature Groups: " + DataObject.AppGroupTitle;

                        }

                        // Unlike the first split, i is not advanced here, so the remainder keeps
                        // its leading "- " and is compared with values such as "- Users".
                        sGroupNameRemain = sGroupNameRemain.Substring(i, sGroupNameRemain.Length - i);
                        // Only user and host names are matched for the third part; any other text
                        // leaves UserChart1 empty.
                        if (sGroupNameRemain == "- Users")
                        {
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                                UserChart1 = " - User: " + DataObject.UserNameTitle;
                            else
                                UserChart1 = " - Users: " + DataObject.UserNameTitle;

                        }
                        else if (sGroupNameRemain == "- User Groups")
                        {
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                                UserChart1 = " - User Group: " + DataObject.UserGroupTitle;
                            else
                                UserChart1 = " - User Groups: " + DataObject.UserGroupTitle;


                        }
                        else if (sGroupNameRemain == "- Hosts")
                        {
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                                UserChart1 = " - Host: " + DataObject.HostNameTitle;
                            else
                                UserChart1 = " - Hosts: " + DataObject.HostNameTitle;

                        }
                        else if (sGroupNameRemain == "- Host Groups")
                        {
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                                UserChart1 = " - Host Group: " + DataObject.HostGroupTitle;
                            else
                                UserChart1 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else
                    {
                        // In the two-part form the second part may name servers, features, users
                        // or hosts, and the result always goes into ServerChart1, so it appears
                        // right after the title in the header.
                        if (sGroupNameRemain == "Servers")
                        {
                            if (ServerNameDesc.IndexOf(",") == -1)
                                ServerChart1 = " - Server: " + ServerNameDesc;
                            else
                                ServerChart1 = " - Servers: " + ServerNameDesc;

                        }
                        else if (sGroupNameRemain == "Server Groups")
                        {
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                ServerChart1 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                ServerChart1 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                        else if (sGroupNameRemain == "Features")
                        {
                            if (AppNameDesc.IndexOf(",") == -1)
                                ServerChart1 = " - Feature: " + AppNameDesc;
                            else
                                ServerChart1 = " - Features: " + AppNameDesc;

                        }
                        else if (sGroupNameRemain == "Feature Groups")
                        {
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                ServerChart1 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                ServerChart1 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        else if (sGroupNameRemain == "Users")
                        {
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                                ServerChart1 = " - User: " + DataObject.UserNameTitle;
                            else
                                ServerChart1 = " - Users: " + DataObject.UserNameTitle;

                        }
                        else if (sGroupNameRemain == "User Groups")
                        {
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                                ServerChart1 = " - User Group: " + DataObject.UserGroupTitle;
                            else
                                ServerChart1 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                        else if (sGroupNameRemain == "Hosts")
                        {
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                                ServerChart1 = " - Host: " + DataObject.HostNameTitle;
                            else
                                ServerChart1 = " - Hosts: " + DataObject.HostNameTitle;

                        }
                        else if (sGroupNameRemain == "Host Groups")
                        {
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                                ServerChart1 = " - Host Group: " + DataObject.HostGroupTitle;
                            else
                                ServerChart1 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                }
                catch
                {
                }
                #endregion groupName
                #region RemoveTabItem
                // iTab selects both the chart slot and the tab. It is 0 unless a new tab was
                // requested; then it is ITab minus one, e.g. ITab 3 uses slot 2. The same index is
                // used for Global.dtExportData, DrillDownInfoList and strCreatedDateTimeInMove,
                // which keeps those entries aligned with the tab.
                int iTab;
                iTab = 0;
                if (DataObject.BNewChartinNewtabChecked)
                {
                    iTab = DataObject.ITab;
                    iTab--;
                }
                // From here on, every chart access goes through the array RemoveTabItem returns,
                // indexed by iTab.
                chartControl = new CommonMethosService().RemoveTabItem(chartControl, DataObject);
                #endregion RemoveTabItem.
                #region Clear chart before use

                // Scheduled runs with a blank image name get a default name; interactive runs that
                // have a tab control get the same text as the tab caption.
                if (Global.bAutoChart && objSchedule.ImageName.Trim().Equals(string.Empty))
                    objSchedule.ImageName = "UniqueUser Chart";
                if (objSchedule == null && DataObject.tabControl != null)
                    DataObject.tabControl.Tabs[iTab].Text = "UniqueUser Chart";
                // Clear drops anything left from an earlier chart in this slot, so the header,
                // labels and series added below are its only content.
                chartControl[iTab].Clear();
                chartControl[iTab].Text = "Unique Users";
                chartControl[iTab].Dock = DockStyle.Fill;
                chartControl[iTab].Settings.RenderDevice = Xceed.Chart.GraphicsCore.RenderDevice.Gdi;
                #endregion Clear chart before use.
                // The "<Unassigned>" marker is rewritten in the title and both suffixes before the
                // header is assembled; otherwise the escaping below would turn its angle brackets
                // into entities.
                if (sTitle.Contains("<Unassigned>"))
                {
                    sTitle = sTitle.Replace("<Unassigned>", "Unassigned");
                }
                #region Headers
                if (ServerChart1.Contains("<Unassigned>"))
                {
                    ServerChart1 = ServerChart1.Replace("<Unassigned>", "Unassigned");
                }
                if (UserChart1.Contains("<Unassigned>"))
                {
                    UserChart1 = UserChart1.Replace("<Unassigned>", "Unassigned");
                }
                // The header reads "Unique Users - " followed by title, server suffix and user
                // suffix. With totalDays of 2 or less a second line holds the date range, joined
                // by ";<br/>", which the cleanup below reduces to "<br/>".
                string sHeader = "Unique Users" + " - " + sTitle + ServerChart1 + UserChart1;
                if (totalDays <= 2)
                {
                    sHeader = sHeader + ";" + "<br/>" + "Date range: " + DataObject.FromDate.ToShortDateString() + " to " + DataObject.ToDate.ToShortDateString();
                }
                ChartLabel myChartHeader1 = new ChartLabel();
                // This tidies separators first and then escapes XML entities, with "&" handled
                // first so that the later entities are not escaped twice. The single intended line
                // break is restored last. For example, "A & B;<br/>Date" becomes "A &amp;
                // B<br/>Date".
                sHeader = sHeader.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;").Replace("&lt;br/&gt;", "<br/>");
                myChartHeader1 = chartControl[iTab].Labels.AddHeader(sHeader);
                myChartHeader1.TextProps.HorzAlign = HorzAlign.Center;
                myChartHeader1.TextProps.VertAlign = VertAlign.Center;
                myChartHeader1.TextProps.Backplane.Visible = false;
                myChartHeader1.TextProps.TextType = TextType.Graphics;
                myChartHeader1.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                // The length test runs on the escaped header, so entities count toward the 120
                // characters. Longer headers get a smaller vertical margin; both cases use the
                // same horizontal margin.
                if (sHeader.Length > 120)
                {
                    myChartHeader1.HorizontalMargin = 10;
                    myChartHeader1.VerticalMargin = 1;
                }
                else
                {
                    myChartHeader1.HorizontalMargin = 10;
                    myChartHeader1.VerticalMargin = 3;

                }
                #endregion Headers.
                #region General chart appearance
                // Everything below styles the control's first chart; the series itself is added
                // only after the service call succeeds.
                Xceed.Chart.Core.Chart chart = chartControl[iTab].Charts[0];

                // Set the margins
                chart.MarginMode = Xceed.Chart.GraphicsCore.MarginMode.Margins;
                chart.Margins = new System.Drawing.RectangleF(15, 12, 70, 70);

                // Turn off the right axis.
                chart.Axis(Xceed.Chart.Core.StandardAxis.Right).Visible = false;

                // Apply grid line properties on x- and y-axes.		
                chart.Axis(Xceed.Chart.Core.StandardAxis.Left).MajorGridLine.Color = DataObject.strYAxisColor;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).MajorGridLine.Color = DataObject.strXAxisColor;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Left).MajorGridLine.Pattern = DataObject.strYAxisPattern;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).MajorGridLine.Pattern = DataObject.strXAxisPattern;

                // Enable the grid lines on the up wall
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Up, true);

                // Turn off axis extremes visibility
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Sides;

                // Change tick length
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).OuterTickLength = 1.5f;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).MinorTickLength = 1.0f;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Left).NumericScale.MinorTickCount = 1;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.MinorTickCount = 1;

                // Auto range is off, so the date axis spans exactly FromDate to ToDate. The start
                // can still move earlier later: when the first returned row is earlier, or when
                // weekly quarter presets align it to a week start.
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.AutoMin = false;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.AutoMax = false;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.RoundToTickMax = false;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.Min = StartDate.ToOADate();
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.Max = EndDate.ToOADate();
                // Custom tick mode lets the CustomStep set in the chain below control spacing;
                // only "1 month" switches to month ticks instead.
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.MajorTickMode = MajorTickModeDateTime.Custom;

                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Custom;

                //Making culture specific
                CultureInfo cult = Thread.CurrentThread.CurrentCulture;
                string CurrShortDatePattern = cult.DateTimeFormat.ShortDatePattern;
                string CurrShortTimePattern = cult.DateTimeFormat.ShortTimePattern;

                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).ValueFormatting.CustomFormat = CurrShortDatePattern;

                // Chooses the date-axis tick step. The interval cases come first, then totalDays
                // bands: over 300 days 60 days, 150–300 gives 30, 100–149 gives 15, 50–99 gives
                // 10, 32–49 gives 5, 16–31 gives 3, 9–15 gives 2, 3–8 gives 1, and 2 or fewer
                // gives 2 hours. For example, 200 days at a 60-minute interval gives a 30-day
                // step, while 20 days with BOneDayInterval set takes the first case. Parsing a
                // TimeSpan's own ToString yields the same span.
                if (DataObject.BOneDayInterval && totalDays <= 32)
                {
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(1, 0, 0, 0)).ToString());
                }
                else if (DataObject.StrInterval == "1 week" && totalDays <= 180)
                {
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(7, 0, 0, 0)).ToString());
                }
                else if (DataObject.StrInterval == "1 month")
                {
                    // Monthly intervals label each tick with a short month name and four-digit
                    // year, one tick per month.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).ValueFormatting.CustomFormat = "MMM-yyyy";
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.MajorTickMode = Xceed.Chart.Core.MajorTickModeDateTime.Months;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.MonthsStep = 1;
                }
                else if (DataObject.StrInterval == "1 year")
                {
                    // Yearly intervals show only the year and tick every 365 days.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).ValueFormatting.CustomFormat = "yyyy";
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(365, 0, 0, 0)).ToString());
                }
                else if (totalDays > 300)
                {
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(60, 0, 0, 0)).ToString());
                }
                else if (totalDays >= 150 && totalDays <= 300)
                {
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(30, 0, 0, 0)).ToString());
                }
                else if (totalDays >= 100 && totalDays < 150)
                {
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(15, 0, 0, 0)).ToString());
                }
                else if (totalDays < 100 && totalDays >= 50)
                {
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(10, 0, 0, 0)).ToString());
                }
                else if (totalDays < 50 && totalDays > 31)
                {
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(5, 0, 0, 0)).ToString());
                }
                else if (totalDays <= 31 && totalDays > 15)
                {
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(3, 0, 0, 0)).ToString());
                }
                else if (totalDays <= 15 && totalDays >= 9)
                {
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(2, 0, 0, 0)).ToString());
                }
                else if (totalDays < 9 && totalDays > 2)
                {
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(1, 0, 0, 0)).ToString());
                }
                else if (totalDays <= 2)
                {
                    // Short ranges get time-of-day labels every 2 hours, matching the date-range
                    // line added to the header for the same totalDays.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).ValueFormatting.CustomFormat = CurrShortTimePattern;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.CustomStep = TimeSpan.Parse((new TimeSpan(2, 0, 0)).ToString());
                }

                if (DataObject.BNewChartinNewtabChecked)
                {
                    // To solve Refresh issue
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.Min = StartDate.ToOADate();
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.Max = EndDate.ToOADate();

                }

                // Bottom labels are rotated 45 degrees and right-aligned instead of staggered.
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).StaggerTexts =false;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).Text.Orientation = 45;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).Text.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.FarRight;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).Text.Font = new Font("Arial", 10.0F);
                chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Graphics;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Left).Text.Font = new Font("Arial", 10.0F);
                chart.Axis(Xceed.Chart.Core.StandardAxis.Left).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Graphics;
                // The background and the three walls start as flat white, with both gradient ends
                // white; the registry block below may replace either end colour.
                chartControl[iTab].Background.FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.BackwardDiagonal, Xceed.Chart.GraphicsCore.GradientVariant.Variant2, Color.White, Color.White);
                chart.Wall(Xceed.Chart.Core.ChartWallType.Up).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.Variant0, Color.White, Color.White);
                chart.Wall(Xceed.Chart.Core.ChartWallType.Down).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.Variant0, Color.White, Color.White);
                chart.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.Variant0, Color.White, Color.White);

                #region Colors
                // Four optional per-user registry keys hold gradient colours as ARGB integers. For
                // each one, a missing key, a missing value (GetValue gives null, which converts to
                // 0) or a stored 0 gives white. Any other value goes through Color.FromArgb(int),
                // which reads the top byte as alpha. Wall keys colour the up, down and back walls
                // together; surroundings keys colour the control background.
                RegistryKey shortcutChartBGBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
                RegistryKey shortcutChartBGEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
                RegistryKey shortcutChartSurroundingsBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
                RegistryKey shortcutChartSurroundingsEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");

                if (shortcutChartBGBegin != null)
                {
                    int val = Convert.ToInt32(shortcutChartBGBegin.GetValue("iChartBegin"));
                    if (val != 0)
                    {
                        System.Drawing.Color c = System.Drawing.Color.FromArgb(val);
                        chart.Wall(Xceed.Chart.Core.ChartWallType.Up).FillEffect.BeginColor = c;
                        chart.Wall(Xceed.Chart.Core.ChartWallType.Down).FillEffect.BeginColor = c;
                        chart.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.BeginColor = c;
                    }
                    else
                    {
                        chart.Wall(Xceed.Chart.Core.ChartWallType.Up).FillEffect.BeginColor = System.Drawing.Color.White;
                        chart.Wall(Xceed.Chart.Core.ChartWallType.Down).FillEffect.BeginColor = System.Drawing.Color.White;
                        chart.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.BeginColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    chart.Wall(Xceed.Chart.Core.ChartWallType.Up).FillEffect.BeginColor = System.Drawing.Color.White;
                    chart.Wall(Xceed.Chart.Core.ChartWallType.Down).FillEffect.BeginColor = System.Drawing.Color.White;
                    chart.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.BeginColor = System.Drawing.Color.White;

                }

                if (shortcutChartBGEnd != null)
                {
                    int val = Convert.ToInt32(shortcutChartBGEnd.GetValue("iChartEnd"));
                    if (val != 0)
                    {
                        System.Drawing.Color c = System.Drawing.Color.FromArgb(val);
                        chart.Wall(Xceed.Chart.Core.ChartWallType.Up).FillEffect.EndColor = c;
                        chart.Wall(Xceed.Chart.Core.ChartWallType.Down).FillEffect.EndColor = c;
                        chart.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.EndColor = c;

                    }
                    else
                    {
                        chart.Wall(Xceed.Chart.Core.ChartWallType.Up).FillEffect.EndColor = System.Drawing.Color.White;
                        chart.Wall(Xceed.Chart.Core.ChartWallType.Down).FillEffect.EndColor = System.Drawing.Color.White;
                        chart.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.EndColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    chart.Wall(Xceed.Chart.Core.ChartWallType.Up).FillEffect.EndColor = System.Drawing.Color.White;
                    chart.Wall(Xceed.Chart.Core.ChartWallType.Down).FillEffect.EndColor = System.Drawing.Color.White;
                    chart.Wall(Xceed.Chart.Core.ChartWallType.Back).FillEffect.EndColor = System.Drawing.Color.White;
                }

                if (shortcutChartSurroundingsBegin != null)
                {
                    int val = Convert.ToInt32(shortcutChartSurroundingsBegin.GetValue("iChartSurrBegin"));
                    if (val != 0)
                    {
                        System.Drawing.Color c = System.Drawing.Color.FromArgb(val);
                        chartControl[iTab].Background.FillEffect.BeginColor = c;
                    }
                    else
                    {
                        chartControl[iTab].Background.FillEffect.BeginColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    chartControl[iTab].Background.FillEffect.BeginColor = System.Drawing.Color.White;
                }

                if (shortcutChartSurroundingsEnd != null)
                {
                    int val = Convert.ToInt32(shortcutChartSurroundingsEnd.GetValue("iChartSurrEnd"));
                    if (val != 0)
                    {
                        System.Drawing.Color c = System.Drawing.Color.FromArgb(val);
                        chartControl[iTab].Background.FillEffect.EndColor = c;
                    }
                    else
                    {
                        chartControl[iTab].Background.FillEffect.EndColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    chartControl[iTab].Background.FillEffect.EndColor = System.Drawing.Color.White;
                }
                #endregion colors
                // Create the labels for the x-axis.
                ChartLabel myChartLabel1 = new ChartLabel();
                myChartLabel1.Text = "Date Time";
                myChartLabel1.HorizontalMargin = 50;
                myChartLabel1.VerticalMargin = 97;
                myChartLabel1.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
                myChartLabel1.TextProps.Backplane.Visible = false;
                myChartLabel1.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Top;
                myChartLabel1.TextProps.Font = new Font("Arial", 10.0F);
                myChartLabel1.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Graphics;
                chartControl[iTab].Labels.Add(myChartLabel1);

                // Create the labels for the y-axis.
                ChartLabel myChartLabel2 = new ChartLabel();
                myChartLabel2.Text = "Users";
                myChartLabel2.HorizontalMargin = 10;
                myChartLabel2.VerticalMargin = 50;
                myChartLabel2.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
                myChartLabel2.TextProps.Backplane.Visible = false;
                myChartLabel2.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Top;
                myChartLabel2.TextProps.Font = new Font("Arial", 10.0F);
                myChartLabel2.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Graphics;
                // Rotated 90 degrees; the VertAlign Center set here replaces the Top set a few
                // lines earlier.
                myChartLabel2.TextProps.Orientation = 90;
                myChartLabel2.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
                chartControl[iTab].Labels.Add(myChartLabel2);

                ChartLabel myChartLabel3 = new ChartLabel();
                // The creation stamp uses local time at build time, formatted by the current
                // culture.
                myChartLabel3.Text = "Created On: " + System.DateTime.Now.ToString();
                myChartLabel3.HorizontalMargin = 10;
                myChartLabel3.VerticalMargin = 100;
                myChartLabel3.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
                myChartLabel3.TextProps.Backplane.Visible = false;
                myChartLabel3.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Bottom;
                myChartLabel3.TextProps.FillEffect.Color = Color.Black;
                myChartLabel3.TextProps.Font = new Font("Arial", 10.0F);
                myChartLabel3.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Graphics;
                // The stamp label is built every time but added to the chart only when
                // BShowDateTime is true; strCreatedDateTimeInMove[iTab] records which case
                // applied, as "true" or null for that slot.
                if (DataObject.BShowDateTime == true)
                {
                    chartControl[iTab].Labels.Add(myChartLabel3);
                    DataObject.strCreatedDateTimeInMove[iTab] = "true";
                }
                else
                {
                    DataObject.strCreatedDateTimeInMove[iTab] = null;
                }

                // The label is stored even when hidden, so ArlCreatedDateTime gains one entry per
                // styling pass and stays in step with ICurrentChartType, which gains the selected
                // chart type at the same time. Both appends happen before the empty-filter and
                // no-data exits, so those runs add entries too.
                DataObject.ArlCreatedDateTime.Add(myChartLabel3);
                DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);

                #endregion General chart appearance.


                #region Web Call
                // dcf carries the whole request to the service, and the same object is kept in
                // DrillDownInfoList when data comes back.
                DataContractFlex dcf = new DataContractFlex();
                dcf.StartTimeFrame = timeFrame[0].ToString();
                dcf.EndTimeFrame = timeFrame[1].ToString();
                dcf.AppName = AppName;
                dcf.ServerName = ServerName;
                dcf.UserName = UserName;
                dcf.HostName = HostName;
                dcf.AppGroup = AppGroup;
                dcf.ServerGroup = ServerGroup;
                dcf.UserGroup = UserGroup;
                dcf.HostGroup = HostGroup;
                dcf.GroupName = GroupName;
                dcf.SelectedTabName = DataObject.SelectedTabName;
                dcf.Interval = sTimeInterval;
                dcf.MinDate = MinDate;
                dcf.MaxDate = MaxDate;
                dcf.ConcurrentUsage = DataObject.BConcurrentUsage;
                // With all eight filters empty the service is not called. The slot is cleared and
                // an empty array is returned, and BSuccess is left untouched.
                if (dcf.AppName == string.Empty && dcf.ServerName == string.Empty && dcf.UserName == string.Empty && dcf.HostName == string.Empty &&
                    dcf.AppGroup == string.Empty && dcf.ServerGroup == string.Empty && dcf.UserGroup == string.Empty && dcf.HostGroup == string.Empty)
                {
                    chartControl[iTab].Clear();
                    return new ChartControl[1001];
                }
                DataSet ds = null;

                try
                {
                    // A new service client is created per call. A null DataSet, or one with no
                    // tables, throws at the Tables[0] read and lands in the catch below like any
                    // service failure.
                    MyServiceClient service = new MyServiceClient();
                    ds = service.GetDataForUniqueUserChart(dcf);

                    // With no rows, interactive runs get a message. The two return flags record
                    // the mode: the first flag for replacing the current tab, the second for
                    // new-tab mode. Scheduled runs save text through SaveText, and then BSuccess
                    // is set false and an empty array is returned.
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        if (objSchedule == null)
                        {
                            MessageBoxEx.Show(DataObject.ObjSender, "There is no data available based on these Search filter", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                            chartControl[iTab].Clear();
                        }
                        if (DataObject.BNewChartinNewtabChecked)
                        {
                            DataObject.BFirstChartReturn = false;
                            DataObject.BSecondChartReturn = true;
                        }
                        else if (!DataObject.BNewChartinNewtabChecked)
                        {
                            DataObject.BFirstChartReturn = true;
                            DataObject.BSecondChartReturn = false;
                        }
                        if (objSchedule != null)
                            new CommonMethosService().SaveText(DataObject, objSchedule);
                        DataObject.BSuccess = false;
                        chartControl[iTab].Clear();
                        return new ChartControl[1001];
                    }
                    else
                    {
                        // Global.dtExportData keeps this table under the slot index, renamed for
                        // export; it keeps the table as received, even after ds swaps in the
                        // deduplicated copy below. When the current tab is being replaced,
                        // DrillDownInfoList is cleared first, so the request lands at index 0
                        // (iTab is 0 in that case). In new-tab mode it is inserted at iTab,
                        // shifting later entries.
                        Global.dtExportData[iTab] = new DataTable();
                        Global.dtExportData[iTab] = ds.Tables[0];
                        Global.dtExportData[iTab].TableName = "UniqueUser Chart";
                        if (DataObject.BNewChartinNewtabChecked == false)
                            DataObject.DrillDownInfoList.Clear();
                        DataObject.DrillDownInfoList.Insert(iTab, dcf);
                    }

                }
                catch (Exception Ex)
                {
                    // Service failures are logged in auto mode and shown in a message box
                    // otherwise; the method then returns an empty array.
                    if (Global.bAutoChart)
                        CGlobalLogging.Error("Error8", Ex.Source + " " + Ex.StackTrace + " " + Ex.Message);
                    else
                        MessageBoxEx.Show(DataObject.ObjSender, Ex.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                    return new ChartControl[1001];
                }
                // The y-axis top is the largest UniqueUser value. If Compute fails, for example
                // with a missing column or a value that cannot convert to Int64, the error is
                // logged and iMaxVal stays 0, giving a 0–0 scale.
                long iMaxVal = 0;
                try
                {
                    iMaxVal = System.Convert.ToInt64(ds.Tables[0].Compute("max(UniqueUser)", string.Empty));
                }
                catch (Exception e1)
                {
                    CGlobalLogging.Error("Error9", e1.Source + " " + e1.StackTrace + " " + e1.Message);
                }
                chart.Axis(Xceed.Chart.Core.StandardAxis.Left).ScaleMode = AxisScaleMode.Ticks;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Left).NumericScale.AutoMin = false;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Left).NumericScale.Min = 0;
                chart.Axis(Xceed.Chart.Core.StandardAxis.Left).NumericScale.Max = System.Convert.ToDouble(iMaxVal);
                chart.Axis(Xceed.Chart.Core.StandardAxis.Left).NumericScale.MajorTickMode = MajorTickModeNumeric.Custom;
                // Maxima of 10 or more get a step of one tenth of the maximum; smaller ones step
                // by 1. Math.Round uses banker's rounding, so a maximum of 47 gives 4.7 → 5, while
                // 25 gives 2.5 → 2.
                if (iMaxVal >= 10)
                {
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Left).NumericScale.CustomStep = System.Math.Round((System.Convert.ToDouble(chart.Axis(Xceed.Chart.Core.StandardAxis.Left).NumericScale.Max)) / 10);
                }
                else
                {
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Left).NumericScale.CustomStep = System.Convert.ToDouble(1);
                }

                // For a weekly interval on a quarter preset, the date axis start moves back to the
                // first day of StartDate's week.
                if (DataObject.BPresetChecked)
                {
                    if (DataObject.StrPresetValue == "Previous quarter" || DataObject.StrPresetValue == "This quarter")
                    {
                        if (DataObject.StrInterval == "1 week")
                        {
                            DateTime dFDT = StartDate;
                            // To get first day of the object DateTime: by soustracting the current value of Date.DayOfWeek
                            int jour = (int)dFDT.DayOfWeek;

                            //.NET DateTime start day of week
                            if (cult.DateTimeFormat.FirstDayOfWeek.ToString() == "Monday")
                            {
                                // DayOfWeek counts from Sunday as 0. With Monday as the culture's
                                // first day, a Wednesday (3) moves back 2 days to Monday;
                                // otherwise it moves back 3 days to Sunday.
                                dFDT = dFDT.AddDays(-jour + 1);
                            }
                            else
                            {
                                dFDT = dFDT.AddDays(-jour);
                            }

                            chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.Min = dFDT.ToOADate();
                        }
                    }
                }

                // BFillEffectChecked picks the series type: unchecked draws a line series with
                // zero-filled gaps, while checked draws an area series straight from the rows.
                if (!DataObject.BFillEffectChecked)
                {
                    Xceed.Chart.Core.LineSeries lineSeries1 = (Xceed.Chart.Core.LineSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Line);
                    lineSeries1.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                    lineSeries1.LineStyle = Xceed.Chart.Core.LineSeriesStyle.Lines;
                    lineSeries1.InflateMargins = false;
                    if (!DataObject.BShowMarkers)
                    {
                        lineSeries1.Markers.Visible = false;
                    }
                    else
                    {
                        lineSeries1.Markers.Visible = false;
                    }
                    // Colour mode draws in DodgerBlue with small sphere markers; otherwise the
                    // line, fill and markers are all black.
                    if (DataObject.BColorOn)
                    {
                        lineSeries1.LineBorder.Color = Color.DodgerBlue;
                        lineSeries1.LineFillEffect.SetSolidColor(Color.DodgerBlue);
                        lineSeries1.Appearance.DefaultFillEffect.SetSolidColor(Color.DodgerBlue);
                        lineSeries1.Markers.FillEffect.SetSolidColor(Color.DodgerBlue);
                        lineSeries1.Markers.Border.Color = Color.DodgerBlue;
                        lineSeries1.Markers.Style = PointStyle.Sphere;
                        lineSeries1.Markers.Width = 0.5F;
                    }
                    else if (DataObject.BColorOn == false)
                    {
                        lineSeries1.LineBorder.Color = Color.Black;
                        lineSeries1.LineFillEffect.SetSolidColor(Color.Black);
                        lineSeries1.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        lineSeries1.Markers.FillEffect.SetSolidColor(Color.Black);
                        lineSeries1.Markers.Border.Color = Color.Black;
                    }
                    SolidFill sFill = lineSeries1.DataLabels.Text.Backplane.StandardFrame;
                    lineSeries1.MultiLineMode = Xceed.Chart.Core.MultiLineMode.Zigzag;
                    lineSeries1.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;

                    chart.Series[0].GetDataSeries(Xceed.Chart.Core.DataSeriesMask.Point, Xceed.Chart.Core.DataSeriesMask.Custom1, false);
                    long CountRow = 0;
                    bool bResample;
                    DataResampler dataresampleY = new DataResampler();
                    DataResampler dataresampleX = new DataResampler();
                    DataResampler dataresampleC1 = new DataResampler();
                    // Tables with more than 32000 rows are routed through DataResampler with a
                    // limit of 6400 points, and smaller ones are added straight to the series. The
                    // count is taken before deduplication below.
                    CountRow = ds.Tables[0].Rows.Count;
                    if (CountRow > 32000)
                        bResample = true;
                    else
                    {
                        bResample = false;
                        CountRow = CountRow / 6400 / 4 * 6400 * 4;
                    }
                    if (bResample == true)
                    {
                        dataresampleY.Reset();
                        dataresampleX.Reset();
                        dataresampleC1.Reset();

                        dataresampleY.MaxAllowedDataPoints = 6400;
                        dataresampleY.ValuesCount = System.Convert.ToInt32(CountRow);

                        dataresampleX.MaxAllowedDataPoints = 6400;
                        dataresampleX.ValuesCount = System.Convert.ToInt32(CountRow);

                        dataresampleC1.MaxAllowedDataPoints = 6400;
                        dataresampleC1.ValuesCount = System.Convert.ToInt32(CountRow);
                    }
                    DateTime DeletedDate;
                    // Removing index 0 and adding the deduplicated table puts it back at index 0
                    // when ds held a single table, which every later read of Tables[0] expects.
                    DataTable dt = clsErrorLog.RemoveDuplicate(ds.Tables[0]);
                    ds.Tables.RemoveAt(0);
                    ds.Tables.Add(dt);
                    // If the first row is at or before StartDate, the axis start moves to that
                    // row's time; a first row after StartDate leaves the axis at StartDate.
                    if ((ds != null) && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                    {
                        if (StartDate >= System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]))
                            chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.Min = System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                    }
                    // dtHolder is the expected time of the next point, starting at the first row's
                    // time; a default DateTime remains only when there are no rows, and then the
                    // loop below does not run.
                    DateTime dtHolder;
                    dtHolder = new DateTime();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dtHolder = System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"].ToString());
                    }
                    // This is the step in minutes. A day is 1440 minutes, a week 10080, and a year
                    // 525600 (365 days). 43830 is an average month (525960 / 12), but month and year
                    // steps actually use AddMonths below. Any other value must be a bare number left
                    // over from the "minutes" strip above.
                    int iInterval = 0;
                    // Named intervals map to minutes; anything else is parsed as a bare number of
                    // minutes, and a value that does not parse throws into the outer catch.
                    if (DataObject.StrInterval == "1 day")
                        iInterval = 1440;
                    else if (DataObject.StrInterval == "1 week")
                        iInterval = 10080;
                    else if (DataObject.StrInterval == "1 month")
                        iInterval = 43830;
                    else if (DataObject.StrInterval == "1 year")
                        iInterval = 525600;
                    else
                        iInterval = System.Convert.ToInt32(DataObject.StrInterval);

                    // Walks the rows against a regular grid that starts at the first row. A row on
                    // the expected time adds its value; otherwise a 0 is added at the expected
                    // time and i-- makes the same row be tried again after the grid advances. With
                    // a 60-minute step and rows at 10:00 (5) and 12:00 (3), the series gets 10:00
                    // → 5, 11:00 → 0, 12:00 → 3. Rows must be ascending and each must sit exactly
                    // on a grid step.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; ++i)
                    {
                        if (dtHolder == System.Convert.ToDateTime(ds.Tables[0].Rows[i]["dtDateTime"].ToString()))
                        {
                            DeletedDate = System.Convert.ToDateTime(ds.Tables[0].Rows[i]["dtDateTime"].ToString());
                            if (bResample)
                            {
                                dataresampleY.AddValueY(System.Convert.ToInt32(System.Convert.ToInt32(ds.Tables[0].Rows[i]["UniqueUser"].ToString())));
                                dataresampleY.AddValueX(DeletedDate.ToOADate());
                            }
                            else
                            {
                                lineSeries1.Values.Add(System.Convert.ToInt32(System.Convert.ToInt32(ds.Tables[0].Rows[i]["UniqueUser"].ToString())));
                                lineSeries1.XValues.Add(DeletedDate.ToOADate());
                            }
                            if (DataObject.StrInterval == "1 month" || DataObject.StrInterval == "1 year")
                            {
                                // Month and year steps add calendar months to the running holder.
                                // AddMonths clamps to the month's last day, e.g. the 31st becomes
                                // the 28th or 29th in February, and later steps continue from that
                                // day.
                                dtHolder = dtHolder.AddMonths(DataObject.StrInterval == "1 year" ? 12 : 1);
                            }
                            else
                            {
                                dtHolder = dtHolder.AddMinutes(iInterval);
                            }
                        }
                        else
                        {
                            if (bResample)
                            {
                                dataresampleY.AddValueY(0);
                                dataresampleY.AddValueX(dtHolder.ToOADate());
                            }
                            else
                            {
                                lineSeries1.Values.Add(0);
                                lineSeries1.XValues.Add(dtHolder.ToOADate());
                            }
                            if (DataObject.StrInterval == "1 month" || DataObject.StrInterval == "1 year")
                            {
                                dtHolder = dtHolder.AddMonths(DataObject.StrInterval == "1 year" ? 12 : 1);
                                i--;

                            }

                            else
                            {
                                dtHolder = dtHolder.AddMinutes(iInterval);
                                i--;
                            }
                        }

                    }
                    if (bResample)
                    {
                        // Resampled values are copied into the series after the loop, Y and X both
                        // read from dataresampleY.
                        int iCount = dataresampleY.arrValuesY.Count;
                        for (int i = 0; i <= iCount - 1; i++)
                        {
                            lineSeries1.Values.Add(dataresampleY.arrValuesY[i]);
                        }
                        iCount = dataresampleY.arrValuesX.Count;
                        for (int i = 0; i <= iCount - 1; i++)
                        {
                            lineSeries1.XValues.Add(dataresampleY.arrValuesX[i]);
                        }
                    }
                    lineSeries1.Name = "Unique User";
                    // UseXValues makes the series place points at their OLE Automation date X
                    // values rather than by index.
                    lineSeries1.UseXValues = true;
                    lineSeries1.Visible = true;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).Visible = true;
                }
                else
                {
                    Xceed.Chart.Core.AreaSeries areaSeries1 = (Xceed.Chart.Core.AreaSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Area);
                    areaSeries1.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                    // Unlike the line series, the area series shows values in its legend entry.
                    areaSeries1.Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.LegendValue;
                    areaSeries1.InflateMargins = false;
                    areaSeries1.Markers.Visible = false;
                    if (DataObject.BColorOn)
                    {
                        areaSeries1.AreaBorder.Color = Color.Black;
                        areaSeries1.AreaFillEffect.SetSolidColor(Color.DodgerBlue);
                        areaSeries1.Appearance.DefaultFillEffect.SetSolidColor(Color.DodgerBlue);
                        areaSeries1.Markers.FillEffect.SetSolidColor(Color.DodgerBlue);
                        areaSeries1.Markers.Border.Color = Color.DodgerBlue;
                        areaSeries1.Markers.Style = PointStyle.Sphere;
                        areaSeries1.Markers.Width = 0.5F;
                    }
                    else if (DataObject.BColorOn == false)
                    {
                        areaSeries1.AreaBorder.Color = Color.Black;
                        areaSeries1.AreaFillEffect.SetSolidColor(Color.Black);
                        areaSeries1.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        areaSeries1.Markers.FillEffect.SetSolidColor(Color.Black);
                        areaSeries1.Markers.Border.Color = Color.Black;
                    }
                    SolidFill sFill = areaSeries1.DataLabels.Text.Backplane.StandardFrame;
                    areaSeries1.MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.Overlaid;
                    areaSeries1.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;

                    chart.Series[0].GetDataSeries(Xceed.Chart.Core.DataSeriesMask.Point, Xceed.Chart.Core.DataSeriesMask.Custom1, false);
                    long CountRow = 0;
                    bool bResample;
                    DataResampler dataresampleY = new DataResampler();
                    DataResampler dataresampleX = new DataResampler();
                    DataResampler dataresampleC1 = new DataResampler();
                    // Same resampling threshold and limit as the line branch, again counted before
                    // deduplication.
                    CountRow = ds.Tables[0].Rows.Count;
                    if (CountRow > 32000)
                        bResample = true;
                    else
                    {
                        bResample = false;
                        CountRow = CountRow / 6400 / 4 * 6400 * 4;
                    }
                    if (bResample == true)
                    {
                        dataresampleY.Reset();
                        dataresampleX.Reset();
                        dataresampleC1.Reset();

                        dataresampleY.MaxAllowedDataPoints = 6400;
                        dataresampleY.ValuesCount = System.Convert.ToInt32(CountRow);

                        dataresampleX.MaxAllowedDataPoints = 6400;
                        dataresampleX.ValuesCount = System.Convert.ToInt32(CountRow);

                        dataresampleC1.MaxAllowedDataPoints = 6400;
                        dataresampleC1.ValuesCount = System.Convert.ToInt32(CountRow);
                    }
                    DateTime DeletedDate;
                    // Same deduplication and axis-start adjustment as the line branch.
                    DataTable dt = clsErrorLog.RemoveDuplicate(ds.Tables[0]);
                    ds.Tables.RemoveAt(0);
                    ds.Tables.Add(dt);
                    if ((ds != null) && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                    {
                        if (StartDate >= System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]))
                            chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).DateTimeScale.Min = System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                    }
                    // No gap filling here: each row becomes one point at its own time, so missing
                    // intervals are bridged by the area between neighbouring rows, and the parsed
                    // interval is not used.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; ++i)
                    {
                        DeletedDate = System.Convert.ToDateTime(ds.Tables[0].Rows[i]["dtDateTime"].ToString());

                        if (bResample)
                        {
                            dataresampleY.AddValueY(System.Convert.ToInt32(System.Convert.ToInt32(ds.Tables[0].Rows[i]["UniqueUser"].ToString())));
                            dataresampleY.AddValueX(DeletedDate.ToOADate());
                        }
                        else
                        {
                            areaSeries1.Values.Add(System.Convert.ToInt32(System.Convert.ToInt32(ds.Tables[0].Rows[i]["UniqueUser"].ToString())));
                            areaSeries1.XValues.Add(DeletedDate.ToOADate());
                        }

                    }

                    if (bResample)
                    {
                        int iCount = dataresampleY.arrValuesY.Count;
                        for (int i = 0; i <= iCount - 1; i++)
                        {
                            areaSeries1.Values.Add(dataresampleY.arrValuesY[i]);
                        }
                        iCount = dataresampleY.arrValuesX.Count;
                        for (int i = 0; i <= iCount - 1; i++)
                        {
                            areaSeries1.XValues.Add(dataresampleY.arrValuesX[i]);
                        }
                    }

                    areaSeries1.Name = "Unique User";
                    areaSeries1.UseXValues = true;
                    areaSeries1.Visible = true;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).Visible = true;
                }
                // The first legend of the control gets graphics text and is positioned by margins
                // 95 and 15.
                Xceed.Chart.Core.Legend newLegend = (Xceed.Chart.Core.Legend)chartControl[iTab].Legends[0];
                newLegend.Data.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Graphics;
                newLegend.HorizontalMargin = 95;
                newLegend.VerticalMargin = 15;

                // Two more optional registry keys override text colours by the same rule as the
                // wall colours, where missing or 0 means the default. The title default is the
                // RGB(87, 118, 157) set on the header earlier. The axis key colours the three
                // captions, both axis label sets and the legend text together, with black as the
                // default.
                RegistryKey settingTitleColor = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                RegistryKey settingAxisColors = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");

                if (settingTitleColor != null)
                {
                    int val = Convert.ToInt32(settingTitleColor.GetValue("iTitleColor"));
                    if (val != 0)
                    {
                        myChartHeader1.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(val);
                    }
                    else
                    {
                        myChartHeader1.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                    }
                }
                else
                {
                    myChartHeader1.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                }
                if (settingAxisColors != null)
                {
                    int val = Convert.ToInt32(settingAxisColors.GetValue("iAxisColor"));
                    if (val != 0)
                    {
                        myChartLabel1.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(val);
                        myChartLabel2.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(val);
                        myChartLabel3.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(val);
                        chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).Text.FillEffect.Color = System.Drawing.Color.FromArgb(val);
                        chart.Axis(Xceed.Chart.Core.StandardAxis.Left).Text.FillEffect.Color = System.Drawing.Color.FromArgb(val);
                        newLegend.Data.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(val);
                    }
                    else
                    {
                        myChartLabel1.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        myChartLabel2.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        myChartLabel3.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).Text.FillEffect.Color = System.Drawing.Color.Black;
                        chart.Axis(Xceed.Chart.Core.StandardAxis.Left).Text.FillEffect.Color = System.Drawing.Color.Black;
                        newLegend.Data.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    myChartLabel1.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                    myChartLabel2.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                    myChartLabel3.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Bottom).Text.FillEffect.Color = System.Drawing.Color.Black;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Left).Text.FillEffect.Color = System.Drawing.Color.Black;
                    newLegend.Data.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                }
                // Reaching here marks success and clears both no-data flags.
                DataObject.BSuccess = true;
                DataObject.BFirstChartReturn = false;
                DataObject.BSecondChartReturn = false;
                // ApplySeeting receives the finished chart and its return value replaces
                // Charts[0], so what it returns is what gets drawn and saved.
                if (chartControl[iTab] != null)
                {
                    chartControl[iTab].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, chartControl[iTab].Charts[0]);
                }
                // In auto mode the finished slot is written out through SaveImage after
                // ApplySeeting has run, so the saved image includes its changes.
                if (Global.bAutoChart)
                {
                    new CommonMethosService().SaveImage(chartControl[iTab],DataObject,objSchedule);

                }
                #endregion Web Call

            }
            catch (Exception Ex)
            {
                // Any exception not handled above lands here, including a bad TimeFrame or
                // interval. It is recorded through TrackAutoChart with message, source and stack
                // trace, and logged; the array is then returned as it stands, so the slot may hold
                // a partly built chart.
                new CommonMethosService().TrackAutoChart("SoldeVo->ClsUniqueUserChart->UniqueUserChart()", Ex.Message.ToString()
                   + "-->" + Ex.Source.ToString() + Environment.NewLine + Ex.StackTrace.ToString() + Environment.NewLine + Ex.ToString(), "0");
                CGlobalLogging.Error("UniqueUserChart", Ex.Source + " " + Ex.StackTrace + " " + Ex.Message);
            }
            // Normal completion returns the full array from RemoveTabItem, with the new chart at
            // iTab.
            return chartControl;
        }
    }
}
