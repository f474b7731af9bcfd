/*
 * Builds a license-usage histogram as a bar chart on an Xceed chart control, either for an
 * interactive window or for an automatic scheduled run that saves the chart as an image.
 * HistogramChart first reads the filters held in the shared DataObject and builds a title. It then
 * sends a request to the web service and turns the returned rows, through GetDataHistogram, into
 * one percentage per license count. Each of those rows is drawn as one bar with one legend entry.
 * Wall, background, title and axis-text colors come from per-user registry keys, and the outcome
 * is written back into flags, export data and drill-down lists on DataObject and Global.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using System.Drawing;
using System.Data;
using System.Collections.ObjectModel;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using Xceed.Chart.Utilities;
using SoldeVo.localhost;
using Microsoft.Win32;
using Xceed.Chart.GraphicsCore;
using System.Text.RegularExpressions;

namespace SoldeVo
{
    /// <summary>
    /// Has no fields of its own. Each call builds a fresh chart from the DataObject it is given, so
    /// one instance can serve many charts.
    /// </summary>
    public class ClsHistogramChart
    {
        /// <summary>
        /// Licenser.LicenseKey is set through the type name, so it is a static setting that applies
        /// to the whole process, not just this instance.
        /// </summary>
        public ClsHistogramChart()
        {
            Xceed.Chart.Licenser.LicenseKey = "YOUR-LICENSE-KEY";
        }

        /// <summary>
        /// Entry point for drawing. In an automatic-chart run it draws nothing: it records this
        /// class name in ChartClsToCall and returns a one-slot array whose slot is null. Otherwise
        /// it draws interactively by passing a null schedule to the overload.
        /// </summary>
        public Xceed.Chart.ChartControl[] HistogramChart(DataObject DataObject)
        {
            if (Global.bAutoChart)// if Auto Chart Schedule
            {
                DataObject.ChartClsToCall = "ClsHistogramChart";
                Xceed.Chart.ChartControl[] chartCtrol = new Xceed.Chart.ChartControl[1];
                return chartCtrol;
            }
            else
            {
                return this.HistogramChart(DataObject, null);
            }
        }

        /// <summary>
        /// Draws into slot ChartNumber of a 1001-slot control array and returns that array. A null
        /// objSchedule means an interactive run, which may show message boxes and renames the tab.
        /// A non-null one suppresses both and saves an image at the end. Every early exit returns a
        /// new array of 1001 null slots rather than null, and the outcome is reported through
        /// DataObject flags such as BReturn and BSuccess.
        /// </summary>
        public Xceed.Chart.ChartControl[] HistogramChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            string FeatureName = string.Empty;
            string ServerName = string.Empty;
            string UserName = string.Empty;
            string HostName = string.Empty;
            string AppGroup = string.Empty;
            string ServerGroup = string.Empty;
            string UserGroup = string.Empty;
            string HostGroup = string.Empty;

            string FeatureNameDesc = string.Empty;
            string ServerNameDesc = string.Empty;

            // Both lists are appended to once per drawn chart further down, so they are created
            // here if the caller has not done so.
            if (DataObject.ArlCreatedDateTime == null)
                DataObject.ArlCreatedDateTime = new ArrayList();

            if (DataObject.ICurrentChartType == null)
                DataObject.ICurrentChartType = new ArrayList();


            // The interval arrives with its unit, such as "30 minutes". Stripping the unit leaves
            // "30", which is the form compared below and sent as the request's Interval.
            DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", string.Empty).Trim();

            // Only the two known tab names fill the filter strings. Any other tab name leaves all
            // eight empty, which later makes the method clear the chart and return before calling
            // the service.
            if (DataObject.SelectedTabName == "FeatureServer")
            {
                // The feature/server tab has no user or host filters, so UserName, HostName and
                // their groups stay empty in the request.
                FeatureName = DataObject.AppName;
                ServerName = DataObject.ServerName;

                AppGroup = DataObject.FSFeatureGroupList;
                ServerGroup = DataObject.FSServerGroupList;
                FeatureNameDesc = DataObject.AppNameDesc;
                ServerNameDesc = DataObject.ServerNameDesc;

            }
            else if (DataObject.SelectedTabName == "Group")
            {
                // The group tab supplies all four kinds of filter (features, servers, users and
                // hosts), each as names and as groups.
                FeatureName = DataObject.FeatureNameGroup;
                ServerName = DataObject.ServerNameGroup;
                UserName = DataObject.UserName;
                HostName = DataObject.HostName;


                AppGroup = DataObject.AppGroup;
                ServerGroup = DataObject.ServerGroup;
                UserGroup = DataObject.UserGroup;
                HostGroup = DataObject.HostGroup;
                FeatureNameDesc = DataObject.FeatureNameDescGroup;
                ServerNameDesc = DataObject.ServerNameDescGroup;
            }

            string GroupName = DataObject.GroupName;
            DateTime MinDate = DataObject.FromDate;
            DateTime MaxDate = DataObject.ToDate;
            // TimeFrame holds a start and an end separated by '-'. For example, "06:00 AM-06:00
            // PM" gives sTime[0] "06:00 AM" and sTime[1] "06:00 PM", and both halves go into the
            // request.
            string[] sTime = DataObject.TimeFrame.Split('-');

            string Interval = DataObject.StrInterval;

            string AddTitle = string.Empty;
            string strTitle = string.Empty;

            // These three flags report the outcome of this call, so they are reset before any
            // early return can leave values from an earlier chart.
            DataObject.BFirstChartReturn = false;
            DataObject.BSecondChartReturn = false;
            DataObject.BReturn = false;

            ///Check the dates
            if (objSchedule == null)
            {
                // Only interactive runs not already flagged with BMoreThanTenThousand are asked to
                // confirm. For a whole-year preset at one of the listed intervals, the user is
                // warned about the number of points and may cancel. The smaller the interval, the
                // larger the count stated.
                if (!DataObject.BMoreThanTenThousand)
                {
                    // ShouldContinue stays No unless a dialog is shown, and bContinue becomes
                    // false on every path that shows none. The cancel branch below is therefore
                    // reached only after the user has answered a dialog.
                    DialogResult ShouldContinue = DialogResult.No;
                    bool bContinue = true;

                    if (DataObject.StrInterval == "60")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            ShouldContinue = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?",
                                "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            bContinue = false;
                        }
                    }
                    else if (DataObject.StrInterval == "30")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            ShouldContinue = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?",
                                "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            bContinue = false;
                        }
                    }
                    else if (DataObject.StrInterval == "20")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            ShouldContinue = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?",
                                "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            bContinue = false;
                        }
                    }
                    else if (DataObject.StrInterval == "10")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            ShouldContinue = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?",
                                "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            bContinue = false;
                        }
                    }
                    else if (DataObject.StrInterval == "6")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            ShouldContinue = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?",
                                "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            bContinue = false;
                        }
                    }
                    else
                    {
                        bContinue = false;
                    }

                    // After a dialog, Yes switches to the wait cursor and carries on. Any other
                    // answer sets BReturn and returns an empty 1001-slot array without drawing
                    // anything.
                    if (bContinue)
                    {
                        if (ShouldContinue == System.Windows.Forms.DialogResult.Yes)
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        }
                        else
                        {
                            DataObject.BReturn = true;

                            Xceed.Chart.ChartControl[] c1 = new Xceed.Chart.ChartControl[1001];

                            return c1;
                        }
                    }
                }
            }

            // The title is built inside a try with an empty catch. Any failure here leaves
            // strTitle empty, and the chart is still drawn, with an empty header.
            try
            {
                int iGrp;
                // GroupName is read as up to three parts joined by " - ", for example "Features -
                // Servers - Hosts". This loop stops at the first '-', so iGrp is the length of the
                // first part plus its trailing space ("Features " gives 9). A name with no '-'
                // makes the index run past the end and throw, and the empty catch absorbs it.
                for (iGrp = 0; GroupName[iGrp].ToString() != "-"; iGrp++)
                { }

                // The first part, with its trailing space, picks the lead of the title. A
                // description containing a comma holds several names, so the plural label is used:
                // "Servers: A, B" but "Server: A".
                if (GroupName.Substring(0, iGrp) == "Servers ")
                {
                    if (ServerNameDesc.IndexOf(",") == -1)
                        AddTitle = "Server: " + ServerNameDesc;
                    else
                        AddTitle = "Servers: " + ServerNameDesc;
                }
                else if (GroupName.Substring(0, iGrp) == "Server Groups ")
                {
                    if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        AddTitle = "Server Group: " + DataObject.ServerGroupTitle;
                    else
                        AddTitle = "Server Groups: " + DataObject.ServerGroupTitle;
                }
                else if (GroupName.Substring(0, iGrp) == "Features ")
                {
                    if (FeatureNameDesc.IndexOf(",") == -1)
                        AddTitle = "Feature: " + FeatureNameDesc;
                    else
                        AddTitle = "Features: " + FeatureNameDesc;
                }
                else if (GroupName.Substring(0, iGrp) == "Feature Groups ")
                {
                    if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        AddTitle = "Feature Group: " + DataObject.AppGroupTitle;
                    else
                        AddTitle = "Feature Groups: " + DataObject.AppGroupTitle;
                }


                // Skips the '-' and the space after it, so for "Features - Servers - Hosts"
                // GroupNameTemp becomes "Servers - Hosts".
                iGrp = iGrp + 2;

                string GroupNameTemp = GroupName.Substring(iGrp, GroupName.Length - iGrp);
                string AddTitleTemp = string.Empty;

                // A further '-' means three parts. The middle part is appended to AddTitle in the
                // same way as the first, and the remainder picks the user or host part.
                if (GroupNameTemp.Contains("-"))
                {
                    int iGrp1;
                    for (iGrp1 = 0; GroupNameTemp[iGrp1].ToString() != "-"; iGrp1++)
                    { }

                    if (GroupNameTemp.Substring(0, iGrp1) == "Servers ")
                    {
                        if (ServerNameDesc.IndexOf(",") == -1)
                            AddTitle += " - Server: " + ServerNameDesc;
                        else
                            AddTitle += " - Servers: " + ServerNameDesc;
                    }
                    else if (GroupNameTemp.Substring(0, iGrp1) == "Server Groups ")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            AddTitle += " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            AddTitle += " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    else if (GroupNameTemp.Substring(0, iGrp1) == "Features ")
                    {
                        if (FeatureNameDesc.IndexOf(",") == -1)
                            AddTitle += " - Feature: " + FeatureNameDesc;
                        else
                            AddTitle += " - Features: " + FeatureNameDesc;
                    }
                    else if (GroupNameTemp.Substring(0, iGrp1) == "Feature Groups ")
                    {
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            AddTitle += " - Feature Group: " + DataObject.AppGroupTitle;
                        else
                            AddTitle += " - Feature Groups: " + DataObject.AppGroupTitle;
                    }

                    // Unlike the first cut, this one keeps the '-'. The remainder is therefore
                    // compared against forms such as "- Hosts", and only user and host kinds are
                    // recognised in the third position.
                    GroupNameTemp = GroupNameTemp.Substring(iGrp1, GroupNameTemp.Length - iGrp1);
                    if (GroupNameTemp == "- Users")
                    {
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            AddTitleTemp = " - User: " + DataObject.UserNameTitle;
                        else
                            AddTitleTemp = " - Users: " + DataObject.UserNameTitle;
                    }
                    else if (GroupNameTemp == "- User Groups")
                    {
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            AddTitleTemp = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            AddTitleTemp = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (GroupNameTemp == "- Hosts")
                    {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            AddTitleTemp = " - Host: " + DataObject.HostNameTitle;
                        else
                            AddTitleTemp = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (GroupNameTemp == "- Host Groups")
                    {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            AddTitleTemp = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            AddTitleTemp = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                }
                else
                {
                    // With only two parts, the second has no trailing space or dash. It is
                    // compared as the bare word and may be any of the eight kinds.
                    if (GroupNameTemp == "Servers")
                    {
                        if (ServerNameDesc.IndexOf(",") == -1)
                            AddTitleTemp = " - Server: " + ServerNameDesc;
                        else
                            AddTitleTemp = " - Servers: " + ServerNameDesc;
                    }
                    else if (GroupNameTemp == "Server Groups")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            AddTitleTemp = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            AddTitleTemp = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    else if (GroupNameTemp == "Features")
                    {
                        if (FeatureNameDesc.IndexOf(",") == -1)
                            AddTitleTemp = " - Feature: " + FeatureNameDesc;
                        else
                            AddTitleTemp = " - Features: " + FeatureNameDesc;
                    }
                    else if (GroupNameTemp == "Feature Groups")
                    {
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            AddTitleTemp = " - Feature Group: " + DataObject.AppGroupTitle;
                        else
                            AddTitleTemp = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                    else if (GroupNameTemp == "Users")
                    {
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            AddTitleTemp = " - User: " + DataObject.UserNameTitle;
                        else
                            AddTitleTemp = " - Users: " + DataObject.UserNameTitle;
                    }
                    else if (GroupNameTemp == "User Groups")
                    {
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            AddTitleTemp = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            AddTitleTemp = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (GroupNameTemp == "Hosts")
                    {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            AddTitleTemp = " - Host: " + DataObject.HostNameTitle;
                        else
                            AddTitleTemp = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (GroupNameTemp == "Host Groups")
                    {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            AddTitleTemp = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            AddTitleTemp = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                }

                // Either way, both ends of the range are short dates in the current culture, taken
                // from FromDate and ToDate.
                string fromDate1 = string.Empty;
                string toDate1 = string.Empty;
                fromDate1 = MinDate.ToShortDateString();
                if (DataObject.BFromToChecked || DataObject.StrPresetValue == "Last 30 days" || DataObject.StrPresetValue == "Last 7 days"
                    || DataObject.StrPresetValue == "Last 24 hours" || DataObject.StrPresetValue == "Last 14 days" || DataObject.StrPresetValue == "Last 21 days"
                    || DataObject.StrPresetValue == "Last 2 month" || DataObject.StrPresetValue == "Last 3 month" || DataObject.StrPresetValue == "Last 4 month"
                    || DataObject.StrPresetValue == "Last 5 month" || DataObject.StrPresetValue == "Last 6 month" || DataObject.StrPresetValue == "Last 12 month")
                {
                    toDate1 = MaxDate.ToShortDateString();
                }
                else
                {
                    toDate1 = MaxDate.ToShortDateString();
                }

                // The angle brackets are dropped here, so the escaping step below has nothing to
                // turn into entities inside this name.
                if (AddTitle.Contains("<Unassigned>"))
                    AddTitle = AddTitle.Replace("<Unassigned>", "Unassigned");

                if (AddTitleTemp.Contains("<Unassigned>"))
                    AddTitleTemp = AddTitleTemp.Replace("<Unassigned>", "Unassigned");
                // The ';' placed before "<br/>" is removed again during escaping below. The
                // "<br/>" puts the date range on its own line, giving for example "Histogram Chart
                // - Feature: A - Users: X, Y<br/>Date range: <from> to <to>".
                strTitle = "Histogram Chart - " + AddTitle + AddTitleTemp + ";" + "<br/>Date range: " + fromDate1 + " to " + toDate1;
            }
            catch { }

            // ChartNumber is the slot in the control array and the index into the tab strip and
            // the per-chart arrays of DataObject and Global. It is 0 when each chart replaces the
            // previous one, and the current tab number minus one when new charts go into new tabs.
            int ChartNumber = 0;



            if (DataObject.BNewChartinNewtabChecked)
            {
                ChartNumber = DataObject.ITab;
                ChartNumber = ChartNumber - 1;
            }

            Xceed.Chart.ChartControl[] chartControl = new Xceed.Chart.ChartControl[1001];
            // The array returned by RemoveTabItem is the one actually used. Its slot at
            // ChartNumber is cleared and drawn on below, so that slot must hold a control after
            // this call.
            chartControl = new CommonMethosService().RemoveTabItem(chartControl, DataObject);

            //Add Auto Chart Schedule Fileds
            if (Global.bAutoChart && objSchedule.ImageName.Trim().Equals(string.Empty))
                objSchedule.ImageName = "Histogram Chart";

            // Only interactive runs rename the tab at ChartNumber.
            if (objSchedule == null)
                DataObject.tabControl.Tabs[ChartNumber].Text = "Histogram Chart";

            // Clearing removes what an earlier chart left in this control, so the header,
            // captions, series and legend items added below start from an empty control.
            chartControl[ChartNumber].Clear();

            Xceed.Chart.ChartControl c = chartControl[ChartNumber];

            c.Settings.RenderDevice = RenderDevice.GDI;

            c.Background.FillEffect.Color = Color.White;
            Xceed.Chart.Standard.ChartLabel timeframelable = new Xceed.Chart.Standard.ChartLabel();

            // WeekDays holds the selected weekdays as the numbers 1 to 7 separated by commas. As
            // the mapping below shows, 1 means Sunday.
            string days = DataObject.WeekDays;
            string[] daysSplit = days.Split(',');
            string WeekString = string.Empty;
            string WeekDays = string.Empty;

            // Seven entries, or an empty selection, is shown as a full-week range. Adding 6 minus
            // today's DayOfWeek always lands on a Saturday; on a Wednesday (3), for example, it
            // adds 3 days. In a culture whose week starts on Sunday, the text is therefore "Sunday
            // - Saturday".
            if (daysSplit.Length == 7 || string.IsNullOrEmpty(days))
            {
                int dayofweek = (int)DateTime.Now.DayOfWeek;
                int daysinadd = 6 - dayofweek;
                WeekDays = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + " - " + DateTime.Now.AddDays(daysinadd).DayOfWeek;
            }
            else
            {
                // Each known number becomes a day name followed by a comma, and unknown entries
                // are skipped. For example, "2,4" gives "Monday,Wednesday,".
                foreach (string item1 in daysSplit)
                {
                    if (item1.Equals("1"))
                        WeekString = WeekString + "Sunday,";
                    else if (item1.Equals("2"))
                        WeekString = WeekString + "Monday,";
                    else if (item1.Equals("3"))
                        WeekString = WeekString + "Tuesday,";
                    else if (item1.Equals("4"))
                        WeekString = WeekString + "Wednesday,";
                    else if (item1.Equals("5"))
                        WeekString = WeekString + "Thursday,";
                    else if (item1.Equals("6"))
                        WeekString = WeekString + "Friday,";
                    else if (item1.Equals("7"))
                        WeekString = WeekString + "Saturday,";
                }
            }

            // Drops the trailing comma, so "Monday,Wednesday," becomes "Monday,Wednesday". In the
            // full-week case WeekString is empty, so WeekDays keeps the range built above.
            if (WeekString.LastIndexOf(",") > 0)
                WeekDays = WeekString.Remove(WeekString.Length - 1);





            // Tidies the separators, then XML-escapes the title for the label. '&' is replaced
            // first so that the entities made by the later steps are not escaped twice. The
            // escaped "<br/>" is restored last so it still breaks the line. For example, "Server:
            // A;<br/>Date range" loses its ';' in the ";<" step and keeps a working "<br/>".
            strTitle = strTitle.Replace(" ,", ",")
                     .Replace(" ;", ";")
                     .Replace(";;", ";")
                     .Replace(";<", "<")
                     .Replace("&", "&amp;")
                     .Replace("<", "&lt;")
                     .Replace(">", "&gt;")
                     .Replace("\"", "&quot;")
                     .Replace("'", "&apos;")
                     .Replace("&lt;br/&gt;", "<br/>");

            // The title becomes the chart's header label. The color set just below is a default,
            // which the registry title color replaces later if one is stored.
            timeframelable = c.Labels.AddHeader(strTitle);

            timeframelable.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
            timeframelable.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
            timeframelable.TextProps.Backplane.Visible = false;
            timeframelable.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Vector;
            timeframelable.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
            // Titles over 120 characters get a vertical margin of 1 instead of 3. The horizontal
            // margin is 10 in both cases.
            if (strTitle.Length > 120)
            {
                timeframelable.HorizontalMargin = 10;
                timeframelable.VerticalMargin = 1;
            }
            else
            {
                timeframelable.HorizontalMargin = 10;
                timeframelable.VerticalMargin = 3;
            }

            // The plot area uses fixed, user-defined margins. The captions and legend added below
            // are placed by their own margins around it.
            Xceed.Chart.Core.Chart chrt = c.Charts[0];
            chrt.MarginMode = Xceed.Chart.GraphicsCore.MarginMode.UserDefined;
            chrt.Margins = new RectangleF(15, 12, 70, 70);

            // hide z-axis
            chrt.Axis(Xceed.Chart.Core.StandardAxis.Depth).Visible = false;
            //X Axis
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
            // The X axis is a category axis whose labels are supplied by hand: one label per bar
            // is added in the data loop, so automatic labels are turned off.
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).StaggerTexts = false;


            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.Orientation = 45;
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).StaggerTexts = false;
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Vector;
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Right;
            //Y Axis

            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Vector;
            // AutoMin is off, and the maximum is set from the data further down, so this code
            // fixes the Y range instead of the library. The tick step is also chosen from that
            // maximum.
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.AutoMin = false;
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Numeric;

            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.PreciseNumber;

            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.AutomaticCustomStep;

            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).OuterTickLine.Width = 1;
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).OuterTickLength = 0.3f;
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).InnerTickLength = 0f;

            //Extra Functions

            c.Background.FillEffect.SetGradient(GradientStyle.DiagonalUp, GradientVariant.Variant3, Color.White, Color.White);

            // Walls start as plain white. The registry colors read next may replace their begin
            // and end colors.
            chrt.Wall(ChartWallType.Back).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
            chrt.Wall(ChartWallType.Floor).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
            chrt.Wall(ChartWallType.Left).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);

            // Per-user colors are read from four registry subkeys. A missing key and a stored
            // value of 0 both fall back to white, so a color whose packed ARGB value is 0 cannot
            // be chosen.
            RegistryKey keyChartBGBegin = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
            RegistryKey keyChartBGEnd = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
            RegistryKey keyChartSurBGBegin = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
            RegistryKey keyChartSurBGEnd = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");
            if (keyChartBGBegin != null)
            {

                // Convert.ToInt32 of a missing value (null) gives 0, so an absent value also takes
                // the white branch. Color.FromArgb reads the number as packed alpha, red, green
                // and blue.
                int gradColorBegin = Convert.ToInt32(keyChartBGBegin.GetValue("iChartBegin"));
                if (gradColorBegin != 0)
                {
                    Color BeginGradientColor = Color.FromArgb(gradColorBegin);
                    chrt.Wall(ChartWallType.Back).FillEffect.BeginColor = BeginGradientColor;
                    chrt.Wall(ChartWallType.Floor).FillEffect.BeginColor = BeginGradientColor;
                    chrt.Wall(ChartWallType.Left).FillEffect.BeginColor = BeginGradientColor;
                }
                else
                {
                    chrt.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                    chrt.Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
                    chrt.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                }

            }
            else
            {
                chrt.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                chrt.Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
                chrt.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
            }

            // The end color of the back, floor and left walls follows the same rules.
            if (keyChartBGEnd != null)
            {
                int gradColorEnd = Convert.ToInt32(keyChartBGEnd.GetValue("iChartEnd"));
                if (gradColorEnd != 0)
                {
                    Color EndGradientColor = Color.FromArgb(gradColorEnd);
                    chrt.Wall(ChartWallType.Back).FillEffect.EndColor = EndGradientColor;
                    chrt.Wall(ChartWallType.Floor).FillEffect.EndColor = EndGradientColor;
                    chrt.Wall(ChartWallType.Left).FillEffect.EndColor = EndGradientColor;
                }
                else
                {
                    chrt.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                    chrt.Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
                    chrt.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                }
            }
            else
            {
                chrt.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                chrt.Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
                chrt.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
            }

            // The surroundings colors apply to the control's background rather than to the walls,
            // with the same fallbacks to white.
            if (keyChartSurBGBegin != null)
            {
                int gradChartSurColorBegin = Convert.ToInt32(keyChartSurBGBegin.GetValue("iChartSurrBegin"));
                if (gradChartSurColorBegin != 0)
                {
                    Color BeginGradientColor = Color.FromArgb(gradChartSurColorBegin);
                    c.Background.FillEffect.BeginColor = BeginGradientColor;
                }
                else
                {
                    c.Background.FillEffect.BeginColor = Color.White;
                }

            }
            else
            {
                c.Background.FillEffect.BeginColor = Color.White;
            }


            if (keyChartSurBGEnd != null)
            {
                int gradChartSurColorEnd = Convert.ToInt32(keyChartSurBGEnd.GetValue("iChartSurrEnd"));
                if (gradChartSurColorEnd != 0)
                {
                    Color EndGradientColor = Color.FromArgb(gradChartSurColorEnd);
                    c.Background.FillEffect.EndColor = EndGradientColor;
                }
                else
                {
                    c.Background.FillEffect.EndColor = Color.White;
                }
            }
            else
            {
                c.Background.FillEffect.EndColor = Color.White;
            }


            // Labels

            Xceed.Chart.Standard.ChartLabel XLabel = new Xceed.Chart.Standard.ChartLabel();
            // The X caption is a free label, not an axis title, so its position is set only by its
            // margins and alignment.
            XLabel.Text = "Licenses No";
            XLabel.HorizontalMargin = 50;
            XLabel.VerticalMargin = 92;
            XLabel.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
            XLabel.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Top;
            XLabel.TextProps.Backplane.Visible = false;
            XLabel.TextProps.Font = new Font("Arial", 10);
            XLabel.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Vector;
            c.Labels.Add(XLabel);


            Xceed.Chart.Standard.ChartLabel YLabel = new Xceed.Chart.Standard.ChartLabel();
            // The Y caption is rotated 90 degrees and centred vertically near the left edge.
            YLabel.Text = "Percentage";
            YLabel.HorizontalMargin = 10;
            YLabel.VerticalMargin = 50;
            YLabel.TextProps.Orientation = 90;
            YLabel.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
            YLabel.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
            YLabel.TextProps.Backplane.Visible = false;
            YLabel.TextProps.Font = new Font("Arial", 10);
            YLabel.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Vector;
            c.Labels.Add(YLabel);

            // The creation-time label is always built and stored in ArlCreatedDateTime, even when
            // it is not shown. strCreatedDateTimeInMove records, per slot, whether the label was
            // added to this chart: "true" if it was, null if not.
            Xceed.Chart.Standard.ChartLabel CreatedDateTime = new Xceed.Chart.Standard.ChartLabel();
            CreatedDateTime.Text = "Created On: " + DateTime.Now.ToString();
            CreatedDateTime.HorizontalMargin = 10;
            CreatedDateTime.VerticalMargin = 100;
            CreatedDateTime.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
            CreatedDateTime.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Bottom;
            CreatedDateTime.TextProps.FillEffect.Color = Color.Black;
            CreatedDateTime.TextProps.Backplane.Visible = false;
            CreatedDateTime.TextProps.Font = new Font("Arial", 10);
            CreatedDateTime.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Vector;
            if (DataObject.BShowDateTime)
            {
                c.Labels.Add(CreatedDateTime);
                DataObject.strCreatedDateTimeInMove[ChartNumber] = "true";
            }
            else
                DataObject.strCreatedDateTimeInMove[ChartNumber] = null;

            // These two lists grow by one entry per call that reaches this point, whatever the
            // slot. Their indexes therefore follow the order of drawing rather than ChartNumber.
            // Entries are added before the data request, so a chart that later returns empty still
            // has one.
            DataObject.ArlCreatedDateTime.Add(CreatedDateTime);
            DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);


            // Data

            DataContractFlex dataContractFlex = new DataContractFlex();

            // These lines need TimeFrame to contain '-', so that sTime has a second part.
            dataContractFlex.StartTimeFrame = sTime[0].ToString();
            dataContractFlex.EndTimeFrame = sTime[1].ToString();
            dataContractFlex.AppName = FeatureName;
            dataContractFlex.ServerName = ServerName;
            dataContractFlex.UserName = UserName;
            dataContractFlex.HostName = HostName;
            dataContractFlex.AppGroup = AppGroup;
            dataContractFlex.ServerGroup = ServerGroup;
            dataContractFlex.UserGroup = UserGroup;
            dataContractFlex.HostGroup = HostGroup;
            dataContractFlex.GroupName = GroupName;
            dataContractFlex.WeekDays = DataObject.WeekDays;
            dataContractFlex.SelectedTabName = DataObject.SelectedTabName;

            dataContractFlex.Interval = Interval;

            dataContractFlex.MinDate = MinDate;
            dataContractFlex.MaxDate = MaxDate;

            dataContractFlex.ConcurrentUsage = DataObject.BConcurrentUsage;
            // With no filter of any kind, the request is not sent: the control is cleared and an
            // empty array is returned. BSuccess is left as it was.
            if (dataContractFlex.AppName == string.Empty &&
                dataContractFlex.ServerName == string.Empty &&
                dataContractFlex.UserName == string.Empty &&
                dataContractFlex.HostName == string.Empty &&
                dataContractFlex.AppGroup == string.Empty &&
                dataContractFlex.ServerGroup == string.Empty &&
                dataContractFlex.UserGroup == string.Empty &&
                dataContractFlex.HostGroup == string.Empty
                )
            {
                c.Clear();
                // No product/server/conmment selected
                return new Xceed.Chart.ChartControl[1001];
            }

            // IsSummation, like ConcurrentUsage above, is passed to the service unchanged with the
            // request.
            dataContractFlex.IsSummation = DataObject.IsSummation;

            DataSet dsYear = null;
            try
            {
                // The returned rows go to GetDataHistogram, which reads MaxLic from them and,
                // depending on the tab, UsedLic or LicNo.
                MyServiceClient objTS = new MyServiceClient();
                dsYear = objTS.GetDataForHistogramChart(dataContractFlex);
                // When no rows come back, interactive runs tell the user, and the return flags are
                // set by tab mode. Replace mode sets the first flag and new-tab mode the second.
                // Automatic runs also call SaveText, BSuccess is cleared, and an empty array is
                // returned.
                if (dsYear.Tables[0].Rows.Count == 0)
                {
                    if (objSchedule == null)
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on these Search filter", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                        c.Clear();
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

                    if (Global.bAutoChart)
                        new CommonMethosService().SaveText(DataObject, objSchedule);

                    DataObject.BSuccess = false;
                    c.Clear();
                    return new Xceed.Chart.ChartControl[1001];
                }

                // From here on, dsYear holds one row per license count with its percentage, not
                // the service rows.
                dsYear = GetDataHistogram(dsYear.Tables[0], DataObject);

                // In replace mode only one chart's request is kept, so the list is emptied before
                // this one goes in at slot 0. In new-tab mode it is inserted at its tab slot.
                // Insert throws if ChartNumber is beyond the list's count, and that lands in the
                // catch below.
                if (!(DataObject.BNewChartinNewtabChecked))
                {
                    DataObject.DrillDownInfoList.Clear();
                }
                DataObject.DrillDownInfoList.Insert(ChartNumber, dataContractFlex);
            }
            catch (Exception ex)
            {
                // Any failure in the request or the transform is shown to an interactive user,
                // logged, and ends the call with an empty array.
                if (objSchedule == null)
                    MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, ex.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                CGlobalLogging.Error("Error36", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                return new Xceed.Chart.ChartControl[1001];
            }


            // The largest percentage sets the top of the Y axis. Convert.ToInt64 rounds the double
            // to the nearest whole number, so 97.4 gives 97. If the column is missing the value
            // stays 0. If Compute or the conversion fails, for example on DBNull from an empty
            // table, the error is logged and the value also stays 0.
            Int64 MaximumPercentage = 0;
            try
            {
                if (dsYear.Tables[0].Columns["LicPercentage"] != null)
                {
                    MaximumPercentage = Convert.ToInt64(dsYear.Tables[0].Compute("max(LicPercentage)", string.Empty));
                }
            }
            catch (Exception objException)
            {
                CGlobalLogging.Error("Error37", objException.Source + " " + objException.StackTrace + " " + objException.Message);
            }
            chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(MaximumPercentage);

            // Aims for about ten ticks: a maximum of 87 gives a step of Math.Round(8.7) = 9. Below
            // 10 the step is 1, which also covers a maximum of 0.
            if (MaximumPercentage >= 10)
            {

                chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.Max / 10);
            }
            else
            {
                chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
            }

            // Create Series (and Series Collection)
            Xceed.Chart.Core.BarSeries s = (Xceed.Chart.Core.BarSeries)chrt.Series.Add(Xceed.Chart.Core.SeriesType.Bar);

            // Two switches give four bar styles. With color on, filled bars are dark orange with
            // black borders and unfilled bars are white with dark orange borders. With color off,
            // bars are black-filled or white, both with black borders.
            if (DataObject.BColorOn)
            {
                if (!DataObject.BFillEffectChecked)
                {
                    s.Appearance.DefaultFillEffect.SetSolidColor(Color.White);
                    s.BarFillEffect.SetSolidColor(Color.White);
                    s.BarBorder.Color = Color.DarkOrange;
                }
                else
                {
                    s.Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrange);
                    s.BarFillEffect.SetSolidColor(Color.DarkOrange);
                    s.BarBorder.Color = Color.Black;
                }
            }
            else if (!DataObject.BColorOn)
            {
                if (!DataObject.BFillEffectChecked)
                {
                    s.Appearance.DefaultFillEffect.SetSolidColor(Color.White);
                    s.BarFillEffect.SetSolidColor(Color.White);
                    s.BarBorder.Color = Color.Black;
                }
                else
                {
                    s.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                    s.BarFillEffect.SetSolidColor(Color.Black);
                    s.BarBorder.Color = Color.Black;
                }
            }

            // Both fills get 50 percent transparency in every style.
            s.Appearance.DefaultFillEffect.SetTransparencyPercent(50);
            s.BarFillEffect.SetTransparencyPercent(50);

            // No value labels are drawn on the bars; the values appear in the legend items
            // instead.
            s.DataLabels.Mode = DataLabelsMode.Empty;


            s.Name = "Histogram Chart";
            s.Legend.Mode = SeriesLegendMode.DataPoints;
            s.Legend.Format = "<value> <label>%";

            // The legend lists data points, and its items are added by hand in the loop below, one
            // per bar, each carrying the bar's fill and border colors.
            Legend leg = c.Legends[0];
            leg.Mode = LegendMode.DataPoints;
            // The array is sized from the table's row count at this point, before that table is
            // replaced below.
            Xceed.Chart.Core.LegendDataItem[] _legendData = new Xceed.Chart.Core.LegendDataItem[dsYear.Tables[0].Rows.Count];

            // Global.dtExportData keeps, per chart slot, the table as returned by
            // GetDataHistogram, renamed "HistogramChart". It is the table from before the
            // RemoveDuplicate step.
            Global.dtExportData[ChartNumber] = new DataTable();
            Global.dtExportData[ChartNumber] = dsYear.Tables[0];
            Global.dtExportData[ChartNumber].TableName = "HistogramChart";

            // The table returned by clsErrorLog.RemoveDuplicate takes the first table's place in
            // dsYear. The bars are drawn from it, while the export slot still refers to the
            // earlier table.
            DataTable _dt = clsErrorLog.RemoveDuplicate(dsYear.Tables[0]);

            dsYear.Tables.RemoveAt(0);
            dsYear.Tables.Add(_dt);

            // Each row becomes one bar, one X-axis label and one legend item, in the same order.
            // For example, a row with LicNo 3 and LicPercentage 42 gives a bar of height 42, the
            // label "3" and the legend text "3 - 42%".
            for (int i = 0; i < dsYear.Tables[0].Rows.Count; i++)
            {

                s.Add(System.Convert.ToDouble(dsYear.Tables[0].Rows[i]["LicPercentage"].ToString()));
                chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Labels.Add(dsYear.Tables[0].Rows[i]["LicNo"].ToString());

                Object LicenceUsedNoPercentage = dsYear.Tables[0].Rows[i]["LicNo"] + " - " + dsYear.Tables[0].Rows[i]["LicPercentage"] + "%";
                _legendData[i] = new Xceed.Chart.Core.LegendDataItem();
                _legendData[i].Text = LicenceUsedNoPercentage.ToString();
                _legendData[i].MarkFillEffect.Color = s.BarFillEffect.Color;
                _legendData[i].MarkLineProps.Color = s.BarBorder.Color;
                leg.Data.Items.Add(_legendData[i]);
            }

            leg.HorizontalMargin = 91;
            leg.VerticalMargin = 15;

            // Title and axis-text colors come from two more registry keys, with the same
            // missing-or-zero rule. The fallbacks are the title color set earlier and black.
            RegistryKey keyChartTiTle = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
            RegistryKey keyAxisColor = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");

            if (keyChartTiTle != null)
            {
                Int32 TitleColor = Convert.ToInt32(keyChartTiTle.GetValue("iTitleColor"));
                if (TitleColor != 0)
                {
                    timeframelable.TextProps.FillEffect.Color = Color.FromArgb(TitleColor);
                }
                else
                {
                    timeframelable.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                }
            }
            else
            {
                timeframelable.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
            }


            // One stored axis color colors all of the text around the plot at once: both captions,
            // the creation-time label, both axes' tick labels and the legend text.
            if (keyAxisColor != null)
            {
                Int32 AxisColor = Convert.ToInt32(keyAxisColor.GetValue("iAxisColor"));
                if (AxisColor != 0)
                {
                    XLabel.TextProps.FillEffect.Color = Color.FromArgb(AxisColor);
                    YLabel.TextProps.FillEffect.Color = Color.FromArgb(AxisColor);
                    CreatedDateTime.TextProps.FillEffect.Color = Color.FromArgb(AxisColor);
                    chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(AxisColor);
                    chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(AxisColor);
                    leg.Data.TextProps.FillEffect.Color = Color.FromArgb(AxisColor);
                }
                else
                {
                    XLabel.TextProps.FillEffect.Color = Color.Black;
                    YLabel.TextProps.FillEffect.Color = Color.Black;
                    CreatedDateTime.TextProps.FillEffect.Color = Color.Black;
                    chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                    chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                    leg.Data.TextProps.FillEffect.Color = Color.Black;
                }

            }
            else
            {
                XLabel.TextProps.FillEffect.Color = Color.Black;
                YLabel.TextProps.FillEffect.Color = Color.Black;
                CreatedDateTime.TextProps.FillEffect.Color = Color.Black;
                chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                chrt.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                leg.Data.TextProps.FillEffect.Color = Color.Black;
            }

            // A full draw sets BSuccess and clears both return flags, which tells it apart from
            // the early exits that set one of them.
            DataObject.BSuccess = true;
            DataObject.BFirstChartReturn = false;
            DataObject.BSecondChartReturn = false;

            if (c != null)
            {
                // ApplySeeting receives the finished chart and its result replaces it, so anything
                // it sets comes after everything set here.
                c.Charts[0] = new CommonMethosService().ApplySeeting(DataObject, c.Charts[0]);
            }



            //Add Auto Chart Schedule Fileds
            if (objSchedule != null)
            {
                // Scheduled runs hand the drawn control to SaveImage. Interactive runs simply
                // leave it in the returned array.
                new CommonMethosService().SaveImage(c, DataObject, objSchedule);
            }
            // The returned array holds the drawn control at ChartNumber. Other slots hold whatever
            // RemoveTabItem put there.
            return chartControl;

        }


        /// <summary>
        /// Calculates the histogram of the expected concurrent usage.
        /// </summary>
        private DataSet GetDataHistogram(DataTable dsYear, DataObject DataObject)
        {
            // The result has two columns, LicNo as Int32 and LicPercentage as Double. Each row
            // gives, for one license count, the percentage of input rows at or above that count.
            DataTable dataTable = new DataTable();
            DataColumn LicNo = new DataColumn("LicNo");
            LicNo.DataType = System.Type.GetType("System.Int32");
            dataTable.Columns.Add(LicNo);
            DataColumn LicPercentage = new DataColumn("LicPercentage");
            LicPercentage.DataType = System.Type.GetType("System.Double");
            dataTable.Columns.Add(LicPercentage);

            // An empty input returns this set with the empty two-column table.
            DataSet ds = new DataSet();

            // bIsAllReadyCalculated stays true unless a group-tab table lacks LicPercentage. It is
            // only read together with the group tab, so percentages for the feature/server tab are
            // always computed here.
            bool bIsAllReadyCalculated = true;
            string LicPercentage_Col_Name = "LicPercentage";
            if (dsYear.Rows.Count > 0)
            {
                long maxUsedLic = 0;
                long TotalRowCount = 0;
                long uniqueRecordCount = 0;

                // Failures while reading the counts, such as a missing MaxLic column, are logged.
                // maxUsedLic then keeps 0 or the value already read, so the loop below adds fewer
                // rows or none.
                try
                {
                    if (DataObject.SelectedTabName == "Group")
                    {
                        #region Group

                        if (!(dsYear.Columns.Contains(LicPercentage_Col_Name)))
                        {
                            bIsAllReadyCalculated = false;
                        }

                        // On the group tab MaxLic is read from the first row only, and DBNull
                        // counts as 0.
                        if (dsYear.Rows[0]["MaxLic"] != System.DBNull.Value)
                        {
                            maxUsedLic = System.Convert.ToInt32(dsYear.Rows[0]["MaxLic"]);
                        }

                        // A MaxLic of 0 with LicPercentage present means the input already holds
                        // the percentages. A copy of it is returned as it stands, with its own
                        // columns in place of the two-column table.
                        if (maxUsedLic == 0)
                        {
                            if (bIsAllReadyCalculated)
                            {
                                dataTable = dsYear.Copy();
                                ds.Tables.Add(dataTable);
                                return ds;
                            }
                        }

                        // A MaxLic of 0 without LicPercentage: the highest LicNo sets how many
                        // rows to make, and CalculatePercentageForEachLicense fills them to two
                        // decimals over the count of LicNo values.
                        if (maxUsedLic == 0 && !bIsAllReadyCalculated)
                        {
                            TotalRowCount = System.Convert.ToInt32(dsYear.Compute("Count(LicNo)", string.Empty).ToString());
                            uniqueRecordCount = System.Convert.ToInt32(dsYear.Compute("Max(LicNo)", string.Empty).ToString());
                            CalculatePercentageForEachLicense(dsYear, TotalRowCount, uniqueRecordCount, ref dataTable);

                            ds.Tables.Add(dataTable);
                            return ds;
                        }

                        // Within the group branch this takes the count of LicNo values as the
                        // denominator for the loop below.
                        if (DataObject.SelectedTabName == "FeatureServer")
                        {
                            TotalRowCount = System.Convert.ToInt32(dsYear.Compute("Count(UsedLic)", string.Empty).ToString());
                        }
                        else if (DataObject.SelectedTabName == "Group")
                        {
                            TotalRowCount = System.Convert.ToInt32(dsYear.Compute("Count(LicNo)", string.Empty).ToString());
                        }
                        #endregion
                    }
                    else if (DataObject.SelectedTabName == "FeatureServer")
                    {
                        // On the feature/server tab, the highest MaxLic over all rows sets the
                        // number of result rows, and the count of MaxLic values is the
                        // denominator.
                        maxUsedLic = System.Convert.ToInt64(dsYear.Compute("max(MaxLic)", string.Empty));
                        TotalRowCount = System.Convert.ToInt64(dsYear.Compute("Count(MaxLic)", string.Empty).ToString());
                    }
                }
                catch (Exception objException)
                {
                    CGlobalLogging.Error("Error38", objException.Source + " " + objException.StackTrace + " " + objException.Message);
                }

                DataView DataView = new DataView();
                // For each license count i from 1 to maxUsedLic, the filter keeps the rows using
                // at least i licenses, so the kept count falls as i rises. For example, with 200
                // rows of which 50 have UsedLic of 3 or more, i = 3 gives round(50 / 200 * 100) =
                // 25.
                for (int i = 1; i <= maxUsedLic; i++)
                {
                    DataTable dtTemp = dsYear;
                    // The filter is set on the input table's DefaultView, which belongs to that
                    // table, so it stays applied to that view after this method returns.
                    DataView = dtTemp.DefaultView;
                    if (DataObject.SelectedTabName == "FeatureServer")
                    {
                        DataView.RowFilter = "UsedLic >=" + i.ToString() + string.Empty;
                    }
                    else if (DataObject.SelectedTabName == "Group")
                    {
                        DataView.RowFilter = "LicNo >=" + i.ToString() + string.Empty;
                    }

                    // ToTable copies the filtered rows only so they can be counted.
                    int usedLicCount = DataView.ToTable().Rows.Count;

                    DataRow dr1 = dataTable.NewRow();
                    dr1[0] = i;

                    // When the group rows already carry percentages, the largest LicPercentage
                    // among rows with exactly LicNo = i is used instead. No match gives DBNull,
                    // which is stored as 0.
                    if (bIsAllReadyCalculated && DataObject.SelectedTabName == "Group")
                    {
                        Object ExpectedConCurrentValue = dtTemp.Compute("max(LicPercentage)", "LicNo=" + i.ToString());

                        if (ExpectedConCurrentValue != null)
                        {
                            dr1[1] = Convert.ToDecimal(ExpectedConCurrentValue == System.DBNull.Value ? 0 : ExpectedConCurrentValue);
                        }
                        else
                        {
                            dr1[1] = 0;
                        }
                    }
                    else
                    {
                        // Math.Round with no digits gives a whole percentage and rounds .5 to the
                        // even neighbour, so 12.5 gives 12.
                        dr1[1] = Math.Round(((float)usedLicCount / (float)TotalRowCount) * 100);
                    }

                    dataTable.Rows.Add(dr1);
                }
            }
            // Reached both for an empty input and after the loop. The computed table is the only
            // table in the returned set.
            ds.Tables.Add(dataTable);
            return ds;
        }


        /// <summary>
        /// Appends one row per license count from 1 to maxUsedLic to dtHistoGram, which must
        /// already have its count column first and its percentage column second. Each percentage is
        /// the share of dTable rows with LicNo of at least i, rounded to two decimals, so 3 of 8
        /// rows gives 37.5. The filter is left on dTable's DefaultView, and a maxUsedLic below 1
        /// adds no rows.
        /// </summary>
        public void CalculatePercentageForEachLicense(DataTable dTable, long totalRowCount, long maxUsedLic, ref DataTable dtHistoGram)
        {
            DataView DataView = new DataView();

            for (int i = 1; i <= maxUsedLic; i++)
            {
                DataView = dTable.DefaultView;
                DataView.RowFilter = "LicNo >=" + i.ToString() + string.Empty;


                int usedLicCount = DataView.ToTable().Rows.Count;

                DataRow dr1 = dtHistoGram.NewRow();
                dr1[0] = i;
                dr1[1] = Math.Round(((float)usedLicCount / (float)totalRowCount) * 100, 2);

                dtHistoGram.Rows.Add(dr1);
            }

        }


        /// <summary>
        /// Estimates how many days of the chosen weekdays fall in a preset period, as 30 days per
        /// month minus about one day per week for each unselected weekday. For example, "Last 2
        /// month" with 5 weekdays selected gives 2 * 30 - 9 * 2 = 42. When all seven days are
        /// selected, nothing is taken off. A preset matching none of the words leaves
        /// _totalDays unchanged.
        /// </summary>
        public void getNoOfDaysFromSelectedPresentValues(string _presentValue, int _noOfSelectedWeekdays, ref int _totalDays)
        {
            string _strHOURS = "HOURS";
            string _strDAYS = "DAYS";
            string _strWEEK = "WEEK";
            string _strMONTH = "MONTH";
            string _strQUARTER = "QUARTER";
            string _strYEAR = "YEAR";

            const int c_daysPerWeek = 7;
            int noOfDaystoSubtract = 0;

            // A count above seven makes the difference negative, which adds days instead of taking
            // them off.
            if (c_daysPerWeek != _noOfSelectedWeekdays)
            {
                noOfDaystoSubtract = c_daysPerWeek - _noOfSelectedWeekdays;
            }
            else
            {
                noOfDaystoSubtract = 0;
            }

            // The words are checked in this order, so a preset is matched by the first one it
            // contains. Case is ignored through ToUpper.
            if (_presentValue.ToUpper().Contains(_strMONTH))
            {
                // Only the digits are kept, so "Last 12 month" gives "12". A month preset with no
                // digits, or with an unlisted number, falls to the one-month default.
                _presentValue = Regex.Replace(_presentValue, "[^0-9]+", string.Empty);
                switch (_presentValue)
                {
                    case "2":
                        _totalDays = 2 * 30 - (9 * noOfDaystoSubtract);
                        break;
                    case "3":
                        _totalDays = 3 * 30 - (13 * noOfDaystoSubtract);
                        break;
                    case "4":
                        _totalDays = 4 * 30 - (17 * noOfDaystoSubtract);
                        break;
                    case "5":
                        _totalDays = 5 * 30 - (22 * noOfDaystoSubtract);
                        break;
                    case "6":
                        _totalDays = 6 * 30 - (26 * noOfDaystoSubtract);
                        break;
                    case "12":
                        // Twelve months use 365 days and 53 weeks rather than 12 * 30.
                        _totalDays = 1 * 365 - (53 * noOfDaystoSubtract);
                        break;
                    default:
                        _totalDays = 30 - (4 * noOfDaystoSubtract);
                        break;
                }

            }
            else if (_presentValue.ToUpper().Contains(_strDAYS))
            {
                // Here the digits must parse, so a day preset with no digits throws a
                // FormatException. A number other than 7, 14, 21 or 30 is kept as the day count
                // with nothing taken off.
                _presentValue = Regex.Replace(_presentValue, "[^0-9]+", string.Empty);
                _totalDays = Convert.ToInt32(_presentValue);

                switch (_totalDays)
                {
                    case 7:
                        _totalDays = 7 - noOfDaystoSubtract;
                        break;
                    case 14:
                        _totalDays = 14 - (2 * noOfDaystoSubtract);
                        break;
                    case 21:
                        _totalDays = 21 - (3 * noOfDaystoSubtract);
                        break;
                    case 30:
                        _totalDays = 30 - (4 * noOfDaystoSubtract);
                        break;
                }
            }
            else if (_presentValue.ToUpper().Contains(_strHOURS))
            {
                _presentValue = Regex.Replace(_presentValue, "[^0-9]+", string.Empty);
                // Only "24" hours is handled, as one day with nothing taken off. Other hour
                // presets leave _totalDays as passed in.
                if (_presentValue == "24")
                {
                    _totalDays = 1;
                }
            }
            else if (_presentValue.ToUpper().Contains(_strWEEK))
            {
                // A week preset counts as one week, whatever digits it holds.
                _totalDays = 7 - noOfDaystoSubtract;
            }
            else if (_presentValue.ToUpper().Contains(_strQUARTER))
            {
                // A quarter uses the same figures as three months.
                _totalDays = (3 * 30) - (13 * noOfDaystoSubtract);
            }
            else if (_presentValue.ToUpper().Contains(_strYEAR))
            {
                // A year uses the same figures as twelve months.
                _totalDays = (365) - (53 * noOfDaystoSubtract);
            }
        }

        /// <summary>
        /// Maps one of four fixed time frames to its length in whole hours. Spaces are removed
        /// first, so "06:00 AM - 06:00 PM" matches "06:00AM-06:00PM" and gives 12. Any other frame
        /// leaves _hoursPerDay as passed in.
        /// </summary>
        public void getHoursPerDayFromSelectedTimeFrame(string _timeFrame, ref int _hoursPerDay)
        {
            string _tempTimeFrame = _timeFrame.Replace(" ", string.Empty);
            switch (_tempTimeFrame)
            {
                case "06:00AM-06:00PM":
                    _hoursPerDay = 12;
                    break;
                case "06:00AM-08:00PM":
                    _hoursPerDay = 14;
                    break;
                case "07:00AM-05:00PM":
                    _hoursPerDay = 10;
                    break;
                case "00:00AM-11:59PM":
                    _hoursPerDay = 24;
                    break;
            }
        }

    }
}
