/*
 * Builds one unique-user chart for each selected item, either into the caller's tab control or, on
 * a schedule, as saved images. The one-argument MultipleUniqueUserChart only records this class on
 * DataObject when auto charting is on; otherwise it calls the two-argument overload with no
 * schedule. That overload reads the time frame and the selected tab's filters. It then calls
 * GetSelectedItem, which picks the selection list that gets one chart per entry and fills the item
 * lists, ItemName and title parts, and loops over those items. Each pass lays out a chart, queries
 * the service with the item's value in the field ItemName names, and plots the returned UniqueUser
 * counts against dtDateTime. DataObject and Global carry state across calls, such as drill-down
 * entries, export tables, created-label lists and status flags.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.Serialization;
using System.Data;
using System.Windows.Forms;
using SoldeVo.localhost;
using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;
using Microsoft.Win32;
using System.Drawing;
using System.Globalization;
using DevComponents.DotNetBar;
using Xceed.Chart;

namespace SoldeVo
{
    /// <summary>
    /// Builds one unique-user chart per selected item, each in its own tab, or saves it as an image
    /// when charts run on a schedule. ItemList, ItemDescList, ItemName and the three title parts
    /// are instance state that GetSelectedItem sets before each run.
    /// </summary>
    public class clsUniqueUserMultiple
    {
        /// <summary>
        /// Holds the values sent to the service, one per chart. ItemDescList holds the text shown
        /// for each one at the same index, so the two lists must stay the same length and in the
        /// same order.
        /// </summary>
        ArrayList ItemList = new ArrayList();
        ArrayList ItemDescList = new ArrayList();
        /// <summary>
        /// Tells which field of the request gets the per-item value, for example "Features" or
        /// "Host Groups". It must match the strings tested in the item switch of the chart loop
        /// exactly.
        /// </summary>
        string ItemName = string.Empty;
        /// <summary>
        /// Set from the selected tab's data before GetSelectedItem runs, because the title parts
        /// built there read these two fields.
        /// </summary>
        string appDescName = string.Empty;
        string serverDescName = string.Empty;
        /// <summary>
        /// Title pieces put around the item text: TitlePart1 + item + TitlePart2 + TitlePart3.
        /// GetSelectedItem clears all three first, so a part unused by a case stays empty.
        /// </summary>
        string TitlePart1 = string.Empty;
        string TitlePart2 = string.Empty;
        string TitlePart3 = string.Empty;

        /// <summary>
        /// Each new instance sets the chart library's licence key in its constructor, so the key is
        /// in place before either overload creates a ChartControl.
        /// </summary>
        public clsUniqueUserMultiple()
        {
            Xceed.Chart.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX"; //XCEED LICENSE KEY
        }

        /// <summary>
        /// With scheduled charts on, nothing is drawn here. The method only records this class name
        /// on DataObject and returns a one-slot empty array, so the scheduler can call the
        /// two-argument overload later with its schedule.
        /// </summary>
        public ChartControl[] MultipleUniqueUserChart(DataObject DataObject)
        {
            // Global.bAutoChart is shared by the whole process. In the two-argument overload the
            // same flag also decides whether message boxes are shown and whether each chart is
            // saved as an image.
            if (Global.bAutoChart == true)
            {
                // The class name is stored as a plain string literal, so it has to be kept equal
                // to this class's name by hand.
                DataObject.ChartClsToCall = "clsUniqueUserMultiple";
                // The single slot is null, so a caller that reads element 0 gets no chart.
                return new ChartControl[1];
            }
            else
                return MultipleUniqueUserChart(DataObject, null);
        }

        /// <summary>
        /// objSchedule is null for interactive runs. With Global.bAutoChart set it must not be
        /// null, because its ImageName is read. The result has 1001 slots, and built charts sit in
        /// order from the first free tab index.
        /// </summary>
        public ChartControl[] MultipleUniqueUserChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            #region Local Varaibales
            // The eight base filters start empty. Only the Group tab fills the user and host ones,
            // and the FeatureServer tab leaves those four empty.
            String appName = String.Empty;
            String serverName = String.Empty;
            String userName = String.Empty;
            String hostName = String.Empty;
            String appGroup = String.Empty;
            String serverGroup = String.Empty;
            String userGroup = String.Empty;
            String hostGroup = String.Empty;

            // TimeFrame must hold a '-' between start and end. These lines run before the try
            // block, so a value without '-' throws at Time[1] straight to the caller.
            string[] Time = DataObject.TimeFrame.Split('-');
            String strFSFeatureNames = string.Empty;
            String strFSServerNames = string.Empty;
            String strFSFeatureGroupList = string.Empty;
            String strFSServerGroupList = string.Empty;
            // This first request object carries only the time frame. The loop builds a fresh
            // request for each item and sets the same two time values on it before any service
            // call.
            localhost.DataContractFlex objData = new localhost.DataContractFlex();
            // The two pieces keep any spaces that stood around the '-'. A TimeFrame holding more
            // than one '-' sends only the text between the first and second '-' as the end.
            objData.StartTimeFrame = Time[0].ToString();
            objData.EndTimeFrame = Time[1].ToString();
            // 1001 slots hold indexes 0 to 1000, which matches the 1000-tab limit checked further
            // down.
            ChartControl[] chartControl = new ChartControl[1001];
            DataSet ds = new DataSet();
            DateTime Hourdtmin, Hourdtmax;
            string groupName;
            // These two collect every item that returned no rows, so a single message can name
            // them all after the loop instead of showing one box per item.
            bool bMsgBoxShow = false;
            string strMsgBoxvalue = string.Empty;
            // days is filled later from FromDate and ToDate. Along with the interval text and the
            // one-day flag, it is what the axis step rules test.
            long days;

            #endregion


            try
            {
                // Both lists are created on first use only. They keep growing across calls, so
                // later code that reads them by position has to allow for entries from earlier
                // runs.
                if (DataObject.ArlCreatedDateTime == null)
                {
                    DataObject.ArlCreatedDateTime = new ArrayList();
                }
                if (DataObject.ICurrentChartType == null)
                {
                    DataObject.ICurrentChartType = new ArrayList();
                }
                // The interval comparisons below test bare numbers such as "60" or "30" and the
                // words "1 week", "1 month" and "1 year". This strips the "minutes" unit so minute
                // intervals can match those tests.
                DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();

                // The selected tab decides which DataObject fields supply the base filter. A tab
                // name other than these two leaves every filter empty apart from the item that
                // each pass of the loop sets.
                if (DataObject.SelectedTabName == "FeatureServer")
                {
                    // FeatureServer tab: the feature and server filters and their group lists come
                    // from the FS fields, and the user and host filters stay empty.
                    appName = DataObject.AppName;
                    serverName = DataObject.ServerName;
                    strFSFeatureGroupList = DataObject.FSFeatureGroupList;
                    strFSServerGroupList = DataObject.FSServerGroupList;
                    appDescName = DataObject.AppNameDesc;
                    serverDescName = DataObject.ServerNameDesc;
                }
                else if (DataObject.SelectedTabName == "Group")
                {
                    // Group tab: all eight filters are filled, with features and servers taken
                    // from the group-specific fields rather than AppName and ServerName.
                    appName = DataObject.FeatureNameGroup;
                    serverName = DataObject.ServerNameGroup;
                    userName = DataObject.UserName;
                    hostName = DataObject.HostName;
                    strFSFeatureGroupList = DataObject.AppGroup;
                    strFSServerGroupList = DataObject.ServerGroup;
                    userGroup = DataObject.UserGroup;
                    hostGroup = DataObject.HostGroup;
                    appDescName = DataObject.FeatureNameDescGroup;
                    serverDescName = DataObject.ServerNameDescGroup;
                }

                // FromDate and ToDate are used three ways: as MinDate and MaxDate in every
                // request, as the fixed X-axis range of every chart, and for the day count behind
                // the axis step.
                Hourdtmin = DataObject.FromDate;
                Hourdtmax = DataObject.ToDate;
                // GroupName selects the case in GetSelectedItem and is also sent unchanged in
                // every request.
                groupName = DataObject.GroupName;
                // Must run after appDescName and serverDescName are set above, because the title
                // parts it builds contain them.
                GetSelectedItem(groupName, DataObject);
                // Cleared here and set to true only when the user declines the slow-chart prompt.
                // That lets the caller tell a decline apart from an empty result.
                DataObject.BReturn = false;

                if (Global.bAutoChart == false)
                {
                    // When BMoreThanTenThousand is already true, the slow-chart prompt is skipped
                    // and the run goes straight on to building charts.
                    if (DataObject.BMoreThanTenThousand == false)
                    {
                        // The prompt appears only for whole-year presets at fine intervals. The
                        // point counts in the messages are rough figures per year, for example 60
                        // minutes over 365 days gives 365 × 24 = 8760. questionFlag is false for
                        // every other combination, so no prompt is shown.
                        DialogResult result = DialogResult.No;
                        bool questionFlag = true;
                        if (DataObject.StrInterval == "60")
                        {
                            if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                            {
                                // Button1 of a Yes/No box is Yes, so pressing Enter continues the
                                // run.
                                result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                                // questionFlag stays true only for the two whole-year presets, and
                                // that is what makes the answer get checked below.
                                questionFlag = true;
                            }
                            else
                                questionFlag = false;
                        }
                        else if (DataObject.StrInterval == "30")
                        {
                            if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                            {
                                // The figure in this message matches the rough rule: 30-minute
                                // points over 365 days give 365 × 48 = 17,520.
                                result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                                questionFlag = true;
                            }
                            else
                                questionFlag = false;
                        }
                        else if (DataObject.StrInterval == "20")
                        {
                            if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                            {
                                // Here 20-minute points over 365 days give 365 × 72 = 26,280,
                                // which is the figure the message rounds down to.
                                result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                                questionFlag = true;
                            }
                            else
                                questionFlag = false;
                        }
                        else if (DataObject.StrInterval == "10")
                        {
                            if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                            {
                                result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                                questionFlag = true;
                            }
                            else
                                questionFlag = false;
                        }
                        else if (DataObject.StrInterval == "6")
                        {
                            if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                            {
                                result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                                questionFlag = true;
                            }
                            else
                                questionFlag = false;
                        }
                        else
                            questionFlag = false;

                        // Anything other than Yes, including a closed dialog, cancels the run and
                        // returns an empty 1001-slot array.
                        if (questionFlag)
                        {
                            // Yes switches the cursor to the wait cursor and lets the run go on
                            // past this block. No other answer gets here.
                            if (result == DialogResult.Yes)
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
                }




                #region --------- Realtime/ Alert Logic for Unique User-------------------------

                // Counts whole days with both ends included: 1 March to 31 March gives 30 + 1 =
                // 31. The axis step rules below test this count.
                days = Hourdtmax.Subtract(Hourdtmin).Days + 1;

                // Each key can be null when the user never saved that colour. A null key, or a
                // stored value of 0, falls back to white in the loop.
                Microsoft.Win32.RegistryKey chartBeginColorKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
                Microsoft.Win32.RegistryKey chartEndColorKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
                Microsoft.Win32.RegistryKey chartSurroundingsBeginColorKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
                // The four keys are opened once, before the loop, and their values are read again
                // on each pass.
                Microsoft.Win32.RegistryKey chartSurroundingsEndColorKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");

                // The three labels are created once, before the loop. Each pass sets their text,
                // margins and colours again and adds them to that pass's chart. HeaderLable is
                // also appended to ArlCreatedDateTime on every pass, so that list holds the same
                // object several times.
                ChartLabel xAxisLable = new ChartLabel();
                ChartLabel yAxisLable = new ChartLabel();
                ChartLabel HeaderLable = new ChartLabel();

                DataSet dsTemp = null;

                // In replace mode both counters start at 0, so the first chart goes into slot 0
                // and tab 0.
                int chartIndex = 0;
                int tabIndex = 0;
                // When charts go into new tabs after the ones already open, numbering starts at
                // ITab - 1 so existing tabs keep their slots.
                if (DataObject.BNewChartinNewtabChecked)
                {
                    chartIndex = DataObject.ITab - 1;
                    tabIndex = DataObject.ITab - 1;
                }

                // This is the last slot index plus one, not the item count. With ITab = 4 and 5
                // items, slots 3 to 7 are filled and the total is 8, which is the figure the limit
                // and the prompt check.
                int ItemListTotalCount = ItemList.Count + tabIndex;
                // The loop's increment runs at the end of each pass, so createdCount is still 0
                // while the first chart is being placed, and the tab-removal check near the end of
                // the loop tests exactly that. A skipped item takes it to -1 and the increment
                // brings it back to 0, so the next chart built is still treated as the first.
                int createdCount = 0;
                // Kept so that settings can be reapplied at the end starting from the first chart
                // this call built.
                int firstChartIndex = chartIndex;

                // Existing tabs are removed before the new charts are placed, and the array that
                // comes back replaces the fresh one made above.
                chartControl = new CommonMethosService().RemoveTabItem(chartControl, DataObject);


                if (Global.bAutoChart == true)
                {
                    // A schedule with a blank image name gets a fixed default, so the saved file
                    // always has a name.
                    if ((objSchedule.ImageName.Trim().Equals(string.Empty)))
                    {
                        objSchedule.ImageName = "Unique User Multiple Chart";
                    }
                }

                // In replace mode the old drill-down entries are dropped. In append mode they are
                // kept, and the new entries are inserted at their own chart indexes.
                if (DataObject.BNewChartinNewtabChecked == false)
                {
                    DataObject.DrillDownInfoList.Clear();
                }

                // More than 1000 slots would run past the 1001-slot array. Scheduled runs return
                // empty without a message box, because no one is there to answer it.
                if (ItemListTotalCount > 1000)
                {
                    if (!Global.bAutoChart)
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Maximum tab limit is 1000, but you are selected too many items. Please select less than 1000 items.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }

                    return new ChartControl[1001];

                }
                if (!Global.bAutoChart)
                {
                    // More than 10 tabs asks first. Answering No returns the array that
                    // RemoveTabItem produced, not a new one.
                    if (ItemListTotalCount > 10)
                    {
                        // The figure in the question is ItemListTotalCount, which counts the tabs
                        // kept before ITab in append mode. With ITab 8 and 5 items, tabIndex is 7
                        // and the box reads 12 tabs.
                        if (DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, ItemListTotalCount.ToString() + " tabs will be created. Do you want to proceed?", "FENROTOR FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return chartControl;
                        }
                    }
                }



                // l starts at 0 on every call, so the first pass reads the first entry of ItemList
                // even in append mode, where chartIndex starts at ITab - 1.
                int l = 0;
                // l walks ItemList and ItemDescList. chartIndex is the array slot and tab
                // position, and tabIndex bounds the loop. A skipped item decrements chartIndex and
                // createdCount, so the next item reuses the same slot while l still moves on.
                for (; tabIndex < ItemListTotalCount; tabIndex++, chartIndex++, l++, createdCount++) //create chart based on item list
                {
                    // A fresh control is made for every item. A skipped item's control stays in
                    // its slot until the next item overwrites it.
                    chartControl[chartIndex] = new Xceed.Chart.ChartControl();
                    // Every control gets the same Text. Items are told apart by the header label
                    // and, in interactive runs, by the tab text.
                    chartControl[chartIndex].Text = "Unique Users";
                    // The 980 × 304 size holds until the control is docked into a parent. Once it
                    // is placed in a tab, Fill makes it take the tab's whole area.
                    chartControl[chartIndex].Size = new Size(980, 304);
                    chartControl[chartIndex].Dock = DockStyle.Fill;

                    chartControl[chartIndex].Settings.RenderDevice = Xceed.Chart.GraphicsCore.RenderDevice.GDI;

                    // Every new ChartControl exposes its chart as Charts[0]. All axis, wall and
                    // series settings in this pass go to that chart, and the settings pass after
                    // the loop replaces Charts[0] with what ApplySeeting returns.
                    Xceed.Chart.Core.Chart chart = chartControl[chartIndex].Charts[0];
                    chart.MarginMode = Xceed.Chart.GraphicsCore.MarginMode.Proportion;
                    // With proportion mode the margin rectangle is read relative to the control's
                    // size rather than in pixels.
                    chart.Margins = new RectangleF(15, 12, 70, 70);

                    // Only the X and Y axes are shown, because the depth axis is hidden.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.Depth).Visible = false;

                    // Set the gridline color of first y axis to White Smoke
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).MajorGridLine.Color = Color.WhiteSmoke;
                    // The X gridlines get the same colour as the Y ones, and the lines below make
                    // both of them dotted.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).MajorGridLine.Color = Color.WhiteSmoke;

                    // Set the gridline pattern of first y axis to Dotted
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).MajorGridLine.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Dotted;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Left, true);
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).MajorGridLine.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Dotted;

                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Staggered3D;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).OuterTickLength = 1.5f;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).MinorTickLength = 1;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.MinorTickCount = 1;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 1;
                    // A fixed axis range keeps every tab on the same From to To window, whatever
                    // data each item returns. The min can be widened later to the first data row.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.AutoMax = false;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.RoundToTickMax = false;
                    // ToOADate turns a DateTime into an OLE Automation day number, where one day
                    // is 1.0 and one hour is 1/24. Every X value added later goes through the same
                    // conversion, so it lands on this scale.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.Min = Hourdtmin.ToOADate();
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.Max = Hourdtmax.ToOADate();
                    // CustomStep mode makes the tick spacing follow CustomStep, which the range
                    // rules below set. The '1 month' rule switches this mode to Month instead.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = Xceed.Chart.Core.MajorTickModeDateTime.CustomStep;
                    // Two hours is only the starting step. The range rules further down replace it
                    // for almost every date span.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0).ToString());

                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).StaggerTexts = false;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.Orientation = 45; // For Stagger Mode

                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Right;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10F);
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Bitmap;

                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10F);
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Bitmap;
                    // Custom formatting makes the axis use CustomFormat. The lines below set it to
                    // the date pattern, and some range rules later replace it.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Custom;

                    // The axis shows dates in the user's short date pattern. The time pattern is
                    // kept for ranges of two days or less, where the axis shows times instead.
                    CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
                    // With an en-US culture this pattern is M/d/yyyy.
                    string Ddateformat = ci.DateTimeFormat.ShortDatePattern;
                    // For en-US the short time pattern is h:mm tt. It is used only for ranges of
                    // two days or less.
                    string Dtimeformat = ci.DateTimeFormat.ShortTimePattern;

                    // Joining the pattern with empty strings leaves it exactly as it is.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "" + Ddateformat + "";


                    // Gradient styles are set here with white at both ends. The registry checks
                    // below only overwrite the begin and end colours, so the gradient style stays.
                    chartControl[chartIndex].Background.FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.VerticalCenter, Xceed.Chart.GraphicsCore.GradientVariant.Variant3, Color.White, Color.White);

                    chart.Wall(ChartWallType.Left).FillEffect.SetGradient(GradientStyle.Solid, GradientVariant.Variant1, Color.White, Color.White);
                    chart.Wall(ChartWallType.Right).FillEffect.SetGradient(GradientStyle.Solid, GradientVariant.Variant1, Color.White, Color.White);
                    chart.Wall(ChartWallType.Bottom).FillEffect.SetGradient(GradientStyle.Solid, GradientVariant.Variant1, Color.White, Color.White);

                    if (chartBeginColorKey != null)
                    {
                        Color color;
                        // If the key exists but has no such value, GetValue gives null and
                        // Convert.ToInt32 turns null into 0, so that case also falls back to
                        // white. A stored text that is not a number throws here and ends the run
                        // in the outer catch.
                        int colorValue = Convert.ToInt32(chartBeginColorKey.GetValue("iChartBegin"));
                        // A stored 0 counts as not set and gives white. This means a colour whose
                        // ARGB value is 0 can never be chosen through this setting.
                        if (colorValue != 0)
                        {
                            // FromArgb reads the stored int as packed ARGB, with alpha in the top
                            // byte. A value stored without alpha bits, such as 0x0000FF, gives a
                            // fully transparent blue.
                            color = Color.FromArgb(colorValue);
                            chart.Wall(ChartWallType.Left).FillEffect.BeginColor = color;
                            chart.Wall(ChartWallType.Right).FillEffect.BeginColor = color;
                            chart.Wall(ChartWallType.Bottom).FillEffect.BeginColor = color;
                        }
                        else
                        {
                            chart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                            chart.Wall(ChartWallType.Right).FillEffect.BeginColor = Color.White;
                            chart.Wall(ChartWallType.Bottom).FillEffect.BeginColor = Color.White;
                        }
                    }
                    else
                    {
                        chart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                        chart.Wall(ChartWallType.Right).FillEffect.BeginColor = Color.White;
                        chart.Wall(ChartWallType.Bottom).FillEffect.BeginColor = Color.White;
                    }

                    if (chartEndColorKey != null)
                    {
                        Color color;
                        // The end colour follows the same rules as the begin colour: a missing
                        // key, a missing value and a stored 0 all give white.
                        int colorValue = Convert.ToInt32(chartEndColorKey.GetValue("iChartEnd"));
                        if (colorValue != 0)
                        {
                            color = Color.FromArgb(colorValue);
                            chart.Wall(ChartWallType.Left).FillEffect.EndColor = color;
                            chart.Wall(ChartWallType.Right).FillEffect.EndColor = color;
                            chart.Wall(ChartWallType.Bottom).FillEffect.EndColor = color;
                        }
                        else
                        {
                            chart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                            chart.Wall(ChartWallType.Right).FillEffect.EndColor = Color.White;
                            chart.Wall(ChartWallType.Bottom).FillEffect.EndColor = Color.White;
                        }
                    }
                    else
                    {
                        chart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                        chart.Wall(ChartWallType.Right).FillEffect.EndColor = Color.White;
                        chart.Wall(ChartWallType.Bottom).FillEffect.EndColor = Color.White;
                    }

                    if (chartSurroundingsBeginColorKey != null)
                    {

                        Color color;
                        // The surroundings colours go to the control's background gradient. The
                        // walls are coloured only by the two chart settings above.
                        int colorValue = Convert.ToInt32(chartSurroundingsBeginColorKey.GetValue("iChartSurrBegin"));
                        if (colorValue != 0)
                        {
                            color = Color.FromArgb(colorValue);
                            chartControl[chartIndex].Background.FillEffect.BeginColor = color;
                        }
                        else
                        {
                            chartControl[chartIndex].Background.FillEffect.BeginColor = Color.White;
                        }
                    }
                    else
                    {
                        chartControl[chartIndex].Background.FillEffect.BeginColor = Color.White;
                    }

                    if (chartSurroundingsEndColorKey != null)
                    {
                        Color color;
                        int colorValue = Convert.ToInt32(chartSurroundingsEndColorKey.GetValue("iChartSurrEnd"));
                        if (colorValue != 0)
                        {
                            color = Color.FromArgb(colorValue);
                            chartControl[chartIndex].Background.FillEffect.EndColor = color;
                        }
                        else
                        {
                            chartControl[chartIndex].Background.FillEffect.EndColor = Color.White;
                        }
                    }
                    else
                    {
                        chartControl[chartIndex].Background.FillEffect.EndColor = Color.White;
                    }

                    string headerName = string.Empty;
                    // The header is built before the "<Unassigned>" replacements below. The
                    // current item's header keeps the raw marker, which the escaping step later
                    // turns into entities. TitlePart2 and TitlePart3 are changed in place, so
                    // their replacement shows from the next item on.
                    headerName = "Unique User - " + TitlePart1 + ItemDescList[l].ToString() + TitlePart2 + TitlePart3;

                    // Only the first matching rule applies. A one-day interval at 32 days or less
                    // wins over everything, and the named intervals come before the day-count
                    // rules. For example, 40 days at 20 minutes falls to the 31 < days < 50 rule
                    // and gets a 5-day step.
                    if (DataObject.BOneDayInterval && days <= 32)
                    {
                        // Worked: a 30-day range with the one-day flag gets a tick every day,
                        // where the day-count rule alone would give one every 3 days. At 33 days
                        // or more the flag no longer matches, and the later rules decide.
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
                    }
                    else if (DataObject.StrInterval == "1 week" && days <= 180)
                    {
                        // Worked: '1 week' over 200 days skips this rule and falls through to the
                        // 150-to-300-day rule, which gives a 30-day step.
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(7, 0, 0, 0).ToString());
                    }
                    else if (DataObject.StrInterval == "1 month")
                    {
                        // '1 month' has no day limit, so any range with this interval gets month
                        // ticks one month apart, labelled with the month abbreviation and the
                        // four-digit year.
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = Xceed.Chart.Core.MajorTickModeDateTime.Month;
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.MonthsStep = 1;
                    }
                    else if (DataObject.StrInterval == "1 year")
                    {
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
                        // Labels show only the four-digit year, so a three-year range shows one
                        // label roughly every year.
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(365, 0, 0, 0).ToString());
                    }
                    else if (days > 300)
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(60, 0, 0, 0).ToString());
                    else if (days >= 150 && days <= 300)
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
                    else if (days >= 100 && days < 150)
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(15, 0, 0, 0).ToString());
                    else if (days < 100 && days >= 50)
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(10, 0, 0, 0).ToString());
                    else if (days < 50 && days > 31)
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(5, 0, 0, 0).ToString());
                    else if (days <= 31 && days > 15)
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(3, 0, 0, 0).ToString());
                    else if (days <= 15 && days >= 9)
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0, 0).ToString());
                    else if (days < 9 && days > 2)
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
                    else if (days <= 2)
                    {
                        // A range of one or two days reaches this branch, and so does a ToDate
                        // before FromDate, which makes days 0 or less. The labels switch to the
                        // short time pattern, so the date appears only in the header line added
                        // below.
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ValueFormatting.CustomFormat = Dtimeformat;
                        // Worked: a two-day range spans 48 hours, so the 2-hour step gives 24
                        // ticks.
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0).ToString());
                        // The dates come from DataObject in the culture's short date pattern, not
                        // from the OLE values on the axis.
                        headerName = headerName + ";<br/>Date range: " + DataObject.FromDate.ToShortDateString() + " to " + DataObject.ToDate.ToShortDateString();
                    }

                    if (ItemDescList[l].ToString().Contains("<Unassigned>"))
                    {
                        // The copy is taken because GetSelectedItem may have set ItemDescList to a
                        // DataObject list itself, and writing into the copy leaves that list
                        // unchanged. ItemList is not copied, so the value sent to the service
                        // keeps its raw text.
                        ItemDescList = new ArrayList(ItemDescList);
                        // Worked: "<Unassigned> group" becomes "Unassigned group". Every later use
                        // of this entry in the pass reads the new text: the no-data message, the
                        // export table name and the tab text.
                        ItemDescList[l] = ItemDescList[l].ToString().Replace("<Unassigned>", "Unassigned");
                    }

                    if (TitlePart2.Contains("<Unassigned>"))
                    {
                        TitlePart2 = TitlePart2.Replace("<Unassigned>", "Unassigned");
                    }

                    if (TitlePart3.Contains("<Unassigned>"))
                    {
                        TitlePart3 = TitlePart3.Replace("<Unassigned>", "Unassigned");
                    }


                    // Tidies stray spaces and doubled semicolons, then drops the ';' before the
                    // "<br/>" break. It escapes '&' before the other characters so the entities it
                    // adds are not escaped twice, and finally restores the one "<br/>" line break
                    // so only that markup survives in the header.
                    headerName = headerName.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<").Replace("&", "&amp;")
                                               .Replace("<", "&lt;").Replace(">", "&gt;")
                                               .Replace("\"", "&quot;").Replace("'", "&apos;").Replace("&lt;br/&gt;", "<br/>");


                    // AddHeader returns the new label. It is kept as HeaderLabel so its colour can
                    // be set again from the stored title colour later in the pass.
                    ChartLabel HeaderLabel = chartControl[chartIndex].Labels.AddHeader(headerName);
                    HeaderLabel.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
                    HeaderLabel.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
                    HeaderLabel.TextProps.Backplane.Visible = false;
                    HeaderLabel.TextProps.TextType = TextType.Bitmap;
                    HeaderLabel.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                    // Titles over 120 characters get a smaller vertical margin, which leaves room
                    // for the longer text.
                    if (HeaderLabel.Text.Length > 120)
                    {
                        // Worked: a 130-character title gets vertical margin 1, and a
                        // 100-character one gets 3. The length tested is that of the escaped
                        // header, so each '&' counts as five characters and the <br/> break counts
                        // too.
                        HeaderLabel.HorizontalMargin = 10;
                        HeaderLabel.VerticalMargin = 1;
                    }
                    else
                    {
                        HeaderLabel.HorizontalMargin = 10;
                        HeaderLabel.VerticalMargin = 3;
                    }
                    xAxisLable.Text = "Date Time";
                    xAxisLable.HorizontalMargin = 50;
                    xAxisLable.VerticalMargin = 97;
                    xAxisLable.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
                    xAxisLable.TextProps.Backplane.Visible = false;
                    xAxisLable.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Top;
                    xAxisLable.TextProps.Font = new Font("Arial", 10F);
                    xAxisLable.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Bitmap;
                    chartControl[chartIndex].Labels.Add(xAxisLable);

                    yAxisLable.Text = "Users";
                    yAxisLable.HorizontalMargin = 10;
                    yAxisLable.VerticalMargin = 50;
                    yAxisLable.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
                    yAxisLable.TextProps.Backplane.Visible = false;
                    yAxisLable.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Top;
                    yAxisLable.TextProps.Font = new Font("Arial", 10F);
                    yAxisLable.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Bitmap;
                    // The 90-degree turn sets the 'Users' title on its side. VertAlign is set
                    // twice, and the later Center value is the one kept.
                    yAxisLable.TextProps.Orientation = 90;
                    yAxisLable.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
                    chartControl[chartIndex].Labels.Add(yAxisLable);



                    // DateTime.Now is read again on each pass and formatted with the current
                    // culture, so the charts of one run can show slightly different times.
                    HeaderLable.Text = "Created On: " + DateTime.Now.ToString();
                    HeaderLable.HorizontalMargin = 10;
                    HeaderLable.VerticalMargin = 100;
                    HeaderLable.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
                    HeaderLable.TextProps.Backplane.Visible = false;
                    HeaderLable.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Bottom;

                    HeaderLable.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                    HeaderLable.TextProps.Font = new Font("Arial", 10F);
                    HeaderLable.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Bitmap;
                    // The "Created On" label is added only when the user asked for it. The
                    // per-slot flag records that choice so later moves of this chart can tell
                    // whether the label is present.
                    if (DataObject.BShowDateTime)
                    {
                        chartControl[chartIndex].Labels.Add(HeaderLable);
                        // strCreatedDateTimeInMove is indexed by chart slot, so it needs an entry
                        // for every chartIndex this loop can reach. A skipped item's value is
                        // overwritten when the next item reuses the slot.
                        DataObject.strCreatedDateTimeInMove[chartIndex] = "true";
                    }
                    else
                    {
                        DataObject.strCreatedDateTimeInMove[chartIndex] = null;
                    }
                    // Appended for every pass that reaches this point, including items that are
                    // skipped just below. These lists can therefore hold more entries than there
                    // are charts.
                    DataObject.ArlCreatedDateTime.Add(HeaderLable);
                    // The chart type selected now is appended once per pass, in step with
                    // ArlCreatedDateTime, so both lists grow together.
                    DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);

                    // A new request object is made for every item. All base filters are reset
                    // on each pass, so the item value set for the previous item does not carry
                    // over into this one.
                    objData = new localhost.DataContractFlex();
                    objData.StartTimeFrame = Time[0].ToString();
                    objData.EndTimeFrame = Time[1].ToString();
                    objData.AppName = appName;
                    objData.ServerName = serverName;
                    objData.UserName = userName;
                    objData.HostName = hostName;
                    // The group filters come from the tab's values chosen above. One of the eight
                    // fields may then be replaced by the item value just below.
                    objData.AppGroup = strFSFeatureGroupList;
                    objData.ServerGroup = strFSServerGroupList;
                    objData.UserGroup = userGroup;
                    objData.HostGroup = hostGroup;
                    objData.GroupName = groupName;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    objData.MinDate = Hourdtmin;
                    objData.MaxDate = Hourdtmax;
                    // The interval had its "minutes" unit removed earlier, so the service
                    // receives, for example, "60" rather than "60 minutes". Named intervals such
                    // as "1 week" pass through unchanged.
                    objData.Interval = DataObject.StrInterval;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    // ConcurrentUsage is passed straight through, and nothing in this method reads
                    // it.
                    objData.ConcurrentUsage = DataObject.BConcurrentUsage;
                    // Only the field named by ItemName gets this item's value, and the other
                    // filters keep the shared selection. An ItemName not listed here sends the
                    // base filters unchanged.
                    if (ItemName.Equals("Features"))
                    {
                        // Worked: with ItemName "Features" and two feature values, the first pass
                        // sends AppName set to the first value and the second pass sends the
                        // second. ServerName and the other filters keep the tab's base values on
                        // both passes.
                        objData.AppName = ItemList[l].ToString();
                    }
                    else if (ItemName.Equals("Feature Groups"))
                    {
                        objData.AppGroup = ItemList[l].ToString();
                    }
                    else if (ItemName.Equals("Servers"))
                    {
                        // For servers the service gets the raw value from ItemList, while the tab
                        // and header use the text from ServerNameDescList at the same index.
                        objData.ServerName = ItemList[l].ToString();
                    }
                    else if (ItemName.Equals("Server Groups"))
                    {
                        objData.ServerGroup = ItemList[l].ToString();
                    }
                    else if (ItemName.Equals("Users"))
                    {
                        objData.UserName = ItemList[l].ToString();
                    }
                    else if (ItemName.Equals("User Groups"))
                    {
                        objData.UserGroup = ItemList[l].ToString();
                    }
                    else if (ItemName.Equals("Hosts"))
                    {
                        objData.HostName = ItemList[l].ToString();
                    }
                    else if (ItemName.Equals("Host Groups"))
                    {
                        objData.HostGroup = ItemList[l].ToString();
                    }

                    // With every filter empty there is nothing to query, so the slot is given back
                    // and the item produces no chart.
                    if (objData.AppName == string.Empty && objData.ServerName == string.Empty && objData.UserName == string.Empty &&
                        objData.HostName == string.Empty && objData.AppGroup == string.Empty && objData.ServerGroup == string.Empty &&
                        objData.UserGroup == string.Empty && objData.HostGroup == string.Empty)
                    {
                        chartIndex--;
                        createdCount--;
                        continue;
                    }

                    // ds and dsTemp are reset for each item, and ds takes the reply only after it
                    // proves to have rows, so no earlier item's rows can reach this chart.
                    ds = new DataSet();
                    dsTemp = null;

                    try
                    {
                        // A new service client is made per item. Any failure here, a missing table
                        // included, stops the whole run at the catch below.
                        localhost.MyServiceClient Client = new localhost.MyServiceClient();
                        // The reply's first table has to hold dtDateTime and UniqueUser columns,
                        // which the series code below reads by name.
                        dsTemp = Client.GetDataForUniqueUserChart(objData);

                        // Items with no rows are gathered into a single quoted, comma-separated
                        // list for one message after the loop, and their slot is reused.
                        if (dsTemp.Tables[0].Rows.Count == 0)
                        {
                            // Once set, bMsgBoxShow stays set for the rest of the loop, so one
                            // empty item is enough to bring up the closing message.
                            bMsgBoxShow = true;
                            // Worked: items A and B with no rows give the text 'A',  'B', with two
                            // spaces after the comma. The closing message shows this after "based
                            // on these".
                            if (strMsgBoxvalue.ToString() == string.Empty)
                            {
                                strMsgBoxvalue = "'" + ItemDescList[l].ToString() + "'";
                            }
                            else
                                strMsgBoxvalue = strMsgBoxvalue + ",  '" + ItemDescList[l].ToString() + "'";
                            chartIndex--;
                            createdCount--;
                            continue;
                        }

                        // The export table is stored at the chart's slot and named after the item
                        // text, so exports line up with the tabs.
                        Global.dtExportData[chartIndex] = new DataTable();
                        Global.dtExportData[chartIndex] = dsTemp.Tables[0];
                        // Global.dtExportData is shared and indexed by chart slot. A slot this run
                        // never reaches keeps whatever table an earlier run stored there.
                        Global.dtExportData[chartIndex].TableName = ItemDescList[l].ToString();
                        // In replace mode the list was just emptied, so the charts built insert at
                        // 0, 1, 2 in turn and each entry's index matches its chart's slot. A
                        // skipped item inserts nothing, so the next chart still lands at the
                        // matching index.
                        DataObject.DrillDownInfoList.Insert(chartIndex, objData);

                        ds = dsTemp;

                    }
                    catch (Exception ex)
                    {
                        // Scheduled runs log the source, stack trace and message under the tag
                        // "Error7". Interactive runs show only the message.
                        if (Global.bAutoChart == true)
                            CGlobalLogging.Error("Error7", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                        else
                            DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, ex.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                        // A failure for one item ends the whole call with an empty array, even if
                        // charts were already built for earlier items.
                        return new ChartControl[1001];
                    }

                    #region creation of Line Series with XY


                    // If the max cannot be computed, for example when every UniqueUser value is
                    // DBNull, the error is logged and the axis top stays at 0.
                    long MaxValue = 0;
                    try
                    {
                        // Compute runs on the table as returned, before the duplicates are removed
                        // further down, so the Y-axis top comes from all returned rows.
                        MaxValue = Convert.ToInt64(ds.Tables[0].Compute("max(UniqueUser)", String.Empty));

                    }
                    catch (Exception ex)
                    {
                        // This failure is logged under "Error64" and shows no message box, even in
                        // interactive runs. Chart building goes on with MaxValue still 0.
                        CGlobalLogging.Error("Error64", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                    }
                    // The Y range is fixed from 0 to the largest count rather than left to the
                    // library, so every tab starts its axis at zero.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Normal;

                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.Min = 0;
                    // With MaxValue 0 the axis runs from 0 to 0, and the step below falls to 1.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(MaxValue);

                    // Custom tick mode makes CustomStep, which is set next, decide the tick
                    // spacing.
                    chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.MajorTickMode = Xceed.Chart.Core.MajorTickModeNumeric.Custom;

                    // Aims for about 10 major ticks. A max of 47 gives 47 / 10 = 4.7, which rounds
                    // to a step of 5. Decimal Math.Round rounds halves to even, so a max of 45
                    // gives 4.5, which rounds to a step of 4. Below 10 the step is fixed at 1 so
                    // the ticks stay whole users.
                    if (MaxValue >= 10)
                    {
                        decimal Result = Math.Round((decimal)(chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.Max / 10), 0);
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.CustomStep = (double)Result;
                    }
                    else
                    {
                        // Worked: a maximum of 7 gives a tick for every user from 0 to 7.
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                    }
                    // Weekly quarter presets move the axis start back to the start of its week, so
                    // the weekly points line up with the ticks.
                    if (DataObject.BPresetChecked == true)
                    {
                        if (DataObject.StrPresetValue == "Previous quarter" || DataObject.StrPresetValue == "This quarter")
                        {
                            if (DataObject.StrInterval == "1 week")
                            {
                                // Only the axis start moves. The request sent earlier in this pass
                                // kept MinDate as FromDate.
                                DateTime dt = Hourdtmin;
                                int day = (int)dt.DayOfWeek;
                                CultureInfo ci_1 = System.Threading.Thread.CurrentThread.CurrentCulture;

                                // DayOfWeek counts Sunday as 0. With a Monday-first culture, a
                                // Wednesday (3) moves by -3 + 1 = -2 days to Monday, but a Sunday
                                // moves by +1 to the Monday after it. With other cultures the date
                                // moves back to Sunday.
                                if (ci_1.DateTimeFormat.FirstDayOfWeek.ToString() == "Monday")
                                    dt = dt.AddDays(-day + 1); //Check week of the month  baswed on culture info
                                else
                                    dt = dt.AddDays(-day); //Check week of the month based on culture info

                                // The first-row check in the series code runs after this. When the
                                // first row is at or before FromDate, that check replaces this
                                // start with the row's time.
                                chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.Min = dt.ToOADate();
                            }

                        }
                    }


                    #region LineSeries
                    // Fill effect off draws a line series, and fill effect on draws an area
                    // series. Both branches load the data the same way.
                    if (DataObject.BFillEffectChecked == false)
                    {
                        // Series.Add returns the base series type, so the result is cast to
                        // LineSeries to reach its line settings.
                        Xceed.Chart.Core.LineSeries Linetype = (Xceed.Chart.Core.LineSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Line);
                        Linetype.DataLabels.Mode = DataLabelsMode.Values;
                        Linetype.LineStyle = LineSeriesStyle.Line;
                        Linetype.InflateMargins = false;

                        if (DataObject.BShowMarkers == false)
                        {
                            Linetype.Markers.Visible = false;
                        }
                        else
                        {
                            Linetype.Markers.Visible = false;
                        }

                        // Colour mode draws in DodgerBlue with diamond markers, and monochrome
                        // mode draws in black.
                        if (DataObject.BColorOn)
                        {
                            Linetype.LineBorder.Color = Color.DodgerBlue;
                            Linetype.LineFillEffect.SetSolidColor(Color.DodgerBlue);
                            Linetype.Appearance.DefaultFillEffect.SetSolidColor(Color.DodgerBlue);
                            Linetype.Markers.FillEffect.SetSolidColor(Color.DodgerBlue);
                            Linetype.Markers.Border.Color = Color.DodgerBlue;
                            Linetype.Markers.Style = PointStyle.Diamond;
                            Linetype.Markers.Width = 0.5f;
                        }
                        else if (DataObject.BColorOn == false)
                        {
                            Linetype.LineBorder.Color = Color.Black;
                            Linetype.LineFillEffect.SetSolidColor(Color.Black);
                            Linetype.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                            Linetype.Markers.FillEffect.SetSolidColor(Color.Black);
                            Linetype.Markers.Border.Color = Color.Black;
                        }
                        DataLabelsBackplane textbackplane = Linetype.DataLabels.Text.Backplane;
                        Linetype.MultiLineMode = MultiLineMode.Series;
                        Linetype.DataLabels.Mode = DataLabelsMode.Values;
                        chart.Series[0].GetDataSeries(DataSeriesMask.Values, DataSeriesMask.XValues, false);


                        //V1.65

                        long rowSetCnt = 0;
                        DataResampler resamplerY = new DataResampler();
                        DataResampler resamplerX = new DataResampler();
                        DataResampler resamplerY2 = new DataResampler();

                        // The count is taken before duplicates are removed, so the 32000 test uses
                        // the raw row count.
                        rowSetCnt = ds.Tables[0].Rows.Count;
                        bool useResampling = false;
                        // More than 32000 rows go through the resampler, which is capped at 6400
                        // points. Up to 32000 rows are added one by one.
                        if (rowSetCnt > 32000)
                        {
                            useResampling = true;
                        }
                        else
                        {
                            useResampling = false;
                            // Rounds down to a multiple of 25600 (6400 × 4). For example 30000
                            // gives 30000 / 6400 = 4, then 4 / 4 = 1, then 1 × 6400 × 4 = 25600.
                            // Integer division makes any count under 25600 become 0.
                            rowSetCnt = ((((rowSetCnt / 6400) / 4) * 6400) * 4); //condition - to avoid last group is empty when more than 6400 points are needed.  
                        }
                        if (useResampling)
                        {
                            resamplerY.Reset();
                            resamplerX.Reset();
                            resamplerY2.Reset();

                            // The resampler is given the raw count, which in this branch is always
                            // above 32000, and a limit of 6400 points.
                            resamplerY.MaxAllowedDataPoints = 6400;
                            resamplerY.ValuesCount = Convert.ToInt32(rowSetCnt);

                            resamplerX.MaxAllowedDataPoints = 6400;
                            resamplerX.ValuesCount = Convert.ToInt32(rowSetCnt);

                            resamplerY2.MaxAllowedDataPoints = 6400;
                            resamplerY2.ValuesCount = Convert.ToInt32(rowSetCnt);
                        }

                        DateTime getdate;
                        // Duplicate rows are removed before any point is added. The cleaned table
                        // replaces the original at index 0, so every later read of Tables[0] sees
                        // the cleaned rows.
                        DataTable dtRemoveDupli1 = clsErrorLog.RemoveDuplicate(ds.Tables[0]);
                        ds.Tables.RemoveAt(0);
                        ds.Tables.Add(dtRemoveDupli1);
                        if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                        {
                            // Widens the axis start to the first row's time when that row begins
                            // at or before the chosen start, so early points are not cut off. The
                            // first row is used as the earliest one.
                            if (Hourdtmin >= Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]))
                                chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.Min = Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                        }
                        for (int k1 = 0; k1 < ds.Tables[0].Rows.Count; k1++)
                        {
                            // Each dtDateTime is turned into text and parsed back with the current
                            // culture before it becomes an OLE day number. A UniqueUser that is
                            // empty or not a whole number, such as "3.5", throws here and ends the
                            // run in the outer catch, which still returns the array built so far.
                            getdate = Convert.ToDateTime(ds.Tables[0].Rows[k1]["dtDateTime"].ToString());
                            if (useResampling)//V1.65
                            {
                                resamplerY.AddValueY(Convert.ToInt32(Convert.ToInt32(ds.Tables[0].Rows[k1]["UniqueUser"].ToString())));
                                resamplerY.AddValueX((getdate.ToOADate()));
                            }
                            else
                            {
                                (Linetype.Values).Add(Convert.ToInt32(ds.Tables[0].Rows[k1]["UniqueUser"].ToString()));
                                (Linetype.XValues).Add(getdate.ToOADate());
                            }
                        }
                        // Only the values and X positions produced by resamplerY are used. Its Y
                        // and X lists are added in index order, so they pair up only when both
                        // hold the same number of entries.
                        if (useResampling)
                        {
                            int arrsize = resamplerY.arrValuesY.Count;
                            for (int arrvalY = 0; arrvalY <= arrsize - 1; arrvalY++)
                            {
                                (Linetype.Values).Add(resamplerY.arrValuesY[arrvalY]);
                            }
                            arrsize = resamplerY.arrValuesX.Count;
                            for (int arrvalX = 0; arrvalX <= arrsize - 1; arrvalX++)
                            {
                                (Linetype.XValues).Add(resamplerY.arrValuesX[arrvalX]);
                            }

                        }
                        // Set the name of each serie
                        Linetype.Name = "Unique User";
                        // With UseXValues set, each point sits at its stored OLE date on the fixed
                        // date axis rather than at its position in the list.
                        Linetype.UseXValues = true;
                        Linetype.Visible = true;
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Visible = true;

                    }
                    #endregion
                    #region AreaSeries
                    else
                    {
                        // Unlike the line branch, the area border stays black even in colour mode,
                        // the markers are hidden outright, and the legend mode is ByPoint.
                        Xceed.Chart.Core.AreaSeries Areatype = (Xceed.Chart.Core.AreaSeries)chart.Series.Add(Xceed.Chart.Core.SeriesType.Area);
                        Areatype.DataLabels.Mode = DataLabelsMode.Values;
                        Areatype.Legend.Mode = SeriesLegendMode.ByPoint;
                        Areatype.InflateMargins = false;
                        Areatype.Markers.Visible = false;
                        if (DataObject.BColorOn)
                        {
                            Areatype.AreaBorder.Color = Color.Black;
                            Areatype.AreaFillEffect.SetSolidColor(Color.DodgerBlue);
                            Areatype.Appearance.DefaultFillEffect.SetSolidColor(Color.DodgerBlue);
                            Areatype.Markers.FillEffect.SetSolidColor(Color.DodgerBlue);
                            Areatype.Markers.Border.Color = Color.DodgerBlue;
                            Areatype.Markers.Style = PointStyle.Diamond;
                            Areatype.Markers.Width = 0.5f;
                        }
                        else if (DataObject.BColorOn == false)
                        {
                            Areatype.AreaBorder.Color = Color.Black;
                            Areatype.AreaFillEffect.SetSolidColor(Color.Black);
                            Areatype.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                            Areatype.Markers.FillEffect.SetSolidColor(Color.Black);
                            Areatype.Markers.Border.Color = Color.Black;
                        }
                        DataLabelsBackplane textbackplane1 = Areatype.DataLabels.Text.Backplane;
                        Areatype.MultiAreaMode = MultiAreaMode.Series;
                        Areatype.DataLabels.Mode = DataLabelsMode.Values;
                        chart.Series[0].GetDataSeries(DataSeriesMask.Values, DataSeriesMask.XValues, false);


                        //V1.65

                        long rowSetCnt1 = 0;
                        DataResampler resamplerY1 = new DataResampler();
                        DataResampler resamplerX1 = new DataResampler();
                        DataResampler resamplerY21 = new DataResampler();

                        // The raw row count decides resampling here too, with the same 32000
                        // threshold and 6400-point limit.
                        rowSetCnt1 = ds.Tables[0].Rows.Count;
                        bool useResampling1 = false;
                        if (rowSetCnt1 > 32000)
                        {
                            useResampling1 = true;
                        }
                        else
                        {
                            useResampling1 = false;
                            rowSetCnt1 = (((rowSetCnt1 / 6400) / 4) * 6400) * 4; //condition - to avoid last group is empty when more than 6400 points are needed. 
                        }
                        if (useResampling1)
                        {
                            resamplerY1.Reset();
                            resamplerX1.Reset();
                            resamplerY21.Reset();

                            resamplerY1.MaxAllowedDataPoints = 6400;
                            resamplerY1.ValuesCount = Convert.ToInt32(rowSetCnt1);

                            resamplerX1.MaxAllowedDataPoints = 6400;
                            resamplerX1.ValuesCount = Convert.ToInt32(rowSetCnt1);

                            resamplerY21.MaxAllowedDataPoints = 6400;
                            resamplerY21.ValuesCount = Convert.ToInt32(rowSetCnt1);
                        }

                        DateTime getdate;
                        // As in the line branch, the de-duplicated table replaces Tables[0] before
                        // the axis start and the points are read.
                        DataTable dtRemoveDupli2 = clsErrorLog.RemoveDuplicate(ds.Tables[0]);
                        ds.Tables.RemoveAt(0);
                        ds.Tables.Add(dtRemoveDupli2);
                        if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                        {
                            if (Hourdtmin >= Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]))
                                chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DateTimeScale.Min = Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                        }

                        for (int k1 = 0; k1 < ds.Tables[0].Rows.Count; k1++)
                        {
                            getdate = Convert.ToDateTime(ds.Tables[0].Rows[k1]["dtDateTime"].ToString());
                            if (useResampling1)
                            {
                                resamplerY1.AddValueY(Convert.ToInt32(ds.Tables[0].Rows[k1]["UniqueUser"].ToString()));
                                resamplerY1.AddValueX(getdate.ToOADate());
                            }
                            else
                            {
                                (Areatype.Values).Add(Convert.ToInt32(ds.Tables[0].Rows[k1]["UniqueUser"].ToString()));
                                (Areatype.XValues).Add(getdate.ToOADate());
                            }
                        }
                        if (useResampling1)
                        {
                            int arrsize = resamplerY1.arrValuesY.Count;
                            for (int arrvalY = 0; arrvalY <= arrsize - 1; arrvalY++)
                            {
                                (Areatype.Values).Add(resamplerY1.arrValuesY[arrvalY]);
                            }
                            arrsize = resamplerY1.arrValuesX.Count;
                            for (int arrvalX = 0; arrvalX <= arrsize - 1; arrvalX++)
                            {
                                (Areatype.XValues).Add(resamplerY1.arrValuesX[arrvalX]);
                            }

                        }
                        // Set the name of each serie
                        Areatype.Name = "Unique User";
                        Areatype.UseXValues = true;
                        Areatype.Visible = true;
                        chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Visible = true;
                    }
                    #endregion
                    // Tabs are built only for interactive runs that have a tab control. When no
                    // chart has been created yet, the tab already at this index is removed before
                    // the new one is created in its place.
                    if (objSchedule == null && DataObject.tabControl != null)
                    {
                        // Worked: in replace mode the first chart built has createdCount 0, so the
                        // tab at index 0 is removed and made again. Every later chart has
                        // createdCount 1 or more and only creates a tab. In append mode the first
                        // chart removes the tab at ITab - 1 in the same way.
                        if (createdCount <= 0)
                        {
                            DataObject.tabControl.Tabs.RemoveAt(chartIndex);
                        }

                        // The tab shows the item's display text. The TabItem created next is given
                        // a name and text but is not added anywhere, so the chart goes into the
                        // tab that CreateTab made at chartIndex.
                        DataObject.tabControl.CreateTab(ItemDescList[l].ToString());
                        DevComponents.DotNetBar.TabItem tabitem = new DevComponents.DotNetBar.TabItem();
                        tabitem.Name = ItemList[l].ToString();
                        tabitem.Text = tabIndex.ToString();
                        // The tab shows image 0 of the tab control's image list.
                        DataObject.tabControl.Tabs[chartIndex].ImageIndex = 0;
                        // The chart goes into the tab found at chartIndex, so tab positions must
                        // stay in step with chart slots for the chart to reach the tab just
                        // created.
                        DataObject.tabControl.Tabs[chartIndex].AttachedControl.Controls.Add(chartControl[chartIndex]);
                    }

                    #region Legend Setting
                    // The chart's first legend is used. Its text type, margins and, below, its
                    // text colour are set again for every chart.
                    Xceed.Chart.Core.Legend objlegendlist = chartControl[chartIndex].Legends[0];
                    objlegendlist.Data.TextProps.TextType = TextType.Bitmap;

                    objlegendlist.HorizontalMargin = 96;
                    objlegendlist.VerticalMargin = 15;




                    #region Title Color Setting in label
                    {
                        // Re-reads the title colour for each chart, overriding the default set
                        // when the header was made. A value of 0 or a missing key gives the
                        // default blue-grey.
                        Microsoft.Win32.RegistryKey theColorKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                        if (theColorKey != null)
                        {
                            if (Convert.ToInt32(theColorKey.GetValue("iTitleColor")) != 0)
                            {
                                HeaderLabel.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(theColorKey.GetValue("iTitleColor")));
                            }
                            else
                            {
                                HeaderLabel.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                            }
                        }
                        else
                        {
                            HeaderLabel.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                        }
                    }
                    #endregion Title Color Setting in label

                    #region Axis Color Setting in label
                    {
                        // One stored axis colour is used for the axis titles, the "Created On"
                        // label, both axis scales and the legend text. A value of 0 or a missing
                        // key gives black.
                        Microsoft.Win32.RegistryKey theColorKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");
                        if (theColorKey != null)
                        {
                            if (Convert.ToInt32(theColorKey.GetValue("iAxisColor")) != 0)
                            {
                                xAxisLable.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(theColorKey.GetValue("iAxisColor")));
                                yAxisLable.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(theColorKey.GetValue("iAxisColor")));
                                HeaderLable.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(theColorKey.GetValue("iAxisColor")));
                                chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(theColorKey.GetValue("iAxisColor")));
                                chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(theColorKey.GetValue("iAxisColor")));
                                objlegendlist.Data.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(theColorKey.GetValue("iAxisColor")));
                            }
                            else
                            {
                                xAxisLable.TextProps.FillEffect.Color = Color.Black;
                                yAxisLable.TextProps.FillEffect.Color = Color.Black;
                                HeaderLable.TextProps.FillEffect.Color = Color.Black;

                                chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                                chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                                objlegendlist.Data.TextProps.FillEffect.Color = Color.Black;
                            }
                        }
                        else
                        {
                            xAxisLable.TextProps.FillEffect.Color = Color.Black;
                            yAxisLable.TextProps.FillEffect.Color = Color.Black;
                            HeaderLable.TextProps.FillEffect.Color = Color.Black;
                            chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                            chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                            objlegendlist.Data.TextProps.FillEffect.Color = Color.Black;
                        }
                    }
                    #endregion   Axis Color Setting in label
                    #endregion Legend Setting

                    //BUG ID: 1.1: Serial No: 33
                    DataObject.BSuccess = true;
                    DataObject.BFirstChartReturn = false;
                    DataObject.BSecondChartReturn = false;
                    //BUG ID: 1.1: Serial No: 33

                    #region To Create Image

                    if (Global.bAutoChart == true)
                    {
                        // Scheduled runs apply the shared settings and save an image for each
                        // chart as soon as it is built, rather than waiting for the pass after the
                        // loop.
                        if (chartControl[chartIndex] != null)
                        {
                            // The settings go on before SaveImage, so the image is taken from the
                            // chart after they are applied. SaveImage also gets the schedule,
                            // whose blank ImageName was given a default before the loop.
                            chartControl[chartIndex].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, chartControl[chartIndex].Charts[0]);
                        }
                        new CommonMethosService().SaveImage(chartControl[chartIndex], DataObject, objSchedule);

                    }

                    #endregion
                    #endregion
                }

                if (Global.bAutoChart == false)
                {
                    // After the loop, one message names every item that had no data. chartIndex
                    // then points one past the last chart built, and that slot is cleared only if
                    // it holds a control.
                    if (bMsgBoxShow == true)
                    {
                        // Worked: with two empty items the message reads "There is no data
                        // available based on these  'A',  'B'".
                        DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "There is no data available based on these  " + strMsgBoxvalue.ToString() + string.Empty, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        // Worked: with items A, B and C in replace mode where C has no rows, A and
                        // B fill slots 0 and 1. C's control is made in slot 2 and then skipped,
                        // and chartIndex ends at 2, so that leftover control is cleared. If all
                        // three are built, chartIndex ends at 3, which is empty.
                        if (chartControl[chartIndex] != null)
                            chartControl[chartIndex].Clear();
                    }

                }

                // Applies the shared settings to the charts in unbroken order from the first one
                // this call built, and stops at the first empty slot.
                for (int j = firstChartIndex; j < chartControl.Length; j++)
                {
                    // Worked: with charts in slots 0 and 1 and slot 2 empty, j runs over 0 and 1
                    // and stops at 2. A cleared leftover control is not null, so it still goes to
                    // ApplySeeting. In scheduled runs each chart gets the settings a second time
                    // here, after the loop applied them before saving.
                    if (chartControl[j] == null)
                    {
                        break;
                    }
                    chartControl[j].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, chartControl[j].Charts[0]);
                }
                #endregion
            }

            catch (Exception ex)
            {
                // Errors not caught in the loop are both tracked and logged, and the array as
                // built so far is still returned.
                new CommonMethosService().TrackAutoChart("SoldeVo->clsUniqueUserMultiple->MultipleUniqueUserChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                // The log entry is tagged "MultipleUniqueUserChart" and holds the source, stack
                // trace and message, while TrackAutoChart above receives the full exception text.
                CGlobalLogging.Error("MultipleUniqueUserChart", ex.Source + " " + ex.StackTrace + " " + ex.Message);
            }
            // Callers get this array both after a full run and after the outer catch, so a partly
            // filled array can come back with the error recorded only in the logs.
            return chartControl;
        }

        /// <summary>
        /// Chooses which selected list gets one tab per entry and puts the other selections into
        /// the title. A name that matches no case leaves ItemList, ItemDescList and ItemName as
        /// they were from an earlier call, or empty on a new instance, while the title parts stay
        /// cleared.
        /// </summary>
        private void GetSelectedItem(String strName, DataObject DataObject)
        {
            #region enum
            TitlePart1 = string.Empty;
            TitlePart2 = string.Empty;
            TitlePart3 = string.Empty;
            // The switch matches the group name exactly, case included. Two-list cases take the
            // list tested first when it has more than one entry or at least as many as the other
            // list. Three-list cases first weigh features or feature groups against servers or
            // server groups, then weigh the winner against the third list. When the chosen list is
            // empty, the chart loop makes no chart.
            switch (strName)
            {
                // Worked: one feature and three user groups gives 1 > 1 false and 1 >= 3 false, so
                // each user group gets a tab titled with the feature. Two features and five user
                // groups gives one tab per feature, because 2 > 1 wins whatever the group count.
                // With no features and no user groups, 0 >= 0 picks the empty feature list.
                case "Features - User Groups":
                    #region Features - User Groups
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.UserGroupList.Count)
                    {
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        // IndexOf(",") picks singular or plural: a title of "g1" gives " - User
                        // Group: g1", and "g1, g2" gives " - User Groups: g1, g2". The title text
                        // must not be null, because IndexOf is called on it.
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (DataObject.UserGroupList.Count > 0)
                    {
                        ItemList = DataObject.UserGroupList;
                        // Group, user and host lists have no separate display list, so the same
                        // list fills both the values and the tab text.
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        // appDescName was copied from the selected tab before this call. On a tab
                        // other than FeatureServer or Group it keeps its earlier value, which is
                        // empty on a new instance, giving " - Feature: " with nothing after it. It
                        // must not be null when a case reads it.
                        if (appDescName.IndexOf(",") == -1)
                            TitlePart2 = " - Feature: " + appDescName;
                        else
                            TitlePart2 = " - Features: " + appDescName;
                    }
                    break;
                #endregion

                // This case makes the same choice as the user-group one, weighed against host
                // groups. Worked: one feature and two host groups gives a tab per host group, and
                // one feature with one host group gives a single feature tab, since 1 >= 1.
                case "Features - Host Groups":
                    #region Features - Host Groups
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                    else if (DataObject.HostGroupList.Count > 0)
                    {
                        // Host groups have no separate display list, so each host-group tab shows
                        // the raw group value, which is also the value sent in HostGroup.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                            TitlePart2 = " - Feature: " + appDescName;
                        else
                            TitlePart2 = " - Features: " + appDescName;
                    }
                    #endregion

                    break;
                // Though the name starts with servers, features are tested first. Worked: one
                // feature and three servers gives three server tabs titled with the feature. One
                // feature and one server gives one feature tab titled with the tab's server text.
                case "Servers - Features":
                    #region Servers - Features
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerNameList.Count)
                    {
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        // The title takes the tab's server description text here, while the server
                        // branch below takes each tab's own text from ServerNameDescList.
                        if (serverDescName.IndexOf(",") == -1)
                            TitlePart2 = " - Server: " + serverDescName;
                        else
                            TitlePart2 = " - Servers: " + serverDescName;
                    }
                    else if (DataObject.ServerNameList.Count > 0)
                    {
                        // Each server tab sends its raw ServerNameList value and shows the text at
                        // the same index of ServerNameDescList.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (appDescName.IndexOf(",") == -1)
                            TitlePart2 = " - Feature: " + appDescName;
                        else
                            TitlePart2 = " - Features: " + appDescName;
                    }
                    break;
                #endregion
                // Worked: one feature and four server groups gives four tabs, each headed "Unique
                // User - Server Groups: " plus the group, " - Feature: " and the tab's feature
                // text. Two features give feature tabs titled with ServerGroupTitle.
                case "Server Groups - Features":
                    #region Server Groups - Features
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count)
                    {
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    else if (DataObject.ServerGroupList.Count > 0)
                    {
                        // Server-group tabs show the raw group values, because the same list fills
                        // both the values and the tab text.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                            TitlePart2 = " - Feature: " + appDescName;
                        else
                            TitlePart2 = " - Features: " + appDescName;
                    }
                    #endregion
                    break;
                // Worked: one feature, one server and four user groups passes the outer test on 1
                // >= 1 with both lists non-empty, then fails 1 >= 4, so each user group gets a
                // tab. One feature, three servers and two user groups fails the outer test and
                // gives three server tabs, since 3 > 1.
                case "Servers - Features - User Groups":
                    #region Servers - Features - User Groups
                    // APP SERVER USR GRP
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Reached when features beat servers. Features then face user groups the
                        // same way, and the title lists servers and then user groups.
                        if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.UserGroupList.Count))
                        {
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Server: " + serverDescName;
                            else
                                TitlePart2 = " - Servers: " + serverDescName;

                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                            else
                                TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;

                        }
                        else
                        {
                            // Reached only with exactly one feature, exactly one server and two or
                            // more user groups. The title then names the feature and then the
                            // servers.
                            ItemList = DataObject.UserGroupList;
                            ItemDescList = DataObject.UserGroupList;
                            ItemName = "User Groups";
                            TitlePart1 = "User Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    else
                    {
                        // Reached when features lost to servers, or when either of those lists was
                        // empty. A server count above 1, or at least as many servers as user
                        // groups, gives one tab per server. Otherwise there is one tab per user
                        // group.
                        if (DataObject.ServerNameList.Count > 1 || (DataObject.ServerNameList.Count >= DataObject.UserGroupList.Count))
                        {
                            ItemList = DataObject.ServerNameList;
                            ItemDescList = DataObject.ServerNameDescList;
                            ItemName = "Servers";
                            TitlePart1 = "Servers: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                            else
                                TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            // Reached when servers also lose: at most one server and more user
                            // groups than servers. An example is one feature, no server and two
                            // user groups, where the empty server list makes the outer test fail.
                            ItemList = DataObject.UserGroupList;
                            ItemDescList = DataObject.UserGroupList;
                            ItemName = "User Groups";
                            TitlePart1 = "User Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                #endregion
                // This case has the same shape as the user-group case, with host groups as the
                // third list. Worked: two features give feature tabs whatever the server and
                // host-group counts, since 2 > 1 passes both tests.
                case "Servers - Features - Host Groups":
                    #region Servers - Features - Host Groups
                    // For the multiple selectio, we need to  compare server count, app count and usergroup count, whichever the highest count, that should be displayed as multiple chart.
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.HostGroupList.Count))
                        {
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Server: " + serverDescName;
                            else
                                TitlePart2 = " - Servers: " + serverDescName;

                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            else
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            // Reached only with exactly one feature, exactly one server and two or
                            // more host groups.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    else
                    {
                        // Worked: no features, two servers and five host groups gives server tabs,
                        // since 2 > 1 is tested before the count comparison.
                        if (DataObject.ServerNameList.Count > 1 || (DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count))
                        {
                            ItemList = DataObject.ServerNameList;
                            ItemDescList = DataObject.ServerNameDescList;
                            ItemName = "Servers";
                            TitlePart1 = "Servers: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            else
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            // Reached with at most one server and more host groups than servers,
                            // for example no features, one server and three host groups.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                #endregion
                // Both lists here are groups, so every tab's text is the raw group value from the
                // list it came from. Worked: one feature group and two user groups gives
                // user-group tabs titled with AppGroupTitle.
                case "Feature Groups - User Groups":
                    #region Feature Groups - User Groups
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.UserGroupList.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (DataObject.UserGroupList.Count > 0)
                    {
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        // Feature-group titles come from DataObject.AppGroupTitle, not from
                        // appDescName, so the tab's feature description is not used in this case.
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        else
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                    break;
                #endregion

                // Worked: three feature groups and one host group gives three feature-group tabs.
                // No feature groups and one host group gives one host-group tab, since 0 >= 1
                // fails.
                case "Feature Groups - Host Groups":
                    #region Feature Groups - Host Groups
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                    else if (DataObject.HostGroupList.Count > 0)
                    {
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        else
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                    #endregion
                    break;
                // Feature groups are tested before servers. Worked: one feature group and two
                // servers gives server tabs that use ServerNameDescList text and are titled with
                // the feature groups.
                case "Servers - Feature Groups":
                    #region Servers - Feature Groups
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (serverDescName.IndexOf(",") == -1)
                            TitlePart2 = " - Server: " + serverDescName;
                        else
                            TitlePart2 = " - Servers: " + serverDescName;
                    }
                    else if (DataObject.ServerNameList.Count > 0)
                    {
                        // The server tabs send raw server values and show ServerNameDescList text,
                        // as in the other server branches.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        else
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                    break;
                #endregion
                // Worked: one feature group and one server group gives one feature-group tab,
                // since 1 >= 1, and its title's server part comes from ServerGroupTitle.
                case "Server Groups - Feature Groups":
                    #region Server Groups - Feature Groups
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    else if (DataObject.ServerGroupList.Count > 0)
                    {
                        // Reached only when server groups outnumber a single feature group or an
                        // empty feature-group list, for example one feature group and three server
                        // groups.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        else
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                    #endregion
                    break;
                // This is the all-group form of the three-list choice: feature groups against
                // server groups, then the winner against user groups. Worked: one feature group,
                // one server group and three user groups gives three user-group tabs titled with
                // both other titles.
                case "Server Groups - Feature Groups - User Groups":
                    #region Server Groups - Feature Groups - User Groups
                    // APP SERVER USR GRP
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // With more than one feature group, this test passes at once and
                        // feature-group tabs are made whatever the user-group count.
                        if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.UserGroupList.Count))
                        {
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;

                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                            else
                                TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            // Reached only with exactly one feature group, exactly one server
                            // group and two or more user groups.
                            ItemList = DataObject.UserGroupList;
                            ItemDescList = DataObject.UserGroupList;
                            ItemName = "User Groups";
                            TitlePart1 = "User Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else
                    {
                        // Worked: no feature groups, one server group and no user groups gives one
                        // server-group tab, since 1 >= 0.
                        if (DataObject.ServerGroupList.Count > 1 || (DataObject.ServerGroupList.Count >= DataObject.UserGroupList.Count))
                        {
                            ItemList = DataObject.ServerGroupList;
                            ItemDescList = DataObject.ServerGroupList;
                            ItemName = "Server Groups";
                            TitlePart1 = "Server Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                            else
                                TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            // Reached with at most one server group and more user groups than
                            // server groups, for example one feature group, no server groups and
                            // two user groups.
                            ItemList = DataObject.UserGroupList;
                            ItemDescList = DataObject.UserGroupList;
                            ItemName = "User Groups";
                            TitlePart1 = "User Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                #endregion
                // Worked: one feature group, no server groups and two host groups fails the outer
                // test because the server-group list is empty. Then 0 >= 2 fails, so each host
                // group gets a tab.
                case "Server Groups - Feature Groups - Host Groups":
                    #region Server Groups - Feature Groups - Host Groups
                    // For the multiple selectio, we need to  compare server count, app count and usergroup count, whichever the highest count, that should be displayed as multiple chart.
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // Reached when feature groups beat server groups. Ties with host groups go
                        // to feature groups, so one of each gives one feature-group tab.
                        if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count))
                        {
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;

                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            else
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            // Reached only with exactly one feature group, exactly one server
                            // group and two or more host groups.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else
                    {
                        // Two or more server groups give server-group tabs here whatever the
                        // host-group count.
                        if (DataObject.ServerGroupList.Count > 1 || (DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count))
                        {
                            ItemList = DataObject.ServerGroupList;
                            ItemDescList = DataObject.ServerGroupList;
                            ItemName = "Server Groups";
                            TitlePart1 = "Server Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            else
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            // The title names the feature groups and the server groups, and each
                            // tab carries one host group.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                #endregion
                // Servers against user groups: two or more servers always give server tabs.
                // Worked: one server and three user groups gives user-group tabs titled with the
                // tab's server text.
                case "Servers - User Groups":
                    #region Servers - User Groups
                    //CHeck for server if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.UserGroupList.Count)
                    {
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (DataObject.UserGroupList.Count > 0)
                    {
                        // User-group tabs show and send the raw group values, since one list fills
                        // both.
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        if (serverDescName.IndexOf(",") == -1)
                            TitlePart2 = " - Server: " + serverDescName;
                        else
                            TitlePart2 = " - Servers: " + serverDescName;
                    }
                    break;
                #endregion
                // Worked: one server and one host group gives a single server tab, since 1 >= 1,
                // titled " - Host Group: " plus HostGroupTitle.
                case "Servers - Host Groups":
                    #region Servers - Host Groups
                    //CHeck for server if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                    else if (DataObject.HostGroupList.Count > 0)
                    {
                        // Reached when host groups outnumber a single server or an empty server
                        // list, for example no servers and two host groups.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (serverDescName.IndexOf(",") == -1)
                            TitlePart2 = " - Server: " + serverDescName;
                        else
                            TitlePart2 = " - Servers: " + serverDescName;
                    }
                    break;
                #endregion
                // Worked: no server groups and two user groups gives two user-group tabs. Both
                // lists use their raw values as tab text.
                case "Server Groups - User Groups":
                    #region Server Groups - User Groups
                    //CHeck for server if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.UserGroupList.Count)
                    {
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (DataObject.UserGroupList.Count > 0)
                    {
                        // The title here uses ServerGroupTitle, not the tab's server description
                        // text.
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    break;
                #endregion
                // This follows the same pattern with host groups. Ties go to server groups, so one
                // of each gives one server-group tab.
                case "Server Groups - Host Groups":
                    #region Server Groups - Host Groups
                    //CHeck for server if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                    else if (DataObject.HostGroupList.Count > 0)
                    {
                        // Each host-group tab sends its group in HostGroup, while ServerGroup
                        // keeps the tab's base value.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    break;
                #endregion
                // Users come from ArlUsers and are titled from UserNameTitle. Worked: one feature
                // and four users gives four user tabs, each sending its user in UserName while
                // AppName keeps the tab's feature.
                case "Features - Users":
                    #region Features - Users
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        else
                            TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                    }
                    else if (DataObject.ArlUsers.Count > 0)
                    {
                        // User tabs show and send the raw ArlUsers values, since one list fills
                        // both.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (appDescName.IndexOf(",") == -1)
                            TitlePart2 = " - Feature: " + appDescName;
                        else
                            TitlePart2 = " - Features: " + appDescName;
                    }
                    break;
                #endregion
                // Worked: one feature, one server and three users gives user tabs, while two
                // features give feature tabs whatever the other counts.
                case "Servers - Features - Users":
                    #region Servers - Features - Users
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Reached when features beat servers. One feature then beats the users
                        // only when there is at most one user.
                        if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ArlUsers.Count))
                        {
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Server: " + serverDescName;
                            else
                                TitlePart2 = " - Servers: " + serverDescName;

                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            else
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            // Reached only with exactly one feature, exactly one server and two or
                            // more users.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    else
                    {
                        // Worked: one feature, two servers and five users fails the outer test on
                        // 1 >= 2, and then 2 > 1 gives server tabs.
                        if (DataObject.ServerNameList.Count > 1 || (DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count))
                        {
                            ItemList = DataObject.ServerNameList;
                            ItemDescList = DataObject.ServerNameDescList;
                            ItemName = "Servers";
                            TitlePart1 = "Servers: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            else
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            // Reached when features did not win and there is at most one server
                            // with more users than servers, for example no feature, one server and
                            // three users.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                #endregion
                // Features are weighed against server groups, then users. Worked: one feature, two
                // server groups and one user fails the outer test, since 1 >= 2 is false, and then
                // 2 > 1 gives server-group tabs.
                case "Server Groups - Features - Users":
                    #region Server Groups - Features - Users
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // Reached when features beat server groups. The feature title then lists
                        // ServerGroupTitle and UserNameTitle.
                        if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ArlUsers.Count))
                        {
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;

                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            else
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            // Reached only with exactly one feature, exactly one server group and
                            // two or more users.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else
                    {
                        // Server-group tabs are titled with the tab's feature text and
                        // UserNameTitle.
                        if (DataObject.ServerGroupList.Count > 1 || (DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count))
                        {
                            ItemList = DataObject.ServerGroupList;
                            ItemDescList = DataObject.ServerGroupList;
                            ItemName = "Server Groups";
                            TitlePart1 = "Server Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            else
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            // Reached with at most one server group and more users than server
                            // groups, for example one feature, no server groups and two users.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                #endregion
                // Worked: no feature groups and one user gives one user tab, since 0 >= 1 fails
                // and the user list is not empty.
                case "Feature Groups - Users":
                    #region Feature Groups - Users
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        else
                            TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                    }
                    else  if (DataObject.ArlUsers.Count > 0)
                    {
                        // User tabs here are titled with AppGroupTitle.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        else
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                    break;
                #endregion
                // Worked: one feature group, one server and one user passes both tests on ties,
                // giving one feature-group tab.
                case "Servers - Feature Groups - Users":
                    #region Servers - Feature Groups - Users
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Reached when feature groups beat servers. Two or more feature groups win
                        // at once.
                        if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count))
                        {
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Server: " + serverDescName;
                            else
                                TitlePart2 = " - Servers: " + serverDescName;

                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            else
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            // Reached only with exactly one feature group, exactly one server and
                            // two or more users.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    else
                    {
                        // Server tabs use ServerNameDescList text, and the title names the feature
                        // groups and the users.
                        if (DataObject.ServerNameList.Count > 1 || (DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count))
                        {
                            ItemList = DataObject.ServerNameList;
                            ItemDescList = DataObject.ServerNameDescList;
                            ItemName = "Servers";
                            TitlePart1 = "Servers: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            else
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            // Reached with at most one server and more users than servers, for
                            // example no feature groups, one server and two users.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                #endregion
                // This case wraps its body in a block with the break inside. It chooses the same
                // way as the other all-group three-list cases, with users as the third list.
                case "Server Groups - Feature Groups - Users":
                    {
                        #region Server Groups - Feature Groups - Users
                        //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                        if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                        {
                            // Reached when feature groups beat server groups. Ties with users go
                            // to feature groups.
                            if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count))
                            {
                                ItemList = DataObject.AppGroupList;
                                ItemDescList = DataObject.AppGroupList;
                                ItemName = "Feature Groups";
                                TitlePart1 = "Feature Groups: ";
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                    TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                                else
                                    TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;

                                if (DataObject.UserNameTitle.IndexOf(",") == -1)
                                    TitlePart3 = " - User: " + DataObject.UserNameTitle;
                                else
                                    TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                // Reached only with exactly one feature group, exactly one server
                                // group and two or more users.
                                ItemList = DataObject.ArlUsers;
                                ItemDescList = DataObject.ArlUsers;
                                ItemName = "Users";
                                TitlePart1 = "Users: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                    TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                else
                                    TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                    TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                else
                                    TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                        else
                        {
                            // Two or more server groups give server-group tabs here whatever the
                            // user count.
                            if (DataObject.ServerGroupList.Count > 1 || (DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count))
                            {
                                ItemList = DataObject.ServerGroupList;
                                ItemDescList = DataObject.ServerGroupList;
                                ItemName = "Server Groups";
                                TitlePart1 = "Server Groups: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                    TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                else
                                    TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                                if (DataObject.UserNameTitle.IndexOf(",") == -1)
                                    TitlePart3 = " - User: " + DataObject.UserNameTitle;
                                else
                                    TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                // Reached with at most one server group and more users than server
                                // groups.
                                ItemList = DataObject.ArlUsers;
                                ItemDescList = DataObject.ArlUsers;
                                ItemName = "Users";
                                TitlePart1 = "Users: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                    TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                else
                                    TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                    TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                else
                                    TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                        break;
                    #endregion
                    }
                // Worked: one server and one user gives one server tab, while one server and two
                // users gives two user tabs titled with the tab's server text.
                case "Servers - Users":
                    #region Servers - Users
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        else
                            TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                    }
                    else if (DataObject.ArlUsers.Count > 0)
                    {
                        // Reached only when users outnumber a single server or an empty server
                        // list.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (serverDescName.IndexOf(",") == -1)
                            TitlePart2 = " - Server: " + serverDescName;
                        else
                            TitlePart2 = " - Servers: " + serverDescName;
                    }
                    break;
                #endregion
                // Worked: three server groups give server-group tabs whatever the user count,
                // since 3 > 1.
                case "Server Groups - Users":
                    #region Server Groups - Users
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        else
                            TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                    }
                    else if (DataObject.ArlUsers.Count > 0)
                    {
                        // User tabs here are titled with ServerGroupTitle.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    break;
                #endregion
                // Hosts come from ArlHosts and are titled from HostNameTitle. Worked: one feature
                // and two hosts gives host tabs, each sending its host in HostName.
                case "Features - Hosts":
                    #region Features - Hosts
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        else
                            TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (DataObject.ArlHosts.Count > 0)
                    {
                        // Host tabs show and send the raw ArlHosts values, since one list fills
                        // both.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (appDescName.IndexOf(",") == -1)
                            TitlePart2 = " - Feature: " + appDescName;
                        else
                            TitlePart2 = " - Features: " + appDescName;
                    }
                    break;
                #endregion

                // Worked: no features, one server and two hosts fails the outer test because the
                // feature list is empty. Then 1 >= 2 fails, so each host gets a tab.
                case "Servers - Features - Hosts":
                    #region Servers - Features - Hosts
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Reached when features beat servers. Ties with hosts go to features.
                        if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ArlHosts.Count))
                        {
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Server: " + serverDescName;
                            else
                                TitlePart2 = " - Servers: " + serverDescName;

                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            else
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            // Reached only with exactly one feature, exactly one server and two or
                            // more hosts.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    else
                    {
                        // Two or more servers give server tabs here whatever the host count.
                        if (DataObject.ServerNameList.Count > 1 || (DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count))
                        {
                            ItemList = DataObject.ServerNameList;
                            ItemDescList = DataObject.ServerNameDescList;
                            ItemName = "Servers";
                            TitlePart1 = "Servers: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            else
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            // Reached with at most one server and more hosts than servers.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                #endregion
                // Worked: two features give feature tabs. One feature with one server group and no
                // hosts also gives one feature tab, since 1 >= 0 passes the inner test.
                case "Server Groups - Features - Hosts":
                    #region Server Groups - Features - Hosts
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // Reached when features beat server groups. The title lists
                        // ServerGroupTitle and HostNameTitle.
                        if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ArlHosts.Count))
                        {
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;

                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            else
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            // Reached only with exactly one feature, exactly one server group and
                            // two or more hosts.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else
                    {
                        // Server-group tabs are titled with the tab's feature text and
                        // HostNameTitle.
                        if (DataObject.ServerGroupList.Count > 1 || (DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count))
                        {
                            ItemList = DataObject.ServerGroupList;
                            ItemDescList = DataObject.ServerGroupList;
                            ItemName = "Server Groups";
                            TitlePart1 = "Server Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            else
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            // Reached with at most one server group and more hosts than server
                            // groups, for example no features, no server groups and one host.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                #endregion
                // Worked: one feature group and one host gives one feature-group tab, titled " -
                // Host: " plus HostNameTitle.
                case "Feature Groups - Hosts":
                    #region Feature Groups - Hosts
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        else
                            TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (DataObject.ArlHosts.Count > 0)
                    {
                        // Reached only when hosts outnumber a single feature group or an empty
                        // feature-group list.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        else
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                    break;
                #endregion

                // Worked: one feature group, two servers and five hosts fails the outer test on 1
                // >= 2, and then 2 > 1 gives server tabs.
                case "Servers - Feature Groups - Hosts":
                    #region Servers - Feature Groups - Hosts
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Reached when feature groups beat servers. Ties with hosts go to feature
                        // groups.
                        if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count))
                        {
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Server: " + serverDescName;
                            else
                                TitlePart2 = " - Servers: " + serverDescName;

                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            else
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            // Reached only with exactly one feature group, exactly one server and
                            // two or more hosts.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    else
                    {
                        // Server tabs use ServerNameDescList text and are titled with
                        // AppGroupTitle and HostNameTitle.
                        if (DataObject.ServerNameList.Count > 1 || (DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count))
                        {
                            ItemList = DataObject.ServerNameList;
                            ItemDescList = DataObject.ServerNameDescList;
                            ItemName = "Servers";
                            TitlePart1 = "Servers: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            else
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            // Reached with at most one server and more hosts than servers.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                #endregion
                // Worked: no feature groups, no server groups and no hosts fails the outer test.
                // In the else branch, 0 >= 0 then picks the empty server-group list, so no chart
                // is built.
                case "Server Groups - Feature Groups - Hosts":
                    #region Server Groups - Feature Groups - Hosts
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // Reached when feature groups beat server groups. Two or more feature
                        // groups win at once.
                        if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count))
                        {
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;

                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            else
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            // Reached only with exactly one feature group, exactly one server
                            // group and two or more hosts.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else
                    {
                        // Two or more server groups give server-group tabs here whatever the host
                        // count.
                        if (DataObject.ServerGroupList.Count > 1 || (DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count))
                        {
                            ItemList = DataObject.ServerGroupList;
                            ItemDescList = DataObject.ServerGroupList;
                            ItemName = "Server Groups";
                            TitlePart1 = "Server Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            else
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            // Reached with at most one server group and more hosts than server
                            // groups.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                #endregion
                // Worked: two servers give server tabs with ServerNameDescList text, and no
                // servers with one host gives one host tab.
                case "Servers - Hosts":
                    #region Servers - Hosts
                    //CHeck for server if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        else
                            TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (DataObject.ArlHosts.Count > 0)
                    {
                        // Host tabs here are titled with the tab's server description text.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (serverDescName.IndexOf(",") == -1)
                            TitlePart2 = " - Server: " + serverDescName;
                        else
                            TitlePart2 = " - Servers: " + serverDescName;
                    }
                    break;
                #endregion
                // Worked: one server group and no hosts gives one server-group tab, since 1 >= 0.
                case "Server Groups - Hosts":
                    #region Server Groups - Hosts
                    //CHeck for server if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        else
                            TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (DataObject.ArlHosts.Count > 0)
                    {
                        // Reached only when hosts outnumber a single server group or an empty
                        // server-group list.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    #endregion
                    break;
                // Feature groups are weighed against servers, then host groups. Worked: one
                // feature group, one server and three host groups gives host-group tabs titled
                // with AppGroupTitle and the tab's server text.
                case "Servers - Feature Groups - Host Groups":
                    #region Servers - Feature Groups - Host Groups
                    // For the multiple selectio, we need to  compare server count, app count and usergroup count, whichever the highest count, that should be displayed as multiple chart.
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Reached when feature groups beat servers. Ties with host groups go to
                        // feature groups.
                        if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count))
                        {
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Server: " + serverDescName;
                            else
                                TitlePart2 = " - Servers: " + serverDescName;

                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            else
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            // Reached only with exactly one feature group, exactly one server and
                            // two or more host groups.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    else
                    {
                        // Server tabs use ServerNameDescList text and are titled with
                        // AppGroupTitle and HostGroupTitle.
                        if (DataObject.ServerNameList.Count > 1 || (DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count))
                        {
                            ItemList = DataObject.ServerNameList;
                            ItemDescList = DataObject.ServerNameDescList;
                            ItemName = "Servers";
                            TitlePart1 = "Servers: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            else
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            // Reached with at most one server and more host groups than servers.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            else
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;

                            if (serverDescName.IndexOf(",") == -1)
                                TitlePart3 = " - Server: " + serverDescName;
                            else
                                TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                #endregion
                // Features are weighed against server groups, then host groups. Worked: two
                // features give feature tabs titled with ServerGroupTitle and HostGroupTitle. One
                // feature, no server groups and one host group gives one host-group tab, since 0
                // >= 1 fails.
                case "Server Groups - Features - Host Groups":
                    #region Server Groups - Features - Host Groups
                    // For the multiple selectio, we need to  compare server count, app count and usergroup count, whichever the highest count, that should be displayed as multiple chart.
                    //CHeck for feature if more than one then , consider it. Otherwise for User Grp if the count is more than one then take it.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // Reached when features beat server groups. Ties with host groups go to
                        // features.
                        if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.HostGroupList.Count))
                        {
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;

                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            else
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            // Reached only with exactly one feature, exactly one server group and
                            // two or more host groups.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else
                    {
                        // Two or more server groups give server-group tabs here whatever the
                        // host-group count.
                        if (DataObject.ServerGroupList.Count > 1 || (DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count))
                        {
                            ItemList = DataObject.ServerGroupList;
                            ItemDescList = DataObject.ServerGroupList;
                            ItemName = "Server Groups";
                            TitlePart1 = "Server Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            else
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            // Reached with at most one server group and more host groups than
                            // server groups.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                                TitlePart2 = " - Feature: " + appDescName;
                            else
                                TitlePart2 = " - Features: " + appDescName;

                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            else
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                #endregion
            }
            #endregion
        }
    }
}
