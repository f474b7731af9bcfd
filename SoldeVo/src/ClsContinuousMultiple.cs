/*
 * Builds license-usage charts, one per selected item, and returns them in a fixed array of slots
 * that matches tab positions. The overload without a schedule either records this class for a
 * later scheduled run or calls the worker overload. The worker first calls GetSelectedItem, which
 * picks the selected dimension to split into items and sets the shared item lists, item kind and
 * title parts. For each item it then builds a chart, sends a filter for that item to the service,
 * cleans and deduplicates the returned tables, and plots the series with zeros in empty time
 * slots. Finally it attaches the chart to a tab or saves it as an image.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Utilities;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;
using Microsoft.Win32;
using System.Globalization;
using DevComponents.DotNetBar;
namespace SoldeVo
{
    /// <summary>
    /// Draws one continuous usage chart per selected item.
    /// </summary>
    public class ClsContinuousMultiple
    {
        /// <summary>
        /// Name of the Select Item to be Shown -- Feature/Feature Group/Feature +User/Feature+Host ...
        /// </summary>
        ArrayList ItemList = new ArrayList();
        /// <summary>
        /// Description of Item
        /// </summary>
        ArrayList ItemDescList = new ArrayList();
        /// <summary>
        /// Item kind chosen by GetSelectedItem, one of the plural labels it assigns such as
        /// "Features" or "Host Groups". The worker compares it by exact text to decide which
        /// request field is replaced with the current item. It also decides whether the group
        /// maximum lookups use the item itself or the user's group selection string.
        /// </summary>
        string ItemName = string.Empty;
        /// <summary>
        /// Feature description text used in titles. The worker copies it from the active tab's
        /// source before GetSelectedItem reads it. A comma in the text switches the label to
        /// plural, so "A, B" gives " - Features: A, B" while "A" gives " - Feature: A".
        /// </summary>
        string appDescName = string.Empty;
        /// <summary>
        /// Server description text for titles, set by the worker from the active tab. The same
        /// comma rule picks " - Server: " or " - Servers: ".
        /// </summary>
        string serverDescName = string.Empty;
        /// <summary>
        /// Prefix written before the current item's description in every chart title, for example
        /// "Servers: ". GetSelectedItem sets it together with the item lists, so prefix and items
        /// always name the same dimension.
        /// </summary>
        string TitlePart1 = string.Empty;
        /// <summary>
        /// First title segment for a selection that is not the item dimension. It starts with " - "
        /// so it can be appended directly after the item description.
        /// </summary>
        string TitlePart2 = string.Empty;
        /// <summary>
        /// Second extra title segment. Only the three-way cases in GetSelectedItem assign it, and
        /// the worker appends it after TitlePart2.
        /// </summary>
        string TitlePart3 = string.Empty;

        // Constructor
        public ClsContinuousMultiple()
        {
            // Registers the chart library's license key on each new instance, before the worker
            // creates any chart control.
            Xceed.Chart.Licenser.LicenseKey = "XCEED-CHART-LICENSE-KEY";
        }

        /// <summary>
        /// Single Chart Control
        /// </summary>
        public ChartControl[] MultipleContinuousChart(DataObject DataObject)
        {
            // In auto-chart mode nothing is drawn here. Only the class name to call is recorded,
            // and a one-slot array is returned. Drawing happens later through the overload that
            // takes a schedule.
            if (Global.bAutoChart)
            {
                DataObject.ChartClsToCall = "ClsContinuousMultiple";
                return new ChartControl[1];
            }
            // Passing no schedule selects the interactive path, so each early exit inside the
            // worker returns straight to this caller, including the empty array returned when a
            // prompt is declined.
            return MultipleContinuousChart(DataObject, null);
        }

        /// <summary>
        /// Builds one chart per selected item between FromDate and ToDate. objSchedule null means
        /// interactive: prompts, message boxes and tabs. Non-null means scheduled: errors are
        /// logged and each chart is saved as an image.
        /// </summary>
        public ChartControl[] MultipleContinuousChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            // Filter values for the per-item request. Both known tab names fill some of them. Any
            // other tab name leaves all eight empty, so only the item override inside the loop can
            // make a request non-empty.
            string strFeatureName = string.Empty;
            string strServerName = string.Empty;
            string strUserName = string.Empty;
            string strHostName = string.Empty;
            string strFeatureGroup = string.Empty;
            string strServerGroup = string.Empty;
            string strUserGroup = string.Empty;
            string strHostGroup = string.Empty;

            string[] strTimeArray;
            // TimeFrame must hold a '-' separating start and end. A value without one throws at
            // index 1, before the try block.
            strTimeArray = DataObject.TimeFrame.Split('-');

            // Fixed slot array indexed by tab position. Unused slots stay null, and the loops
            // after the main loop stop at the first null. Early returns give back this array,
            // possibly empty.
            ChartControl[] objChart = new ChartControl[1001];
            // This first request carries only the time frame. Inside the loop it is replaced by a
            // fully populated request for each item before any service call.
            SoldeVo.localhost.DataContractFlex trans_obj = new SoldeVo.localhost.DataContractFlex();
            trans_obj.StartTimeFrame = strTimeArray[0].ToString();
            trans_obj.EndTimeFrame = strTimeArray[1].ToString();

            try
            {
                // These lists get one entry per chart built. They are created only when missing,
                // and otherwise they keep the entries left by earlier runs on the same data
                // object.
                if (DataObject.ArlCreatedDateTime == null)
                {
                    DataObject.ArlCreatedDateTime = new ArrayList();
                }

                if (DataObject.ICurrentChartType == null)
                {
                    DataObject.ICurrentChartType = new ArrayList();
                }

                // Minute intervals arrive with a unit word. Removing it leaves a bare number such
                // as "30", which the prompt checks compare against and which later parses as a
                // minute count. Values such as "1 day" or "1 week" contain no "minutes" and pass
                // through unchanged.
                DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();
                // Feature/server tab: features, servers and their groups are used as filters. User
                // and host filters stay empty, and the description fields feed the titles built by
                // GetSelectedItem.
                if (DataObject.SelectedTabName == "FeatureServer")
                {
                    strFeatureName = DataObject.AppName;
                    strServerName = DataObject.ServerName;
                    strFeatureGroup = DataObject.FSFeatureGroupList;
                    strServerGroup = DataObject.FSServerGroupList;
                    appDescName = DataObject.AppNameDesc;
                    serverDescName = DataObject.ServerNameDesc;
                }
                else if (DataObject.SelectedTabName == "Group")
                {
                    // Group tab: all eight filter dimensions come from the group-tab selections,
                    // and the descriptions come from that tab's own description fields.
                    strFeatureName = DataObject.FeatureNameGroup;
                    strServerName = DataObject.ServerNameGroup;
                    strUserName = DataObject.UserName;
                    strHostName = DataObject.HostName;
                    strFeatureGroup = DataObject.AppGroup;
                    strServerGroup = DataObject.ServerGroup;
                    strUserGroup = DataObject.UserGroup;
                    strHostGroup = DataObject.HostGroup;
                    appDescName = DataObject.FeatureNameDescGroup;
                    serverDescName = DataObject.ServerNameDescGroup;
                }

                DateTime dtSelectedFromDate;
                // The chosen range sets the X axis bounds and each request's MinDate and MaxDate,
                // and its length in days picks the tick spacing further down.
                dtSelectedFromDate = DataObject.FromDate;

                DateTime dtSelectedToDate;
                dtSelectedToDate = DataObject.ToDate;

                string strGrpName;
                // The group name is the key GetSelectedItem switches on, for example "Servers -
                // Features - Users". Contains tests on it later also decide whether feature-group
                // or server-group maximums are looked up.
                strGrpName = DataObject.GroupName;

                // Must run after appDescName and serverDescName are set above, because the title
                // parts it builds read those fields.
                GetSelectedItem(strGrpName, DataObject);

                // Each item with no usage rows sets this flag and adds its quoted description to
                // strRowMsg. One message after the loop then lists them all, for example 'A',
                // 'B'.
                bool bShowNoDataMsg = false;
                string strRowMsg = string.Empty;
                // Reset here, so only the declined-prompt path below can leave it true for the
                // caller.
                DataObject.BReturn = false;

                #region MessageBox Check
                // The large-point warnings are shown only for interactive runs. BReturn true tells
                // the caller the user declined, and the array returned is still empty.
                if (objSchedule == null)
                {
                    // If the caller has set this flag, none of the interval prompts below is
                    // considered.
                    if (DataObject.BMoreThanTenThousand == false)
                    {
                        // The default of No is never read unless a prompt ran. When no branch
                        // matches, blIsProceed stays true and the result is ignored.
                        DialogResult result = System.Windows.Forms.DialogResult.No;
                        bool blIsProceed = true;

                        // Each check compares the stripped interval text exactly and fires only
                        // for a full-year preset. For example interval "60" with "Previous Year"
                        // asks once, while "60" with any other preset asks nothing and blIsProceed
                        // stays true.
                        if (DataObject.StrInterval == "60")
                        {
                            if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                            {
                                result = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                                blIsProceed = false;
                            }
                        }
                        // A 30-minute interval over a full-year preset gets a warning with a
                        // larger point estimate than the 60-minute case.
                        if (DataObject.StrInterval == "30")
                        {
                            if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                            {
                                result = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                                blIsProceed = false;
                            }
                        }
                        // A 20-minute interval over a full-year preset. The interval has a single
                        // value, so at most one of these blocks shows a prompt in a run.
                        if (DataObject.StrInterval == "20")
                        {
                            if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                            {
                                result = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                                blIsProceed = false;
                            }
                        }
                        // A 10-minute interval over a full-year preset warns about a still larger
                        // point count.
                        if (DataObject.StrInterval == "10")
                        {
                            if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                            {
                                result = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                                blIsProceed = false;
                            }
                        }
                        // A 6-minute interval, the finest one checked here, warns about the
                        // largest point count.
                        if (DataObject.StrInterval == "6")
                        {
                            if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                            {
                                result = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                                blIsProceed = false;
                            }
                        }

                        // A prompt was shown only when blIsProceed is false. Any answer other than
                        // Yes ends the run with no charts.
                        if (blIsProceed == false)
                        {
                            // Yes continues with a wait cursor. No, or closing the dialog, sets
                            // BReturn and returns the untouched slot array.
                            if (result == System.Windows.Forms.DialogResult.Yes)
                            {
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                            }
                            else
                            {
                                DataObject.BReturn = true;
                                return objChart;
                            }
                        }
                    }
                }
                #endregion

                // The span between the two chosen dates, whose whole-day part feeds the inclusive
                // count below.
                TimeSpan dtDays = (dtSelectedToDate).Subtract(dtSelectedFromDate);
                long ldtDays;
                // Inclusive day count used to choose tick spacing. From the 1st to the 31st gives
                // 30 days difference + 1 = 31.
                ldtDays = dtDays.Days + 1;

                // Chart colours come from four per-user registry keys, each opened once for the
                // run. OpenSubKey returns null for a missing key, and each chart then uses white
                // for that part.
                RegistryKey myKey;
                myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
                RegistryKey myKeyChartBGEnd;
                myKeyChartBGEnd = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
                RegistryKey myKeyChartSBegin;
                myKeyChartSBegin = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
                RegistryKey myKeyChartSEnd;
                myKeyChartSEnd = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");

                // The same three label objects are given to every chart's label collection in the
                // loop. Their text, margins and colours are set again on each pass.
                ChartLabel loChartLabel1 = new ChartLabel();
                ChartLabel loChartLabel2 = new ChartLabel();
                ChartLabel loChartLabel3 = new ChartLabel();
                // Holds the current item's service result. It is reassigned for each item inside
                // the loop.
                DataSet objDataSet = null;

                // In new-tab mode charts are appended after the tabs already open. Example: ITab 4
                // gives tabCount and icount 3, so the loop runs intI from 3 to ItemList.Count+2,
                // reads item intI-3 and fills chart slots from 3.
                int tabCount = 0; //INC000002992226
                int icount = 0;
                if (DataObject.BNewChartinNewtabChecked)
                {
                    tabCount = DataObject.ITab - 1; //INC000002992226
                    icount = DataObject.ITab - 1;
                }
                // Upper bound of intI, including the offset for existing tabs. The 1000 tab check
                // below uses this total.
                int igroupcnt = ItemList.Count + icount;
                // Zero while the first chart of the run is being built. The tab step uses this to
                // replace the existing tab at the first slot instead of keeping it.
                int tabindex = 0;
                // First slot to fill. In replace mode this is 0, so charts start at the first tab.
                int intJ = tabCount; //INC000002992226
                // Existing tab items are cleared from the chart slots before new charts are
                // placed.
                objChart = new CommonMethosService().RemoveTabItem(objChart, DataObject);

                if (objSchedule != null)
                {
                    // A blank image name on a schedule gets a default name before any image is
                    // saved.
                    if (objSchedule.ImageName.Trim().Equals(string.Empty))
                    {
                        objSchedule.ImageName = "Continuous Multiple Chart";
                    }
                }

                // Drill-down entries are inserted per chart slot. They are kept when appending to
                // new tabs, so the existing tabs keep theirs.
                if (!DataObject.BNewChartinNewtabChecked)
                {
                    DataObject.DrillDownInfoList.Clear();
                }
                // The chart array has 1001 slots, so the total is capped at 1000 to keep intJ in
                // range. Scheduled runs skip both this check and the confirmation prompt.
                if (!Global.bAutoChart && igroupcnt > 1000)
                {
                    MessageBoxEx.Show(DataObject.ObjSender, "Maximum tab limit is 1000, but you are selected too many items. Please select less than 1000 items.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                    return objChart;
                }
                else if (!Global.bAutoChart && igroupcnt > 10 && MessageBoxEx.Show(DataObject.ObjSender, igroupcnt + " tabs will be created. Do you want to proceed?", "FENROTOR FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false) == DialogResult.No)
                {
                    // A No on the tab-count confirmation returns before any chart is created, with
                    // only what RemoveTabItem returned in the array.
                    return objChart;
                }
                // intI walks the selected items, offset by icount. intJ is the chart and tab slot,
                // and tabindex counts charts made in this run. Skipped items step intJ and
                // tabindex back before continue, so the next item reuses the same slot and no
                // empty tab is left.
                for (int intI = icount; intI < igroupcnt; intI++, intJ++, tabindex++)
                {
                    // A fresh control fills the slot on each pass. When an item is skipped, the
                    // next pass writes a new control into this same slot, so the unused control is
                    // not returned.
                    objChart[intJ] = new ChartControl();
                    // A fixed starting size. Docking to fill makes the chart follow the hosting
                    // tab's area once it is attached.
                    objChart[intJ].Size = new System.Drawing.Size(980, 304);
                    objChart[intJ].Dock = DockStyle.Fill;
                    // Rendering is set to GDI+ before any drawing settings are applied.
                    objChart[intJ].Settings.RenderDevice = RenderDevice.GDIPlus;

                    // The control's first chart holds all axes and series. The rest of the loop
                    // configures it through chart1.
                    Xceed.Chart.Core.Chart chart1 = objChart[intJ].Charts[0];    // Chart 1
                    // Margins are given as a rectangle, and automatic margin mode is switched on
                    // right after.
                    chart1.Margins = new RectangleF(15f, 12f, 70f, 70f);
                    chart1.MarginMode = MarginMode.Automatic;
                    // The depth axis is hidden, so the chart reads as a flat two-axis plot.
                    chart1.Axis(StandardAxis.Depth).Visible = false;
                    // Light solid grid lines on both axes. The X grid is also drawn on the left
                    // wall.
                    chart1.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = System.Drawing.Color.WhiteSmoke;
                    chart1.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = System.Drawing.Color.WhiteSmoke;
                    chart1.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = LinePattern.Solid;
                    chart1.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Left, true);
                    chart1.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = LinePattern.Solid;

                    // X is a date axis. Its minimum and maximum are the chosen dates as OLE
                    // automation values, and points use the same encoding.
                    chart1.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.DateTime;
                    // Short outer and minor tick marks on the date axis.
                    chart1.Axis(StandardAxis.PrimaryX).OuterTickLength = 1.0f;
                    chart1.Axis(StandardAxis.PrimaryX).MinorTickLength = 0.5f;

                    // Y starts at zero. The maximum is set later from the license counts.
                    chart1.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                    chart1.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0;

                    // Day and larger intervals show no minor ticks. Shorter intervals set minor
                    // ticks by chart type, and unknown types keep the library default.
                    if (DataObject.StrInterval.Equals("1 day") || DataObject.StrInterval.Equals("1 week") || DataObject.StrInterval.Equals("1 month") || DataObject.StrInterval.Equals("1 year"))
                    {
                        chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
                    }
                    else
                    {
                        // The chart type text is uppercased and trimmed first, so "Month " and
                        // "month" both match "MONTH". An empty string is a valid case that turns
                        // minor ticks off.
                        switch (DataObject.StrChartType.ToUpper().Trim())
                        {
                            case "MONTH":
                                chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 2;
                                break;
                            case "WEEK":
                                chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
                                break;
                            case "":
                                chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
                                break;
                            case "FROMTO":
                                chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 2;
                                break;
                        }
                    }
                    // Automatic limits are switched off, so the axis spans exactly the chosen
                    // range unless the data start pulls the minimum earlier further down.
                    chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
                    chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMax = false;
                    chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = dtSelectedFromDate.ToOADate();
                    chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.Max = dtSelectedToDate.ToOADate();
                    // Rounding of the maximum to a tick is turned off, keeping the fixed span.
                    chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.RoundToTickMax = false;

                    // Custom mode makes CustomStep the spacing between major ticks. The monthly
                    // case later switches to month mode instead.
                    chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.Custom;
                    // Default major step of 3 days 3 hours. The interval and day-count rules below
                    // usually replace it.
                    chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(3, 3, 0, 0).ToString());
                    chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = dtSelectedFromDate.ToOADate();
                    chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.Max = dtSelectedToDate.ToOADate();
                    // Date labels are slanted 45 degrees and right-aligned so long dates do not
                    // collide. Staggering is off because the slant already separates them.
                    chart1.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
                    chart1.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;
                    chart1.Axis(StandardAxis.PrimaryX).StaggerTexts = false;

                    chart1.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);
                    // XML-formatted text lets label strings carry markup such as line breaks,
                    // which is why titles are escaped before use.
                    chart1.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.XMLFormatted;
                    chart1.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);
                    chart1.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.XMLFormatted;
                    // Custom formatting takes a .NET date format string, assigned a few lines
                    // below.
                    chart1.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.Custom;
                    // Axis labels follow the current thread culture's short date pattern. Ranges
                    // of two days or less switch to the short time pattern.
                    CultureInfo myCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                    string strDateFormat = myCI.DateTimeFormat.ShortDatePattern;
                    string strTimeFormat = myCI.DateTimeFormat.ShortTimePattern;
                    // The default label pattern is the culture's short date, such as "M/d/yyyy"
                    // under an English (United States) culture.
                    chart1.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strDateFormat;
                    // Background and walls start as plain white gradients. The registry colours
                    // below replace their begin and end colours.
                    objChart[intJ].Background.FillEffect.SetGradient(GradientStyle.DiagonalUp, GradientVariant.Variant3, Color.White, Color.White);
                    chart1.Wall(ChartWallType.Left).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
                    chart1.Wall(ChartWallType.Floor).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
                    chart1.Wall(ChartWallType.Back).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);

                    #region Chart Settings colors

                    // For Chart Plot Area Color
                    if (myKey != null)
                    {
                        // The stored value is a packed ARGB int. Zero or a missing key leaves the
                        // wall white.
                        int iChartBgColor = System.Convert.ToInt32(myKey.GetValue("iChartBegin"));
                        if (iChartBgColor != 0)
                        {
                            // Color.FromArgb with one int unpacks alpha, red, green and blue from
                            // its four bytes, so a stored value keeps its transparency.
                            Color cNavigationClrBg = Color.FromArgb(iChartBgColor);
                            chart1.Wall(ChartWallType.Left).FillEffect.BeginColor = (cNavigationClrBg);
                            chart1.Wall(ChartWallType.Floor).FillEffect.BeginColor = (cNavigationClrBg);
                            chart1.Wall(ChartWallType.Back).FillEffect.BeginColor = (cNavigationClrBg);
                        }
                        else
                        {
                            // A stored zero resets the wall begin colour to white.
                            chart1.Wall(ChartWallType.Left).FillEffect.BeginColor = System.Drawing.Color.White;
                            chart1.Wall(ChartWallType.Floor).FillEffect.BeginColor = System.Drawing.Color.White;
                            chart1.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                        }
                    }
                    else
                    {
                        chart1.Wall(ChartWallType.Left).FillEffect.BeginColor = System.Drawing.Color.White;
                        chart1.Wall(ChartWallType.Floor).FillEffect.BeginColor = System.Drawing.Color.White;
                        chart1.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                    }

                    if (myKeyChartBGEnd != null)
                    {
                        // A zero or missing end colour gives a white end of the wall gradient.
                        int iChartBgEndColor = System.Convert.ToInt32(myKeyChartBGEnd.GetValue("iChartEnd"));
                        if (iChartBgEndColor != 0)
                        {
                            // The end colour is unpacked the same way and applied to all three
                            // walls.
                            Color cNavigationClrEnd = Color.FromArgb(iChartBgEndColor);
                            chart1.Wall(ChartWallType.Left).FillEffect.EndColor = (cNavigationClrEnd);
                            chart1.Wall(ChartWallType.Floor).FillEffect.EndColor = (cNavigationClrEnd);
                            chart1.Wall(ChartWallType.Back).FillEffect.EndColor = (cNavigationClrEnd);
                        }
                        else
                        {
                            chart1.Wall(ChartWallType.Left).FillEffect.EndColor = System.Drawing.Color.White;
                            chart1.Wall(ChartWallType.Floor).FillEffect.EndColor = System.Drawing.Color.White;
                            chart1.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                        }
                    }
                    else
                    {
                        chart1.Wall(ChartWallType.Left).FillEffect.EndColor = System.Drawing.Color.White;
                        chart1.Wall(ChartWallType.Floor).FillEffect.EndColor = System.Drawing.Color.White;
                        chart1.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                    }
                    // For Chart Surroundings Color
                    if (myKeyChartSBegin != null)
                    {
                        // The surroundings begin colour comes from the registry. Zero means unset,
                        // which gives white.
                        int iChartSurroundingsBgColor = System.Convert.ToInt32(myKeyChartSBegin.GetValue("iChartSurrBegin"));
                        if (iChartSurroundingsBgColor != 0)
                        {
                            // The begin colour of the outer background comes from the surroundings
                            // setting.
                            Color cChartBegin = Color.FromArgb(iChartSurroundingsBgColor);
                            objChart[intJ].Background.FillEffect.BeginColor = (cChartBegin);
                        }
                        else
                        {
                            objChart[intJ].Background.FillEffect.BeginColor = System.Drawing.Color.White;
                        }
                    }
                    else
                    {
                        objChart[intJ].Background.FillEffect.BeginColor = System.Drawing.Color.White;
                    }

                    if (myKeyChartSEnd != null)
                    {
                        // The surroundings end colour follows the same rule: zero or missing gives
                        // white.
                        int iChartSurroundingsBgEndColor = System.Convert.ToInt32(myKeyChartSEnd.GetValue("iChartSurrEnd"));
                        if (iChartSurroundingsBgEndColor != 0)
                        {
                            // The end colour of the background gradient comes from the
                            // surroundings end setting.
                            Color cChartEnd = Color.FromArgb(iChartSurroundingsBgEndColor);
                            objChart[intJ].Background.FillEffect.EndColor = (cChartEnd);
                        }
                        else
                        {
                            objChart[intJ].Background.FillEffect.EndColor = System.Drawing.Color.White;
                        }
                    }
                    else
                    {
                        objChart[intJ].Background.FillEffect.EndColor = System.Drawing.Color.White;
                    }
                    #endregion

                    #region "Titles"

                    //Add titles
                    string sText1 = string.Empty;

                    // Title text is the prefix, this item's description, then the other
                    // selections. For example TitlePart1 "Servers: ", description "S1", TitlePart2
                    // " - Feature: F1" and an empty TitlePart3 give "Used licenses - Servers: S1 -
                    // Feature: F1".
                    sText1 = "Used licenses - " + TitlePart1 + ItemDescList[intI - icount] + TitlePart2 + TitlePart3;
                    // Default step of one day. The ladder below replaces it before it is used.
                    TimeSpan tsNext = new TimeSpan(24, 0, 0);
                    // Daily ticks are used only when the range is at most 32 days. Longer
                    // one-day-interval ranges fall through to the day-count ladder.
                    if (DataObject.BOneDayInterval && ldtDays <= 32)
                    {
                        // Daily data over about a month gets roughly one labelled tick per day.
                        chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
                    }
                    else if (DataObject.StrInterval == "1 week" && ldtDays <= 180)
                    {
                        // Weekly data up to 180 days gets one tick per week, about 26 ticks at the
                        // limit.
                        chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(7, 0, 0, 0).ToString());
                    }
                    else if (DataObject.StrInterval == "1 month")
                    {
                        // Monthly data gets one tick per month labelled month-year, using month
                        // steps instead of a fixed day span.
                        chart1.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
                        chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.Months;
                        // A step of one month places a tick at each month boundary.
                        chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.MonthsStep = 1;
                    }
                    else if (DataObject.StrInterval == "1 year")
                    {
                        // Yearly data shows only the four-digit year, with a 365-day step between
                        // ticks.
                        chart1.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
                        chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(365, 0, 0, 0).ToString());
                    }
                    else
                    {
                        // Tick step grows with the range so labels stay readable. For example 120
                        // days gives 15 day ticks, 20 days gives 3 day ticks, and 5 days gives
                        // daily ticks. At 2 days or less, ticks are 2 hours apart and labelled
                        // with the short time pattern.
                        if (ldtDays > 300)
                        {
                            // Over 300 days: 60-day ticks, so a full year of 365 days shows about
                            // six labels.
                            tsNext = new TimeSpan(60, 0, 0, 0);
                            chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(tsNext.ToString());
                        }
                        else if (ldtDays >= 150 && ldtDays <= 300)
                        {
                            // From 150 to 300 days: 30-day ticks, about one label a month.
                            tsNext = new TimeSpan(30, 0, 0, 0);
                            chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(tsNext.ToString());
                        }
                        else if (ldtDays >= 100 && ldtDays < 150)
                        {
                            // From 100 to 149 days: 15-day ticks.
                            tsNext = new TimeSpan(15, 0, 0, 0);
                            chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(tsNext.ToString());
                        }
                        else if (ldtDays < 100 && ldtDays >= 50)
                        {
                            // From 50 to 99 days: 10-day ticks, so 70 days shows about seven
                            // labels.
                            tsNext = new TimeSpan(10, 0, 0, 0);
                            chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(tsNext.ToString());
                        }
                        else if (ldtDays < 50 && ldtDays > 31)
                        {
                            // From 32 to 49 days: 5-day ticks.
                            tsNext = new TimeSpan(5, 0, 0, 0);
                            chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(tsNext.ToString());
                        }
                        else if (ldtDays <= 31 && ldtDays > 15)
                        {
                            tsNext = new TimeSpan(3, 0, 0, 0);
                            chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(tsNext.ToString());
                        }
                        else if (ldtDays <= 15 && ldtDays >= 9)
                        {
                            // From 9 to 15 days: a tick every other day.
                            tsNext = new TimeSpan(2, 0, 0, 0);
                            chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(tsNext.ToString());
                        }
                        else if (ldtDays < 9 && ldtDays > 2)
                        {
                            tsNext = new TimeSpan(1, 0, 0, 0);
                            chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(tsNext.ToString());
                        }
                        else if (ldtDays <= 2)
                        {
                            chart1.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strTimeFormat;
                            tsNext = new TimeSpan(2, 0, 0);
                            chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(tsNext.ToString());
                            // The "<br/>" here survives the escaping below and splits the header
                            // onto two lines. It is added only for ranges of two days or less,
                            // where the axis shows times instead of dates.
                            sText1 = sText1 + ";<br/>Date range: " + DataObject.FromDate.ToShortDateString() + " to " + DataObject.ToDate.ToShortDateString();
                        }
                    }

                    // The cleaned description goes into a copy of the list. Later uses of this
                    // item, such as series names, the export table name and the tab text, see
                    // plain "Unassigned". The title above was built before this change.
                    if (ItemDescList[(intI - icount)].ToString().Contains("<Unassigned>"))
                    {
                        ItemDescList = new ArrayList(ItemDescList);
                        ItemDescList[(intI - icount)] = ItemDescList[(intI - icount)].ToString().Replace("<Unassigned>", "Unassigned");
                    }

                    // TitlePart2 and TitlePart3 are fields, so the change here carries over to the
                    // titles of later items in the loop.
                    if (TitlePart2.Contains("<Unassigned>"))
                        TitlePart2 = TitlePart2.Replace("<Unassigned>", "Unassigned");

                    if (TitlePart3.Contains("<Unassigned>"))
                        TitlePart3 = TitlePart3.Replace("<Unassigned>", "Unassigned");

                    // Escaping order matters. "&" is replaced first so the entities added after it
                    // are not escaped twice. The "<br/>" turned into "&lt;br/&gt;" is restored
                    // last, so the line break added for short ranges stays XML markup in the
                    // XMLFormatted header. ";<" is collapsed first so no semicolon is left before
                    // that break.
                    sText1 = sText1.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace(@"""", "&quot;").Replace("'", "&apos;").Replace("&lt;br/&gt;", "<br/>");
                    // The header is added after escaping, so item names containing "&" or quotes
                    // show as text instead of breaking the XML formatting.
                    ChartLabel loChartLabelMainTitle = objChart[intJ].Labels.AddHeader(sText1);

                    loChartLabelMainTitle.TextProps.HorzAlign = HorzAlign.Center;
                    loChartLabelMainTitle.TextProps.VertAlign = VertAlign.Center;
                    loChartLabelMainTitle.TextProps.Backplane.Visible = false;
                    loChartLabelMainTitle.TextProps.TextType = TextType.XMLFormatted;
                    // Default title colour. The title colour setting read after the tab step may
                    // replace it.
                    loChartLabelMainTitle.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(87, 118, 157);

                    // Titles over 120 characters likely wrap, so the vertical margin is reduced.
                    if (sText1.Length > 120)
                    {
                        loChartLabelMainTitle.HorizontalMargin = 10;
                        loChartLabelMainTitle.VerticalMargin = 1;
                    }
                    else
                    {
                        loChartLabelMainTitle.HorizontalMargin = 10;
                        loChartLabelMainTitle.VerticalMargin = 3;
                    }

                    // Add label for x axis
                    loChartLabel1.Text = "Date Time";
                    // Placement of the X-axis caption. Its colour is set later from the axis
                    // colour setting.
                    loChartLabel1.HorizontalMargin = 50;
                    loChartLabel1.VerticalMargin = 97;
                    loChartLabel1.TextProps.HorzAlign = HorzAlign.Left;
                    loChartLabel1.TextProps.VertAlign = VertAlign.Top;
                    loChartLabel1.TextProps.Backplane.Visible = false;
                    loChartLabel1.TextProps.Font = new Font("Arial", 10);
                    loChartLabel1.TextProps.TextType = TextType.XMLFormatted;

                    objChart[intJ].Labels.Add(loChartLabel1);

                    // Add label for y axis
                    loChartLabel2.Text = "No of Licenses";
                    // The Y-axis caption is turned 90 degrees and placed at the left edge.
                    loChartLabel2.HorizontalMargin = 10;
                    loChartLabel2.VerticalMargin = 50;
                    loChartLabel2.TextProps.Orientation = 90;
                    loChartLabel2.TextProps.HorzAlign = HorzAlign.Left;
                    loChartLabel2.TextProps.VertAlign = VertAlign.Center;
                    loChartLabel2.TextProps.Backplane.Visible = false;
                    loChartLabel2.TextProps.Font = new Font("Arial", 10);
                    loChartLabel2.TextProps.TextType = TextType.XMLFormatted;
                    objChart[intJ].Labels.Add(loChartLabel2);

                    // The creation time is the machine's current time in the current culture's
                    // default format. It is stamped on each chart as it is built, so charts built
                    // later in a long run show later times.
                    loChartLabel3.Text = "Created On: " + System.DateTime.Now.ToString();
                    loChartLabel3.HorizontalMargin = 10;
                    loChartLabel3.VerticalMargin = 100;
                    loChartLabel3.TextProps.HorzAlign = HorzAlign.Center;
                    loChartLabel3.TextProps.VertAlign = VertAlign.Bottom;
                    loChartLabel3.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                    loChartLabel3.TextProps.Backplane.Visible = false;
                    loChartLabel3.TextProps.Font = new Font("Arial", 10);
                    loChartLabel3.TextProps.TextType = TextType.XMLFormatted;

                    // strCreatedDateTimeInMove is indexed by slot, so it must be long enough for
                    // the highest slot used, which can reach 1000.
                    if (DataObject.BShowDateTime)
                    {
                        objChart[intJ].Labels.Add(loChartLabel3);
                        // Slot-indexed flag for whether this chart shows its creation time.
                        DataObject.strCreatedDateTimeInMove[intJ] = "true";
                    }
                    else
                    {
                        DataObject.strCreatedDateTimeInMove[intJ] = null;
                    }
                    // Every chart's creation label and chart type are appended, even when the
                    // label is hidden, so these lists stay one entry per chart.
                    DataObject.ArlCreatedDateTime.Add(loChartLabel3);
                    DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);

                    #endregion

                    #region Styles
                    // The line style draws used, issued and borrowed counts as lines with denial
                    // markers. The else branch draws the same data as filled areas.
                    if (DataObject.BFillEffectChecked == false) // Line
                    {
                        // Series order: line1 is issued, line3 used, line4 borrowed. point holds
                        // denials and point1 denied users.
                        LineSeries line1 = (LineSeries)chart1.Series.Add(SeriesType.Line);
                        // Series mode draws each line on its own instead of stacking values.
                        line1.MultiLineMode = MultiLineMode.Series;
                        line1.DataLabels.Mode = DataLabelsMode.None;
                        // The issued line is drawn thicker than the used and borrowed lines.
                        line1.LineBorder.Width = 2;

                        LineSeries line3 = (LineSeries)chart1.Series.Add(SeriesType.Line);
                        line3.MultiLineMode = MultiLineMode.Series;
                        line3.DataLabels.Mode = DataLabelsMode.None;

                        LineSeries line4 = (LineSeries)chart1.Series.Add(SeriesType.Line);
                        line4.Legend.Mode = SeriesLegendMode.Series;
                        // The borrow line does not widen the plot margins.
                        line4.InflateMargins = false;
                        line4.LineWidth = 1;
                        line4.DataLabels.Mode = DataLabelsMode.None;

                        // Denial series names carry the item description so they differ across
                        // charts.
                        PointSeries point = (PointSeries)chart1.Series.Add(SeriesType.Point);
                        point.Name = ItemDescList[(intI - icount)] + "_Denials";
                        // Denials are small ellipses and denied users larger triangles, so the two
                        // marker sets can be told apart at the same timestamp.
                        point.Size = 0.8f;
                        point.DataLabels.Mode = DataLabelsMode.None;
                        point.PointStyle = PointStyle.Ellipse;

                        PointSeries point1 = (PointSeries)chart1.Series.Add(SeriesType.Point);
                        point1.Name = ItemDescList[(intI - icount)] + "_DeniedUsers";
                        point1.Size = 1.3f;
                        point1.DataLabels.Mode = DataLabelsMode.None;
                        point1.PointStyle = PointStyle.UpTriangle;


                        // Colour mode gives each series its own colour: red issued, green used,
                        // blue borrowed, yellow denials and sky-blue denied users. The other
                        // branch draws everything in black.
                        if (DataObject.BColorOn)
                        {
                            line1.LineBorder.Color = Color.Red;
                            line1.LineFillEffect.SetSolidColor(Color.Red);
                            line1.Appearance.DefaultFillEffect.SetSolidColor(Color.Red);

                            line3.LineBorder.Color = Color.Green;
                            line3.LineFillEffect.SetSolidColor(Color.Green);
                            line3.Appearance.DefaultFillEffect.SetSolidColor(Color.Green);

                            line4.LineBorder.Color = Color.Blue;
                            line4.LineFillEffect.SetSolidColor(Color.Blue);
                            line4.Appearance.DefaultFillEffect.SetSolidColor(Color.Blue);

                            point.PointBorder.Color = Color.DarkBlue;
                            point.PointFillEffect.SetSolidColor(Color.Yellow);
                            point.Appearance.DefaultFillEffect.SetSolidColor(Color.Yellow);

                            point1.PointBorder.Color = Color.DarkBlue;
                            point1.PointFillEffect.SetSolidColor(Color.SkyBlue);
                            point1.Appearance.DefaultFillEffect.SetSolidColor(Color.SkyBlue);
                        }
                        else if (DataObject.BColorOn == false)
                        {
                            line1.LineBorder.Color = Color.Black;
                            line1.LineFillEffect.SetSolidColor(Color.Black);
                            line1.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                            line3.LineBorder.Color = Color.Black;
                            line3.LineFillEffect.SetSolidColor(Color.Black);
                            line3.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                            line4.LineBorder.Color = Color.Black;
                            line4.LineFillEffect.SetSolidColor(Color.Black);
                            line4.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                            point.PointBorder.Color = Color.Black;
                            point.PointFillEffect.SetSolidColor(Color.Black);
                            point.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                            point1.PointBorder.Color = Color.Black;
                            point1.PointFillEffect.SetSolidColor(Color.Black);
                            point1.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        }

                        // A new filter is made for each item and set from the tab selections,
                        // so each drill-down entry keeps its own item's fields.
                        trans_obj = new SoldeVo.localhost.DataContractFlex();
                        // The time frame strings come from the split made before the loop and are
                        // the same for every item.
                        trans_obj.StartTimeFrame = strTimeArray[0].ToString();
                        trans_obj.EndTimeFrame = strTimeArray[1].ToString();
                        trans_obj.AppName = strFeatureName;
                        trans_obj.ServerName = strServerName;
                        trans_obj.UserName = strUserName;
                        trans_obj.HostName = strHostName;
                        trans_obj.AppGroup = strFeatureGroup;
                        trans_obj.ServerGroup = strServerGroup;
                        trans_obj.UserGroup = strUserGroup;
                        trans_obj.HostGroup = strHostGroup;
                        trans_obj.GroupName = strGrpName;
                        trans_obj.SelectedTabName = DataObject.SelectedTabName;
                        // The dates sent to the service match the axis range.
                        trans_obj.MinDate = dtSelectedFromDate;
                        trans_obj.MaxDate = dtSelectedToDate;
                        trans_obj.Interval = DataObject.StrInterval;
                        trans_obj.SelectedTabName = DataObject.SelectedTabName;
                        // The concurrent-usage option is passed to the service unchanged.
                        trans_obj.ConcurrentUsage = DataObject.BConcurrentUsage;

                        // Only the dimension picked by GetSelectedItem is overridden with this
                        // item, and the other filters keep the user's selection.
                        if (ItemName == "Features")
                        {
                            trans_obj.AppName = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "Feature Groups")
                        {
                            trans_obj.AppGroup = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "Servers")
                        {
                            trans_obj.ServerName = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "Server Groups")
                        {
                            trans_obj.ServerGroup = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "Users")
                        {
                            trans_obj.UserName = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "User Groups")
                        {
                            trans_obj.UserGroup = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "Hosts")
                        {
                            trans_obj.HostName = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "Host Groups")
                        {
                            trans_obj.HostGroup = ItemList[(intI - icount)].ToString();
                        }

                        // With every filter empty the service is not called. This happens when
                        // nothing else is selected and ItemName matches none of the override
                        // branches, or when the item itself is an empty string.
                        if (trans_obj.AppName == string.Empty && trans_obj.ServerName == string.Empty && trans_obj.UserName == string.Empty && trans_obj.HostName == string.Empty
                           && trans_obj.AppGroup == string.Empty && trans_obj.ServerGroup == string.Empty && trans_obj.UserGroup == string.Empty && trans_obj.HostGroup == string.Empty)
                        {
                            // Nothing to filter on, so this item gets no chart. The slot counters
                            // are stepped back so the loop increment leaves them unchanged for the
                            // next item.
                            intJ--;
                            tabindex--;
                            continue;
                        }

                        DataSet ds = new DataSet();
                        // Cleared so this item never plots tables left over from the previous
                        // item.
                        objDataSet = null;

                        #region Loop Start : Fetching Data
                        //Call the service funtion 
                        try
                        {
                            // A new service client is made for each item. Tables[0] is read as
                            // usage rows with dtDateTime, UsedLic, Linger and, when present,
                            // Denials and DeniedUsers. Tables[1] is read as MaxLic rows with
                            // dtDateTime and MaxLic.
                            SoldeVo.localhost.MyServiceClient ObjService = new SoldeVo.localhost.MyServiceClient();
                            objDataSet = ObjService.GetDataForContinuousChart(trans_obj);

                            #region Check valid data exist or not
                            // A single MaxLic row with a blank value is set to 0, so the later
                            // Int64 conversions do not fail.
                            if (objDataSet != null && objDataSet.Tables.Count > 0 && objDataSet.Tables[1].Rows.Count == 1)
                            {
                                // For example, a single row whose MaxLic is blank becomes 0, so
                                // the issued line plots 0 instead of failing to convert.
                                if (string.IsNullOrEmpty(objDataSet.Tables[1].Rows[0]["MaxLic"].ToString()))
                                {
                                    objDataSet.Tables[1].Rows[0]["MaxLic"] = 0;
                                }
                            }
                            else if (objDataSet != null && objDataSet.Tables.Count > 0 && objDataSet.Tables[1].Rows.Count > 1)
                            {
                                // With several MaxLic rows, rows that carry "0" instead of a time
                                // are removed. AcceptChanges right after Delete drops the row at
                                // once, so Rows.Count in the loop test shrinks as rows go.
                                for (int intI1 = 0; intI1 < objDataSet.Tables[1].Rows.Count; intI1++)
                                {
                                    // MaxLic rows whose timestamp is "0" are removed when there
                                    // are several rows, so they do not become issued-license
                                    // points.
                                    if (objDataSet.Tables[1].Rows[intI1]["dtDateTime"].ToString().Equals("0"))
                                    {
                                        objDataSet.Tables[1].Rows[intI1].Delete();
                                        objDataSet.AcceptChanges();
                                    }
                                }
                            }
                            if (objDataSet != null && objDataSet.Tables.Count > 0 && objDataSet.Tables[0].Rows.Count <= 0)
                            {
                                bShowNoDataMsg = true;
                                if (strRowMsg.ToString() == string.Empty)
                                {
                                    // Descriptions are wrapped in single quotes, and later ones
                                    // are joined with a comma and two spaces.
                                    strRowMsg = "'" + ItemDescList[(intI - icount)].ToString() + "'";
                                }
                                else
                                {
                                    strRowMsg = strRowMsg + ",  '" + ItemDescList[(intI - icount)].ToString() + "'";
                                }
                                // No usage rows: the item's description is added to the message
                                // shown after the loop, and its slot is given to the next item.
                                intJ--;
                                tabindex--;
                                continue;
                            }
                            #endregion                                              

                            // Export data is stored per chart slot and named after the item, so
                            // exports line up with the tabs.
                            Global.dtExportData[intJ] = new DataTable();
                            if (objDataSet != null && objDataSet.Tables.Count > 0)
                            {
                                Global.dtExportData[intJ] = objDataSet.Tables[0];
                            }
                            // The export table takes the item's description as its table name,
                            // after the "<Unassigned>" cleanup above.
                            Global.dtExportData[intJ].TableName = ItemDescList[(intI - icount)].ToString();
                            // Inserted at the slot index so drill-down entries match their tab
                            // position.
                            DataObject.DrillDownInfoList.Insert(intJ, trans_obj);
                        }
                        catch (Exception ex)
                        {
                            CommonMethosService _commonserv = new CommonMethosService();
                            // Failures are recorded with the message, source, stack trace and full
                            // exception text through the tracking call.
                            _commonserv.TrackAutoChart("SoldeVo->ClsContinuousMultiple->MultipleContinuousChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                            if (objSchedule != null)
                            {
                                // Scheduled runs write to the error log instead of showing a
                                // message box.
                                CGlobalLogging.Error("Error41", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                            }
                            else
                            {
                                MessageBoxEx.Show(DataObject.ObjSender, ex.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                            }
                            // A fetch failure stops the whole run and returns a fresh empty array,
                            // so charts built earlier in this loop are not returned.
                            return new ChartControl[1001];
                        }
                        #endregion

                        // llti becomes the Y maximum, llentMaxLic the maximum for the item's own
                        // rows, and llGrpMaxLic a group-wide maximum. Zero means none was found.
                        long llti = 0;
                        long llentMaxLic = 0;
                        long llGrpMaxLic = 0;

                        //Get MaxLic of selected Feature/Feature Group/Server/Server Group
                        try
                        {
                            // One client serves all the maximum lookups for this item.
                            localhost.MyServiceClient objService = new localhost.MyServiceClient();

                            // With issued licenses hidden, the Y axis tops out at the highest used
                            // count.
                            if (DataObject.BHideMaxLicChecked)
                            {                                
                                // Tables[0] has rows here because empty results were skipped
                                // above, so the peak used count is computed over real rows.
                                object objentMaxLic = objDataSet.Tables[0].Compute("max(UsedLic)", string.Empty);
                                llentMaxLic = System.Convert.ToInt64(objentMaxLic);
                                llti = System.Convert.ToInt64(objentMaxLic);                               
                            }
                            else
                            {
                                // For groups the Y axis is the larger of the peak used count and
                                // the issued maximum. The issued maximum comes from the returned
                                // MaxLic rows or, if none came back, from the service by feature
                                // or feature group name.
                                if (DataObject.SelectedTabName == "Group")                                    
                                {                                   
                                    // Group mode starts from the peak used count, for example 40.
                                    llti = System.Convert.ToInt64(objDataSet.Tables[0].Compute("max(UsedLic)", string.Empty));
                                    if (objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        if (ItemName != "Feature Groups")
                                            trans_obj.AppGroup = strFeatureGroup;
                                        if (ItemName != "Server Groups")
                                            trans_obj.ServerGroup = strServerGroup;
                                        // Issued maximum taken from the returned rows, for example
                                        // 50.
                                        llentMaxLic = System.Convert.ToInt64(objDataSet.Tables[1].Compute("max(MaxLic)", string.Empty));
                                    }
                                    else
                                    {
                                        string strName = string.Empty;
                                        bool blIsAllHost = false;
                                        // With no feature name but a feature group, the group name
                                        // is sent and blIsAllHost is set.
                                        if (strFeatureName.Equals(string.Empty) && !strFeatureGroup.Equals(string.Empty))
                                        {
                                            strName = strFeatureGroup;
                                            blIsAllHost = true;
                                        }
                                        else
                                        {
                                            strName = strFeatureName;
                                        }

                                        // Service lookup used when no MaxLic rows came back. The
                                        // name is the feature, or the feature group when no
                                        // feature is selected.
                                        llentMaxLic = objService.GetMaxLicForDetailedTable(strName, blIsAllHost);
                                    }
                                    // With a used peak of 40 and an issued maximum of 50 the axis
                                    // tops out at 50. With a used peak of 60 it stays at 60.
                                    if (llti < llentMaxLic)
                                    {
                                        llti = llentMaxLic;
                                    }
                                }
                                else if (DataObject.SelectedTabName == "FeatureServer")
                                {                                    
                                    if (ItemName != "Feature Groups")
                                        trans_obj.AppGroup = strFeatureGroup;
                                    // For features and servers the Y axis top is the highest
                                    // MaxLic.
                                    object objentMaxLic = objDataSet.Tables[1].Compute("max(MaxLic)", string.Empty);
                                    llentMaxLic = System.Convert.ToInt64(objentMaxLic);
                                    llti = System.Convert.ToInt64(objentMaxLic);                                    
                                }
                            }
                            
                            // A group-wide MaxLic, when found, replaces the per-row MaxLic for the
                            // issued line below. A Server Groups selection overrides a Feature
                            // Groups one.
                            if (DataObject.GroupName.Contains("Feature Groups"))
                            {
                                // The feature-group maximum uses the current item when the items
                                // are feature groups, otherwise the user's feature-group selection
                                // string.
                                llGrpMaxLic = objService.GetAppGroupMaxLic(ItemName == "Feature Groups" ? ItemList[(intI - icount)].ToString() : strFeatureGroup);
                            }
                            if (DataObject.GroupName.Contains("Server Groups"))
                            {
                                // The server-group maximum is chosen the same way, with server
                                // groups in place of feature groups.
                                llGrpMaxLic = objService.GetServGroupMaxLic(ItemName == "Server Groups" ? ItemList[(intI - icount)].ToString() : strServerGroup);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed maximum lookup is logged and charting goes on. Whatever
                            // llti held when the failure happened becomes the Y maximum, possibly
                            // 0.
                            CommonMethosService _commonserv = new CommonMethosService();
                            _commonserv.TrackAutoChart("SoldeVo->ClsContinuousMultiple->MultipleContinuousChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                            CGlobalLogging.Error("Error42", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                        }                        

                        chart1.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Numeric;
                        chart1.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                        chart1.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0;
                        // The Y maximum is the computed peak with no headroom, so the top value
                        // sits on the edge of the axis.
                        chart1.Axis(StandardAxis.PrimaryY).NumericScale.Max = System.Convert.ToDouble(llti);
                        chart1.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.Custom;
                        // About ten major ticks. A maximum of 237 gives a step of round(23.7) =
                        // 24. Below 10 the step is 1, so a maximum of 0 or small counts still gets
                        // whole-number ticks.
                        if (llti >= 10)
                        {
                            chart1.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = System.Math.Round(chart1.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                        }
                        else
                        {
                            chart1.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                        }

                        // The first row's time becomes the first expected slot of the gap-filling
                        // walk.
                        DateTime dtNewChartFirstData = new DateTime();

                        // For day, week, month and year intervals the first timestamp is cut to
                        // its date, so slots fall on midnight and match rows by calendar day.
                        if (objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if ((DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK")) || (DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR")))
                            {
                                // Converting to short date text and back removes the time of day
                                // under the current culture, so 5 March 14:30 becomes 5 March
                                // 00:00.
                                DateTime dt1 = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[0][0].ToString());
                                dtNewChartFirstData = System.Convert.ToDateTime(dt1.ToShortDateString());
                            }
                            else
                            {
                                dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[0][0].ToString());
                            }
                        }
                        bool bFlag = false;//INC000001298823
                        // The MaxLic table is kept in a variable before the table collection is
                        // rearranged.
                        DataTable dtUsers = objDataSet.Tables[1];

                        // The table swap must keep this order. After the first RemoveAt and Add
                        // the set is [Tables[1], deduplicated]. The second RemoveAt drops the old
                        // Tables[1], and re-adding dtUsers gives [deduplicated usage, MaxLic
                        // rows]. All later code reads usage from index 0 and MaxLic from index 1.
                        DataTable dtWithoutDuplicates = clsErrorLog.RemoveDuplicate(objDataSet.Tables[0]);//INC000001298823

                        objDataSet.Tables.RemoveAt(0);//INC000001298823
                        objDataSet.Tables.Add(dtWithoutDuplicates);//INC000001298823
                        objDataSet.Tables.RemoveAt(0);//INC000001298823
                        objDataSet.Tables.Add(dtUsers);//INC000001298823

                       

                        // When data starts before the chosen from date, the X axis is pulled back
                        // so the first points are not clipped.
                        if (dtSelectedFromDate >= dtNewChartFirstData)
                        {
                            // Example: the range starts on 1 March but the first row is on 28
                            // February, so the axis minimum moves back to 28 February.
                            chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = dtNewChartFirstData.ToOADate();
                        }
                        // Gap-filling walk. dtNewChartFirstData is the next expected slot. A
                        // matching row is plotted and the slot advances. A row later than the slot
                        // makes the else branch plot a zero at the slot and step intK back, so the
                        // same row is tested again at the next slot. Example with a 30 minute
                        // interval: slot 10:00 and first row 11:00 give zeros at 10:00 and 10:30,
                        // then 11:00 is plotted from the row.
                        for (int intK = 0; intK < objDataSet.Tables[0].Rows.Count; intK++)
                        {
                            if ((DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK")) || (DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR")))
                            {
                                // Bucketed intervals match rows to the slot by calendar day
                                // ("yyyyMMdd"), ignoring the time of day.
                                String strdt1 = dtNewChartFirstData.ToString("yyyyMMdd").Trim();
                                // The row timestamp is parsed from its string form under the
                                // current culture.
                                DateTime dtDBTimestamp = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString());
                                if (strdt1 == dtDBTimestamp.ToString("yyyyMMdd"))
                                {
                                    bFlag = true;
                                }
                                else
                                {
                                    bFlag = false;
                                    // A row earlier than the expected slot rewinds the slot to
                                    // that row's date and plots it, so rows out of order are still
                                    // drawn rather than turned into zeros.
                                    if (dtNewChartFirstData > System.Convert.ToDateTime(System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString()).ToShortDateString()))
                                    {
                                        dtNewChartFirstData = System.Convert.ToDateTime(System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString()).ToShortDateString());
                                        bFlag = true;
                                    }
                                }
                            }
                            else
                            {
                                // Minute intervals need an exact timestamp match, seconds
                                // included.
                                if (dtNewChartFirstData == System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString()))
                                {
                                    bFlag = true;
                                }
                                else
                                {
                                    bFlag = false;
                                    // For minute intervals the comparison uses the full timestamp.
                                    // A row earlier than the slot becomes the new slot and is
                                    // plotted.
                                    if (dtNewChartFirstData > System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString()))
                                    {
                                        dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString());
                                        bFlag = true;
                                    }
                                }
                            }
                            // A matched or rewound slot plots the row. Otherwise a zero is written
                            // at the slot.
                            if (bFlag)
                            {
                                #region Line
                                try
                                {
                                    // Each value list is paired with an X list of OLE dates, so
                                    // Values and XValues must each get one entry per point.
                                    DateTime dtDBTimestamp = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString());

                                    ((ArrayList)line3.Values).Add(System.Convert.ToInt32(objDataSet.Tables[0].Rows[intK]["UsedLic"].ToString()));
                                    ((ArrayList)line3.XValues).Add(dtDBTimestamp.ToOADate());

                                    // Outside Group mode the issued line takes the group maximum
                                    // when found, otherwise the MaxLic row at the same index as
                                    // the usage row, or the last MaxLic row past the end.
                                    if (DataObject.SelectedTabName != "Group")
                                    {
                                        // Example of the fallback: with 3 MaxLic rows, usage row 5
                                        // reads MaxLic row 2, the last one.
                                        if (llGrpMaxLic != 0)
                                        {
                                            ((ArrayList)line1.Values).Add(llGrpMaxLic);
                                        }
                                        else
                                        {
                                            ((ArrayList)line1.Values).Add(System.Convert.ToInt64(objDataSet.Tables[1].Rows[System.Math.Min(intK, objDataSet.Tables[1].Rows.Count - 1)]["MaxLic"].ToString()));
                                        }

                                        ((ArrayList)line1.XValues).Add(dtDBTimestamp.ToOADate());
                                    }
                                    else if (DataObject.SelectedTabName == "Group" && objDataSet.Tables[1].Rows.Count <= 0 && llentMaxLic > 0)
                                    {
                                        ((ArrayList)line1.Values).Add(llentMaxLic);
                                        ((ArrayList)line1.XValues).Add(dtDBTimestamp.ToOADate());
                                    }
                                    // Borrowed counts come from the Linger column. Blank values
                                    // are skipped, so the borrow line can have fewer points than
                                    // the used line.
                                    if (!objDataSet.Tables[0].Rows[intK]["Linger"].ToString().Trim().Equals(string.Empty))
                                    {
                                        ((ArrayList)line4.Values).Add(System.Convert.ToInt32(objDataSet.Tables[0].Rows[intK]["Linger"].ToString()));
                                        ((ArrayList)line4.XValues).Add(System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString()).ToOADate());
                                    }

                                    // Denial points are added only when the column exists and the
                                    // count is non-zero, so the point series mark only times with
                                    // denials.
                                    if (objDataSet.Tables[0].Columns.Contains("Denials"))
                                    {
                                        if (System.Convert.ToInt32(objDataSet.Tables[0].Rows[intK]["Denials"].ToString()) != 0)
                                        {
                                            ((ArrayList)point.Values).Add(System.Convert.ToInt32(objDataSet.Tables[0].Rows[intK]["Denials"].ToString()));
                                            ((ArrayList)point.XValues).Add(dtDBTimestamp.ToOADate());
                                        }

                                        // Denied-user markers follow the same non-zero rule as
                                        // denials.
                                        if (System.Convert.ToInt32(objDataSet.Tables[0].Rows[intK]["DeniedUsers"].ToString()) != 0)
                                        {
                                            ((ArrayList)point1.Values).Add(System.Convert.ToInt32(objDataSet.Tables[0].Rows[intK]["DeniedUsers"].ToString()));
                                            ((ArrayList)point1.XValues).Add(dtDBTimestamp.ToOADate());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A row that fails to convert is logged and the walk
                                    // continues. The slot still advances from that row below.
                                    CommonMethosService _commonserv = new CommonMethosService();
                                    _commonserv.TrackAutoChart("SoldeVo->ClsContinuousMultiple->MultipleContinuousChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                                }
                                #endregion

                                // The next expected slot is one interval after this row. Dates are
                                // truncated first for day, week, month and year intervals. For
                                // minute intervals StrInterval must parse as a number of minutes.
                                if (DataObject.BOneDayInterval)
                                {
                                    // Column 0 is read here as the row time, so the usage table's
                                    // first column must hold the timestamp.
                                    dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK][0].ToString());
                                    dtNewChartFirstData = System.Convert.ToDateTime(dtNewChartFirstData.ToShortDateString());
                                    // Example: a row at 3 May 09:00 on a daily interval makes 4
                                    // May 00:00 the next slot.
                                    dtNewChartFirstData = dtNewChartFirstData.AddDays(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                {
                                    dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK][0].ToString());
                                    dtNewChartFirstData = System.Convert.ToDateTime(dtNewChartFirstData.ToShortDateString());
                                    // Weekly: the next slot is seven days after the row's date.
                                    dtNewChartFirstData = dtNewChartFirstData.AddDays(7);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                {
                                    dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK][0].ToString());
                                    dtNewChartFirstData = System.Convert.ToDateTime(dtNewChartFirstData.ToShortDateString());
                                    // Monthly: AddMonths keeps the day where it can and clamps it
                                    // otherwise, so 31 January becomes the last day of February.
                                    dtNewChartFirstData = dtNewChartFirstData.AddMonths(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                {
                                    dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK][0].ToString());
                                    dtNewChartFirstData = System.Convert.ToDateTime(dtNewChartFirstData.ToShortDateString());
                                    // Yearly: the next slot is the same date one year later.
                                    dtNewChartFirstData = dtNewChartFirstData.AddYears(1);
                                }
                                else
                                {
                                    dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK][0].ToString());
                                    // Example: interval "30" and a row at 10:00 make 10:30 the
                                    // next slot. A non-numeric interval throws here, and the outer
                                    // handler catches it.
                                    dtNewChartFirstData = dtNewChartFirstData.AddMinutes(System.Convert.ToDouble(DataObject.StrInterval));
                                }
                            }
                            else
                            {
                                // Stepping back undoes the loop increment, so the same row is
                                // tried again. The walk still moves on, because each zero moves
                                // the slot forward until it matches the row or passes it, and a
                                // passed row is rewound to and plotted.
                                intK--;
                                #region point

                                try
                                {
                                    ((ArrayList)line3.Values).Add(0);
                                    ((ArrayList)line3.XValues).Add(dtNewChartFirstData.ToOADate());
                                }
                                catch (Exception ex)
                                {
                                    CommonMethosService _commonserv = new CommonMethosService();
                                    _commonserv.TrackAutoChart("SoldeVo->ClsContinuousMultiple->MultipleContinuousChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                                    // Interactive runs also show the error in a message box.
                                    // Scheduled runs only record it.
                                    if (objSchedule == null)
                                    {
                                        MessageBoxEx.Show(DataObject.ObjSender, ex.Message, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                                    }
                                }

                                #endregion

                                // A zero was written for the empty slot, so the slot advances by
                                // one interval and the same row is tried again.
                                if (DataObject.BOneDayInterval)
                                {
                                    // Daily gap: the slot moves forward one day.
                                    dtNewChartFirstData = dtNewChartFirstData.AddDays(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                {
                                    dtNewChartFirstData = dtNewChartFirstData.AddDays(7);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                {
                                    dtNewChartFirstData = dtNewChartFirstData.AddMonths(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                {
                                    dtNewChartFirstData = dtNewChartFirstData.AddYears(1);
                                }
                                else
                                {
                                    // Minute gap: the slot moves forward by the parsed minute
                                    // count, for example from 10:00 to 10:30.
                                    dtNewChartFirstData = dtNewChartFirstData.AddMinutes(System.Convert.ToDouble(DataObject.StrInterval));
                                }
                            }
                        }
                        // Group mode draws the issued line from the MaxLic rows after the walk.
                        // With several rows each row's time is used. With one row its value is
                        // repeated at every usage time. A non-zero group maximum replaces the row
                        // values.
                        if (DataObject.SelectedTabName == "Group" && objDataSet.Tables[1].Rows.Count > 0)
                        {
                            //MaxLic of server or fitures group should  be displayed in the same server or feature
                            //example -  server1 and servergroup1 has the same data so server group MaxLic value should dispaly in both

                            long llt = 0;
                            // Several MaxLic rows: one issued point per row at that row's time, or
                            // the group maximum at each of those times when one was found.
                            if (objDataSet.Tables[1].Rows.Count > 1)
                            {
                                for (int intK = 0; intK < objDataSet.Tables[1].Rows.Count; intK++)
                                {
                                    string str = objDataSet.Tables[1].Rows[intK]["dtDateTime"].ToString();
                                    if (llGrpMaxLic != 0)
                                    {
                                        llt = llGrpMaxLic;
                                    }
                                    else
                                    {
                                        // Without a group maximum, each point takes its own row's
                                        // MaxLic, so the issued line can step when the issued
                                        // count changes.
                                        llt = System.Convert.ToInt64(objDataSet.Tables[1].Rows[intK]["MaxLic"].ToString());
                                    }
                                    ((ArrayList)line1.Values).Add(llt);
                                    if (!str.Equals("0"))
                                    {
                                        ((ArrayList)line1.XValues).Add(System.Convert.ToDateTime(objDataSet.Tables[1].Rows[intK]["dtDateTime"].ToString()).ToOADate());
                                    }
                                }
                            }
                            else
                            {
                                // One MaxLic row: its value, or the group maximum, is repeated at
                                // each usage row's time, giving a flat issued line across the
                                // data.
                                for (int intK = 0; intK < objDataSet.Tables[0].Rows.Count; intK++)
                                {
                                    if (llGrpMaxLic != 0)
                                    {
                                        llt = llGrpMaxLic ;
                                    }
                                    else
                                    {
                                        llt = System.Convert.ToInt64(objDataSet.Tables[1].Rows[0]["MaxLic"].ToString());
                                    }
                                    
                                    ((ArrayList)line1.Values).Add(llt);
                                    ((ArrayList)line1.XValues).Add(System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString()).ToOADate());
                                }
                            }
                        }

                        // Series names appear in the legend.
                        line3.Name = "Used Licenses";
                        // With UseXValues on, points are placed at their stored OLE dates instead
                        // of by position.
                        line3.UseXValues = true;
                        line1.Name = "Issued Licenses";
                        line1.UseXValues = true;

                        chart1.Axis(StandardAxis.PrimaryX).Visible = true;
                        // The borrow series is set hidden first, then given its final visibility
                        // from BorrowedUsed.
                        line4.Visible = false;
                        line4.Name = "Borrow";

                        // The borrow series is shown only when borrowed licenses are in use.
                        line4.UseXValues = DataObject.BorrowedUsed;
                        line4.Visible = DataObject.BorrowedUsed;
                        
                        // Hiding the maximum hides the issued series, matching the Y axis scaled
                        // to peak usage above.
                        line1.Visible = !DataObject.BHideMaxLicChecked;
                        // Hidden issued points also stop using their X values.
                        line1.UseXValues = !DataObject.BHideMaxLicChecked;

                        // Denial series are drawn only when denials are chosen. Points were
                        // collected regardless.
                        point.UseXValues = DataObject.BDenailsChecked;
                        point1.UseXValues = DataObject.BDenailsChecked;
                        point.Visible = DataObject.BDenailsChecked;
                        point1.Visible = DataObject.BDenailsChecked;

                    }
                    else // Fill Effect
                    {
                        //Create series
                        AreaSeries area = (AreaSeries)chart1.Series.Add(SeriesType.Area);
                        area.MultiAreaMode = MultiAreaMode.Series;
                        area.DataLabels.Mode = DataLabelsMode.None;
                        // The issued area has a thicker border.
                        area.AreaBorder.Width = 2;

                        AreaSeries area2 = (AreaSeries)chart1.Series.Add(SeriesType.Area);
                        area2.MultiAreaMode = MultiAreaMode.Series;
                        area2.DataLabels.Mode = DataLabelsMode.None;

                        AreaSeries area3 = (AreaSeries)chart1.Series.Add(SeriesType.Area);
                        area3.Legend.Mode = SeriesLegendMode.Series;
                        area3.InflateMargins = false;
                        area3.DataLabels.Mode = DataLabelsMode.None;

                        PointSeries point = (PointSeries)chart1.Series.Add(SeriesType.Point);
                        point.Name = ItemDescList[(intI - icount)] + "_Denials";
                        point.Size = 0.8f;
                        point.DataLabels.Mode = DataLabelsMode.None;
                        point.PointStyle = PointStyle.Ellipse;

                        PointSeries point1 = (PointSeries)chart1.Series.Add(SeriesType.Point);
                        point1.Name = ItemDescList[(intI - icount)] + "_DeniedUsers";
                        point1.Size = 1.3f;
                        point1.DataLabels.Mode = DataLabelsMode.None;
                        point1.PointStyle = PointStyle.UpTriangle;

                        if (DataObject.BColorOn)
                        {
                            area.AreaBorder.Color = System.Drawing.Color.Red;
                            area.AreaFillEffect.SetSolidColor(System.Drawing.Color.Red);
                            area.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Red);

                            area2.AreaBorder.Color = System.Drawing.Color.Green;
                            area2.AreaFillEffect.SetSolidColor(System.Drawing.Color.Green);
                            area2.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Green);

                            // The borrow area fill is set through its Color property and gets a
                            // black border, unlike the other two areas.
                            area3.AreaFillEffect.Color = System.Drawing.Color.Blue;
                            area3.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Blue);
                            area3.AreaBorder.Color = System.Drawing.Color.Black;

                            point.PointBorder.Color = System.Drawing.Color.DarkBlue;
                            point.PointFillEffect.SetSolidColor(System.Drawing.Color.Yellow);
                            point.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Yellow);

                            point1.PointBorder.Color = System.Drawing.Color.DarkBlue;
                            point1.PointFillEffect.SetSolidColor(System.Drawing.Color.SkyBlue);
                            point1.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.SkyBlue);
                        }
                        else if (DataObject.BColorOn == false)
                        {
                            area.AreaBorder.Color = System.Drawing.Color.Black;
                            area.AreaFillEffect.SetSolidColor(System.Drawing.Color.Black);
                            area.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

                            area2.AreaBorder.Color = System.Drawing.Color.Black;
                            area2.AreaFillEffect.SetSolidColor(System.Drawing.Color.Black);
                            area2.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

                            area3.AreaBorder.Color = System.Drawing.Color.Black;
                            area3.AreaFillEffect.Color = System.Drawing.Color.Black;
                            area3.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

                            point.PointBorder.Color = System.Drawing.Color.Black;
                            point.PointFillEffect.SetSolidColor(System.Drawing.Color.Black);
                            point.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

                            point1.PointBorder.Color = System.Drawing.Color.Black;
                            point1.PointFillEffect.SetSolidColor(System.Drawing.Color.Black);
                            point1.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);
                        }

                        // The request for each item is built the same way as in the line style.
                        trans_obj = new SoldeVo.localhost.DataContractFlex();
                        trans_obj.StartTimeFrame = strTimeArray[0].ToString();
                        trans_obj.EndTimeFrame = strTimeArray[1].ToString();
                        trans_obj.AppName = strFeatureName;
                        trans_obj.ServerName = strServerName;
                        trans_obj.UserName = strUserName;
                        trans_obj.HostName = strHostName;
                        trans_obj.AppGroup = strFeatureGroup;
                        trans_obj.ServerGroup = strServerGroup;
                        trans_obj.UserGroup = strUserGroup;
                        trans_obj.HostGroup = strHostGroup;
                        trans_obj.GroupName = strGrpName;
                        trans_obj.SelectedTabName = DataObject.SelectedTabName;
                        trans_obj.MinDate = dtSelectedFromDate;
                        trans_obj.MaxDate = dtSelectedToDate;
                        trans_obj.Interval = DataObject.StrInterval;
                        trans_obj.SelectedTabName = DataObject.SelectedTabName;
                        trans_obj.ConcurrentUsage = DataObject.BConcurrentUsage;

                        if (ItemName == "Features")
                        {
                            trans_obj.AppName = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "Feature Groups")
                        {
                            trans_obj.AppGroup = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "Servers")
                        {
                            trans_obj.ServerName = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "Server Groups")
                        {
                            trans_obj.ServerGroup = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "Users")
                        {
                            trans_obj.UserName = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "User Groups")
                        {
                            trans_obj.UserGroup = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "Hosts")
                        {
                            trans_obj.HostName = ItemList[(intI - icount)].ToString();
                        }
                        else if (ItemName == "Host Groups")
                        {
                            trans_obj.HostGroup = ItemList[(intI - icount)].ToString();
                        }

                        // Empty filters skip the item and reuse its slot, as in the line style.
                        if (trans_obj.AppName == string.Empty && trans_obj.ServerName == string.Empty && trans_obj.UserName == string.Empty && trans_obj.HostName == string.Empty
                           && trans_obj.AppGroup == string.Empty && trans_obj.ServerGroup == string.Empty && trans_obj.UserGroup == string.Empty && trans_obj.HostGroup == string.Empty)
                        {
                            intJ--;
                            tabindex--;
                            continue;
                        }

                        DataSet ds = new DataSet();
                        // Cleared so this item never plots the previous item's tables.
                        objDataSet = null;

                        #region Loop Start : Fetching Data
                        //Call the service funtion 
                        try
                        {
                            SoldeVo.localhost.MyServiceClient ObjService = new SoldeVo.localhost.MyServiceClient();
                            // Same service call and table layout as in the line style.
                            objDataSet = ObjService.GetDataForContinuousChart(trans_obj);

                            #region Check valid data exist or not

                            // Same validation as the line style: a blank single MaxLic becomes 0,
                            // and rows with timestamp "0" are dropped.
                            if (objDataSet.Tables[1].Rows.Count == 1)
                            {
                                if (string.IsNullOrEmpty(objDataSet.Tables[1].Rows[0]["MaxLic"].ToString()))
                                {
                                    objDataSet.Tables[1].Rows[0]["MaxLic"] = 0;
                                }
                            }
                            else if (objDataSet.Tables[1].Rows.Count > 1)
                            {
                                for (int intI1 = 0; intI1 < objDataSet.Tables[1].Rows.Count; intI1++)
                                {
                                    if (objDataSet.Tables[1].Rows[intI1]["dtDateTime"].ToString().Equals("0"))
                                    {
                                        objDataSet.Tables[1].Rows[intI1].Delete();
                                        objDataSet.AcceptChanges();
                                    }
                                }
                            }
                            // No usage rows: the item is listed for the message after the loop,
                            // and its slot is reused.
                            if (objDataSet.Tables[0].Rows.Count <= 0)
                            {
                                bShowNoDataMsg = true;
                                if (strRowMsg.ToString() == string.Empty)
                                {
                                    // Quoted descriptions of items without data are collected for
                                    // the message shown after the loop.
                                    strRowMsg = "'" + ItemDescList[(intI - icount)].ToString() + "'";
                                }
                                else
                                {
                                    strRowMsg = strRowMsg + ",  '" + ItemDescList[(intI - icount)].ToString() + "'";
                                }
                                intJ--;
                                tabindex--;
                                continue;
                            }
                            #endregion
                          
                            Global.dtExportData[intJ] = new DataTable();
                            // The export slot and the drill-down entry are stored as in the line
                            // style.
                            Global.dtExportData[intJ] = objDataSet.Tables[0];
                            Global.dtExportData[intJ].TableName = ItemDescList[(intI - icount)].ToString();
                            DataObject.DrillDownInfoList.Insert(intJ, trans_obj);
                        }
                        catch (Exception ex)
                        {
                            CommonMethosService _commonserv = new CommonMethosService();
                            _commonserv.TrackAutoChart("SoldeVo->ClsContinuousMultiple->MultipleContinuousChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                            if (objSchedule != null)
                            {
                                CGlobalLogging.Error("Error43", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                            }
                            else
                            {
                                MessageBoxEx.Show(DataObject.ObjSender, ex.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                            }
                            // A fetch failure ends the run with a fresh empty array.
                            return new ChartControl[1001];
                        }
                        #endregion

                        long llti = 0;
                        long llentMaxLic = 0;
                        long llGrpMaxLic = 0;

                        //Get MaxLic of selected Feature/Feature Group/Server/Server Group
                        try
                        {
                            localhost.MyServiceClient objService = new localhost.MyServiceClient();

                            // Same Y-axis rule as the line style: the peak used count when the
                            // maximum is hidden, otherwise the larger of used and issued in Group
                            // mode.
                            if (DataObject.BHideMaxLicChecked)
                            {
                                object objentMaxLic = objDataSet.Tables[0].Compute("max(UsedLic)", string.Empty);
                                // Peak used count when the issued maximum is hidden.
                                llentMaxLic = System.Convert.ToInt32(objentMaxLic);
                                llti = System.Convert.ToInt64(objentMaxLic);
                                
                            }
                            else
                            {
                                if (DataObject.SelectedTabName == "Group")
                                {

                                    // Group mode starts from the peak used count and may be raised
                                    // to the issued maximum.
                                    llti = System.Convert.ToInt64(objDataSet.Tables[0].Compute("max(UsedLic)", string.Empty));
                                    if (objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        if (ItemName != "Feature Groups")
                                            trans_obj.AppGroup = strFeatureGroup;
                                        if (ItemName != "Server Groups")
                                            trans_obj.ServerGroup = strServerGroup;
                                        // Issued maximum taken from the returned MaxLic rows.
                                        llentMaxLic = System.Convert.ToInt32(objDataSet.Tables[1].Compute("max(MaxLic)", string.Empty));

                                    }
                                    else
                                    {
                                        string strName = string.Empty;
                                        bool blIsAllHost = false;
                                        if (strFeatureName.Equals(string.Empty) && !strFeatureGroup.Equals(string.Empty))
                                        {
                                            strName = strFeatureGroup;
                                            blIsAllHost = true;
                                        }
                                        else
                                        {
                                            strName = strFeatureName;
                                        }

                                        // Service lookup by feature, or by feature group when no
                                        // feature is selected, as in the line style.
                                        llentMaxLic = objService.GetMaxLicForDetailedTable(strName,blIsAllHost);
                                    }
                                    if (llti < llentMaxLic)
                                    {
                                        llti = llentMaxLic;
                                    }
                                }
                                else if (DataObject.SelectedTabName == "FeatureServer")
                                {                                    
                                    if (ItemName != "Feature Groups")
                                        trans_obj.AppGroup = strFeatureGroup;
                                    // Here the maximum is read from the usage table's MaxLic
                                    // column, not from Tables[1] as in the line style.
                                    object objentMaxLic = objDataSet.Tables[0].Compute("max(MaxLic)", string.Empty);
                                    llentMaxLic = System.Convert.ToInt64(objentMaxLic);
                                    llti = System.Convert.ToInt64(objentMaxLic);                                    
                                }
                            }
                            if (DataObject.GroupName.Contains("Feature Groups"))
                            {
                                // Feature-group maximum for the item or for the selection string,
                                // as in the line style.
                                llGrpMaxLic = objService.GetAppGroupMaxLic(ItemName == "Feature Groups" ? ItemList[(intI - icount)].ToString() : strFeatureGroup);
                            }
                            if (DataObject.GroupName.Contains("Server Groups"))
                            {
                                llGrpMaxLic = objService.GetServGroupMaxLic(ItemName == "Server Groups" ? ItemList[(intI - icount)].ToString() : strServerGroup);
                            }
                        }
                        catch (Exception ex)
                        {
                            CommonMethosService _commonserv = new CommonMethosService();
                            _commonserv.TrackAutoChart("SoldeVo->ClsContinuousMultiple->MultipleContinuousChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                            CGlobalLogging.Error("Error44", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                        }                        

                        chart1.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Numeric;
                        chart1.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                        chart1.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0;
                        // The Y maximum is set from the computed peak.
                        chart1.Axis(StandardAxis.PrimaryY).NumericScale.Max = System.Convert.ToDouble(llti);
                        chart1.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.Custom;
                        // About ten major ticks, with a step of 1 below a maximum of 10.
                        if (llti >= 10)
                        {
                            chart1.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = System.Math.Round(chart1.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                        }
                        else
                        {
                            chart1.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                        }

                        DateTime dtNewChartFirstData = new DateTime();

                        if (objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if ((DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK")) || (DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR")))
                            {
                                // Bucketed intervals start the walk at midnight of the first row's
                                // date.
                                DateTime dt1 = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[0][0].ToString());
                                dtNewChartFirstData = System.Convert.ToDateTime(dt1.ToShortDateString());
                            }
                            else
                            {
                                dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[0][0].ToString());
                            }
                        }
                        bool bFlag = false;//INC000001298823
                        // The MaxLic table is kept before the tables are rearranged.
                        DataTable dtUsers = objDataSet.Tables[1];

                        // Same swap as the line style. Afterwards Tables[0] is the deduplicated
                        // usage and Tables[1] the MaxLic rows.
                        DataTable dtWithoutDuplicates = clsErrorLog.RemoveDuplicate(objDataSet.Tables[0]);//INC000001298823

                        objDataSet.Tables.RemoveAt(0);//INC000001298823
                        objDataSet.Tables.Add(dtWithoutDuplicates);//INC000001298823
                        objDataSet.Tables.RemoveAt(0);//INC000001298823
                        objDataSet.Tables.Add(dtUsers);//INC000001298823


                        if (dtSelectedFromDate >= dtNewChartFirstData)
                        {
                            // The axis minimum moves back when data starts before the chosen date.
                            chart1.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = dtNewChartFirstData.ToOADate();
                        }
                        // Same gap-filling walk as the line style. A zero area point is written
                        // for every empty slot before a row, and intK is stepped back so the row
                        // is re-tested against the next slot.
                        for (int intK = 0; intK < objDataSet.Tables[0].Rows.Count; intK++)
                        {
                            if ((DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK")) || (DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR")))
                            {
                                // Calendar-day match for bucketed intervals, as in the line style.
                                String strdt1 = dtNewChartFirstData.ToString("yyyyMMdd").Trim();
                                DateTime dtDBTimestamp = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString());
                                if (strdt1 == dtDBTimestamp.ToString("yyyyMMdd"))
                                {
                                    bFlag = true;
                                }
                                else
                                {
                                    bFlag = false;
                                    if (dtNewChartFirstData > System.Convert.ToDateTime(System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString()).ToShortDateString()))
                                    {
                                        dtNewChartFirstData = System.Convert.ToDateTime(System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString()).ToShortDateString());
                                        bFlag = true;
                                    }
                                }
                            }
                            else
                            {
                                // Minute intervals need an exact timestamp match.
                                if (dtNewChartFirstData == System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString()))
                                {
                                    bFlag = true;
                                }
                                else
                                {
                                    bFlag = false;
                                    if (dtNewChartFirstData > System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString()))
                                    {
                                        dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString());
                                        bFlag = true;
                                    }
                                }
                            }

                            if (bFlag)
                            {
                                #region Point

                                try
                                {
                                    // Used-area point at the row's time.
                                    DateTime dtDBTimestamp = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString());

                                    ((ArrayList)area2.Values).Add(System.Convert.ToInt32(objDataSet.Tables[0].Rows[intK]["UsedLic"].ToString()));
                                    ((ArrayList)area2.XValues).Add(dtDBTimestamp.ToOADate());

                                    // Outside Group mode the issued area uses the group maximum
                                    // when found, otherwise the first MaxLic row at every point.
                                    if (DataObject.SelectedTabName != "Group")
                                    {
                                        // Example: a group maximum of 80 makes every issued point
                                        // 80. Without one, the first MaxLic row, for example 50,
                                        // is repeated at each point.
                                        if (llGrpMaxLic != 0)
                                        {
                                            ((ArrayList)area.Values).Add(llGrpMaxLic);
                                        }
                                        else
                                        {
                                            ((ArrayList)area.Values).Add(System.Convert.ToInt64(objDataSet.Tables[1].Rows[0]["MaxLic"].ToString()));
                                        }

                                        ((ArrayList)area.XValues).Add(dtDBTimestamp.ToOADate());
                                    }
                                    else if (DataObject.SelectedTabName == "Group" && objDataSet.Tables[1].Rows.Count <= 0 && llentMaxLic > 0)
                                    {
                                        ((ArrayList)area.Values).Add(llentMaxLic);
                                        ((ArrayList)area.XValues).Add(dtDBTimestamp.ToOADate());
                                    }
                                    // Borrowed counts from Linger are added only when not blank.
                                    if (!objDataSet.Tables[0].Rows[intK]["Linger"].ToString().Trim().Equals(string.Empty))
                                    {
                                        ((ArrayList)area3.Values).Add(System.Convert.ToInt32(objDataSet.Tables[0].Rows[intK]["Linger"].ToString()));
                                        ((ArrayList)area3.XValues).Add(System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString()).ToOADate());
                                    }

                                    if (objDataSet.Tables[0].Columns.Contains("Denials"))
                                    {
                                        // Denials and denied users are added only when non-zero.
                                        if (System.Convert.ToInt32(objDataSet.Tables[0].Rows[intK]["Denials"].ToString()) != 0)
                                        {
                                            ((ArrayList)point.Values).Add(System.Convert.ToInt32(objDataSet.Tables[0].Rows[intK]["Denials"].ToString()));
                                            ((ArrayList)point.XValues).Add(dtDBTimestamp.ToOADate());
                                        }
                                        if (System.Convert.ToInt32(objDataSet.Tables[0].Rows[intK]["DeniedUsers"].ToString()) != 0)
                                        {
                                            ((ArrayList)point1.Values).Add(System.Convert.ToInt32(objDataSet.Tables[0].Rows[intK]["DeniedUsers"].ToString()));
                                            ((ArrayList)point1.XValues).Add(dtDBTimestamp.ToOADate());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    CommonMethosService _commonserv = new CommonMethosService();
                                    // A row that fails to convert is logged, and its slot still
                                    // advances.
                                    _commonserv.TrackAutoChart("SoldeVo->ClsContinuousMultiple->MultipleContinuousChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                                }
                                #endregion

                                // The next expected slot is one interval past this row, truncated
                                // to its date for bucketed intervals.
                                if (DataObject.BOneDayInterval)
                                {
                                    // Here the row time comes from the dtDateTime column by name,
                                    // and the next slot is one interval later.
                                    dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString());
                                    dtNewChartFirstData = System.Convert.ToDateTime(dtNewChartFirstData.ToShortDateString());
                                    dtNewChartFirstData = dtNewChartFirstData.AddDays(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                {
                                    dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString());
                                    dtNewChartFirstData = System.Convert.ToDateTime(dtNewChartFirstData.ToShortDateString());
                                    dtNewChartFirstData = dtNewChartFirstData.AddDays(7);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                {
                                    dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString());
                                    dtNewChartFirstData = System.Convert.ToDateTime(dtNewChartFirstData.ToShortDateString());
                                    dtNewChartFirstData = dtNewChartFirstData.AddMonths(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                {
                                    dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString());
                                    dtNewChartFirstData = System.Convert.ToDateTime(dtNewChartFirstData.ToShortDateString());
                                    dtNewChartFirstData = dtNewChartFirstData.AddYears(1);
                                }
                                else
                                {
                                    dtNewChartFirstData = System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString());
                                    // Minute interval: the next slot is the row time plus the
                                    // parsed minutes.
                                    dtNewChartFirstData = dtNewChartFirstData.AddMinutes(System.Convert.ToDouble(DataObject.StrInterval));
                                }
                            }
                            else
                            {
                                // The same row is tried again after the zero below.
                                intK--;

                                #region Line

                                try
                                {
                                    ((ArrayList)area2.Values).Add(0);
                                    ((ArrayList)area2.XValues).Add(dtNewChartFirstData.ToOADate());
                                }
                                catch (Exception ex)
                                {
                                    CommonMethosService _commonserv = new CommonMethosService();
                                    _commonserv.TrackAutoChart("SoldeVo->ClsContinuousMultiple->MultipleContinuousChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                                }

                                #endregion

                                // After a zero for an empty slot, the slot advances and the same
                                // row is re-tested.
                                if (DataObject.BOneDayInterval)
                                {
                                    dtNewChartFirstData = dtNewChartFirstData.AddDays(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                {
                                    dtNewChartFirstData = dtNewChartFirstData.AddDays(7);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                {
                                    dtNewChartFirstData = dtNewChartFirstData.AddMonths(1);
                                }
                                else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                {
                                    dtNewChartFirstData = dtNewChartFirstData.AddYears(1);
                                }
                                else
                                {
                                    dtNewChartFirstData = dtNewChartFirstData.AddMinutes(System.Convert.ToDouble(DataObject.StrInterval));
                                }
                            }
                        }
                        // Group-mode issued area, built the same way as the line style.
                        if (DataObject.SelectedTabName == "Group" && objDataSet.Tables[1].Rows.Count > 0)
                        {
                            //MaxLic of server or fitures group should  be displayed in the same server or feature
                            //example -  server1 and servergroup1 has the same data so server group MaxLic value should dispaly in both

                            long llt = 0;
                            // Several MaxLic rows give one issued point per row.
                            if (objDataSet.Tables[1].Rows.Count > 1)
                            {
                                for (int intK = 0; intK < objDataSet.Tables[1].Rows.Count; intK++)
                                {
                                    string str = objDataSet.Tables[1].Rows[intK]["dtDateTime"].ToString();
                                    if (llGrpMaxLic != 0)
                                    {
                                        llt = llGrpMaxLic;
                                    }
                                    else
                                    {
                                        llt = System.Convert.ToInt64(objDataSet.Tables[1].Rows[intK]["MaxLic"].ToString());
                                    }
                                    ((ArrayList)area.Values).Add(llt);
                                    if (!str.Equals("0"))
                                    {
                                        ((ArrayList)area.XValues).Add(System.Convert.ToDateTime(objDataSet.Tables[1].Rows[intK]["dtDateTime"].ToString()).ToOADate());
                                    }
                                }
                            }
                            else
                            {
                                // A single MaxLic row is repeated at each usage time.
                                for (int intK = 0; intK < objDataSet.Tables[0].Rows.Count; intK++)
                                {
                                    if (llGrpMaxLic != 0)
                                    {
                                        llt = llGrpMaxLic;
                                    }
                                    else
                                    {
                                        llt = System.Convert.ToInt64(objDataSet.Tables[1].Rows[0]["MaxLic"].ToString());
                                    }
                                    ((ArrayList)area.Values).Add(llt);
                                    ((ArrayList)area.XValues).Add(System.Convert.ToDateTime(objDataSet.Tables[0].Rows[intK]["dtDateTime"].ToString()).ToOADate());
                                }
                                
                            }
                        }

                        // Names shown in the legend for the used and issued areas.
                        area2.Name = "Used Licenses";
                        area2.UseXValues = true;
                        area.Name = "Issued Licenses";
                        area.UseXValues = true;

                        chart1.Axis(StandardAxis.PrimaryX).Visible = true;
                        // The borrow area is set hidden first, then given its final visibility.
                        area3.Visible = false;
                        area3.Name = "Borrow";

                        // Borrow, issued and denial visibility follow the same options as the line
                        // style.
                        area3.UseXValues = DataObject.BorrowedUsed;
                        area3.Visible = DataObject.BorrowedUsed;
                       
                        // The issued area is hidden together with the maximum option.
                        area.Visible = !DataObject.BHideMaxLicChecked;
                        area.UseXValues = !DataObject.BHideMaxLicChecked;

                        // Denial marker visibility follows the denials option.
                        point.UseXValues = DataObject.BDenailsChecked;
                        point1.UseXValues = DataObject.BDenailsChecked;
                        point.Visible = DataObject.BDenailsChecked;
                        point1.Visible = DataObject.BDenailsChecked;
                    }

                    #endregion               

                    #region Tab
                    // Interactive runs put each chart into the tab control. Scheduled runs skip
                    // this and save images further down.
                    if (objSchedule == null)
                    {
                        // The first chart of this run replaces the tab already at its slot. Later
                        // charts are added as new tabs, and the tab at intJ then receives the
                        // chart.
                        if (tabindex <= 0)
                        {
                            // In replace mode this removes the tab at slot 0. In new-tab mode with
                            // ITab 4 it removes the tab at slot 3.
                            DataObject.tabControl.Tabs.RemoveAt(intJ);
                        }  
                        // The new tab is captioned with the item's description, after any
                        // "<Unassigned>" cleanup above.
                        DataObject.tabControl.CreateTab(ItemDescList[(intI - icount)].ToString());
                        TabItem tabitem;

                        tabitem = new TabItem();
                        tabitem.Name = ItemList[(intI - icount)].ToString();
                        tabitem.Text = (intI).ToString();

                        // The chart goes into the tab at the same index as its slot, which relies
                        // on tab order matching slot order.
                        DataObject.tabControl.Tabs[intJ].ImageIndex = 0;
                        DataObject.tabControl.Tabs[intJ].AttachedControl.Controls.Add(objChart[intJ]);
                    }
                    #endregion

                    #region Legend
                    // Legend placed at the right edge. Its text colour is set from the axis colour
                    // setting below.
                    Legend com = objChart[(intJ)].Legends[0];
                    com.Data.TextProps.TextType = TextType.XMLFormatted;
                    com.HorizontalMargin = 96;
                    com.VerticalMargin = 15;
                    #endregion

                    // The title and axis colour keys are opened again for each chart.
                    RegistryKey ForeColorReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                    RegistryKey ForeColorReg1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");

                    // A stored title colour of 0 counts as unset and falls back to the default
                    // title colour.
                    if (ForeColorReg != null)
                    {
                        if (Convert.ToInt32(ForeColorReg.GetValue("iTitleColor")) != 0)
                        {
                            // The stored int is unpacked as ARGB, as for the wall colours.
                            loChartLabelMainTitle.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(ForeColorReg.GetValue("iTitleColor")));
                        }
                        else
                        {
                            loChartLabelMainTitle.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(87, 118, 157);
                        }
                    }
                    else
                    {
                        loChartLabelMainTitle.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(87, 118, 157);
                    }

                    if (ForeColorReg1 != null)
                    {
                        // A stored axis colour of 0 counts as unset and falls back to black for
                        // the axis labels, axis text and legend.
                        if (Convert.ToInt32(ForeColorReg1.GetValue("iAxisColor")) != 0)
                        {
                            // One stored axis colour is used for the three captions, both axes'
                            // text and the legend.
                            loChartLabel1.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(ForeColorReg1.GetValue("iAxisColor")));
                            loChartLabel2.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(ForeColorReg1.GetValue("iAxisColor")));
                            loChartLabel3.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(ForeColorReg1.GetValue("iAxisColor")));

                            chart1.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(ForeColorReg1.GetValue("iAxisColor")));
                            chart1.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(ForeColorReg1.GetValue("iAxisColor")));

                            com.Data.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(ForeColorReg1.GetValue("iAxisColor")));
                        }
                        else
                        {
                            loChartLabel1.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                            loChartLabel2.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                            loChartLabel3.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                            chart1.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = System.Drawing.Color.Black;
                            chart1.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = System.Drawing.Color.Black;
                            com.Data.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        }
                    }
                    else
                    {
                        loChartLabel1.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        loChartLabel2.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        loChartLabel3.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        chart1.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = System.Drawing.Color.Black;
                        chart1.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = System.Drawing.Color.Black;
                        com.Data.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                    }

                    // Reset after every chart, so a run that produced any chart reports success.
                    DataObject.BSuccess = true;
                    // Both per-chart return flags are cleared after each chart is built.
                    DataObject.BFirstChartReturn = false;
                    DataObject.BSecondChartReturn = false;

                    // Scheduled runs apply the saved settings and save an image for each chart as
                    // it is built, since no tabs are shown.
                    if (objSchedule != null)
                    {
                        if (objChart[intJ] != null)
                        {
                            // Saved settings are applied before the image is written, so the image
                            // reflects them.
                            objChart[intJ].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, objChart[intJ].Charts[0]);
                        }
                        // One image is saved per chart as it is built.
                        new CommonMethosService().SaveImage(objChart[intJ], DataObject, objSchedule);
                    }
                }
                // One message lists every item skipped for having no data, shown after all charts
                // are built.
                if (bShowNoDataMsg && objSchedule == null)
                {
                    // Example text: There is no data available based on these  'A',  'B'.
                    MessageBoxEx.Show(DataObject.ObjSender, "There is no data available based on these  " + strRowMsg.ToString() + string.Empty, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                }

                // Settings are applied from the first slot of this run up to the first empty slot.
                // Skipped items leave no holes, because their slots are reused.
                for (int intY = tabCount; intY < objChart.Length; intY++)
                {
                    // The first empty slot marks the end of the charts built in this run.
                    if (objChart[intY] == null)
                        break;
                    // Interactive charts get their saved settings here. Scheduled charts already
                    // got them before saving, so they are applied a second time.
                    objChart[intY].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, objChart[intY].Charts[0]);
                }
            }
            catch (Exception ex)
            {
                // An unexpected error anywhere in the run is only recorded, and the slots filled
                // so far are still returned.
                CommonMethosService _commonserv = new CommonMethosService();
                _commonserv.TrackAutoChart("SoldeVo->ClsContinuousMultiple->MultipleContinuousChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");               
            }
            // The caller reads slots from the first slot of this run up to the first null.
            return objChart;
        }

        /// <summary>
        /// This Fucntion will return name of the Selected Feature/Feature Group/Server ..
        /// </summary>
        /// <param name="strName"></param>
        private void GetSelectedItem(string strName, DataObject DataObject)
        {
            // Picks which selected dimension gets one tab per item. Usually this is the dimension
            // with more than one selection, or otherwise the one with at least as many entries.
            // The other dimensions go into the title through TitlePart2 and TitlePart3, singular
            // or plural depending on whether their title text holds a comma. Unknown group names,
            // or branches that match nothing, leave the fields from the previous call unchanged.
            switch (strName)
            {
                #region Feature And User Groups

                // Two-way choice between features and user groups. With neither selected, 0 >= 0
                // passes the first test, so the empty feature list is taken and the worker builds
                // no charts.
                case "Features - User Groups":
                    // Several features, or at least as many features as user groups, give one tab
                    // per feature titled with the user groups. For example, 3 features and 1 user
                    // group give 3 feature tabs.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.UserGroupList.Count)
                    {
                        // The fields hold the data object's own lists rather than copies, so list
                        // order here is tab order. The name and description lists must match index
                        // for index.
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        // The label is plural when the user-group title holds a comma, so "G1, G2"
                        // gives " - User Groups: G1, G2".
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else if (DataObject.UserGroupList.Count > 0)
                    {
                        // Reached with at most one feature and more user groups. For example 1
                        // feature and 4 user groups give 4 user-group tabs.
                        ItemList = DataObject.UserGroupList;
                        // Groups, users and hosts have no separate descriptions, so the name list
                        // also supplies the tab and title text.
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                    }
                    break;

                #endregion

                #region Feature And Host Groups

                // Same two-way rule with host groups in place of user groups. For example 2
                // features and 5 host groups still give feature tabs, because more than one
                // feature is selected.
                case "Features - Host Groups":
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        // The host-group title text decides between "Host Group" and "Host
                        // Groups".
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else if (DataObject.HostGroupList.Count > 0)
                    {
                        // Example: 1 feature and 3 host groups give three host-group tabs, with
                        // the feature named in TitlePart2.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                    }
                    break;

                #endregion

                #region Server and Feature

                // Features against servers. Servers have their own description list, while group,
                // user and host names also serve as their own descriptions.
                case "Servers - Features":
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerNameList.Count)
                    {
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        // The server text for the title comes from serverDescName, which the
                        // worker set from the active tab.
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 0)
                    {
                        // Example: 1 feature and 2 servers give two server tabs, each titled with
                        // the feature.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                    }
                    break;

                #endregion

                #region Server Group and Feature

                // Features against server groups. Server-group names also serve as their
                // descriptions.
                case "Server Groups - Features":
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count)
                    {
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 0)
                    {
                        // Example: 1 feature and 3 server groups give three server-group tabs.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                    }
                    break;

                #endregion

                #region Servers and Feature and User Groups

                // Worked example: 1 feature, 1 server and 3 user groups. The first test passes (1
                // >= 1, both non-zero), the inner test fails (1 >= 3 is false), so user groups
                // become the items, with feature and server in the title.
                case "Servers - Features - User Groups":
                    // Three-way choice. Features win when several are chosen, or when they are
                    // non-empty and at least as many as the servers. Then features are compared
                    // with user groups. Otherwise servers are compared with user groups, and user
                    // groups are the fallback.
                    if (DataObject.AppNameList.Count > 1 || ((DataObject.AppNameList.Count >= DataObject.ServerNameList.Count) && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.UserGroupList.Count)
                        {
                            // Features as items: servers go into TitlePart2 and user groups into
                            // TitlePart3.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                            }
                        }
                        else
                        {
                            // User groups as items: features go into TitlePart2 and servers into
                            // TitlePart3.
                            ItemList = DataObject.UserGroupList;
                            ItemDescList = DataObject.UserGroupList;
                            ItemName = "User Groups";
                            TitlePart1 = "User Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.UserGroupList.Count)
                    {
                        // Example: 1 feature, 2 servers and 1 user group. The first test fails (1
                        // >= 2 is false), then 2 > 1, so servers become the items.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else
                    {
                        // Fallback. For example 0 features, 1 server and 2 user groups fail both
                        // earlier tests, so user groups become the items.
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;

                #endregion
  
                #region Servers and Feature and Host Groups
                // Three-way choice over features, servers and host groups. With all three empty
                // the first test fails and the server test passes (0 >= 0), so the empty server
                // list is chosen.
                case "Servers - Features - Host Groups":
                    if (DataObject.AppNameList.Count > 1 || ((DataObject.AppNameList.Count >= DataObject.ServerNameList.Count) && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                        {
                            // Features as items, with servers and host groups in the title.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                        }
                        else
                        {
                            // Host groups as items when they outnumber a single feature, for
                            // example 1 feature, 1 server and 2 host groups.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Servers as items, with the feature and host-group text in the title.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else
                    {
                        // Host groups as the final fallback.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                #endregion

                #region Feature Group and User Groups

                // Feature groups against user groups. Both name lists also serve as their own
                // descriptions.
                case "Feature Groups - User Groups":
                    // The second test compares feature groups against the user groups.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.UserGroupList.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else if (DataObject.UserGroupList.Count > 0)
                    {
                        // Example: 1 feature group and 2 user groups give two user-group tabs.
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        // The feature-group title text comes from the data object, not from a
                        // description field.
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Feature Group and Host Groups

                // Feature groups against host groups, using the same two-way rule.
                case "Feature Groups - Host Groups":
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else if (DataObject.HostGroupList.Count > 0)
                    {
                        // Example: no feature group and 2 host groups give two host-group tabs.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Servers and Feature Group

                // Feature groups against servers. Feature groups are the items unless there is at
                // most one of them and more servers.
                case "Servers - Feature Groups":
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 0)
                    {
                        // Servers use their description list for titles and tab captions.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Server Group and Feature Group

                // Feature groups against server groups, using the same two-way rule.
                case "Server Groups - Feature Groups":
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 0)
                    {
                        // Example: 1 feature group and 3 server groups give three server-group
                        // tabs.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Servers and Feature Group and User Group

                // Example: 2 feature groups become the items straight away, whatever the
                // server-group and user-group counts.
                case "Server Groups - Feature Groups - User Groups":
                    // Same three-way choice as the server and feature case, applied to feature
                    // groups, server groups and user groups.
                    if (DataObject.AppGroupList.Count > 1 || ((DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count) && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.UserGroupList.Count)
                        {
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                            }
                        }
                        else
                        {
                            // User groups as items, with feature groups and server groups in the
                            // title.
                            ItemList = DataObject.UserGroupList;
                            ItemDescList = DataObject.UserGroupList;
                            ItemName = "User Groups";
                            TitlePart1 = "User Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.UserGroupList.Count)
                    {
                        // Server groups as items, for example 1 feature group, 2 server groups and
                        // 1 user group.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else
                    {
                        // User groups as the final fallback.
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Servers and Feature Group and Host Group

                // The same three-way rule, with host groups as the third dimension.
                case "Server Groups - Feature Groups - Host Groups":
                    if (DataObject.AppGroupList.Count > 1 || ((DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count) && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                        {
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                        }
                        else
                        {
                            // Host groups as items, with feature groups and server groups in the
                            // title.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Server groups as items when the feature-group test fails and server
                        // groups are not outnumbered.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else
                    {
                        // Host groups as the final fallback.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Servers and User Groups

                case "Servers - User Groups":
                    // Servers are preferred. User groups drive the tabs only when there are more
                    // of them and at least one exists.
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.UserGroupList.Count)
                    {
                        // Servers win ties, so 1 server and 1 user group give one server tab.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else if (DataObject.UserGroupList.Count > 0)
                    {
                        // User groups as items when there are more of them than a single server.
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
                        }
                    }
                    break;

                #endregion

                #region Servers and Host Groups

                // Servers against host groups, using the same two-way rule.
                case "Servers - Host Groups":
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else if (DataObject.HostGroupList.Count > 0)
                    {
                        // Example: 1 server and 4 host groups give four host-group tabs.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
                        }
                    }
                    break;

                #endregion

                #region Server Group and User Groups

                // Server groups against user groups, using the same two-way rule.
                case "Server Groups - User Groups":
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.UserGroupList.Count)
                    {
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else if (DataObject.UserGroupList.Count > 0)
                    {
                        // Example: no server group and 2 user groups give two user-group tabs.
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Server Group and Host Groups

                // Server groups against host groups, using the same two-way rule.
                case "Server Groups - Host Groups":
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else if (DataObject.HostGroupList.Count > 0)
                    {
                        // Host groups as items when there are more of them than a single server
                        // group.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Features and Users

                case "Features - Users":
                    // Features are preferred. Users drive the tabs only when there are more of
                    // them than features.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        // ArlUsers holds the selected users, and its count is compared directly
                        // with the feature count.
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else if (DataObject.ArlUsers.Count > 0)
                    {
                        // Users as items; user names also serve as descriptions. For example 1
                        // feature and 3 users give three user tabs.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                    }
                    break;

                #endregion

                #region Servers,Feature and Users

                case "Servers - Features - Users":
                    // Three-way choice over features, servers and users, with users as the
                    // fallback.
                    if (DataObject.AppNameList.Count > 1 || ((DataObject.AppNameList.Count >= DataObject.ServerNameList.Count) && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                        {
                            // Features as items, with servers and users in the title.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }
                        }
                        else
                        {
                            // Users as items, for example 1 feature, 1 server and 3 users.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        // Servers as items, for example 1 feature, 2 servers and 5 users.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else
                    {
                        // Users as the final fallback.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;

                #endregion

                #region Server Group,Feature and Users

                // Three-way choice over features, server groups and users, in the same order as
                // the servers case.
                case "Server Groups - Features - Users":
                    if (DataObject.AppNameList.Count > 1 || ((DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count) && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                        {
                            // Features as items, with server groups and users in the title.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }
                        }
                        else
                        {
                            // Users as items when they outnumber a single feature.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        // Server groups as items, with features and users in the title.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else
                    {
                        // Users as the final fallback.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Feature Group and Users

                // Feature groups against users, using the same two-way rule.
                case "Feature Groups - Users":
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else if (DataObject.ArlUsers.Count > 0)
                    {
                        // Example: 1 feature group and 2 users give two user tabs.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Servers,Feature Group and Users

                // Three-way choice over feature groups, servers and users.
                case "Servers - Feature Groups - Users":
                    if (DataObject.AppGroupList.Count > 1 || ((DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count) && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                        {
                            // Feature groups as items, with servers and users in the title.
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }
                        }
                        else
                        {
                            // Users as items, with feature groups and servers in the title.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        // Servers as items, with feature groups and users in the title.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else
                    {
                        // Users as the final fallback.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;

                #endregion

                #region Server Group,Feature Group and Users

                // Three-way choice over feature groups, server groups and users.
                case "Server Groups - Feature Groups - Users":
                    if (DataObject.AppGroupList.Count > 1 || ((DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count) && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                        {
                            // Feature groups as items, with server groups and users in the title.
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }
                        }
                        else
                        {
                            // Users as items, with feature groups and server groups in the title.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        // Server groups as items, with feature groups and users in the title.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else
                    {
                        // Users as the final fallback.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Servers and Users

                // Servers against users. Servers win ties, so 1 server and 1 user give one server
                // tab.
                case "Servers - Users":
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else if (DataObject.ArlUsers.Count > 0)
                    {
                        // Users as items when there are more of them than a single server.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
                        }
                    }
                    break;

                #endregion

                #region Server Group and Users

                // Server groups against users, using the same two-way rule.
                case "Server Groups - Users":
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else if (DataObject.ArlUsers.Count > 0)
                    {
                        // Example: 1 server group and 3 users give three user tabs.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Features and Hosts

                case "Features - Hosts":
                    // Features are preferred over hosts unless more hosts than features are
                    // chosen.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Features as items, with the host text in the title.
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else if (DataObject.ArlHosts.Count > 0)
                    {
                        // Hosts as items; host names also serve as descriptions.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                    }
                    break;

                #endregion

                #region Servers,Features and Hosts

                case "Servers - Features - Hosts":
                    // Three-way choice over features, servers and hosts, with hosts as the
                    // fallback.
                    if (DataObject.AppNameList.Count > 1 || ((DataObject.AppNameList.Count >= DataObject.ServerNameList.Count) && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                        {
                            // Features as items, with servers and hosts in the title.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }
                        }
                        else
                        {
                            // Hosts as items, for example 1 feature, 1 server and 2 hosts.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Servers as items, with features and hosts in the title.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else
                    {
                        // Hosts as the final fallback.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;

                #endregion

                #region Server Group,Feature and Hosts

                // Three-way choice over features, server groups and hosts.
                case "Server Groups - Features - Hosts":
                    if (DataObject.AppNameList.Count > 1 || ((DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count) && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                        {
                            // Features as items, with server groups and hosts in the title.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }
                        }
                        else
                        {
                            // Hosts as items, with features and server groups in the title.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Server groups as items, with features and hosts in the title.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else
                    {
                        // Hosts as the final fallback.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Feature Group and Hosts

                // Feature groups against hosts, using the same two-way rule.
                case "Feature Groups - Hosts":
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else if (DataObject.ArlHosts.Count > 0)
                    {
                        // Example: no feature group and 2 hosts give two host tabs.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Servers,Feature Group and Hosts

                case "Servers - Feature Groups - Hosts":
                    // Without the inner parentheses, && binds tighter than ||. The test is still
                    // "more than one feature group, or at least as many as servers with both
                    // non-empty".
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count) && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0)
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                        {
                            // Feature groups as items, with servers and hosts in the title.
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }
                        }
                        else
                        {
                            // Hosts as items, with feature groups and servers in the title.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Servers as items, with feature groups and hosts in the title.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else
                    {
                        // Hosts as the final fallback.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;

                #endregion

                #region Server Group,Feature Group and Hosts

                // Three-way choice over feature groups, server groups and hosts.
                case "Server Groups - Feature Groups - Hosts":
                    if (DataObject.AppGroupList.Count > 1 || ((DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count) && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                        {
                            // Feature groups as items, with server groups and hosts in the title.
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }
                        }
                        else
                        {
                            // Hosts as items, with feature groups and server groups in the title.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Server groups as items, with feature groups and hosts in the title.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else
                    {
                        // Hosts as the final fallback.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Servers and Hosts

                // Servers against hosts. Servers win ties.
                case "Servers - Hosts":
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else if (DataObject.ArlHosts.Count > 0)
                    {
                        // Hosts as items when there are more of them than a single server.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
                        }
                    }
                    break;

                #endregion

                #region Server Group and Hosts

                // Server groups against hosts, using the same two-way rule.
                case "Server Groups - Hosts":
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else if (DataObject.ArlHosts.Count > 0)
                    {
                        // Example: 1 server group and 2 hosts give two host tabs.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;

                #endregion

                #region Servers and Feature Groups and Host Groups

                case "Servers - Feature Groups - Host Groups":
                    // Three-way choice over feature groups, servers and host groups, with host
                    // groups as the fallback.
                    if (DataObject.AppGroupList.Count > 1 || ((DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count) && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                        {
                            // Feature groups as items, with servers and host groups in the title.
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                        }
                        else
                        {
                            // Host groups as items, with feature groups and servers in the title.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Servers as items, with feature groups and host groups in the title.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else
                    {
                        // Host groups as the final fallback.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;

                #endregion

                #region Server Groups and Features and Host Groups

                case "Server Groups - Features - Host Groups":
                    // Three-way choice over features, server groups and host groups, with host
                    // groups as the fallback.
                    if (DataObject.AppNameList.Count > 1 || ((DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count) && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                        {
                            // Features as items, with server groups and host groups in the title.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                        }
                        else
                        {
                            // Host groups as items, with features and server groups in the title.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Server groups as items, with features and host groups in the title.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else
                    {
                        // Host groups as the final fallback.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;

                    #endregion
            }
        }

    }
}
